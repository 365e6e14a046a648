using System;
using System.Linq;
using System.Text;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Description;
using CALDEREN.WorkPieceAdmin;


namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Packs the current workpiece and the device's identity into one record and writes it as
        /// an ISDU to the virtual function block port. It returns that write's result, or -1 when
        /// there is no device, the variable's index is not positive, or no workpiece object is
        /// available.
        /// </summary>
        private int SaveWorkPieceIntoSCMFB02(int wpNumber, bool isDelete)
        {
            if (dev != null)
            {
                // The ISDU variable name is built from the master port and the workpiece number;
                // for example, port 2 and workpiece 3 give "V_Port2_Workpiece3".
                String VWP = "V_Port" + dev.MasterPort.ToString() + "_Workpiece" + wpNumber.ToString(); ;
                SmartComModulInterface smt = SmartComModulInterface.GetInstance();
                Device sdev = smt.GetDevice();
                _PARAMETERS.ST_ISDU_OBJ isdu_fb1 = io_util.GetISDUVariable(VWP, sdev, true);

                // An index of zero or less means the variable was not found on the SmartCom
                // device, so nothing is written and the method falls through to -1.
                if(isdu_fb1.i_index>0)
                {
                    int m_portnr = io_util.GetVirtualFunktionsBlockPort();
                    dynamic workPiece = ActuellPDUtoWorkpieceObject();
                    if (workPiece != null)
                    {
                        UTF8Encoding encoding = new UTF8Encoding();
                        WorkPieceAdmin.WorkPieceScm_FB2 scmFb2 = new WorkPieceScm_FB2();

                        // With isDelete set, none of these fields are filled, so the record is
                        // written exactly as the WorkPieceScm_FB2 constructor leaves it.
                        if (!isDelete)
                        {
                            // The byte cast keeps only the low 8 bits of the number, so 257 is
                            // stored as 1.
                            scmFb2.wpNumber[0] = (isDelete ? (byte)0 : (byte)wpNumber);
                            if (isDelete) scmFb2.wpType[0] = 0;
                            else scmFb2.wpType[0] = (byte)(dev.Profile == E_DEVICE_PROFILES.RECB_1C ? 5 : 6);

                            // The device ID is formatted as at least six hex digits, so 0x1A2B
                            // becomes "001A2B". The first three bytes of the converted result go
                            // into wpDeviceId.
                            byte[] sDevID = FunctionUtilitys.StringToByteArray(isDelete ? "000000" : dev.info.gi_DeviceID.ToString("X6"));
                            Array.Copy(sDevID, 0, scmFb2.wpDeviceId, 0, 3);

                            byte[] arBytes = new byte[1];
                            // Each encoded string must fit its destination field, or Array.Copy
                            // throws.
                            if(!isDelete) arBytes = encoding.GetBytes(dev.info.gs_ProductID);
                            Array.Copy(arBytes, 0, scmFb2.wpProductId, 0, arBytes.Length);

                            arBytes = new byte[1];
                            if (!isDelete) arBytes = encoding.GetBytes(dev.info.gs_ProductName);
                            Array.Copy(arBytes, 0, scmFb2.wpProductName, 0, arBytes.Length);

                            arBytes = new byte[1];
                            if (!isDelete) arBytes = encoding.GetBytes(dev.info.gs_AppSpecTag);
                            Array.Copy(arBytes, 0, scmFb2.wpAppSpecTag, 0, arBytes.Length);

                            byte[] arTemp = WorkPieceToByteArray(workPiece);
                            // Serialised workpiece data is copied only when WorkPieceToByteArray
                            // returns something. Otherwise wpData keeps its initial contents.
                            if(arTemp != null)Array.Copy(arTemp, 0, scmFb2.wpData, 0, arTemp.Length);

                            arBytes = new byte[1];
                            // An empty or missing comment leaves arBytes as a single zero byte,
                            // which is then copied into wpComment.
                            if (String.IsNullOrEmpty(workPiece.strComment) == false && !isDelete)
                                arBytes = encoding.GetBytes(workPiece.strComment);
                            Array.Copy(arBytes, 0, scmFb2.wpComment, 0, arBytes.Length);
                        }

                        // A delete clears the busy flag and resets the cached state. It resets the
                        // state only when wpNumber indexes an existing entry in workPieceStates.
                        if (isDelete)
                        {
                            workPiece.u8_Busy = 0;
                            if (wpNumber < workPieceStates.Count()) {
                                workPieceStates[wpNumber].Initialise();
                            }
                        }

                        // The concatenation order fixes the byte layout on the device: number,
                        // type, device ID, product ID, product name, application tag, data,
                        // comment.
                        byte[] workpiece_data = scmFb2.wpNumber.Concat(scmFb2.wpType)
                            .Concat(scmFb2.wpDeviceId).Concat(scmFb2.wpProductId)
                            .Concat(scmFb2.wpProductName).Concat(scmFb2.wpAppSpecTag)
                            .Concat(scmFb2.wpData).Concat(scmFb2.wpComment).ToArray();

                        // The record is written at subindex 0, and the call's return code is
                        // passed straight back to the caller.
                        int ret_write = io_util.IOLINK_WritePortIsdu(m_portnr, isdu_fb1.i_index, 0, ref workpiece_data);
                        return ret_write;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds a profile for ejectors 0 and 1, reading each setting through its per-ejector
        /// getter. It returns the profile boxed as object, or null when no device is connected.
        /// </summary>
        public object GetPreProfile()
        {
            if (dev != null)
            {
                Description.GalneRel.Profile profile = new Description.GalneRel.Profile();
                for (int x = 0; x < 2; x++)
                {
                    profile.profEjectors[x].airSavingFunktion = GetAirSavingFunktion(x);
                    profile.profEjectors[x].disableContinousSucking = GetDisableContinousSucking(x);
                    profile.profEjectors[x].switchPointSP1 = GetSwitchPointSP1(x);
                    profile.profEjectors[x].resetPointRP1 = GetResetPointRP1(x);
                    profile.profEjectors[x].switchPointSP2 = GetSwitchPointSP2(x);
                    profile.profEjectors[x].resetPointRP2 = GetResetPointRP2(x);
                    profile.profEjectors[x].durationAutomaticBlow = GetDurationAutomaticBlow(x);
                    profile.profEjectors[x].PermissibleEvacTime = GetPermissibleEvacTime(x);
                    profile.profEjectors[x].PermissibleLeakageRate = GetPermissibleLeakageRate(x);
                    profile.profEjectors[x].ProfilName = GetProfilName(x);
                }
                return (object)profile;
            }
            else return null;
        }
    }
}
