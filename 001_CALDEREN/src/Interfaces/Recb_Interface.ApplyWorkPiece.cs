/*
 * Writes the settings of a workpiece profile into the device, but only for item types listed in
 * ListOfPduItems. Reset and switch points for both ejectors are written first, in a loop that
 * repeats while any of those setters reports a positive result, for at most four passes. The other
 * ejector options are then written once each, and their setter results are ignored. Index 0 is
 * used for the _Ej1 item types and index 1 for the _Ej2 ones.
 */
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// WP is read as a Description.GalneRel.Profile through "as" casts. When WP is null and dev
        /// is set, a new default Profile is used, so the device receives that profile's default
        /// values.
        /// </summary>
        public void UpdatePduFromWP(object WP)
        {
            // Caps the number of passes so the loop ends even if the setters keep reporting
            // changes.
            var maxtries = 4;
            var changed = false;

            if (WP == null && dev != null)
            {
                WP = new Description.GalneRel.Profile();
            }

            while (maxtries > 0)
            {
                // Cleared at the start of each pass, so only this pass's setter results decide
                // whether another pass runs.
                changed = false;

                // For each ejector the order is RP2, SP2, RP1, SP1. Because the setter call comes
                // before "|| changed", each listed item is written even after changed is already
                // true.
                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.resetPoinzRP2_Ej1))
                    changed = SetResetPointRP2(0, (WP as Description.GalneRel.Profile).profEjectors[0].resetPointRP2) > 0 ||
                        changed;
                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.switchPointSP2_Ej1))
                    changed = SetSwitchPointSP2(0, (WP as Description.GalneRel.Profile).profEjectors[0].switchPointSP2) > 0 ||
                        changed;

                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.resetPoinzRP1_Ej1))
                    changed = SetResetPointRP1(0, (WP as Description.GalneRel.Profile).profEjectors[0].resetPointRP1) > 0 ||
                        changed;
                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.switchPointSP1_Ej1))
                    changed = SetSwitchPointSP1(0, (WP as Description.GalneRel.Profile).profEjectors[0].switchPointSP1) > 0 ||
                        changed;

                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.resetPoinzRP2_Ej2))
                    changed = SetResetPointRP2(1, (WP as Description.GalneRel.Profile).profEjectors[1].resetPointRP2) > 0 ||
                        changed;
                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.switchPointSP2_Ej2))
                    changed = SetSwitchPointSP2(1, (WP as Description.GalneRel.Profile).profEjectors[1].switchPointSP2) > 0 ||
                        changed;

                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.resetPoinzRP1_Ej2))
                    changed = SetResetPointRP1(1, (WP as Description.GalneRel.Profile).profEjectors[1].resetPointRP1) > 0 ||
                        changed;
                if (ListOfPduItems.Contains(E_WP_ITEM_TYPES.switchPointSP1_Ej2))
                    changed = SetSwitchPointSP1(1, (WP as Description.GalneRel.Profile).profEjectors[1].switchPointSP1) > 0 ||
                        changed;

                // A pass with no changes ends the loop at once; otherwise one try is used up.
                // Example: if passes 1 and 2 report changes and pass 3 does not, three passes run;
                // if every pass reports changes, the loop stops after the fourth.
                maxtries = changed ? maxtries - 1 : 0;
            }

            // Runs once after the point loop and writes items in the order they appear in
            // ListOfPduItems.
            foreach (var item in ListOfPduItems)
            {
                switch (item)
                {
                    case E_WP_ITEM_TYPES.airSavingFunc_Ej1:
                        SetAirSavingFunktion(0, (WP as Description.GalneRel.Profile).profEjectors[0].airSavingFunktion);
                        break;
                    case E_WP_ITEM_TYPES.disableContinousSucking_Ej1:
                        SetDisableContinousSucking(0, (WP as Description.GalneRel.Profile).profEjectors[0].disableContinousSucking);
                        break;
                    case E_WP_ITEM_TYPES.durationAutomaticBlow_Ej1:
                        SetDurationAutomaticBlow(0, (WP as Description.GalneRel.Profile).profEjectors[0].durationAutomaticBlow);
                        break;
                    case E_WP_ITEM_TYPES.permEvacTime_Ej1:
                        SetPermissibleEvacTime(0, (WP as Description.GalneRel.Profile).profEjectors[0].PermissibleEvacTime);
                        break;
                    case E_WP_ITEM_TYPES.leakageRate_Ej1:
                        SetPermissibleLeakageRate(0, (WP as Description.GalneRel.Profile).profEjectors[0].PermissibleLeakageRate);
                        break;
                    case E_WP_ITEM_TYPES.airSavingFunc_Ej2:
                        SetAirSavingFunktion(1, (WP as Description.GalneRel.Profile).profEjectors[1].airSavingFunktion);
                        break;
                    case E_WP_ITEM_TYPES.disableContinousSucking_Ej2:
                        SetDisableContinousSucking(1, (WP as Description.GalneRel.Profile).profEjectors[1].disableContinousSucking);
                        break;
                    case E_WP_ITEM_TYPES.durationAutomaticBlow_Ej2:
                        SetDurationAutomaticBlow(1, (WP as Description.GalneRel.Profile).profEjectors[1].durationAutomaticBlow);
                        break;
                    case E_WP_ITEM_TYPES.permEvacTime_Ej2:
                        SetPermissibleEvacTime(1, (WP as Description.GalneRel.Profile).profEjectors[1].PermissibleEvacTime);
                        break;
                    case E_WP_ITEM_TYPES.leakageRate_Ej2:
                        SetPermissibleLeakageRate(1, (WP as Description.GalneRel.Profile).profEjectors[1].PermissibleLeakageRate);
                        break;
                    // Comment and application tag items have no setter here, so they are skipped,
                    // as is any type not listed.
                    case E_WP_ITEM_TYPES.comments:
                        break;
                    case E_WP_ITEM_TYPES.appSpecTag:
                        break;
                    default: break;
                }
            }
        }

    }
}
