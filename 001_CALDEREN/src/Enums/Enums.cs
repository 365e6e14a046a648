/*
 * Declares three enumerations with no logic: the kinds of item stored for a workpiece, the write
 * state of a workpiece slot, and numeric identifiers for wizard pages grouped into bands by device
 * family.
 */
namespace CALDEREN.Enums
{
    /// <summary>
    /// Members take implicit values 0 to 39 in declaration order, so basePosition is 0 and
    /// appSpecTag is 39; inserting or reordering a member shifts every value after it.
    /// </summary>
    public enum E_WP_ITEM_TYPES : int
    {
        basePosition,
        shiftPosition,
        teachPosition,
        workPosition,
        deviceMode,
        gripForce,
        driveVelocity,
        positionTolerance,
        acceleration,
        deceleration,
        jerk,
        direction,
        controlMode,
        setpointH1,
        vacuumSpeed,
        setpointH2,
        hystereseH2,
        durationDropOff,
        permEvacTime,
        leakageRate,
        airSavingFunc_Ej1,
        disableContinousSucking_Ej1,
        switchPointSP1_Ej1,
        resetPoinzRP1_Ej1,
        switchPointSP2_Ej1,
        resetPoinzRP2_Ej1,
        durationAutomaticBlow_Ej1,
        permEvacTime_Ej1,
        leakageRate_Ej1,
        airSavingFunc_Ej2,
        disableContinousSucking_Ej2,
        switchPointSP1_Ej2,
        resetPoinzRP1_Ej2,
        switchPointSP2_Ej2,
        resetPoinzRP2_Ej2,
        durationAutomaticBlow_Ej2,
        permEvacTime_Ej2,
        leakageRate_Ej2,
        comments,
        appSpecTag
    };

    /// <summary>
    /// Backed by sbyte so the -1 sentinel fits; after free = 0 the rest count up implicitly, giving
    /// writen = 1 and writen_other = 2.
    /// </summary>
    public enum E_WP_STATE : sbyte
    {
        undefinded = -1,
        free = 0,
        writen,
        writen_other
    }

    /// <summary>
    /// Values are explicit and banded: 0–10 for the general pages, then 50–59, 60–63 and 70–80; 9
    /// and the spans between bands are unassigned.
    /// </summary>
    public enum E_WIZARD_PAGES : long
    {
        welcom = 0,
        g_start = 1,
        g_profil = 2,
        workpiece_properties = 3,
        position_tolerance = 4,
        base_pos_jog = 5,
        teach_pos_jog = 6,
        gripping_force = 7,
        gripping_velocity = 8,
        summary = 10,

        dms_gain_offset = 50,
        dms_lut_config = 51,
        dms_limits_units_scale = 52,
        dms_ssc11 = 53,
        dms_ssc12 = 54,
        dms_summary = 59,

        pump_vacuum_on = 60,
        pump_vacuum_setting = 61,
        pump_vacuum_off = 62,
        pump_vacuum_summary = 63,

        recb_vacuum_on = 70,
        recb_vacuum_setting = 71,
        recb_vacuum_off = 72,
        recb_vacuum_blowoff_setting = 73,

        /// <summary>
        /// These four repeat the four pages above, each offset by 4 from its counterpart, so
        /// recb_vacuum_on 70 becomes recb_vacuum_on_ej2 74.
        /// </summary>
        recb_vacuum_on_ej2 = 74,
        recb_vacuum_setting_ej2 = 75,
        recb_vacuum_off_ej2 = 76,
        recb_vacuum_blowoff_setting_ej2 = 77,

        recb_vacuum_on_CM_Autoset = 78,
        recb_vacuum_off_CM_Autoset = 79,

        recb_vacuum_summary = 80

    }

}
