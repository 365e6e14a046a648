/*
 * Serves the device and workpiece side of the RECB interface. It reports overall device state, the
 * device image and the masked device id, builds the list of process-data items shown for the
 * device, reads vendor and article information over IO-Link ISDU, reads and writes the application
 * specific tag, and saves, deletes or reads workpieces. Saving, deleting and reading a single
 * workpiece act only when the master is a UDP master and the virtual function-block device id is
 * one of two accepted values. Several members check dev for null and fall back to neutral
 * defaults. Raw process data is passed on to subscribers through the input and output events.
 */
using System;
using System.Linq;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Properties;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Without a device instance the state is reported as red instead of throwing, so this can
        /// be called before dev is set.
        /// </summary>
        public GalneRel.E_RecbDeviceState GetDeviceOveralState()
        {
            if (dev != null)
            {
                return dev.pd.PdIn.DeviceStatusOverall;
            }
            else
                return GalneRel.E_RecbDeviceState.st_red;
        }

        public void ConfigOfListOfPduItems()
        {
            // Clearing first makes each call rebuild the list instead of appending duplicates;
            // with dev null the list stays empty.
            ListOfPduItems.Clear();
            if (dev != null)
            {
                // User-data items of Ej=1
                ListOfPduItems.Add(E_WP_ITEM_TYPES.airSavingFunc_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.disableContinousSucking_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.switchPointSP1_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.resetPoinzRP1_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.switchPointSP2_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.resetPoinzRP2_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.durationAutomaticBlow_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.permEvacTime_Ej1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.leakageRate_Ej1);

                
                // User-data items of Ej=2
                if (dev.Profile == E_DEVICE_PROFILES.RECB_2C)
                {
                    // Only the RECB_2C profile gets this second set of nine items, so a 2C device
                    // lists 18 ejector items and any other profile 9, before the optional tag and
                    // comment entries.
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.airSavingFunc_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.disableContinousSucking_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.switchPointSP1_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.resetPoinzRP1_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.switchPointSP2_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.resetPoinzRP2_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.durationAutomaticBlow_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.permEvacTime_Ej2);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.leakageRate_Ej2);
                }

                // The tag and comment entries are added only for the two accepted function-block
                // ids, and always after all ejector items.
                int iSCM_FB_ID = io_util.GetVirtualFunktionsBlockDeviceID();

                if (iSCM_FB_ID == 655362 ||
                    iSCM_FB_ID == 655363)
                {
                    // Application specific tag
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.appSpecTag);
                }

                if (iSCM_FB_ID == 655362 ||
                    iSCM_FB_ID == 655363)
                {
                    // Comments
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.comments);
                }
            }
        }

        public void GetMoreDeviceInformation()
        {
            // Read some known parameters from the device
            if (dev != null)
            {
                // General information
                sVendorText = io_util.IOLINK_ReadIsdu(dev.MasterPort, 16, 0, DatatypeConverter.RevertEnumDataType("STRING"));
                // The second ISDU string is joined to the first with ", " between them, so
                // sVendorText ends up as "first, second".
                string extra_text = io_util.IOLINK_ReadIsdu(dev.MasterPort, 17, 0, DatatypeConverter.RevertEnumDataType("STRING"));
                sVendorText = sVendorText + ", " + extra_text;

                // additional parameter from xml file
                // Artikletnummer
                _PARAMETERS.ST_ISDU_OBJ s_isdu = dev._isdu.arr_isdu.FirstOrDefault(p => p.s_id == "V_ArticleNumber");
                // An i_index of 0 is treated as no article-number entry, and the read is skipped.
                if (s_isdu.i_index != 0)
                {
                    string articleNumber = io_util.IOLINK_ReadIsdu(dev.MasterPort, s_isdu.i_index, 0, DatatypeConverter.RevertEnumDataType("STRING"));
                    // A read that returns the text "Read Error" leaves the previous sArtikelNummer
                    // unchanged.
                    if (articleNumber != "Read Error")
                        sArtikelNummer = articleNumber;
                }
            }
        }

        public void SaveToWorkPiece(int wpNumber)
        {
            int iErr = 0;
            // The save runs only for a UDP master with an accepted function-block id. In every
            // other case iErr stays 0, so activeWpNumber is still updated.
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                int iSCM_FB_ID = io_util.GetVirtualFunktionsBlockDeviceID();

                if (iSCM_FB_ID == 655362 ||
                    iSCM_FB_ID == 655363)
                {
                    iErr = SaveWorkPieceIntoSCMFB02(wpNumber, false);
                }
            }

            // activeWpNumber changes only when the save step reported 0.
            if (iErr == 0)
            {
                activeWpNumber = wpNumber;
            }
        }

        public void DeleteWorkPiece(int wpNumber)
        {
            int iErr = 0;
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                int iSCM_FB_ID = io_util.GetVirtualFunktionsBlockDeviceID();

                if (iSCM_FB_ID == 655362 ||
                    iSCM_FB_ID == 655363)
                {
                    // The same routine as SaveToWorkPiece is called with the flag set to true. As
                    // there, a result of 0, or skipping the call, makes wpNumber the active
                    // workpiece.
                    iErr = SaveWorkPieceIntoSCMFB02(wpNumber, true);
                }
            }

            if (iErr == 0)
            {
                activeWpNumber = wpNumber;
            }
        }

        public void GetWorkPiecesStatus()
        {
            object wp = null;
            int i;
            // USB masters get 32 workpiece slots and all other masters 15. For example, on a UDP
            // master the loop calls ReadWorkPieceFromSCMFB02 for workpieces 1 through 15.
            IoLinkMasterCommonClass.E_MasterTypes masterT = io_util.GetMasterType();
            // max number of workpieces to read
            int wp_Num = masterT == IoLinkMasterCommonClass.E_MasterTypes.master_usb ? 32 : 15;

            string md5Str = string.Empty;

            if (io_util.GetVirtualFunktionsBlockDeviceID() == 655362 ||
                io_util.GetVirtualFunktionsBlockDeviceID() == 655363)
            {
                md5Str = string.Empty;
            }

            // read all workpieces that can be controlled with the RECB-Software
            for (i = 1; i <= wp_Num; i++)
            {
                // Only UDP masters read anything, so with a USB master the 32 iterations perform
                // no reads.
                if (masterT == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                    wp = ReadWorkPieceFromSCMFB02(i, md5Str);
            }
        }

        public object ReadWorkPiece(int wpNumber)
        {
            object wp = null;
            // Returns null unless the master is UDP and the function-block id is accepted; the
            // read result is handed back as an untyped object.
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                int iSCM_FB_ID = io_util.GetVirtualFunktionsBlockDeviceID();
                string md5Str;
                if (iSCM_FB_ID == 655362 ||
                    iSCM_FB_ID == 655363)
                {
                    md5Str = string.Empty;
                    wp = ReadWorkPieceFromSCMFB02(wpNumber, md5Str);
                }
            }

            return wp;
        }

        public string ReadAppSpecificTag()
        {
            string sTag = string.Empty;

            // Reads ISDU index 24 as a string. Trailing NUL characters are trimmed, and a null or
            // empty result yields an empty tag.
            string app_tag = io_util.IOLINK_ReadIsdu(dev.MasterPort, 24, 0, E_DATA_TYPE.STRING);

            if (!string.IsNullOrEmpty(app_tag))
                sTag = app_tag.TrimEnd('\0');

            // The tag is cached in dev.info.gs_AppSpecTag on every call, including when it is
            // empty.
            dev.info.gs_AppSpecTag = sTag;

            return sTag;
        }

        public int WriteAppSpecificTag(string sTag)
        {
            int iErr = 0;
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();

            // The tag is encoded as UTF-8 bytes and written to index 24, the same index
            // ReadAppSpecificTag reads.
            Byte[] buffBytes = enc.GetBytes(sTag);

            iErr = io_util.IOLINK_WritePortIsdu(dev.MasterPort, 24, 0, ref buffBytes);

            // The cached copy is updated only when the write returns 0, so a failed write leaves
            // the previous tag in dev.info.
            if (iErr == 0)
            {
                dev.info.gs_AppSpecTag = sTag;
            }

            return iErr;
        }

        public System.Drawing.Image GetDeviceImage()
        {
            if (dev != null)
            {
                // Falls back to a built-in logo resource when no device is attached.
                return imageDevice;
            }
            else
                return Resources.zg_logo_edge;
        }

        public void SetRawInputs(Byte[] IO)
        {
            // Raw bytes are forwarded unchanged to any subscribers; with none attached, the
            // null-conditional call does nothing.
            onNewInputsEvent?.Invoke(IO);
        }

        public void SetRawOututs(Byte[] IO)
        {
            onNewOutputsEvent?.Invoke(IO);
        }

        public void Acquire()
        {
            // Acquiring consists only of writing the process data through Write_PDU.
            Write_PDU();
        }

        public E_DEVICE GetDeviceIdMasked()
        {
            // E_DEVICE.NONE is returned when no device is attached.
            if (dev != null)
                return dev.DeviceIdMasked;
            else
                return E_DEVICE.NONE;
        }
    }
}
