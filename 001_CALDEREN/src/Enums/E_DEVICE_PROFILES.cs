/*
 * Unnumbered members count up from the one before: BASIC_GRIPPING is 1, FLEX_SHIM is 11 and
 * RECB_2C is 76.
 */
namespace CALDEREN.Enums
{
    public enum E_DEVICE_PROFILES
    {
        UNDEFINDED = 0x0,
        BASIC_GRIPPING,
        ADVANCED_GRIPPING,
        VIRTUELE_FBLOCK,
        VIRTUELE_IO,
        SENSOR_CONVERTING,
        DMS,
        AXIS,
        DECAPPER,
        MFS,
        SWIVEL_UNIT,
        FLEX_SHIM,

        Z_IOL = 50,

        PUMP_PMI= 70,
        PUMP_PI = 72,

        RECB_1C = 75,
        RECB_2C,


        //BOOTLOADER
        BOOTLOADER = 80
    }
}
