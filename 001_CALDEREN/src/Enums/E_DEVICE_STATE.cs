/*
 * Connection states of a device; UNKNOWN is set apart at 0x200.
 */
namespace CALDEREN.Enums
{
    public enum E_DEVICE_STATE
    {
        LOST_CONNECTION = 0,
        TRY_CONNECTION,
        READY,
        STURTUP,

        UNKNOWN = 0x200,
    }
}
