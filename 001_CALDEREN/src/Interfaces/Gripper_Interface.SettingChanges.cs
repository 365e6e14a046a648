/*
 * Pushes gripper setting changes to the device by staging values in process data and sending them
 * with Write_PDU. Most setters pass a value to a Set* call, mirror it in an i64 or byte field,
 * then write. CalcPositionLimit derives base, work and shift positions from the teach position and
 * tolerance, depending on grip direction, and sends them through those setters.
 * ConfigGripperDeviceMode picks a mode number from device family, grip direction, elasticity and
 * the listed modes, then hands it to DeviceModeChanged. The jog and release sequences switch mode,
 * call Acquire(1) and write control words in a fixed order.
 */
using System;
using System.Linq;
using System.Threading;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Writes param1 as the device mode only when it differs from the current mode or bit 15 of
        /// the status word is set. Direction is set and the PDU is written even when dev is null.
        /// </summary>
        private void ChangeDeviceMode(int param1, int param2)
        {
            if (dev != null)
            {
                int statusWord = (int)dev.pd.u16_StatusWord;
                // Example: status word 0x8000 gives (0x8000 >> 15) & 1 = 1, so the mode is
                // rewritten even if it already equals param1.
                if (dev.pd.u8_DeviceMode != param1 || Convert.ToBoolean(statusWord >> 15 & 1))
                {
                    dev.pd.u8_DeviceMode = Convert.ToByte(param1);
                }
            }

            SetDeviceDirection(param2);
            Write_PDU();
        }

        /// <summary>
        /// plus &gt; 0 sends control word 1024, plus == 0 sends 2048, and any negative value sends
        /// 0. Every value except -1 first switches to mode 11 if the device is not already in it.
        /// </summary>
        public void JogChanged(int plus)
        {
            if (plus != -1)
            {
                if (dev != null && dev.pd.u8_DeviceMode != 11)
                {
                    ChangeDeviceMode(11, 0);
                    Acquire(1);
                    waitForHandshake = false;
                }
            }
            if (plus > 0)
            {
                SetPduControlWord(1024);
            }
            else if (plus == 0)
            {
                SetPduControlWord(2048);
            }
            else
            {
                SetPduControlWord(0);
            }
            Write_PDU();
        }

        /// <summary>
        /// The device gets the teach position truncated to ushort, while the field keeps the full
        /// long. For example, 70000 is sent as 4464. There is no Write_PDU here, so the value goes
        /// out with the next write.
        /// </summary>
        public void SetTechPositionChanged(long i, int param2 = 0)
        {
            SetTeachPosition((ushort)i);
            i64TeachPosition = i;
        }

        /// <summary>
        /// The order is fixed: control word 32768 is written, then the mode change (which writes
        /// too), Acquire, control word 4, a 200 ms pause, and finally cmd through SetControlWord
        /// rather than SetPduControlWord.
        /// </summary>
        public void ReleaseGripChanged(int cmd, int devmode)
        {
            SetPduControlWord(32768);
            Write_PDU();
            ChangeDeviceMode(devmode, 0);
            Acquire(1);
            SetPduControlWord(4);
            Write_PDU();
            Thread.Sleep(200);
            SetControlWord(Convert.ToUInt16(cmd));
            Write_PDU();
        }

        public void SetPositionToleranceChanged(long i, int param2 = 0)
        {
            // Convert.ToByte throws OverflowException for values outside 0..255 before anything is
            // staged.
            SetPositionTolerance(Convert.ToByte(i));
            bytePositionTolerance = (byte)i;
            Write_PDU();
        }

        /// <summary>
        /// Raises pos1 to the minimum and lowers pos2 to the maximum, then sends the smaller value
        /// as base and the larger as work. The fields receive the clamped values in their original
        /// order. There is no Write_PDU here.
        /// </summary>
        public void SetLimitPositionChanged(int pos1, int pos2)
        {
            long num = (long)pos1;
            long num2 = (long)pos2;
            if (num < i64PositionMin)
            {
                num = i64PositionMin;
            }
            if (num2 > i64PositionMax)
            {
                num2 = i64PositionMax;
            }
            // The second clamp also bounds pos2 below the minimum and pos1 above the maximum. With
            // min 100 and pos2 50, num3 = min(num, 50) = 50, which is then raised to 100.
            int num3 = Math.Min((int)num, (int)num2);
            int num4 = Math.Max((int)num, (int)num2);
            num3 = (int)Math.Max((long)num3, i64PositionMin);
            num4 = (int)Math.Min((long)num4, i64PositionMax);
            // Convert.ToUInt16 throws for negative values or values above 65535.
            SetBasePosition(Convert.ToUInt16(num3));
            SetWorkPosition(Convert.ToUInt16(num4));
            i64BasePosition = num;
            i64WorkPosition = num2;
        }

        public void SetBasePositionChanged(long pos1, int pos2)
        {
            // Throws unless pos1 is within 0..65535. The field stores the ushort value, and pos2
            // is ignored.
            SetBasePosition(Convert.ToUInt16(pos1));
            i64BasePosition = Convert.ToUInt16((int)pos1);
            Write_PDU();
        }

        public void SetWorkPositionChanged(long pos1, int pos2)
        {
            SetWorkPosition(Convert.ToUInt16(pos1));
            i64WorkPosition = Convert.ToUInt16((int)pos1);
            Write_PDU();
        }

        public void SetShiftPositionsChanged(long i, int param2 = 0)
        {
            SetShiftPosition(Convert.ToUInt16(i));
            i64ShiftPosition = Convert.ToUInt16((int)i);
            Write_PDU();
        }

        public void SetDriveVelocityChanged(long i, int param2 = 0)
        {
            // Convert.ToByte throws above 255. Values 101..255 are sent as 100, but the field
            // keeps the unclamped input, so 150 is sent as 100 and stored as 150.
            byte b = Convert.ToByte(i);
            int limited = ((b > 100) ? 100 : b);
            b = Convert.ToByte(limited);
            SetDriveVelocity(b);
            byteDriveVelocity = (byte)i;
            Write_PDU();
        }

        public void SetGrippingForceChanged(long i, int param2 = 0)
        {
            // The cast truncates instead of throwing, so 300 becomes 44 for both the device and
            // the field.
            SetGrippingForce((byte)i);
            byteGrippingForce = (byte)i;
            Write_PDU();
        }

        /// <summary>
        /// Example for an outside grip with teach 2000, tolerance 50, min 0, max 5000 and
        /// recalculation on: base = 2000-50-100-300 = 1550, work = 2000+50+100 = 2150, shift =
        /// 2000-50-300 = 1650. The inside grip with the same values gives base 1850, shift 2350 and
        /// work 2360.
        /// </summary>
        public void CalcPositionLimit(bool bRecalcStartPosition)
        {
            if (bGripOutside)
            {
                if (bRecalcStartPosition)
                {
                    long num = i64TeachPosition - (long)((ulong)bytePositionTolerance) - 100L - 300L;
                    if (num < i64PositionMin)
                    {
                        num = i64PositionMin;
                    }
                    i64BasePosition = (long)((int)num);
                }
                i64WorkPosition = i64TeachPosition + (long)((ulong)bytePositionTolerance) + 100L;
                if (i64WorkPosition > i64PositionMax)
                {
                    i64WorkPosition = i64PositionMax;
                }
                // Shift is computed only when the subtraction stays positive. It is floored at 1
                // and moved to base+1 if it falls below base, so it always lies above base.
                if (i64TeachPosition > (long)((ulong)bytePositionTolerance + 300U))
                {
                    long num2 = i64TeachPosition - (long)((ulong)bytePositionTolerance) - 300L;
                    if (num2 < 1L)
                    {
                        num2 = 1L;
                    }
                    i64ShiftPosition = num2;
                    if (i64ShiftPosition < i64BasePosition)
                    {
                        i64ShiftPosition = i64BasePosition + 1L;
                    }
                }
                else
                {
                    i64ShiftPosition = i64BasePosition + 1L;
                }
                // The outside path sends shift before the limits. The inside path sends the limits
                // first and then fits shift below work.
                SetShiftPositionsChanged(i64ShiftPosition, 0);
                SetLimitPositionChanged(Convert.ToInt32(i64BasePosition), Convert.ToInt32(i64WorkPosition));
                Write_PDU();
            }
            else
            {
                // Base is recomputed only when teach exceeds tolerance+100; otherwise the stored
                // base is kept.
                if (i64TeachPosition > (long)((ulong)(bytePositionTolerance + 100)))
                {
                    long num3 = i64TeachPosition - (long)((ulong)bytePositionTolerance) - 100L;
                    if (num3 < i64PositionMin)
                    {
                        num3 = i64PositionMin;
                    }
                    i64BasePosition = (long)((int)num3);
                }
                i64ShiftPosition = i64TeachPosition + (long)((ulong)bytePositionTolerance) + 300L;
                // Work is raised to shift+10 when it is too close to shift; with recalculation on
                // it is set to that value unconditionally. The non-short-circuit | still evaluates
                // both operands.
                if (i64WorkPosition < i64ShiftPosition + 10L | bRecalcStartPosition)
                {
                    i64WorkPosition = i64ShiftPosition + 10L;
                }
                if (i64WorkPosition > i64PositionMax)
                {
                    i64WorkPosition = i64PositionMax;
                }
                SetLimitPositionChanged(Convert.ToInt32(i64BasePosition), Convert.ToInt32(i64WorkPosition));
                // Work may have been cut to the maximum, so shift is pulled down to stay at least
                // one below it.
                if (i64ShiftPosition > i64WorkPosition - 1L)
                {
                    i64ShiftPosition = i64WorkPosition - 1L;
                }
                SetShiftPositionsChanged(i64ShiftPosition, 0);
            }
            // The absolute gap between teach and shift; Convert.ToUInt16 throws if it exceeds
            // 65535.
            this.ui16MinDistance = Convert.ToUInt16(Math.Abs(this.i64TeachPosition - this.i64ShiftPosition));
        }

        public void ConfigGripperDeviceMode(int withAcquire)
        {
            // The family number is cast to E_DEVICE, and families not named in the switch fall to
            // default.
            int deviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);
            switch ((E_DEVICE)deviceFamily)
            {
                case E_DEVICE.GEH6000:
                case E_DEVICE.GED6000:
                case E_DEVICE.GRE000X:
                case E_DEVICE.GRE000A:
                case E_DEVICE.HRC01:
                case E_DEVICE.HRC02:
                case E_DEVICE.LWR50L_6x:
                case E_DEVICE.LWR50L_2x:
                case E_DEVICE.HRC07:
                case E_DEVICE.Achse_01SYS002286:
                    // This group prefers mode 63, then 62, when the device lists them, and
                    // otherwise uses 65 for elastic or 60 for hard parts. The inward branch
                    // mirrors this with 73, 72, 75 and 70. FirstOrDefault yields null when no
                    // listed mode matches.
                    if (this.bGripOutside)
                    {
                        if (ListOfPossibleDeviceModes.FirstOrDefault(p => p.byteMode == 63) != null)
                        {
                            byteDeviceMode = 0x3F;
                            SelectedDevMode = new DevMode(63,
                                DevMode.EGrippingDir.OUTWARD,
                                DevMode.EWorkpieceType.HARD);
                        }
                        else if (ListOfPossibleDeviceModes.FirstOrDefault(p => p.byteMode == 62) != null)
                        {
                            byteDeviceMode = 0x3E;
                            SelectedDevMode = new DevMode(62,
                                DevMode.EGrippingDir.OUTWARD,
                                DevMode.EWorkpieceType.HARD);
                        }
                        else if (bGripElastic)
                        {
                            this.byteDeviceMode = 65;
                            SelectedDevMode = new DevMode(65,
                                DevMode.EGrippingDir.OUTWARD,
                                DevMode.EWorkpieceType.ELASTIC);
                        }
                        else
                        {
                            this.byteDeviceMode = 60;
                            SelectedDevMode = new DevMode(60,
                                DevMode.EGrippingDir.OUTWARD,
                                DevMode.EWorkpieceType.HARD);
                        }
                    }
                    else if (ListOfPossibleDeviceModes.FirstOrDefault(p => p.byteMode == 73) != null)
                    {
                        byteDeviceMode = 0x49;
                        SelectedDevMode = new DevMode(73,
                            DevMode.EGrippingDir.INWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    else if (ListOfPossibleDeviceModes.FirstOrDefault(p => p.byteMode == 72) != null)
                    {
                        byteDeviceMode = 0x48;
                        SelectedDevMode = new DevMode(72,
                            DevMode.EGrippingDir.INWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    else if (this.bGripElastic)
                    {
                        this.byteDeviceMode = 75;
                        SelectedDevMode = new DevMode(75,
                            DevMode.EGrippingDir.INWARD,
                            DevMode.EWorkpieceType.ELASTIC);
                    }
                    else
                    {
                        this.byteDeviceMode = 70;
                        SelectedDevMode = new DevMode(70,
                            DevMode.EGrippingDir.INWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    break;
                case E_DEVICE.FESTO_GRIPPER:
                case E_DEVICE.GEP5000:
                case E_DEVICE.GED5000:
                case E_DEVICE.GEP2000:
                case E_DEVICE.HRC03:
                case E_DEVICE.DHS:
                    // This group uses only 60 outward or 70 inward, ignoring elasticity and the
                    // listed modes.
                    if (this.bGripOutside)
                    {
                        this.byteDeviceMode = 60;
                        SelectedDevMode = new DevMode(60,
                            DevMode.EGrippingDir.OUTWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    else
                    {
                        this.byteDeviceMode = 70;
                        SelectedDevMode = new DevMode(70,
                            DevMode.EGrippingDir.INWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    break;
                // sensor_converter and unlisted families leave byteDeviceMode and SelectedDevMode
                // unchanged, so DeviceModeChanged receives the last stored mode.
                case E_DEVICE.sensor_converter:
                    break;
                case E_DEVICE.GPP5000:
                case E_DEVICE.HRC04:
                case E_DEVICE.HRC05:
                case E_DEVICE.LWR50L_2xGP:
                    // Both directions use mode 100; only the gripping direction recorded in
                    // SelectedDevMode differs.
                    if (this.bGripOutside)
                    {
                        this.byteDeviceMode = 100;
                        SelectedDevMode = new DevMode(100,
                            DevMode.EGrippingDir.OUTWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    else
                    {
                        this.byteDeviceMode = 100;
                        SelectedDevMode = new DevMode(100,
                            DevMode.EGrippingDir.INWARD,
                            DevMode.EWorkpieceType.HARD);
                    }
                    break;
                default:
                    break;
            }

            // Runs for every family, passing withAcquire through.
            DeviceModeChanged(byteDeviceMode, withAcquire);
        }
    }
}
