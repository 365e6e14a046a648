namespace CALDEREN.Enums
{
    /// <summary>
    /// ISDU indexes read when a device is found: 0x12 to 0x18 are the IO-Link identification
    /// parameters; ErrorCodes and deviceModeList are vendor indexes.
    /// </summary>
    public enum Isdu_Adressen
    {
        ProductName = 0x12,
        ProductID = 0x13,
        ProductText = 0x14,
        SerialNumber = 0x15,
        HardwareRevision = 0x16,
        FirmwareRevision = 0x17,
        ApplicationSpecificTag = 0x18,
        ErrorCodes = 0x0FA5,
        deviceModeList = 0x0FA6
    }
}
