/*
 * Builds and writes one workpiece record for a pump over the IO-Link master's smart communication
 * module, using the order named FB02. SaveWorkPieceIntoSCMFB02 looks up a per-port virtual ISDU
 * variable, fills a WorkPieceScm_FB2 record from the device info and the current process-data
 * workpiece, joins its fields into one byte array and writes it to that ISDU index.
 * ConfigOfListOfPduItems rebuilds the list of workpiece items that apply to the current device
 * profile and function block. GetMoreDeviceInformation reads vendor and article strings from the
 * device into instance fields.
 */
using System;
using System.Linq;
using System.Text;
using static CALDEREN._PARAMETERS;
using System.Windows.Forms;
using CALDEREN.WorkPieceAdmin;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Description;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// SCM order 0xfb02 write workpiece into pump system
        /// </summary>
        /// <param name="wpNumber">wpNumber 1 too 7 , 0 = clearAll</param>
        /// <param name="isDelete">true: delete information</param>
        private int SaveWorkPieceIntoSCMFB02(int wpNumber, bool isDelete)
        {
            // Returns -1 when there is no device, no matching ISDU variable (index 0 or less) or
            // no current workpiece object; otherwise it returns the result of the ISDU write.
            if (dev != null)
            {
                /************************************************************/
                string isdu_cmd_name = "V_Port" + dev.MasterPort.ToString() + "_Workpiece" + wpNumber.ToString();
                SmartComModulInterface comScm = SmartComModulInterface.GetInstance();
                Device dev_solid = comScm.GetDevice();
                ST_ISDU_OBJ cmd_isdu = io_util.GetISDUVariable(isdu_cmd_name, dev_solid, true);
                /************************************************************/
                if (cmd_isdu.i_index > 0)
                {
                    int function_mode = io_util.GetVirtualFunktionsBlockPort();

                    dynamic oWp = ActuellPDUtoWorkpieceObject();

                    byte[] writeIsduData;

                    int io_ret = 0;

                    if (oWp != null)
                    {
                        UTF8Encoding unic = new UTF8Encoding();

                        WorkPieceScm_FB2 wpCmd = new WorkPieceScm_FB2();

                        // When deleting, none of the record's fields is filled here, so the record
                        // is written as WorkPieceScm_FB2 constructs it.
                        if (isDelete == false)
                        {
                            //1 bis 7
                            wpCmd.wpNumber[0] = isDelete ? (byte)0 : (byte)wpNumber;

                            if (isDelete == true)
                            {
                                wpCmd.wpType[0] = 0;
                            }
                            else
                            {
                                // The type byte is 4 for PUMP_PI and 3 for any other profile.
                                wpCmd.wpType[0] = dev.Profile == E_DEVICE_PROFILES.PUMP_PI ? (byte)4 : (byte)3;
                            }


                            // Six hex digits give three bytes; for example a device ID of 4660
                            // formats as "001234", and only the first three bytes of the converted
                            // array are copied into wpDeviceId.
                            string strHex = isDelete ? "000000" : dev.info.gi_DeviceID.ToString("X6");
                            byte[] strHex_bytes = FunctionUtilitys.StringToByteArray(strHex);
                            Array.Copy(strHex_bytes, 0, wpCmd.wpDeviceId, 0, 3);

                            byte[] s8_inByte = new byte[1];
                            if (isDelete == false)
                            {
                                // The UTF-8 bytes must fit in the destination field, since
                                // Array.Copy throws when the source is longer than the remaining
                                // room.
                                s8_inByte = unic.GetBytes(dev.info.gs_ProductID);
                            }
                            Array.Copy(s8_inByte, 0, wpCmd.wpProductId, 0, s8_inByte.Length);

                            s8_inByte = new byte[1];
                            if (isDelete == false)
                            {
                                s8_inByte = unic.GetBytes(dev.info.gs_ProductName);
                            }
                            Array.Copy(s8_inByte, 0, wpCmd.wpProductName, 0, s8_inByte.Length);

                            s8_inByte = new byte[1];
                            if (isDelete == false)
                            {
                                s8_inByte = unic.GetBytes(dev.info.gs_AppSpecTag);
                            }
                            Array.Copy(s8_inByte, 0, wpCmd.wpAppSpecTag, 0, s8_inByte.Length);


                            // Workpiece data is copied only when the conversion returns an array;
                            // otherwise wpData keeps its constructed contents.
                            byte[] data = WorkPieceToByteArray(oWp);
                            if (data != null)
                                Array.Copy(data, 0, wpCmd.wpData, 0, data.Length);

                            s8_inByte = new byte[1];
                            // An empty or null comment leaves a single byte copied into the
                            // comment field.
                            if (string.IsNullOrEmpty(oWp.strComment) == false && isDelete == false)
                            {
                                s8_inByte = unic.GetBytes(oWp.strComment);
                            }
                            Array.Copy(s8_inByte, 0, wpCmd.wpComment, 0, s8_inByte.Length);
                        }

                        if (isDelete == true)
                        {
                            oWp.u8_Busy = E_WP_STATE.free;
                            // The local state is reset only when wpNumber is a valid index into
                            // workPieceStates, so an out-of-range number still sends the delete
                            // record without a local reset.
                            if (wpNumber < this.workPieceStates.Count())
                            {
                                this.workPieceStates[wpNumber].Initialise();
                            }
                        }


                        // The concatenation order fixes the wire layout: number, type, device ID,
                        // product ID, product name, application tag, data, comment.
                        writeIsduData = wpCmd.wpNumber
                            .Concat(wpCmd.wpType)
                            .Concat(wpCmd.wpDeviceId)
                            .Concat(wpCmd.wpProductId)
                            .Concat(wpCmd.wpProductName)
                            .Concat(wpCmd.wpAppSpecTag)
                            .Concat(wpCmd.wpData)
                            .Concat(wpCmd.wpComment)
                            .ToArray();

                        // write command VI_WriteWP_VI VIF=ON
                        io_ret = io_util.IOLINK_WritePortIsdu(function_mode, cmd_isdu.i_index, 0, ref writeIsduData);

                        return io_ret;
                    }

                }
            }
            return -1;
        }

        /// <summary>
        /// The list is cleared first, so each call rebuilds it from scratch. Six items are common
        /// to every profile, PUMP_PI adds control mode and vacuum speed, and PUMP_PMI adds nothing
        /// extra. With no device the list stays empty.
        /// </summary>
        public void ConfigOfListOfPduItems()
        {
            ListOfPduItems.Clear();
            if (dev != null)
            {
                ListOfPduItems.Add(E_WP_ITEM_TYPES.setpointH1);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.setpointH2);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.hystereseH2);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.durationDropOff);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.permEvacTime);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.leakageRate);

                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI) { }
                else if (dev.Profile == E_DEVICE_PROFILES.PUMP_PI)
                {
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.controlMode);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.vacuumSpeed);
                }

                int function_mode = io_util.GetVirtualFunktionsBlockDeviceID();

                // Only these two function block values add the application tag and comment items.
                if (function_mode == 655362/*0xa0002*/ || function_mode == 655363/*0xa0003*/)
                {
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.appSpecTag);
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.comments);
                }
            }
        }

        public void GetMoreDeviceInformation()
        {
            if (dev != null)
            {
                // Reads ISDU indices 16 and 17 as strings and stores them joined with ", " in
                // sVendorText.
                this.sVendorText = io_util.IOLINK_ReadIsdu(dev.MasterPort, 16, 0, DatatypeConverter.RevertEnumDataType("STRING"));
                string sStr = io_util.IOLINK_ReadIsdu(dev.MasterPort, 17, 0, DatatypeConverter.RevertEnumDataType("STRING"));
                this.sVendorText += ", " + sStr;

                // The article number index is taken from the device's ISDU table, and the read is
                // skipped when the entry found has index 0.
                ST_ISDU_OBJ isdu = dev._isdu.arr_isdu.FirstOrDefault(p => p.s_id == "V_ArticleNumber");
                if (isdu.i_index != 0)
                {
                    string strModel = io_util.IOLINK_ReadIsdu(dev.MasterPort, isdu.i_index, 0, DatatypeConverter.RevertEnumDataType("STRING"));
                    // A "Read Error" result leaves the previous sArtikelNummer unchanged.
                    if (strModel != "Read Error")
                        this.sArtikelNummer = strModel;
                }
            }
        }
    }
}
