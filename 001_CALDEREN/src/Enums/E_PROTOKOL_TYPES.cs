/*
 * Protocol types: -1 is undefined, IO_LINK is 0 and MODBUS is 1.
 */
namespace CALDEREN.Enums
{
    public enum E_PROTOKOL_TYPES
    {
        UNDEFINDED = -1,
        IO_LINK = 0,
        MODBUS
    }
}
