/*
 * Device identifiers as integer codes. Under most group comments the codes share their upper 16
 * bits; 65537 is 0x10001 and 131073 is 0x20001. Source order is not numeric order.
 */
namespace CALDEREN.Enums
{
    public enum E_DEVICE
    {
        NONE = 0x0,

        //EOAT
        GEP5000 = 65537,
        GED5000 = 65539,
        GEP5000ILS = 65540,
        GED5000ILS = 66564,
        GEH6000 = 65538,
        GED6000 = 65543,
        GPP5000 = 65541,
        GPD5000 = 66565,
        /// <summary>
        /// Its value, 65542, lies between entries listed above it, so a range check by list
        /// position would be wrong.
        /// </summary>
        GEP2000 = 65542,

        GRE000X = 65545,

        //HRC
        HRC01 = 131073,
        HRC02 = 131074,
        HRC03 = 131075,
        HRC04 = 131076,
        HRC05 = 131077,
        HRC07 = 131081,

        //LWR50L
        LWR50L_6x = 131078,
        LWR50L_2x = 131079,
        LWR50L_2xGP = 131080,

        //AXIS
        Achse_01SYS002286 = 589825,

        //DHS
        DHS = 262145,

        //SCM
        sensor_converter = 458753,

        //SCM-FB
        SCMFB01 = 655361,
        SCMFB02 = 655362,
        SCMFB03 = 655363,

        //SCM-DIO
        SCMDIO1 = 655376,
        SCMDIO2 = 655377,

        //Festo Gripper-Module
        FESTO_GRIPPER = 0x30,

        //Bootloader Device
        BOOTLOADER = 0xDE007E,

        //Galdelia Pumps
        GALDELIA_ECBPMi = 65760,
        GALDELIA_ECBPi = 65750,

        //GalneRel
        GALNEREL_1C = 65720,
        GALNEREL_2C = 65721,

        //Axis
        AXIS_IOL = 65548,

        //Gripper
        GRE000A = 65546,


        //DECAPPER
        DECAPPER_STANDART = 65549,
        DECAPPER_TELVIMEX = 65550,

        //SWIVEL UNIT
        SWIVEL_UNIT = 65552,

        //FLEX SHIM
        FLEX_SHIM = 65551,

        //MTR
        MFS = 0x101,
    }

}
