/*
 * Connects an IO-Link device whose process data is a SwivelUnit to the UI and the IO-Link master.
 * Each setter changes one field of the device's rotate PDO and at once writes the whole 12-byte
 * image to the master port. SetPDInput decodes 16 bytes of input and raises onDevicePdiChangeEvent
 * with flags for what differs from the previous image. Inititialize must run before the setters
 * and limit reads reach the device; until then, and after ResetInterface, they skip the device or
 * fall back to constants. last_swivelUnit holds the last PDO sent and the last PDI decoded, for
 * change detection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using static CALDEREN.Description.SwivelUnit;
using static CALDEREN.Description.Z_IOL_Device;

namespace CALDEREN.Interfaces
{
    /// <summary>
    /// Bits of the onDevicePdiChangeEvent argument.
    /// </summary>
    [Flags]
    public enum SwivelUnitPDIeventFlags
    {
        /// <summary>
        /// Set when the status word or the actual position changes.
        /// </summary>
        ValuesChanged = 1 << 0,
        /// <summary>
        /// Set when the error word changes.
        /// </summary>
        DiagnoseChanged = 1 << 4,
        /// <summary>
        /// Set when the warning word changes. If error and warning both change, the argument is 16
        /// | 32 = 48.
        /// </summary>
        WarnigChanged = 1 << 5
    }

    /// <summary>
    /// Interface of the swivel unit: the rotary unit of the decapper on its own (12-byte PDO,
    /// 16-byte PDI, both MSB first).
    /// </summary>
    public class SwivelUnit_Interface : IDeviceInterface
    {
        /// <summary>
        /// Velocity and torque are percentages that the setters clamp to 0..100.
        /// </summary>
        protected const int Rotate_VelocityMax = 100;
        /// <summary>
        /// Fallback for the maximum position when ISDU 1025 cannot be read.
        /// </summary>
        protected const int Rotate_targetPositionMax = 100000;
        protected const int Rotate_TorqueMax = 100;

        /// <summary>
        /// Last velocity accepted by SetRotateVelocytyValue, after clamping.
        /// </summary>
        public int Rotate_Velocity = 0;
        public int Rotate_Torque = 0;
        /// <summary>
        /// Last target asked for. It is set even while no device is connected.
        /// </summary>
        public int Rotate_Position = 0;

        /// <summary>
        /// Device set by Inititialize. Null means no device, and the guarded methods check for that
        /// first.
        /// </summary>
        private Device dev = null;
        private readonly IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        /// <summary>
        /// Holds the last sent PDO and last decoded PDI values that Write_PDU and SetPDInput fill
        /// and compare against.
        /// </summary>
        public SwivelUnit last_swivelUnit = new SwivelUnit();
        /// <summary>
        /// Scaling, unit and format string for showing the position. The defaults are 100, a degree
        /// sign and two decimals, so String.Format gives 12.50 for 12.5.
        /// </summary>
        public double Rotate_positionKoef = 100;
        public string Rotate_positionUnit = "°";
        public string Rotate_ValueOutputFormat = "{0:0.00}";

        private int iDevice = 0;
        /// <summary>
        /// UNDEFINDED until a device is set, and again after ResetInterface.
        /// </summary>
        private E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        public Image imageDevice = null;
        public string sDeviceName = String.Empty;
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        public string SerialNumber = string.Empty;

        #region Singelton
        /// <summary>
        /// Shared instance returned by GetInstance. The public constructor still allows further
        /// instances, each with its own state.
        /// </summary>
        private static readonly SwivelUnit_Interface instance = new SwivelUnit_Interface();
        public SwivelUnit_Interface() { }
        public static SwivelUnit_Interface GetInstance() { return instance; }
        #endregion

        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void OnNewInputsOutputsEvent(byte[] IO);

        /// <summary>
        /// Receives the SwivelUnitPDIeventFlags as an int, or 0 after a command is written.
        /// </summary>
        public event EventSomethigChangedWithParam onDevicePdiChangeEvent;
        /// <summary>
        /// Raised by SetRawInputs and SetRawOututs with the raw bytes as given.
        /// </summary>
        public event OnNewInputsOutputsEvent onNewInputsEvent;
        public event OnNewInputsOutputsEvent onNewOutputsEvent;

        /// <summary>
        /// The device's process data as a SwivelUnit, or null if it is of another type.
        /// </summary>
        private SwivelUnit Unit { get { return dev.pd as SwivelUnit; } }

        /// <summary>
        /// Takes identity, type, profile and image from the device and keeps the device for later
        /// calls.
        /// </summary>
        public void Inititialize(Device device)
        {
            dev = device;
            iDevice = dev.info.gi_DeviceID;
            sDeviceName = dev.info.gs_ProductID;
            SerialNumber = dev.info.gi_SerialNumber;
            deviceType = dev.DeviceType;
            deviceProfile = dev.Profile;
            imageDevice = dev.info.gb_DeviceImage;
        }

        /// <summary>
        /// Returns to the no-device state. The image falls back to the logo resource rather than
        /// null.
        /// </summary>
        public void ResetInterface()
        {
            sDeviceName = String.Empty;
            iDevice = 0;
            deviceType = E_DEVICE_TYPES.UNDEFINDED;
            deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            SerialNumber = string.Empty;
            imageDevice = Properties.Resources.zg_logo_edge;
            dev = null;
        }

        public int GetDeviceId() { return iDevice; }
        public int GetMasterPort() { return dev.MasterPort; }
        public _IODD GetIoddTable() { return dev._iodd; }
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray() { return dev._isdu.arr_isdu; }
        public string GetDeviceName() { return sDeviceName; }
        public E_DEVICE_PROFILES GetDeviceProfile() { return deviceProfile; }
        public E_DEVICE_TYPES GetDeviceType() { return deviceType; }
        /// <summary>
        /// This unit has no state machine of its own, so the type returned is always undefinded.
        /// </summary>
        public E_STATEMACHINE_TYPES GetStateMachineType() { return E_STATEMACHINE_TYPES.undefinded; }
        public string GetApplicationSpecificTag() { return dev != null ? dev.info.gs_AppSpecTag : string.Empty; }
        /// <summary>
        /// Without a device the logo is returned, even if SetDeviceImage set another image.
        /// </summary>
        public Image GetDeviceImage() { return dev != null ? imageDevice : Properties.Resources.zg_logo_edge; }
        public void SetDeviceImage(Image image) { imageDevice = image; }
        /// <summary>
        /// Returns an empty list, not null, while no device is set.
        /// </summary>
        public List<Datatypes> GetDataTypes() { return dev != null ? dev._isdu.devDataTypes : new List<Datatypes>(); }
        public void SetRawInputs(byte[] IO) { onNewInputsEvent?.Invoke(IO); }
        public void SetRawOututs(byte[] IO) { onNewOutputsEvent?.Invoke(IO); }

        /// <summary>
        /// Packs the rotate PDO MSB first into 12 bytes: control at 0, reserve_1 at 1, command at
        /// 2..3, targetPosition at 4..7, torque at 8, velocity at 9 and reserve_2 at 10..11. For
        /// targetPosition 9000 (0x2328), bytes 4..7 are 00 00 23 28.
        /// </summary>
        public void Write_PDU()
        {
            if (dev != null)
            {
                PDO_ROTATE_UNIT pdo = Unit.pdo.pdoRotate;
                byte[] Outputs = new byte[12];
                Outputs[0] = (byte)pdo.control;
                Outputs[1] = pdo.reserve_1;
                WriteAsBytes(BitConverter.GetBytes(pdo.command), 2, Outputs);
                WriteAsBytes(BitConverter.GetBytes(pdo.targetPosition), 4, Outputs);
                Outputs[8] = pdo.torque;
                Outputs[9] = pdo.velocity;
                WriteAsBytes(BitConverter.GetBytes(pdo.reserve_2), 10, Outputs);
                // The whole image goes out on every call, so each setter also resends the fields
                // it left unchanged.
                io_util.WritePortOutputs(dev.MasterPort, ref Outputs);

                // Records what was sent into last_swivelUnit's PDO, field by field.
                PDO_ROTATE_UNIT last = last_swivelUnit.pdo.pdoRotate;
                last.control = pdo.control; last.reserve_1 = pdo.reserve_1; last.command = pdo.command;
                last.targetPosition = pdo.targetPosition; last.torque = pdo.torque; last.velocity = pdo.velocity;
                last.reserve_2 = pdo.reserve_2;
            }
        }

        // MSB first
        private static void WriteAsBytes(byte[] bytes, int offset, byte[] Outputs)
        {
            // BitConverter gives bytes in host order. On a little-endian host they are reversed so
            // the most significant byte lands at offset.
            if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
            bytes.CopyTo(Outputs, offset);
        }

        /// <summary>
        /// Decodes the 16-byte PDI into the device's process data and reports what changed since
        /// the previous call.
        /// </summary>
        public void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                PDI_ROTATE_UNIT pdi = Unit.pdi.pdiRotate;
                // Shorter input leaves the decoded PDI as it was, but the comparison and event
                // below still run.
                if (Inputs.Length >= 16)
                {
                    // status word, reserve, error, warning, position, reserve; MSB first
                    byte[] b = (byte[])Inputs.Clone();
                    // On a little-endian host, reversing all 16 bytes turns each MSB-first field
                    // little-endian but mirrors its place. A field at bytes s..e moves to
                    // 15-e..15-s, so the status word at 0..1 is read at 14 and the position at
                    // 8..11 is read at 4. Input bytes 12 34 give statusWord 0x1234.
                    if (BitConverter.IsLittleEndian) Array.Reverse(b, 0, 16);
                    pdi.statusWord = (E_STATUS_WORD_BITS_ROTARY)BitConverter.ToUInt16(b, 14);
                    pdi.reserve_1 = BitConverter.ToUInt16(b, 12);
                    pdi.error = BitConverter.ToUInt16(b, 10);
                    pdi.warning = BitConverter.ToUInt16(b, 8);
                    pdi.actualPosition = BitConverter.ToInt32(b, 4);
                    pdi.reserve_2 = BitConverter.ToUInt32(b, 0);
                }

                PDI_ROTATE_UNIT last = last_swivelUnit.pdi.pdiRotate;
                // Flags are gathered before last is updated, so each difference is reported once.
                // The reserve fields take no part.
                int changed = 0;
                if (pdi.error != last.error) changed |= (int)SwivelUnitPDIeventFlags.DiagnoseChanged;
                if (pdi.warning != last.warning) changed |= (int)SwivelUnitPDIeventFlags.WarnigChanged;
                if (pdi.statusWord != last.statusWord || pdi.actualPosition != last.actualPosition) changed |= (int)SwivelUnitPDIeventFlags.ValuesChanged;

                last.statusWord = pdi.statusWord; last.reserve_1 = pdi.reserve_1; last.error = pdi.error;
                last.warning = pdi.warning; last.actualPosition = pdi.actualPosition; last.reserve_2 = pdi.reserve_2;

                // No event is raised when nothing differs.
                if (changed != 0) onDevicePdiChangeEvent?.Invoke(changed);
            }
        }

        /// <summary>
        /// Reads the PDO the device last received (ISDU 41) into the device's PDO and returns it.
        /// </summary>
        public SwivelUnit.PDO GetDevicePDOValue()
        {
            // Returns null while no device is set.
            if (dev == null) return null;
            string hex = io_util.IOLINK_ReadIsdu(dev.MasterPort, 41, 0, E_DATA_TYPE.UNKNOWN);
            // An empty answer or the text Read Error counts as a failed read. Otherwise the answer
            // is parsed as hex.
            if (!string.IsNullOrEmpty(hex) && !hex.Equals("Read Error"))
            {
                byte[] b = FunctionUtilitys.StringToByteArray(hex);
                // Fewer than 12 bytes leave the PDO untouched. Unit.pdo is returned either way.
                if (b != null && b.Length >= 12)
                {
                    PDO_ROTATE_UNIT pdo = Unit.pdo.pdoRotate;
                    pdo.control = (E_CONTROL_BITS)b[0];
                    pdo.reserve_1 = b[1];
                    // Assembled by hand MSB first, mirroring Write_PDU. b[4..7] = 00 00 23 28
                    // gives targetPosition 9000.
                    pdo.command = (ushort)((b[2] << 8) | b[3]);
                    pdo.targetPosition = (b[4] << 24) | (b[5] << 16) | (b[6] << 8) | b[7];
                    pdo.torque = b[8];
                    pdo.velocity = b[9];
                    pdo.reserve_2 = (ushort)((b[10] << 8) | b[11]);
                }
            }
            return Unit.pdo;
        }

        // Position limits: ISDU 1025 (max) and 1024 (min), as the decapper's rotary unit
        public Int32 GetMaxRotateLimitPosition()
        {
            // Falls back to the constant both without a device and when the answer is not an
            // Int32. TryParse sets max to 0 on failure, hence the reassignment.
            int max = Rotate_targetPositionMax;
            if (dev != null && !Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1025, 0, E_DATA_TYPE.INT32), out max))
                max = Rotate_targetPositionMax;
            return max;
        }

        public Int32 GetMinRotateLimitPosition()
        {
            // Same for the minimum, which falls back to 0.
            int min = 0;
            if (dev != null && !Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1024, 0, E_DATA_TYPE.INT32), out min))
                min = 0;
            return min;
        }

        /// <summary>
        /// Velocity and torque limits are constants here, not read from the device.
        /// </summary>
        public byte GetMaxRotateLimitVelocity() { return Rotate_VelocityMax; }
        public byte GetMinRotateLimitVelocity() { return 0; }
        public byte GetMaxRotateLimitTorque() { return Rotate_TorqueMax; }
        public byte GetMinRotateLimitTorque() { return 0; }

        public void SetRotateVelocytyValue(int percent)
        {
            if (dev != null)
            {
                // Clamped before the byte cast, so 150 becomes 100 and -5 becomes 0 instead of
                // wrapping.
                Unit.pdo.pdoRotate.velocity = (byte)Math.Max(0, Math.Min(Rotate_VelocityMax, percent));
                Rotate_Velocity = Unit.pdo.pdoRotate.velocity;
                Write_PDU();
            }
        }

        public void SetTorqueValue(int percent)
        {
            if (dev != null)
            {
                // Clamped like velocity, to 0..100.
                Unit.pdo.pdoRotate.torque = (byte)Math.Max(0, Math.Min(Rotate_TorqueMax, percent));
                Rotate_Torque = Unit.pdo.pdoRotate.torque;
                Write_PDU();
            }
        }

        /// <summary>
        /// The position is not checked against the ISDU limits here.
        /// </summary>
        public void SetRotateTargetPosition(int pos)
        {
            Rotate_Position = pos;
            if (dev != null)
            {
                Unit.pdo.pdoRotate.targetPosition = pos;
                Write_PDU();
            }
        }

        public void SetRotateUnitEnable(bool value)
        {
            SetControlBit(E_CONTROL_BITS.enable, value);
        }

        public void ResetErrorRotateUnit(bool bValue)
        {
            SetControlBit(E_CONTROL_BITS.resetError, bValue);
        }

        /// <summary>
        /// Sets or clears one bit, keeps the others, then sends the full PDO.
        /// </summary>
        private void SetControlBit(E_CONTROL_BITS bit, bool value)
        {
            if (dev != null)
            {
                if (value) Unit.pdo.pdoRotate.control |= bit;
                else Unit.pdo.pdoRotate.control &= ~bit;
                Write_PDU();
            }
        }

        /// <summary>
        /// Control and command to 0, then the reset-error bit for 100 ms, then control 0 again.
        /// </summary>
        public void Macro_ResetError()
        {
            if (dev != null)
            {
                // All control bits are cleared first, so an enable bit set before is off
                // afterwards.
                Unit.pdo.pdoRotate.control = 0;
                Unit.pdo.pdoRotate.command = 0;
                Write_PDU();
                Unit.pdo.pdoRotate.control |= E_CONTROL_BITS.resetError;
                Write_PDU();
                // Blocks the calling thread for the 100 ms the bit stays set.
                System.Threading.Thread.Sleep(100);
                Unit.pdo.pdoRotate.control = 0;
                Write_PDU();
            }
        }

        public void SetCommandRotateUnit(E_COMMANDS_ROTARY in_command)
        {
            if (dev != null)
            {
                Unit.pdo.pdoRotate.command = (ushort)in_command;
                Write_PDU();
                // Raises the event with 0, so listeners hear of a change without any PDI flag.
                onDevicePdiChangeEvent?.Invoke(0);
            }
        }

        public Dictionary<UInt16, string> GetDictRotaryCommands()
        {
            // Returns null, not an empty dictionary, while no device is set.
            return dev != null ? Unit.dictCommandsRotary : null;
        }
    }
}
