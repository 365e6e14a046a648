/*
 * Builds a vacuum pump preprofile from parameters read off the connected device and reads single
 * setpoint and hysteresis values from it. Every read goes through io_util.GetISDUVariable with the
 * shared dev field, and dev.Profile selects the profile type and how the demand is written.
 * GetPreProfile picks one of two profile classes, copying device values where present and filling
 * fixed defaults otherwise.
 */
using System;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {

        /// <summary>
        /// Returns null when no device is attached; otherwise it returns a GaldeliaPumpMini or
        /// GaldeliaPump profile as object, so callers must check the runtime type before use.
        /// </summary>
        public object GetPreProfile()
        {
            if(dev != null)
            {
                // These four reads come before the branch because both profile shapes use them.
                _PARAMETERS.ST_ISDU_OBJ evacTime = io_util.GetISDUVariable("V_Evacuation_Time_P0", dev);
                _PARAMETERS.ST_ISDU_OBJ leakage = io_util.GetISDUVariable("V_Leakage_P0", dev);
                _PARAMETERS.ST_ISDU_OBJ setpoint1 = io_util.GetISDUVariable("V_Setpoint_H1_P0", dev);
                _PARAMETERS.ST_ISDU_OBJ setpoint2 = io_util.GetISDUVariable("V_Setpoint_H2_P0", dev);
                
                // Only PUMP_PMI gets the mini profile; every other profile, PUMP_PI included,
                // falls to the else branch.
                if(dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    //GaldeliaPumpMini
                    GaldeliaPumpMini.Profile profile = new GaldeliaPumpMini.Profile();

                    // The setpoints are tested for a missing object or a missing value, and keep
                    // the profile's own defaults when absent.
                    if(setpoint1 != null && setpoint1.value != null)
                        profile.SetPointH1 = (ushort)(setpoint1.value);

                    if(setpoint2 != null && setpoint2.value != null)
                        profile.SetPointH2 = (ushort)(setpoint2.value);

                    // The hysteresis is set to 20 here rather than read from the device, unlike
                    // GetHysteresisValue.
                    profile.HystereseH2 = 20; //default;

                    if (evacTime.value != null)
                        profile.PermissibleEvacTime = (ushort)(evacTime.value);
                    else
                        profile.PermissibleEvacTime = 1000; //default

                    if (leakage.value != null)
                        profile.PermissibleLeakageRate = (ushort)leakage.value;
                    else
                        profile.PermissibleLeakageRate = 250; //default

                    profile.DurationDropOff = 2000; //default

                    return profile;
                }
                else
                {
                    // The ctr parameter is read only for the full pump profile, which is the only
                    // one of the two with that field.
                    _PARAMETERS.ST_ISDU_OBJ ctr = io_util.GetISDUVariable("V_CTR_P0", dev);

                    GaldeliaPump.Profile profile = new GaldeliaPump.Profile();
                    if (ctr != null && ctr.value != null)
                        profile.ctr = (byte)ctr.value;

                    if (setpoint1 != null && setpoint1.value != null)
                        profile.SetPointH1 = (ushort)(setpoint1.value);

                    if (setpoint2 != null && setpoint2.value != null)
                        profile.SetPointH2 = (ushort)(setpoint2.value);

                    // The speed is fixed at 100 and no device parameter is read for it.
                    profile.SpeedSPE = 100;

                    profile.HystereseH2 = 20; //default;

                    if (evacTime.value != null)
                        profile.PermissibleEvacTime = (ushort)(evacTime.value);
                    else
                        profile.PermissibleEvacTime = 1000; //default

                    if (leakage.value != null)
                        profile.PermissibleLeakageRate = (ushort)leakage.value;
                    else
                        profile.PermissibleLeakageRate = 250; //default

                    profile.DurationDropOff = 2000; //default
                    return profile;
                }
            }


            return null;
        }

        /// <summary>
        /// Returns 0 when the device has no value, so callers cannot tell a stored 0 from a missing
        /// one.
        /// </summary>
        public UInt16 GetHysteresisValue()
        {
            _PARAMETERS.ST_ISDU_OBJ set = io_util.GetISDUVariable("V_Hysteresis_h2_P0", dev);
            if(set.value != null)
            {
                return (ushort)set.value;
            }

            return 0;
        }

        /// <summary>
        /// For example, an H1 of 850 returns 850 and sets Vacuum_Demand to 85.
        /// </summary>
        public UInt16 GetPointH1Value()
        {
            _PARAMETERS.ST_ISDU_OBJ set = io_util.GetISDUVariable("V_Setpoint_H1_P0", dev);
            if(set.value != null)
            {
                // Side effect: besides returning H1, this copies it into the outgoing process data
                // as the vacuum demand, in tenths as SetVacuumDemand sends it. Any other profile
                // leaves the demand unchanged.
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                    dev.pd.PdOut.Vacuum_Demand = (ushort)(set.value / 10);
                else if (dev.Profile == E_DEVICE_PROFILES.PUMP_PI)
                    dev.pd.PdOut.Vacuum_Demand = (byte)(set.value / 10);

                // The return value is the raw setpoint, not the value divided by ten that went
                // into the process data.
                return (ushort)set.value;
            }

          return 0;
        }
    }
}
