/*
 * Turns a raw byte buffer into a Profile object. For the two galnerel state machine types, it
 * fills one or two ejector entries from fixed byte positions, reading each 16-bit value low byte
 * first, and clears the text fields. Otherwise it returns an undecoded Profile only when an
 * attached device has profile RECB_1C or RECB_2C, and null in every other case.
 */
#region Using-Directives

using System;
using System.Windows.Forms;

using CALDEREN;
using CALDEREN.Enums;
using static CALDEREN.Description.GalneRel;

#endregion

namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// arr must hold at least 16 bytes for galnerel_1c and 36 for galnerel_2c, or indexing
        /// throws IndexOutOfRangeException.
        /// </summary>
        public object ByteArrayToWorkPiece(byte[] arr, E_STATEMACHINE_TYPES type)
        {
            // Declared dynamic, so the members set below are bound at run time and a missing
            // member fails only when executed.
            dynamic wp = null;

            if (type == E_STATEMACHINE_TYPES.galnerel_1c || type == E_STATEMACHINE_TYPES.galnerel_2c)
            {
                wp = new Profile();

                // Both ejectors are created for either type; with galnerel_1c the second stays as
                // constructed.
                wp.profEjectors[0] = new ProfilEjector();

                wp.profEjectors[1] = new ProfilEjector();

                wp.profEjectors[0].airSavingFunktion = arr[0];

                wp.profEjectors[0].disableContinousSucking = arr[1];


                // Low byte first: arr[2]=0x34, arr[3]=0x12 gives 0x1234, i.e. 4660.
                wp.profEjectors[0].switchPointSP1 = (UInt16)(arr[3] << 8 | arr[2]);

                wp.profEjectors[0].resetPointRP1 = (UInt16)(arr[5] << 8 | arr[4]);


                wp.profEjectors[0].switchPointSP2 = (UInt16)(arr[7] << 8 | arr[6]);

                wp.profEjectors[0].resetPointRP2 = (UInt16)(arr[9] << 8 | arr[8]);


                wp.profEjectors[0].durationAutomaticBlow = (UInt16)(arr[11] << 8 | arr[10]);


                wp.profEjectors[0].PermissibleEvacTime = (UInt16)(arr[13] << 8 | arr[12]);


                wp.profEjectors[0].PermissibleLeakageRate = (UInt16)(arr[15] << 8 | arr[14]);

                wp.profEjectors[0].ProfilName = string.Empty;

                // Erweitern der Profile.
                if (type == E_STATEMACHINE_TYPES.galnerel_2c)
                {
                    // The second ejector uses the same layout shifted by 20 bytes, so arr[20]
                    // mirrors arr[0].
                    wp.profEjectors[1].airSavingFunktion = arr[20];

                    wp.profEjectors[1].disableContinousSucking = arr[21];


                    wp.profEjectors[1].switchPointSP1 = (UInt16)(arr[23] << 8 | arr[22]);

                    wp.profEjectors[1].resetPointRP1 = (UInt16)(arr[25] << 8 | arr[24]);


                    wp.profEjectors[1].switchPointSP2 = (UInt16)(arr[27] << 8 | arr[26]);

                    wp.profEjectors[1].resetPointRP2 = (UInt16)(arr[29] << 8 | arr[28]);


                    wp.profEjectors[1].durationAutomaticBlow = (UInt16)(arr[31] << 8 | arr[30]);


                    wp.profEjectors[1].PermissibleEvacTime = (UInt16)(arr[33] << 8 | arr[32]);


                    wp.profEjectors[1].PermissibleLeakageRate = (UInt16)(arr[35] << 8 | arr[34]);

                    wp.profEjectors[1].ProfilName = string.Empty;
                }
                
                wp.strComment = string.Empty;

                wp.strAppSpecTag = string.Empty;
            }
            else if (this.dev != null)
            {
                if (this.dev.Profile == E_DEVICE_PROFILES.RECB_1C || this.dev.Profile == E_DEVICE_PROFILES.RECB_2C)
                {
                    // No bytes are decoded on this path.
                    wp = new Profile();
                }
            }

            return wp;
        }
    }
}
