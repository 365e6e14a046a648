/*
 * Builds the rows for a work-piece administration view of a two-ejector device, with one row for
 * each entry in ListOfPduItems. Each row pairs a value from the given work piece with the matching
 * value from the row returned by GetPreProfile. It also carries a localisation key, a property
 * name and a format string. Ejector settings come from profEjectors[0] or profEjectors[1], and the
 * comment comes from strComment. The application-specific tag is read again from the device over
 * IO-Link before its row is built. WP and the profile row are dynamic, so their member names are
 * bound at run time and a missing member fails only when that row is built.
 */
using System;
using System.Collections.Concurrent;
using System.Data.OleDb;
using System.Runtime.Remoting;
using static CALDEREN.Description.GalneRel;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
  internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
  {
    #region IWorkPieceInterface Members

    /// <summary>
    /// Returns an array whose slot k belongs to ListOfPduItems[k]. WP holds the first value of each
    /// row; when it is omitted and a device is attached, a newly constructed Profile takes its
    /// place.
    /// </summary>
    public WorkPieceAdminViewItem[] GetWorkPieceAdminViewItems(dynamic WP = null)
    {
      WorkPieceAdminViewItem[] items = null;

      // The array length follows the item list, so an empty list gives an empty array and no rows.
      int count = ListOfPduItems.Count;
      items = new WorkPieceAdminViewItem[count];

      int index = 0;

      // With no WP and no device, WP stays null and the else branch returns an array of null
      // slots.
      if (WP == null && dev != null) { WP = new Profile(); }



      if (WP != null)
      {
        // The comment and busy state are read into locals and assigned back to WP unchanged before
        // any row is built.
        string strComment = WP.strComment;
        E_WP_STATE u8_Busy = WP.u8_Busy;
        WP.u8_Busy = u8_Busy;
        WP.strComment = strComment;

        // This row supplies the second value of every item, next to the WP value, so it must
        // expose the same profEjectors and strComment members as WP.
        dynamic profileActRow = GetPreProfile();
        // Cases are grouped by ejector: every _Ej1 case reads profEjectors[0] and every _Ej2 case
        // reads profEjectors[1], so both profiles must have at least two ejector entries.
        foreach (E_WP_ITEM_TYPES i in ListOfPduItems)
        {
          switch (i)
          {

            case E_WP_ITEM_TYPES.airSavingFunc_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Air_saving_function", "airSavingFunktion", "{0:0}", WP.profEjectors[0].airSavingFunktion, profileActRow.profEjectors[0].airSavingFunktion, i);

              // Only the air-saving row of each ejector gets the "EjN:" label; the other rows of
              // that ejector get a blank indent, which makes the label read as a group heading
              // when the rows are in list order.
              items[index].SetPrefixText("Ej1:   ");
              break;
            case E_WP_ITEM_TYPES.disableContinousSucking_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Disable_continous_sucking", "disableContinousSucking", "{0:0}", WP.profEjectors[0].disableContinousSucking, profileActRow.profEjectors[0].disableContinousSucking, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.switchPointSP1_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Switchpoint_SP1", "switchPointSP1", "{0:0}", WP.profEjectors[0].switchPointSP1, profileActRow.profEjectors[0].switchPointSP1, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.resetPoinzRP1_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Resetpoint_RP1", "resetPointRP1", "{0:0}", WP.profEjectors[0].resetPointRP1, profileActRow.profEjectors[0].resetPointRP1, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.switchPointSP2_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Switchpoint_SP2", "switchPointSP2", "{0:0}", WP.profEjectors[0].switchPointSP2, profileActRow.profEjectors[0].switchPointSP2, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.resetPoinzRP2_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Resetpoint_RP2", "resetPointRP2", "{0:0}", WP.profEjectors[0].resetPointRP2, profileActRow.profEjectors[0].resetPointRP2, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.durationAutomaticBlow_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Profile_Duration_automatic_blow", "durationAutomaticBlow", "{0:0}", WP.profEjectors[0].durationAutomaticBlow, profileActRow.profEjectors[0].durationAutomaticBlow, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.permEvacTime_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Profile_Permissible_evacuation_time", "PermissibleEvacTime", "{0:0}", WP.profEjectors[0].PermissibleEvacTime, profileActRow.profEjectors[0].PermissibleEvacTime, i);

              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.leakageRate_Ej1:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Profile_Permissible_leakage_rate", "PermissibleLeakageRate", "{0:0}", WP.profEjectors[0].PermissibleLeakageRate, profileActRow.profEjectors[0].PermissibleLeakageRate, i);

              items[index].SetPrefixText("         ");
              break;


            // The second ejector block repeats the first with the same keys and property names,
            // and differs only in the profEjectors index and the "Ej2:" label.
            case E_WP_ITEM_TYPES.airSavingFunc_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Air_saving_function", "airSavingFunktion", "{0:0}", WP.profEjectors[1].airSavingFunktion, profileActRow.profEjectors[1].airSavingFunktion, i);
              items[index].SetPrefixText("Ej2:   ");
              break;
            case E_WP_ITEM_TYPES.disableContinousSucking_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Disable_continous_sucking", "disableContinousSucking", "{0:0}", WP.profEjectors[1].disableContinousSucking, profileActRow.profEjectors[1].disableContinousSucking, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.switchPointSP1_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Switchpoint_SP1", "switchPointSP1", "{0:0}", WP.profEjectors[1].switchPointSP1, profileActRow.profEjectors[1].switchPointSP1, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.resetPoinzRP1_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Resetpoint_RP1", "resetPointRP1", "{0:0}", WP.profEjectors[1].resetPointRP1, profileActRow.profEjectors[1].resetPointRP1, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.switchPointSP2_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Switchpoint_SP2", "switchPointSP2", "{0:0}", WP.profEjectors[1].switchPointSP2, profileActRow.profEjectors[1].switchPointSP2, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.resetPoinzRP2_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Resetpoint_RP2", "resetPointRP2", "{0:0}", WP.profEjectors[1].resetPointRP2, profileActRow.profEjectors[1].resetPointRP2, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.durationAutomaticBlow_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Profile_Duration_automatic_blow", "durationAutomaticBlow", "{0:0}", WP.profEjectors[1].durationAutomaticBlow, profileActRow.profEjectors[1].durationAutomaticBlow, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.permEvacTime_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Profile_Permissible_evacuation_time", "PermissibleEvacTime", "{0:0}", WP.profEjectors[1].PermissibleEvacTime, profileActRow.profEjectors[1].PermissibleEvacTime, i);
              items[index].SetPrefixText("         ");
              break;
            case E_WP_ITEM_TYPES.leakageRate_Ej2:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Profile_Permissible_leakage_rate", "PermissibleLeakageRate", "{0:0}", WP.profEjectors[1].PermissibleLeakageRate, profileActRow.profEjectors[1].PermissibleLeakageRate, i);
              items[index].SetPrefixText("         ");
              break;


            // Uses "{0}" rather than "{0:0}" because the value is text, not a number.
            case E_WP_ITEM_TYPES.comments:
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_Comment", "comment", "{0}", WP.strComment, profileActRow.strComment, i);
              break;

            case E_WP_ITEM_TYPES.appSpecTag:

              // With no device, no read takes place and the row shows whatever strAppSpecTag
              // already holds.
              if (dev != null)
              {
                // Reads ISDU index 24, subindex 0 as a string and strips trailing NUL padding.
                // This happens every time appSpecTag appears in the list.
                dev.info.gs_AppSpecTag = io_util.IOLINK_ReadIsdu(dev.MasterPort, 24, 0, E_DATA_TYPE.STRING).TrimEnd('\0');

                // The tag read from the device is cached both in dev.info and in strAppSpecTag,
                // and the second one becomes the row's device-side value.
                strAppSpecTag = dev.info.gs_AppSpecTag;
              }
              items[index] = new WorkPieceAdminViewItem(typeof(WorkPieceAdminViewItem), "localisetiontext_App_specific_tag", "appSpecTag", "{0}", WP.strAppSpecTag, strAppSpecTag, i);
              break;
            // An item type with no case leaves its slot null, and callers have to allow for that.
            default:
              break;


          }
          // Index advances for every list entry, including unmatched ones, so positions stay
          // aligned: for [comments, unknown, appSpecTag] the result is {comment row, null, tag
          // row}.
          index++;
        }
      }
      else
      {
        // This branch only logs the missing profile, so the caller still receives the array
        // allocated above with every slot null.
        Console.WriteLine("Dev Profile in GetWorkPieceAdminViewItems note found.");
      }

      return items;
    }

    #endregion

  }


}
