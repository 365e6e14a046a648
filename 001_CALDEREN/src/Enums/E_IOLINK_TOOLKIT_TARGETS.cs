/*
 * Access targets: a USB-port device, a device on either SCM port, or the SCM itself.
 */
namespace CALDEREN.Enums
{
    public enum E_IOLINK_TOOLKIT_TARGETS
    {
        deviceOnUSBPort = 0,
        deviceOnScmPort1 = 1,
        deviceOnScmPort2 = 2,
        scmSmart = 3
    }
}
