using CALDEREN.Constants;

namespace CALDEREN.Utility
{
    public static class DeviceInterfaceUtility
    {
        /// <summary>
        /// The family of a device ID (an E_DEVICE value): the ID without its variant bits.
        /// </summary>
        public static int GetDeviceFamily(int deviceId)
        {
            return deviceId & ProgrammConstants.idVariantMask;
        }
    }
}
