/*
 * Builds a workpiece record from the connected device's identity data and the workpiece currently
 * held in process data, then writes it as an ISDU to the virtual function-block port. When
 * deleting, it instead marks that workpiece free, resets its state entry and writes the record
 * without filling its fields. Returns -1 when there is no device, the ISDU variable is not found
 * or there is no current workpiece, otherwise the write result.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using TMGIOLUSBIF20_DOTNET;
using System.Data;
using CALDEREN.Description;
using CALDEREN.Utility;
using CALDEREN.Enums;
using CALDEREN.WorkPieceAdmin;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        private int SaveWorkPieceIntoSCMFB02(int wpNumber, bool isDelete)
        {
            if (dev != null)
            {
                // The variable name joins the master port and the workpiece number, e.g. port 2
                // and workpiece 5 give "V_Port2_Workpiece5".
                string param_work_piece = "V_Port" + dev.MasterPort.ToString() + "_Workpiece" + wpNumber.ToString();

                SmartComModulInterface smcInterface = SmartComModulInterface.GetInstance();
                Device smcDevice = smcInterface.GetDevice();
                _PARAMETERS.ST_ISDU_OBJ istruct_callparameter_value = io_util.GetISDUVariable(param_work_piece, smcDevice, false);

                // An index of zero or less means the variable was not found.
                if (istruct_callparameter_value.i_index > 0)
                {
                    int port_with_function_block = io_util.GetVirtualFunktionsBlockPort();

                    dynamic actualPDUWorkpiece = ActuellPDUtoWorkpieceObject();

                    int ret = 0;
                    if (actualPDUWorkpiece != null)
                    {
                        UTF8Encoding encoding = new UTF8Encoding();

                        // On delete, the record keeps the contents it has after construction, and
                        // those are what get written.
                        WorkPieceScm_FB2 irb = new WorkPieceScm_FB2();
                        if (!isDelete)
                        {
                            irb.wpNumber[0] = isDelete ? (byte)0 : (byte)wpNumber;
                            // Type 2 marks the advanced gripping profile, 1 any other profile.
                            if (!isDelete) irb.wpType[0] = dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ? (byte)2 : (byte)1;

                            // Six hex digits, e.g. device ID 0x1A2B3C gives "1A2B3C", which
                            // becomes three bytes.
                            string device = !isDelete ? dev.info.gi_DeviceID.ToString("X6") : 0.ToString("X6");
                            byte[] devices = FunctionUtilitys.StringToByteArray(device); // 3 Bytes
                            WP_ArrayCopy(devices, irb.wpDeviceId);

                            byte[] products = new byte[1];
                            if (!isDelete) products = (encoding.GetBytes(dev.info.gs_ProductID.Trim())).ToArray();
                            WP_ArrayCopy(products, irb.wpProductId);

                            byte[] names = new byte[1];
                            if (!isDelete) names = (encoding.GetBytes(dev.info.gs_ProductName.Trim())).ToArray();
                            WP_ArrayCopy(names, irb.wpProductName);

                            byte[] specs = new byte[1];
                            if (!isDelete) specs = (encoding.GetBytes(dev.info.gs_AppSpecTag.Trim())).ToArray();
                            WP_ArrayCopy(specs, irb.wpAppSpecTag);

                            // If conversion yields null, the data field keeps its initial
                            // contents.
                            byte[] data = WorkPieceToByteArray(actualPDUWorkpiece);
                            if (data != null)
                            {
                                WP_ArrayCopy(data, irb.wpData);
                            }

                            // An empty or null comment leaves a single zero byte to copy.
                            byte[] comments = new byte[1];
                            if (string.IsNullOrEmpty(actualPDUWorkpiece.strComment) == false && !isDelete)
                            {
                                comments = encoding.GetBytes(actualPDUWorkpiece.strComment);
                            }
                            WP_ArrayCopy(comments, irb.wpComment);
                        }

                        if (isDelete)
                        {
                            // The count check keeps a workpiece number beyond the state table from
                            // indexing out of range.
                            actualPDUWorkpiece.u8_Busy = E_WP_STATE.free;

                            // Check ob die Function Tabelle initialisiert wurde
                            if (wpNumber < workPieceStates.Count())
                            {
                                workPieceStates[wpNumber].Initialise();
                            }
                        }

                        // Fields are appended in a fixed order (number, type, device ID, product
                        // ID, name, app spec tag, data, comment), which sets the byte layout of
                        // the ISDU payload.
                        var totalIrb = irb.wpNumber.
                            Concat(irb.wpType).
                            Concat(irb.wpDeviceId).
                            Concat(irb.wpProductId).
                            Concat(irb.wpProductName).
                            Concat(irb.wpAppSpecTag).
                            Concat(irb.wpData).
                            Concat(irb.wpComment).ToArray();

                        // The write goes to the function-block port with subindex 0, not to the
                        // device's own master port.
                        ret = io_util.IOLINK_WritePortIsdu(port_with_function_block, istruct_callparameter_value.i_index, 0, ref totalIrb);

                        return ret;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            return -1;
        }
    }
}
