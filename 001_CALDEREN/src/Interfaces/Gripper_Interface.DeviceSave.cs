/*
 * Checks whether a workpiece record belongs to the connected gripper and stores a workpiece into
 * the device. The match test requires the record's state machine type to fit the device profile
 * and its tag, cut at the first NUL, to equal the device tag. Saving sends a fixed series of PDU
 * writes with pauses between them, and deleting does nothing.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CALDEREN.Enums;
using CALDEREN.Description;
using Newtonsoft.Json.Linq;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
   {

        #region IWorkPiece Members

        private bool IsWpFromThisDevice(E_STATEMACHINE_TYPES wpStateMachineType, string wpAppSpecTag)
        {
            if (dev == null) return false;
            // A "Read Error" tag becomes empty, so it matches only a device whose tag is empty.
            if (wpAppSpecTag.Equals("Read Error")) wpAppSpecTag = string.Empty;
            //variable wpAppSpecTag is a C string: last character is '\0'
            //first: find position of '\0'
            wpAppSpecTag += "\0";
            int iPos = wpAppSpecTag.IndexOf('\0');
            int len = wpAppSpecTag.Length;
            // Because a NUL was appended, iPos is never -1; "AB\0x" gives iPos 2 and wpAST "AB".
            if (iPos > 0) len = iPos; else if (iPos == 0) len = 0;
            string wpAST = wpAppSpecTag.Substring(0, len);
            if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                if (wpStateMachineType == E_STATEMACHINE_TYPES.advanced)
                {
                    if (dev.info.gs_AppSpecTag.Equals(wpAST)) return true;
                    // A workpiece tag of "***" matches a device that has no tag set.
                    if (string.IsNullOrEmpty(dev.info.gs_AppSpecTag) && wpAST.Equals("***")) return true;
                }
            }
            else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                if (wpStateMachineType == E_STATEMACHINE_TYPES.basic)
                {
                    if (dev.info.gs_AppSpecTag.Equals(wpAST)) return true;
                    if (string.IsNullOrEmpty(dev.info.gs_AppSpecTag) && wpAST.Equals("***")) return true;
                }
            }
            return false;
        }

        private void SeveWpIntoDevice(int number)       //setup for Basic and Advanced profile
        {
            // Only numbers from 1 to constWpMaxCount - 1 are saved, since 0 is the value that ends
            // the sequence below.
            if (number > 0 && number < constWpMaxCount)
            {
                SetWorkPieceNumber((byte)number);
                SetPduControlWord(1);
                Write_PDU();                                //WP: save single to device
                waitForHandshake = true;
                // The three pauses (500, 500 and 100 ms) block the calling thread for about 1.1
                // seconds in all.
                Thread.Sleep(500);

                SetPduControlWord(2);
                Write_PDU();
                waitForHandshake = true;
                Thread.Sleep(500);

                SetWorkPieceNumber(0);
                SetPduControlWord(1);
                Write_PDU();                                //cancel save
                waitForHandshake = true;
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The body is empty, so a call leaves the device unchanged.
        /// </summary>
        private void DeleteWpFromDevice(int wpNumber)
        {
            //not supported by quickstop / blocksort / sealing / manipulator / gripper
        }
        #endregion
    }
}
