/*
 * Reads one work-piece record from the connected device's ISDU variable for the current master
 * port and decodes it into a work-piece object. It then marks the record as free, written by this
 * device, or written by another device. Subindices 2, 3, 6, 7 and 8 supply the type, counter, tag,
 * payload and comment. The matching workPieceStates entry and the shared strComment field are
 * updated along the way.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.WorkPieceAdmin;
using Microsoft.CSharp.RuntimeBinder;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        private object ReadWorkPieceFromSCMFB02(int wpNumber, string onlyValue)
        {
            dynamic workPieceValue = null;
            String variablName = string.Empty;

            SmartComModulInterface instance = SmartComModulInterface.GetInstance();
            var connectedDevice = instance.GetDevice();

            if (connectedDevice != null)
            {
                // Any nonzero MasterPort maps to port 1, so MasterPort 0 with wpNumber 3 gives
                // "V_Port0_Workpiece3".
                variablName = $"V_Port{((dev.MasterPort == 0) ? "0" : "1")}_Workpiece{wpNumber}";

                _PARAMETERS.ST_ISDU_OBJ isdu = io_util.GetISDUVariable(variablName, connectedDevice, false);

                if (isdu.RecodrItems != null)
                {
                    // Subindex 2 carries the state-machine type; without a value there, nothing
                    // else is read and the method returns null.
                    var used = isdu.RecodrItems.FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 2);
                    if (used.value != null)
                    {

                        // The value is cast through int to byte, so only its low byte selects the
                        // enum member.
                        E_STATEMACHINE_TYPES type = (E_STATEMACHINE_TYPES)(byte)(int)used.value;

                        var type_n = isdu.RecodrItems.FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 7);
                        var used_n = isdu.RecodrItems.FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 3);
                        var tag = isdu.RecodrItems.FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 6);
                        int cnt = 0;
                        // The first three bytes form a big-endian counter, e.g. {0x00,0x01,0x02}
                        // gives 0*65536+1*256+2 = 258; a shorter or missing array leaves cnt at 0.
                        if (used_n.value != null && used_n.value.GetType() == typeof(byte[]) && used_n.value.Length > 2)
                        {
                            cnt = used_n.value[0] * 65536 + used_n.value[1] * 256 + used_n.value[2];
                        }

                        // The cached state entry is updated here only when wpNumber lies within
                        // the list.
                        if (wpNumber < workPieceStates.Count())
                        {
                            workPieceStates[wpNumber].type = type;
                            workPieceStates[wpNumber].AppSpecTag = tag.value.ToString();
                        }

                        if (type_n.value != null)
                        {
                            try
                            {
                                // A zero counter means the slot holds no written work piece, so
                                // the payload is decoded as the undefined type.
                                if (cnt == 0)
                                    type = E_STATEMACHINE_TYPES.undefinded;

                                workPieceValue = ByteArrayToWorkPiece(type_n.value, type);
                                if (workPieceValue != null)
                                {
                                    string tagValue = tag.value;
                                    // Ownership is judged from type and tag: a nonzero counter
                                    // becomes writen or writen_other, while zero stays free either
                                    // way.
                                    if (IsWpFromThisDevice(type, tagValue))
                                    {
                                        workPieceValue.u8_Busy = (cnt > 0) ? E_WP_STATE.writen : E_WP_STATE.free;
                                        workPieceStates[wpNumber].Busy = (cnt > 0) ? E_WP_STATE.writen : E_WP_STATE.free;
                                    }
                                    else
                                    {
                                        workPieceValue.u8_Busy = (cnt > 0) ? E_WP_STATE.writen_other : E_WP_STATE.free;
                                        workPieceStates[wpNumber].Busy = (cnt > 0) ? E_WP_STATE.writen_other : E_WP_STATE.free;
                                    }

                                    workPieceValue.strComment = isdu.RecodrItems.FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 8).value.ToString();
                                    workPieceValue.strAppSpecTag = tagValue;

                                    // A "Read Error" placeholder in the tag or comment is replaced
                                    // with an empty string.
                                    if((workPieceValue.strAppSpecTag as string).Equals("Read Error"))
                                    {
                                        workPieceValue.strAppSpecTag = string.Empty;
                                    }

                                    if ((workPieceValue.strComment as string).Equals("Read Error"))
                                    {
                                        workPieceValue.strComment = string.Empty;
                                    }

                                    // The shared strComment field mirrors the last decoded comment
                                    // and is cleared when decoding yields null.
                                    strComment = workPieceValue.strComment;
                                }
                                else
                                {
                                    strComment = string.Empty;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure while decoding is only logged, and the method
                                // returns whatever workPieceValue held at that point.
                                Console.WriteLine($"Exception in ReadWorkPieceFromSCMFB02: {ex.Message}");
                            }
                        }
                    }
                }
            }
            // The result stays null unless a device, record items, and a subindex 2 value were all
            // present and decoding succeeded.
            return workPieceValue;
        }

    }
}
