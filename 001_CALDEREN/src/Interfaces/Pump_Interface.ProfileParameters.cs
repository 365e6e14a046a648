using System;
using System.Linq;
using System.Text;
using CALDEREN.Description;
using CALDEREN.Utility;
using static CALDEREN._PARAMETERS;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Reads current Setpoint H2 value from device (V_Setpoint_H2_P0)
        /// </summary>
        /// <returns>H2 setpont as ushort</returns>
        public ushort GetPointH2Value()
        {
            ST_ISDU_OBJ isdu_read_resp = io_util.GetISDUVariable("V_Setpoint_H2_P0", this.dev);
            if (isdu_read_resp.value != null)
            {
                // Only the PUMP_PMI profile also copies the setpoint into the process data output,
                // in tenths as SetH2Demand sends it, so other profiles just get the read value.
                if (this.dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    this.dev.pd.PdOut.H2_Demand = (byte)(isdu_read_resp.value / 10);
                }
                return (ushort)isdu_read_resp.value;
            }
            // A failed read and a real setpoint of zero both return 0, so callers cannot tell them
            // apart.
            return 0;
        }

        /// <summary>
        /// Is called when a new work step is to be started
        /// </summary>
        /// <param name="param1">Not used at the moment</param>
        public void SetStartNewWorkPieceSettings(int param1) {
            // If nothing is subscribed, nothing happens. param1 never affects the result.
            if (onStartNewWorkPieceSettings != null) onStartNewWorkPieceSettings();
        }

        /// <summary>
        /// Reads current condition monitoring value from device (V_Condition_Monitoring)
        /// </summary>
        /// <returns>Condition monitoring value as ushort, 0 if not available</returns>
        public ushort GetExtendedDeviceStatus()
        {
            object extStatus = io_util.GetISDUVariable("V_Condition_Monitoring", this.dev).value;
            if (extStatus != null)
                return (ushort)extStatus;
            return 0;
        }

        public byte GetVaccuumSpeed() {
            object setSpeed = io_util.GetISDUVariable("V_Speed_P0", this.dev).value;
            if (setSpeed != null)
                return (byte)setSpeed;
            return 0;
        }
        /// <summary>
        /// Sets inital speed value for pump (V_Speed_P0)
        /// </summary>
        /// <param name="speed">Speed value</param>
        public void SetVacuumSpeed(byte speed) {
            byte[] ba_isdu_payload = new byte[] { speed };
            // The speed is a single byte, so no byte-order handling is needed. Subindex 0
            // addresses the whole object at index 0x65.
            int i_ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, 0x65, 0, ref ba_isdu_payload);

        }

        /// <summary>
        /// Sets H2 hystersis for valve opening at pump
        /// </summary>
        /// <param name="HysteresisH2">H2 HYstersis as ushort</param>
        public void SetHysteresisH2(ushort HysteresisH2) {
            byte[] ba_isdu_payload = BitConverter.GetBytes(HysteresisH2);
            // IO-Link sends multi-byte values most significant byte first, but GetBytes gives the
            // low byte first on little-endian hosts. For example, 1500 (0x05DC) becomes {0xDC,
            // 0x05}, and reversing it sends {0x05, 0xDC}.
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(ba_isdu_payload);
            }
            int i_ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, 0x67, 0, ref ba_isdu_payload);
        }

        /// <summary>
        /// Reads time in ms for automatic drop off (V_Automatic_Drop_Off_P0)
        /// </summary>
        /// <returns></returns>
        public ushort GetDurationAutomaticDropOff() {
            object durationDropOff = io_util.GetISDUVariable("V_Automatic_Drop_Off_P0", this.dev).value;
            if (durationDropOff != null)
                return (ushort)durationDropOff;
            return 0;
        }

        /// <summary>
        /// Sets Time in ms for automatic drop off
        /// </summary>
        /// <param name="DurationDropOff">Time in ms</param>
        public void SetDurationAutomaticDropOff(ushort DurationDropOff) {
            byte[] ba_isdu_payload = BitConverter.GetBytes(DurationDropOff);
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(ba_isdu_payload);
            }
            int i_ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, 0x6A, 0, ref ba_isdu_payload); //V_Automatic_Drop_Off_P0
        }

        /// <summary>
        /// Byte order is handled the same as in SetHysteresisH2; the value is written to index
        /// 0x6B.
        /// </summary>
        public void SetEvacuationTime(ushort EvacuationTime) {
            byte[] ba_isdu_payload = BitConverter.GetBytes(EvacuationTime);
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(ba_isdu_payload);
            }
            int i_ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, 0x6B, 0, ref ba_isdu_payload);
        }

        /// <summary>
        /// Written big-endian to index 0x6C, the same way as the other ushort setters.
        /// </summary>
        public void SetPermissibleLeakageRate(ushort Leakage) {
            byte[] ba_isdu_payload = BitConverter.GetBytes(Leakage);
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(ba_isdu_payload);
            }

            int i_ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, 0x6C, 0, ref ba_isdu_payload);
        }

        /// <summary>
        /// Writes the values of the work piece WP (a pump profile) to the device, one setter for
        /// each item of ListOfPduItems.
        /// </summary>
        public void UpdatePduFromWP(dynamic WP)
        {
            if (WP == null || dev == null) return;

            foreach (E_WP_ITEM_TYPES item in ListOfPduItems)
            {
                switch (item)
                {
                    case E_WP_ITEM_TYPES.setpointH1: SetVacuumDemand(WP.SetPointH1, 1); break;
                    case E_WP_ITEM_TYPES.setpointH2: SetH2Demand(WP.SetPointH2, 1); break;
                    case E_WP_ITEM_TYPES.hystereseH2: SetHysteresisH2(WP.HystereseH2); break;
                    case E_WP_ITEM_TYPES.durationDropOff: SetDurationAutomaticDropOff(WP.DurationDropOff); break;
                    case E_WP_ITEM_TYPES.permEvacTime: SetEvacuationTime(WP.PermissibleEvacTime); break;
                    case E_WP_ITEM_TYPES.leakageRate: SetPermissibleLeakageRate(WP.PermissibleLeakageRate); break;
                    case E_WP_ITEM_TYPES.controlMode: SetCtrlMode(WP.ctr); break;
                    case E_WP_ITEM_TYPES.vacuumSpeed: SetVacuumSpeed(WP.SpeedSPE); break;
                }
            }
        }
    }
}
