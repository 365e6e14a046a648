namespace CALDEREN.Enums
{
    /// <summary>
    /// ISDU indexes of the smart communication module (SCM) settings. 21 to 23 are the IO-Link
    /// standard indexes, command is the standard system command and password the index the
    /// program writes device passwords to; the others lie in the vendor range.
    /// </summary>
    public enum E_INDEX_SCM_OBJECT
    {
        command = 0x02,
        serialnumber = 0x15,
        hw_revision = 0x16,
        fw_revision = 0x17,
        ipaddress = 0x40,
        netmask = 0x41,
        macaddress = 0x42,
        RS485mode = 0x43,
        port0_config = 0x44,
        port1_config = 0x45,
        password = 0x0FA0
    }
}
