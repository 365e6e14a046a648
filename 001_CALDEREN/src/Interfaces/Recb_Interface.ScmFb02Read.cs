/*
 * Reads one workpiece record from the connected device's ISDU parameters, decodes it into a
 * workpiece object and records its type, tag and busy state. The device comes from the
 * SmartComModulInterface singleton, and a variable name built from the master port and workpiece
 * number selects the record. Fields are picked by subindex: 2 type, 3 a three-byte count, 6 tag, 7
 * payload bytes, 8 comment. The payload goes to ByteArrayToWorkPiece, and IsWpFromThisDevice
 * decides ownership. The shared workPieceStates collection and the strComment field are updated
 * along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.WorkPieceAdmin;
namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        private object ReadWorkPieceFromSCMFB02(int wpNumber, string onlyValue)
        {
            // Dynamic, so u8_Busy, strComment and strAppSpecTag are resolved at runtime on
            // whatever object ByteArrayToWorkPiece returns.
            dynamic obj = null;
            string text = string.Empty;
            SmartComModulInterface instance = SmartComModulInterface.GetInstance();
            Device device = instance.GetDevice();
            if (device != null)
            {
                text = "V_Port" + ((dev.MasterPort == 0) ? "0" : "1") + "_Workpiece" + wpNumber;
                _PARAMETERS.ST_ISDU_OBJ st_ISDU_OBJ = io_util.GetISDUVariable(text, device, false);
                if (st_ISDU_OBJ.RecodrItems != null)
                {
                    _PARAMETERS.ST_ISDU_OBJ st_ISDU_OBJ2 = ((IEnumerable<_PARAMETERS.ST_ISDU_OBJ>)st_ISDU_OBJ.RecodrItems).FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 2);
                    if (st_ISDU_OBJ2.value != null)
                    {
                        // The boxed value is unboxed as int and then truncated to its low byte
                        // before the enum cast, so 258 would become 2.
                        E_STATEMACHINE_TYPES type = (E_STATEMACHINE_TYPES)(byte)(int)st_ISDU_OBJ2.value;
                        _PARAMETERS.ST_ISDU_OBJ st_ISDU_OBJ3 = ((IEnumerable<_PARAMETERS.ST_ISDU_OBJ>)st_ISDU_OBJ.RecodrItems).FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 7);
                        _PARAMETERS.ST_ISDU_OBJ st_ISDU_OBJ4 = ((IEnumerable<_PARAMETERS.ST_ISDU_OBJ>)st_ISDU_OBJ.RecodrItems).FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 3);
                        _PARAMETERS.ST_ISDU_OBJ st_ISDU_OBJ5 = ((IEnumerable<_PARAMETERS.ST_ISDU_OBJ>)st_ISDU_OBJ.RecodrItems).FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 6);
                        int num = 0;
                        if (st_ISDU_OBJ4.value != null && st_ISDU_OBJ4.value.GetType() == typeof(byte[]) && st_ISDU_OBJ4.value.Length > 2)
                        {
                            // Big-endian three-byte value taken from the first three bytes only,
                            // e.g. bytes 0x00, 0x01, 0x02 give 0*65536 + 1*256 + 2 = 258.
                            num = st_ISDU_OBJ4.value[0] * 65536 + st_ISDU_OBJ4.value[1] * 256 + st_ISDU_OBJ4.value[2];
                        }
                        // The state entry gets the type and tag only when wpNumber is inside the
                        // collection's count.
                        if (wpNumber < ((IEnumerable<WorkPieceState>)workPieceStates).Count())
                        {
                            workPieceStates[wpNumber].type = type;
                            workPieceStates[wpNumber].AppSpecTag = st_ISDU_OBJ5.value.ToString();
                        }
                        if (st_ISDU_OBJ3.value != null)
                        {
                            try
                            {
                                // A zero count marks the slot as empty, so it is decoded as
                                // undefined and its busy state becomes free.
                                if (num == 0)
                                {
                                    type = E_STATEMACHINE_TYPES.undefinded;
                                }
                                obj = ByteArrayToWorkPiece(st_ISDU_OBJ3.value, type);
                                if (obj != null)
                                {
                                    string b = st_ISDU_OBJ5.value;
                                    // With a nonzero count, ownership picks writen or
                                    // writen_other. With a zero count, both branches give free.
                                    if (IsWpFromThisDevice(type, b))
                                    {
                                        obj.u8_Busy = ((num > 0) ? E_WP_STATE.writen : E_WP_STATE.free);
                                        workPieceStates[wpNumber].Busy = ((num > 0) ? E_WP_STATE.writen : E_WP_STATE.free);
                                    }
                                    else
                                    {
                                        obj.u8_Busy = ((num > 0) ? E_WP_STATE.writen_other : E_WP_STATE.free);
                                        workPieceStates[wpNumber].Busy = ((num > 0) ? E_WP_STATE.writen_other : E_WP_STATE.free);
                                    }
                                    obj.strComment = ((IEnumerable<_PARAMETERS.ST_ISDU_OBJ>)st_ISDU_OBJ.RecodrItems).FirstOrDefault((_PARAMETERS.ST_ISDU_OBJ p) => p.i_subindex == 8).value.ToString();
                                    obj.strAppSpecTag = Convert.ToString(b);
                                    // The literal "Read Error" in the tag or comment is turned
                                    // into an empty string.
                                    if (obj.strAppSpecTag.Equals("Read Error"))
                                    {
                                        obj.strAppSpecTag = string.Empty;
                                    }
                                    if (obj.strComment.Equals("Read Error"))
                                    {
                                        obj.strComment = string.Empty;
                                    }
                                    // The class-level strComment keeps the last decoded comment
                                    // and is cleared when decoding yields null.
                                    strComment = obj.strComment;
                                }
                                else
                                {
                                    strComment = string.Empty;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions are only logged, so obj may come back null or with
                                // only some fields set.
                                Console.WriteLine("Exception in ReadWorkPieceFromSCMFB02: " + ex.Message);
                            }
                        }
                    }
                }
            }
            // Null when there is no device, no record items, no type value or no payload.
            return obj;
        }
    }
}
