namespace CALDEREN.Enums
{
    /// <summary>
    /// Unit flag (bit 7) of the process-data length in direct parameter page 1.
    /// </summary>
    public enum E_PORT_CYQLE_INFO_PD_INPUT_LENGTH
    {
        BIT = 0,
        BYTE = 1
    }
}
