using System;

namespace CALDEREN.Interfaces
{

    // Devicespezifische Workpiece
    partial class Recb_Interface: IDeviceInterface, IWorkPieceInterface
    {

        #region "Interface IWorkpiece"
        /// <summary>
        /// Wandelt das Workpiece Object in ein Byte Array um
        /// </summary>
        /// <param name="WorkPiece"></param>
        /// <returns></returns>
        public byte[] WorkPieceToByteArray(object WorkPiece)
        {
            byte[] dBuffer = null;
            // Only an exact GalneRel.Profile matches, not a subclass; any other type makes this
            // return null, and a null WorkPiece throws here.
            if (WorkPiece.GetType() == typeof(CALDEREN.Description.GalneRel.Profile))
            {
                // Channel 1 uses bytes 0-15 and channel 2 uses bytes 20-35. Bytes 16-19 and 36-39
                // are never written and stay zero.
                dBuffer = new byte[40];
                dBuffer[0] = (WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].airSavingFunktion;                      // ByteArray(0) airsavingfunktion
                dBuffer[1] = (WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].disableContinousSucking;                  // ByteArray(1) disableContinousSucking
                // 16-bit values go in low byte first, keeping only the lower 16 bits. For example,
                // SP1 = 0x0302 gives byte 2 = 0x02 and byte 3 = 0x03.
                dBuffer[2] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].switchPointSP1 & 0xFF);            // ByteArray(2) SP1 low
                dBuffer[3] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].switchPointSP1 >> 8) & 0xFF);     // ByteArray(3) SP1 high
                dBuffer[4] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].resetPointRP1 & 0xFF);             // ByteArray(4) RP1 low
                dBuffer[5] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].resetPointRP1 >> 8) & 0xFF);      // ByteArray(5) RP1 high
                dBuffer[6] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].switchPointSP2 & 0xFF);            // ByteArray(6) SP2 low
                dBuffer[7] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].switchPointSP2 >> 8) & 0xFF);     // ByteArray(7) SP2 high
                dBuffer[8] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].resetPointRP2 & 0xFF);             // ByteArray(8) RP2 low
                dBuffer[9] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].resetPointRP2 >> 8) & 0xFF);      // ByteArray(9) RP2 high
                dBuffer[10] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].durationAutomaticBlow & 0xFF);    // ByteArray(10) Blasdauer low
                dBuffer[11] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].durationAutomaticBlow >> 8) & 0xFF); // ByteArray(11) Blasdauer high
                dBuffer[12] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].PermissibleEvacTime & 0xFF);      // ByteArray(12) PermissibleEvacTime low
                dBuffer[13] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].PermissibleEvacTime >> 8) & 0xFF); // ByteArray(13) PermissibleEvacTime high
                dBuffer[14] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].PermissibleLeakageRate & 0xFF);  // ByteArray(14) PermissibleLeakageRate Timeout low
                dBuffer[15] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[0].PermissibleLeakageRate >> 8) & 0xFF); // ByteArray(15) PermissibleLeakageRate Timeout high
                // The second channel is written only for a connected two-channel device, so
                // profEjectors[1] is read only then. With no device, or a one-channel device,
                // bytes 20-35 stay zero.
                if (dev != null)
                {
                    if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.RECB_2C)
                    {
                        dBuffer[20] = (WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].airSavingFunktion;                      // ByteArray(20) airsavingfunktion
                        dBuffer[21] = (WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].disableContinousSucking;                  // ByteArray(21) disableContinousSucking
                        dBuffer[22] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].switchPointSP1 & 0xFF);            // ByteArray(22) SP1 low
                        dBuffer[23] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].switchPointSP1 >> 8) & 0xFF);     // ByteArray(23) SP1 high
                        dBuffer[24] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].resetPointRP1 & 0xFF);             // ByteArray(24) RP1 low
                        dBuffer[25] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].resetPointRP1 >> 8) & 0xFF);      // ByteArray(25) RP1 high
                        dBuffer[26] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].switchPointSP2 & 0xFF);            // ByteArray(26) SP2 low
                        dBuffer[27] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].switchPointSP2 >> 8) & 0xFF);     // ByteArray(27) SP2 high
                        dBuffer[28] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].resetPointRP2 & 0xFF);             // ByteArray(28) RP2 low
                        dBuffer[29] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].resetPointRP2 >> 8) & 0xFF);      // ByteArray(29) RP2 high
                        dBuffer[30] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].durationAutomaticBlow & 0xFF);    // ByteArray(30) Blasdauer low
                        dBuffer[31] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].durationAutomaticBlow >> 8) & 0xFF); // ByteArray(31) Blasdauer high
                        dBuffer[32] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].PermissibleEvacTime & 0xFF);      // ByteArray(32) PermissibleEvacTime low
                        dBuffer[constWpMaxCount] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].PermissibleEvacTime >> 8) & 0xFF); // ByteArray(33) PermissibleEvacTime high
                        dBuffer[34] = (byte)((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].PermissibleLeakageRate & 0xFF);  // ByteArray(34) PermissibleLeakageRate Timeout low
                        dBuffer[35] = (byte)(((WorkPiece as CALDEREN.Description.GalneRel.Profile).profEjectors[1].PermissibleLeakageRate >> 8) & 0xFF); // ByteArray(35) PermissibleLeakageRate Timeout high
                    }
                }
            }
            return dBuffer;
        }


        private bool IsWpFromThisDevice(CALDEREN.Enums.E_STATEMACHINE_TYPES wpStateMachineType, string wpAppSpecTag)
        {
            // Without a connected device, no stored workpiece is treated as belonging to it.
            if (dev == null)
            {
                return false;
            }

            // An unreadable tag arrives as "Read Error" and is compared as an empty tag.
            if (wpAppSpecTag.Equals("Read Error")) wpAppSpecTag = string.Empty;  // wenn keine Werte gelesen werden konnten dann wird empty transferiert
            // The appended NUL ensures IndexOf always finds one, so it never returns -1.
            wpAppSpecTag = wpAppSpecTag + '\0';
            // The tag is cut at the first NUL, so trailing padding from the device string does not
            // affect the comparison.
            int ind = wpAppSpecTag.IndexOf('\0') >= 0 ? wpAppSpecTag.IndexOf('\0') : wpAppSpecTag.Length;
            string wpAppSpecTagWithoutNull = wpAppSpecTag.Substring(0, ind);

            /** RECB **/
            if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.RECB_1C) {
                // A match needs both the state machine type for this channel count and an
                // identical application specific tag. Device profiles other than the two RECB ones
                // always return false.
                if (    (wpStateMachineType == CALDEREN.Enums.E_STATEMACHINE_TYPES.galnerel_1c) &&
                        (dev.info.gs_AppSpecTag.Equals(wpAppSpecTagWithoutNull))) return true;
            } else
            if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.RECB_2C)
                if (    (wpStateMachineType == CALDEREN.Enums.E_STATEMACHINE_TYPES.galnerel_2c) &&
                        (dev.info.gs_AppSpecTag.Equals(wpAppSpecTagWithoutNull))) return true;
            return false;
        }


        /// <summary>
        /// Liest die Aktuell übertragenden Profilwerte aus dem Device aus und wandelt es in einen Workpieceobjekt
        /// </summary>
        /// <returns></returns>
        private object ActuellPDUtoWorkpieceObject()
        {
            // Without a connected device there is no pre-profile to read, so null is returned.
            if (dev == null)
            {
                return null;
            }
            // The return value is dynamic, so strComment is resolved at runtime. If the returned
            // object has no such member, the runtime binder throws.
            dynamic returnObject = GetPreProfile();
            // If no pre-profile could be read, null is passed on unchanged.
            if (returnObject != null)
            {    // Kommentar
                // Attaches the current strComment of this interface to the workpiece built from
                // the device values.
                returnObject.strComment = strComment;
            }
            return returnObject;
        }

        #endregion
    }



}
