/*
 * Builds the admin-view rows for a pump work-piece profile, one row per entry in ListOfPduItems,
 * each pairing a value from the given profile with the same value from GetPreProfile(). If no
 * profile is passed, or the passed one is not the type that matches the device's profile kind, a
 * new profile of the matching type is used instead. Only the comment and busy state carry over
 * from the replaced profile. The application-specific tag row is built after rereading the tag
 * from the device over IO-Link.
 */
using Newtonsoft.Json;
using System;
using System.IO.Ports;
using System.Runtime;
using System.Windows.Forms;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {

        public WorkPieceAdminViewItem[] GetWorkPieceAdminViewItems( dynamic WP = null )
        {

            // The array has one slot per entry in ListOfPduItems, so any slot whose item type has
            // no case below stays null.
            WorkPieceAdminViewItem[] retVal = null;
            int cnt = ListOfPduItems.Count;
            retVal = new WorkPieceAdminViewItem[cnt];
            int index = 0;

            // A profile object is only created here when a device is present and its profile is
            // PUMP_PI or PUMP_PMI; for any other profile WP stays null.
            if ( WP == null && dev != null )
            {
                if ( dev.Profile == E_DEVICE_PROFILES.PUMP_PI )
                    WP = new CALDEREN.Description.GaldeliaPump.Profile();
                else if ( dev.Profile == E_DEVICE_PROFILES.PUMP_PMI )
                    WP = new CALDEREN.Description.GaldeliaPumpMini.Profile();
            }
            if ( WP != null && dev != null )
            {
                // Comment and busy state are saved before WP may be swapped for a new object, and
                // are written back after the swap.
                string strComment = WP.strComment;
                E_WP_STATE u8_Busy = WP.u8_Busy;

                // wrong descripter? Change it
                if ( dev.Profile == E_DEVICE_PROFILES.PUMP_PI && WP.GetType() != typeof( CALDEREN.Description.GaldeliaPump.Profile ) )
                    WP = new CALDEREN.Description.GaldeliaPump.Profile();
                else if ( dev.Profile == E_DEVICE_PROFILES.PUMP_PMI && WP.GetType() != typeof( CALDEREN.Description.GaldeliaPumpMini.Profile ) )
                    WP = new CALDEREN.Description.GaldeliaPumpMini.Profile();

                WP.u8_Busy = u8_Busy;
                WP.strComment = strComment;
            }

            // A null WP here means no matching profile type was found, and the returned array then
            // holds only null entries.
            if ( WP != null )
            {
                // preProf is the comparison profile, and every row reads the same member from WP
                // and from preProf.
                dynamic preProf = GetPreProfile();
                foreach ( E_WP_ITEM_TYPES type in ListOfPduItems )
                {
                    switch ( type )
                    {
                        #region nanodacTypes
                        // The "{0:0}" format shows each numeric value with no decimal places,
                        // while "{0}" is used for the text values.
                        case E_WP_ITEM_TYPES.controlMode:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Control_Mode", "Control_Mode", "{0:0}", WP.ctr, preProf.ctr, type ); break;
                        case E_WP_ITEM_TYPES.setpointH1:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Setpoint_for_Energysaving_H1", "setpointH1", "{0:0}", WP.SetPointH1, preProf.SetPointH1, type ); break;
                        case E_WP_ITEM_TYPES.vacuumSpeed:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Profile_Speed_SPE_in_Proc", "Vacuum_speed", "{0:0}", WP.SpeedSPE, preProf.SpeedSPE, type ); break;
                        case E_WP_ITEM_TYPES.setpointH2:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Setpoint_H2_demand", "setpointH2", "{0:0}", WP.SetPointH2, preProf.SetPointH2, type ); break;
                        case E_WP_ITEM_TYPES.hystereseH2:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Profile_HystereseH2", "hystereseH2", "{0:0}", WP.HystereseH2, preProf.HystereseH2, type ); break;
                        case E_WP_ITEM_TYPES.durationDropOff:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Profile_Duration_automatic_drop_off", "durationDropOff", "{0:0}", WP.DurationDropOff, preProf.DurationDropOff, type ); break;
                        case E_WP_ITEM_TYPES.permEvacTime:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Profile_Permissible_evacuation_time", "permEvacTime", "{0:0}", WP.PermissibleEvacTime, preProf.PermissibleEvacTime, type ); break;
                        case E_WP_ITEM_TYPES.leakageRate:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Profile_Permissible_leakage_rate", "leakageRate", "{0:0}", WP.PermissibleLeakageRate, preProf.PermissibleLeakageRate, type ); break;
                        #endregion
                        #region global loaded
                        case E_WP_ITEM_TYPES.comments:
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_Comment", "comment", "{0}", WP.strComment, preProf.strComment, type ); break;
                        case E_WP_ITEM_TYPES.appSpecTag:
                            if ( dev != null )
                            {
                                // Reads ISDU index 24, subindex 0, as a string from the device's
                                // master port and strips trailing NUL characters. The result is
                                // stored both in dev.info and in this.strAppSpecTag, which the row
                                // then uses as its second value.
                                dev.info.gs_AppSpecTag = io_util.IOLINK_ReadIsdu( dev.MasterPort, 24, 0, E_DATA_TYPE.STRING ).TrimEnd( '\0' );
                                strAppSpecTag = dev.info.gs_AppSpecTag;
                            }
                            retVal[index] = new WorkPieceAdminViewItem( typeof( WorkPieceAdminViewItem ), "localisetiontext_App_specific_tag", "appSpecTag", "{0}", WP.strAppSpecTag, this.strAppSpecTag, type ); break;
                            #endregion
                    }
                    // index advances for every entry, even unmatched ones, so each row stays at
                    // the same position as its item type in ListOfPduItems.
                    index++;
                }
            } else
            {
                System.Console.WriteLine( "Dev Profile in GetWorkPieceAdminViewItems note found." );
            }
            return retVal;
        }
    }
}
