/*
 * Writes gripper setpoints into the device's process data, turns grip and release requests into
 * control-word values, triggers motor and homing mode changes, packs output or status bits into a
 * 32-bit output image, forwards device events to registered handlers and saves workpieces. Every
 * setter uses the same guard: the write happens only when `dev` is non-null and its profile is in
 * the allowed set, and otherwise the call does nothing. `Drive` either writes the control word
 * directly in expert mode or hands the state to `ReleaseGripChanged`. `SaveToWorkPiece` saves to
 * the master and then the device, and sets `activeWpNumber` only when the master save returned 0.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MIRARIX;
using CALDEREN.Description;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        #region status & controlword & teachposition

        /// <summary>
        /// Both the advanced and basic gripping profiles accept the control word; for any other
        /// profile, or a null `dev`, the value is dropped without notice.
        /// </summary>
        private void SetControlWord(ushort word)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
                   dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    dev.pd.u16_ControlWord = word;
                }
            }
        }

        private void SetTeachPosition(ushort position)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
               dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    dev.pd.u16_TeachPosition = position;
                }
            }
        }
        #endregion

        #region sollvalues SCMFB01

        /// <summary>
        /// Base, work and shift positions are written only for the advanced profile; with the basic
        /// profile these three setters have no effect.
        /// </summary>
        private void SetBasePosition(ushort position)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                {
                    dev.pd.u16_BasePosition = position;
                }
            }
        }
        private void SetWorkPosition(ushort position)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                {
                    dev.pd.u16_WorkPosition = position;
                }
            }
        }
        private void SetShiftPosition(ushort position)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                {
                    dev.pd.u16_ShiftPosition = position;
                }
            }
        }
        #endregion

        #region sollvalues SCMFB01 & SCMFB02

        private void SetGrippingForce(byte force)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
               dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    dev.pd.u8_GripForce = force;
                }
            }
        }
        private void SetDeviceDirection(int direction)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
               dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    // The value 2 maps to 0, and every other value, including 0, 1 or negative
                    // numbers, maps to 1.
                    if (2 == direction) dev.pd.u8_Direction = 0;
                    else dev.pd.u8_Direction = 1;

                }
            }
        }
        private void SetPositionTolerance(byte tolerance)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
               dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    dev.pd.u8_PositionTolerance = tolerance;
                }
            }
        }
        #endregion

        #region Sollwert SCMFB01

        /// <summary>
        /// Unlike the setters above, this one is public; it uses the same guard and accepts only
        /// the advanced profile.
        /// </summary>
        public void SetDriveVelocity(byte velocity)
        {
            if (dev != null)
            {
                if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                {
                    dev.pd.u8_DriveVelocity = velocity;
                }
            }
        }

        #endregion

        #region Sollwert SCMFB01 & SCMFB02

        public void SetWorkPieceNumber(byte number)
        {
            if (this.dev != null)
            {
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
               dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    dev.pd.u8_WorkpieceNo = number;
                }
            }
        }
        #endregion

        #region controlword SCMFB01 & SCMFB02


        // synchronous driving
        public void Drive(bool grasp, bool bExpertMode)
        {
            // 1 marks that no direction was resolved; it stays 1 when `SelectedDevMode` is null or
            // the gripping direction is `UNDEFINDED`.
            int iDrivingState = 1;

            if (SelectedDevMode != null)
            {
                switch (SelectedDevMode.iGripping)
                {
                    case DevMode.EGrippingDir.INWARD:
                        // Inward gripping sends 256 to grasp and 512 to release; outward gripping
                        // swaps them, so the same `grasp` gives opposite words depending on
                        // direction.
                        iDrivingState = grasp == true ? 256 : 512;
                        break;

                    case DevMode.EGrippingDir.OUTWARD:
                        iDrivingState = grasp == true ? 512 : 256;
                        break;

                    case DevMode.EGrippingDir.UNDEFINDED:
                        break;
                }
            }

            if (bExpertMode)
            {
                // With the direction unresolved, expert mode falls back to the outward mapping;
                // e.g. with `SelectedDevMode` null and `grasp` true, 512 is written.
                if (iDrivingState == 1) iDrivingState = grasp == true ? 512 : 256;
                SetPduControlWord(iDrivingState);
            }
            else
            {
                if (SelectedDevMode != null)
                {
                    // A state is passed only when a mode is selected with `byteMode` above 0; with
                    // an `UNDEFINDED` direction the value passed is still the marker 1.
                    if (SelectedDevMode.byteMode > 0) ReleaseGripChanged(iDrivingState, SelectedDevMode.byteMode);
                }
            }
        }
        #endregion

        #region startup

        public void SetMotorOn(bool bOn)
        {
            // motorstatus: aWord & (1 << pos)

            bool bMotor = Convert.ToBoolean((this.uiStatusWord >> 1) & 1);
            int iMotorOn = bMotor == true ? 1 : 0;

            // This is the mode from before this call; it is sent again at the end unless it was
            // itself `MOTOR_ON` or `MOTOR_OFF`.
            byte byteOldDevMode = byteDeviceMode;

            // A mode change is sent only when the request differs from the current motor bit, so
            // asking for "on" while already on sends nothing here.
            if (true == bOn && 0 == iMotorOn)
            {
                DeviceModeChanged((long)Gripper_Interface.DevMode.EModeIdleByte.MOTOR_ON, Convert.ToInt32( DevMode.EPressedStatusByte.PRESSED));
            }
            else if (false == bOn && 1 == iMotorOn)
            {
                DeviceModeChanged((long)Gripper_Interface.DevMode.EModeIdleByte.MOTOR_OFF, Convert.ToInt32(DevMode.EPressedStatusByte.PRESSED));
            }

            // After any motor toggle, the earlier mode is sent again with `PRESSED` status, so a
            // previously selected operating mode is re-selected.
            if (byteOldDevMode != (byte)Gripper_Interface.DevMode.EModeIdleByte.MOTOR_ON && byteOldDevMode != (byte)Gripper_Interface.DevMode.EModeIdleByte.MOTOR_OFF)
                DeviceModeChanged(byteOldDevMode, (int)DevMode.EPressedStatusByte.PRESSED);
        }
        #endregion

        #region modus switching SCMFB02

        public void StartHoming(bool bToInward)
        {
            // The `else if` covers every remaining case, so each call sends exactly one homing
            // mode change.
            if (true == bToInward)
            {
                DeviceModeChanged((long)Gripper_Interface.DevMode.EModeIdleByte.START_HOMING_INWARD, Convert.ToInt32(DevMode.EPressedStatusByte.PRESSED));
            }
            else if (false == bToInward)
            {
                DeviceModeChanged((long)Gripper_Interface.DevMode.EModeIdleByte.START_HOMING_OUTWARD, Convert.ToInt32(DevMode.EPressedStatusByte.PRESSED));
            }
        }


        #endregion

        #region display texts

        public string GetstrActPositionUnit()
        {
            int iFamilyID = CALDEREN.Utility.DeviceInterfaceUtility.GetDeviceFamily(this.iDevice);

            // Only the `HRC05` family shows positions in degrees; every other family uses
            // millimetres.
            if (iFamilyID == (int)E_DEVICE.HRC05) return "°";
            else return "mm";
        }
        #endregion

        #region Device Profile
        public bool IsJogModePossible()
        {
            // This checks the `deviceProfile` field rather than `dev.Profile`, so it does not
            // depend on `dev` being set.
            if (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                return true;
            else
                return false;
        }
        #endregion

        #region Inputs Outputs - CE
        /// <summary>
        /// Bit i of the result is `outputsCopy[i]`, and unset entries stay 0. When `dev` is null
        /// the result is 0. With the IO-Link master the bits come from `Outputs`; with the HMI
        /// master they come from `uiStatusWord` and `Outputs` is not used.
        /// </summary>
        public uint OutputsMaping(uint Outputs, bool HMI_Master)
        {
            uint load = 0;
            int[] outputsCopy = new int[32];

            byte[] tempByteOutputs = BitConverter.GetBytes(Outputs);

            // After the reverse on little-endian machines, index 0 is the most significant byte on
            // either byte order, so later indexing gives the same result everywhere.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempByteOutputs);
            }

            // This takes the upper 16 bits with their two bytes swapped; e.g. Outputs 0x11223344
            // gives bytes [11,22,33,44] and TempOutput 0x2211.
            ushort TempOutput = (ushort)(((tempByteOutputs[1] & 255) << 8) | tempByteOutputs[0]);
            // BitArray index 0 is the least significant bit of TempOutput.
            BitArray tempBits = new BitArray(new int[] { TempOutput & (ushort)65535 });

            if (dev != null)
            {
                if (HMI_Master == false)          //IO LINK Master
                {
                    // On port A, bits 8–11 move up to positions 16–19 and bits 0–4 keep their
                    // positions; any port other than 0 or 1 copies none of these.
                    if (dev.MasterPort == 0)      //Port A
                    {
                        outputsCopy[16] = tempBits[8] ? 1 : 0;               //BIT0 - LED housing colour
                        outputsCopy[17] = tempBits[9] ? 1 : 0;               //BIT1 - LED housing colour
                        outputsCopy[18] = tempBits[10] ? 1 : 0;              //BIT2 - LED housing colour
                        outputsCopy[19] = tempBits[11] ? 1 : 0;              //BIT3 - LED housing colour

                        outputsCopy[0] = tempBits[0] ? 1 : 0;                //BIT0
                        outputsCopy[1] = tempBits[1] ? 1 : 0;                //BIT1
                        outputsCopy[2] = tempBits[2] ? 1 : 0;                //BIT2
                        outputsCopy[3] = tempBits[3] ? 1 : 0;                //BIT3  
                        outputsCopy[4] = tempBits[4] ? 1 : 0;                //BIT4 
                    }
                    else if (dev.MasterPort == 1)      //Port B
                    {
                        // On port B, bits 7–11 keep their positions, so nothing lands in positions
                        // 16–19.
                        outputsCopy[7] = tempBits[7] ? 1 : 0;            //BIT7 - LED housing colour
                        outputsCopy[8] = tempBits[8] ? 1 : 0;            //BIT8 - LED housing colour
                        outputsCopy[9] = tempBits[9] ? 1 : 0;            //BIT9 - LED housing colour
                        outputsCopy[10] = tempBits[10] ? 1 : 0;          //BIT10 - LED housing colour
                        outputsCopy[11] = tempBits[11] ? 1 : 0;          //BIT11 - LED housing colour
                    }
                    // Bits 5 and 6 are copied only for the advanced profile, whichever port is
                    // used.
                    if (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                    {
                        outputsCopy[5] = tempBits[5] ? 1 : 0;                //BIT5 
                        outputsCopy[6] = tempBits[6] ? 1 : 0;                //BIT6
                    }
                }
                else                    //HMI-GUI Master
                {
                    if (dev.MasterPort == 0)            //Port A or Port 1
                    {
                        // The HMI path replaces the bits from `Outputs` with the low 16 bits of
                        // the status word.
                        tempBits = new BitArray(new int[] { uiStatusWord & (ushort)65535 });

                        // `bGripOutside` swaps which of status bits 8 and 10 lands in outputs 0
                        // and 2.
                        if (bGripOutside)
                        {
                            outputsCopy[0] = tempBits[8] ? 1 : 0;
                            outputsCopy[2] = tempBits[10] ? 1 : 0;
                        }
                        else
                        {
                            outputsCopy[0] = tempBits[10] ? 1 : 0;
                            outputsCopy[2] = tempBits[8] ? 1 : 0;
                        }

                        outputsCopy[1] = tempBits[9] ? 1 : 0;
                        outputsCopy[3] = tempBits[11] ? 1 : 0;
                        // Status bit 15 goes to output 4, and bits 9 and 11 go to outputs 1 and 3.
                        outputsCopy[4] = tempBits[15] ? 1 : 0;

                        if (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                        {
                            // Status bits 1 and 0 go to outputs 5 and 6 in reversed order, and
                            // only for the advanced profile.
                            outputsCopy[5] = tempBits[1] ? 1 : 0;
                            outputsCopy[6] = tempBits[0] ? 1 : 0;
                        }
                    }
                    else if (dev.MasterPort == 1)       //Port B or Port 2
                    {
                        // Port B uses the same selection shifted to outputs 7–11, while bits 1 and
                        // 0 still land on outputs 5 and 6.
                        tempBits = new BitArray(new int[] { uiStatusWord & (ushort)65535 });

                        if (bGripOutside)
                        {
                            outputsCopy[7] = tempBits[8] ? 1 : 0;   //BIT4 - Gribbing Status_Green
                            outputsCopy[9] = tempBits[10] ? 1 : 0;   //BIT6 - Gribbing Status_Red
                        }
                        else
                        {
                            outputsCopy[7] = tempBits[10] ? 1 : 0;   //BIT6 - Gribbing Status_Red
                            outputsCopy[9] = tempBits[8] ? 1 : 0;   //BIT4 - Gribbing Status_Green
                        }


                        outputsCopy[8] = tempBits[9] ? 1 : 0;   //BIT5 - Gribbing Status_Yellow

                        outputsCopy[10] = tempBits[11] ? 1 : 0;  //BIT7 - Nothalt - Not-Aus

                        outputsCopy[11] = tempBits[15] ? 1 : 0;  //BIT15 inhand
                        if (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                        {
                            outputsCopy[5] = tempBits[1] ? 1 : 0;   //BIT1
                            outputsCopy[6] = tempBits[0] ? 1 : 0;   //BIT0
                        }
                        else if (deviceProfile == E_DEVICE_PROFILES.BASIC_GRIPPING)
                        {

                        }


                    }

                }

                // Each entry is 0 or 1 and is shifted into its own bit; e.g. `outputsCopy[0]`=1
                // and `outputsCopy[16]`=1 give 0x00010001.
                for (Int32 i = 31; i >= 0; i--)
                {
                    UInt32 bit = Convert.ToUInt32(outputsCopy[i]);
                    load |= Convert.ToUInt32(bit << i);
                }

            }
            return load;
        }
        #endregion


        #region IDiveInterface implementierung

        public void SetDeviceStateChanged(int param1, int param2 = 0)
        {
            // check if a event by main/SetupForm is registered
            if (this.onDeviceStateChangedEvent != null)
            {
                // Only `param1` is forwarded; `param2` is ignored and the handler always receives
                // 0 as its second argument.
                this.onDeviceStateChangedEvent((int)param1, 0);
            }
        }

        public void SetStartNewWorkPieceSettings(int param1)
        {
            // `InitFlagsForNewWP` runs before the handler is invoked, and it runs even when no
            // handler is registered.
            InitFlagsForNewWP();
           
            if (this.onStartNewWorkPieceSettings != null) this.onStartNewWorkPieceSettings(param1,0);
        }

        public void SetAutomaticTime(int i)
        {
             // Nothing happens when no handler is registered.
             if (onAutomaticTimeChangeEvent != null) onAutomaticTimeChangeEvent(i, 0);
        }
        #endregion

        #region Handshake-Bit respond
        // it does not belongs to the ReadWritePD only
        public void ResetHandshake()
        {
            // The zero control word is set first and then sent by `Write_PDU`; `waitForHandshake`
            // is cleared only after that write returns.
            this.SetPduControlWord(0);
            this.Write_PDU();

            waitForHandshake = false;
        }
        #endregion

        #region Save workpiece from HMI into device
        public void SaveToWorkPiece(int wpNumber)
        {
            int iRet = 0;

            // Only a UDP master gets the master save; for other master types `iRet` stays 0, so
            // `activeWpNumber` is still updated below.
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                iRet = SaveWorkPieceToMaster(wpNumber, false);

            // Numbers at or above `constWpMaxCount` skip the device save, yet they can still
            // become `activeWpNumber`.
            if (wpNumber < constWpMaxCount)
                SeveWpIntoDevice(wpNumber);

            if (iRet == 0)
                activeWpNumber = wpNumber;
        }

        // SCMFB01 and SCMFB02
        private int SaveWorkPieceToMaster(int wpNumber, bool isDelete)
        {
            int iRet = 0;
            int iVirtualDeviceID;


            // The target routine depends on the virtual function block ID: `SCMFB01` has its own
            // routine, and `SCMFB02` and `SCMFB03` share one; any other ID saves nothing and
            // returns 0.
            iVirtualDeviceID = io_util.GetVirtualFunktionsBlockDeviceID();
            //SCMFB02
            if (iVirtualDeviceID == (int)E_DEVICE.SCMFB01)
            {
                iRet = SaveWorkPieceIntoSCMFB01(wpNumber, isDelete);
            }
            // SCMFB02 & SCMFB03
            else if (iVirtualDeviceID == (int)E_DEVICE.SCMFB02 ||
                iVirtualDeviceID == (int)E_DEVICE.SCMFB03)
            {
                iRet = SaveWorkPieceIntoSCMFB02(wpNumber, isDelete);
            }

            return iRet;
        }

        #region Temporary private methods
        /// <summary>
        /// Copies as many elements as fit into both arrays from the source to the destination.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        private void WP_ArrayCopy(Array source, Array dest)
        {
            Int32 copylength = Math.Min(source.Length, dest.Length);

            // Elements of `dest` beyond `copylength` keep their old values; e.g. copying 5
            // elements into 3 copies only the first 3.
            Array.Copy(source, 0, dest, 0, copylength);
        }
        #endregion
        #endregion
    }
}
