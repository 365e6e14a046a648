/*
 * Device type codes: -1 is undefined, AXIS jumps to 7, which leaves 6 unused, and DECAPPER and MFS
 * follow as 8 and 9.
 */
namespace CALDEREN.Enums
{
    public enum E_DEVICE_TYPES
    {
        UNDEFINDED = -1,
        GRIPPER = 0,
        CLAMPING_ELEMENT,
        SWIVEL_UNIT,
        MTS,
        HSC,
        DMS,
        AXIS = 7,
        DECAPPER,
        MFS,

        FLEX_SHIM = 11,

        PUMP = 70,
        RECB = 75,

        //BOOTLOADER
        BOOTLOADER = 80,

        VIRTUAL_SCM_DIO = 90,
        VIRTUAL_SCM_FB  = 91,
    }
}
