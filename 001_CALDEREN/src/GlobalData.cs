using CALDEREN.Enums;

namespace CALDEREN
{
    /// <summary>
    /// The protocol of the window that is open: set by MainSelection, read by the views that
    /// serve both IO-Link and Modbus devices.
    /// </summary>
    public static class GlobalData
    {
        public static E_PROTOKOL_TYPES ActivProtokol = E_PROTOKOL_TYPES.UNDEFINDED;
    }
}
