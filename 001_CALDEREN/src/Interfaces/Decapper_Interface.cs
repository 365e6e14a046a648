/*
 * Drives a device with two axes, rotary and gripper, over an IO-Link master port. Each axis has
 * its own control byte, command word, target position, and velocity plus torque or force. The
 * motion and control setters put a clamped or raw value into the process-data output image in
 * dev.pd. They then call Write_PDU, which serialises the whole 24-byte image most-significant-byte
 * first, sends it through IoLinkMasterUtility and snapshots it into last_decapper. Incoming
 * process data goes through SetPDInput, which decodes it into dev.pd, compares it with the
 * snapshot and raises onDecapperPdiChangeEvent with a bit mask of what changed. Inititialize must
 * bind a Device first; many methods do nothing or return a default while dev is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using static CALDEREN.Description.Decapper;
using static CALDEREN.Description.Z_IOL_Device;

namespace CALDEREN.Interfaces
{
    /// <summary>
    /// Holds the bound Device and a last-sent/last-received snapshot, so one instance serves one
    /// device at a time; ResetInterface releases it and Inititialize binds the next.
    /// </summary>
    public class Decapper_Interface : IDeviceInterface
    {
        //-----------------------------------------------------------------------------
        protected const int Grip_VelocityMin = 0;
        /// <summary>
        /// Fallback used by GetMaxGripLimitVelocity when its source returns 0; the other Min/Max
        /// pairs below serve the same role for their getters.
        /// </summary>
        protected const int Grip_VelocityMax = 100;
        //-----------------------------------------------------------------------------
        protected const int Rotate_VelocityMin = 0;
        protected const int Rotate_VelocityMax = 100;
        //-----------------------------------------------------------------------------
        protected const int Grip_targetPositionMin = 0;
        /// <summary>
        /// Used by GetMaxGripLimitPosition when the ISDU read for the grip maximum cannot be
        /// parsed.
        /// </summary>
        protected const int Grip_targetPositionMax = 2000;
        //-----------------------------------------------------------------------------
        protected const int Rotate_targetPositionMin = 0;
        /// <summary>
        /// Fallback for GetMaxRotateLimitPosition, applied only when
        /// TryToGetMaxRotatePositionLimitFromISDU returns Int32.MaxValue.
        /// </summary>
        protected const int Rotate_targetPositionMax = 100000;
        //-----------------------------------------------------------------------------
        protected const int Grip_ForceMin = 0;
        protected const int Grip_ForceMax = 100;
        //-----------------------------------------------------------------------------
        protected const int Rotate_TorqueMin = 0;
        protected const int Rotate_TorqueMax = 100;
        //-----------------------------------------------------------------------------
        public int Grip_Velocity = 0;
        /// <summary>
        /// Cached copies of values passed to the setters: Rotate_Velocity and Rotate_Torque receive
        /// the clamped value, Grip_Force the raw argument, and the two positions the raw target
        /// even when no device is bound.
        /// </summary>
        public int Rotate_Velocity = 0;
        public int Grip_Force = 0;
        public int Rotate_Torque = 0;
        public int Grip_Position = 0;
        public int Rotate_Position = 0;
        //-----------------------------------------------------------------------------
        protected Device dev = null;
        /// <summary>
        /// All port reads and writes go through this helper, always addressed by dev.MasterPort.
        /// </summary>
        private readonly IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        /// <summary>
        /// Snapshot used for change detection: SetPDInput compares against its pdi part and then
        /// overwrites it, and CopyPdoToLastPdo fills its pdo part after each Write_PDU.
        /// </summary>
        public Decapper last_decapper = new Decapper();
        /// <summary>
        /// Scale factors for position display; Rotate_positionKoef is replaced in
        /// SwitchRotationUnitPositionKoef according to the bound device's ID.
        /// </summary>
        public float Grip_positionKoef = 100;
        public double Rotate_positionKoef = 100;
        //-----------------------------------------------------------------------------
        public string Grip_positionUnit = "mm";
        public string Rotate_positionUnit = "°";
        public string Rotate_ValueOutputFormat = "{0:0.00}";
        //-----------------------------------------------------------------------------
        public string Grip_velocityUnit = "%";
        public string Rotate_velocityUnit = "%";
        public string Grip_forceUnit = "%";
        public string Rotate_forceUnit = "%";
        //-----------------------------------------------------------------------------
        protected int iDevice = 0;
        protected E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        public Image imageDevice = null;
        //----------------------------------
        public string sDeviceName = String.Empty;
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        public string SerialNumber = string.Empty;
        public bool bSimplePositionMode = true;

        //-----------------------------------------------------------------------------


        #region Singelton

        private static readonly Decapper_Interface instance = new Decapper_Interface();
        /// <summary>
        /// GetInstance always returns the same static instance, but this public constructor still
        /// allows independent instances, each with its own dev and snapshot.
        /// </summary>
        public Decapper_Interface()
        {
        }

        public static Decapper_Interface GetInstance()
        {
            return instance;
        }
        #endregion

        /// <summary>
        /// Handler shapes for the events below; the int parameter of EventSomethigChangedWithParam
        /// carries an e_pdiChangeFlags mask for onDecapperPdiChangeEvent.
        /// </summary>
        public delegate void EventSomethigChanged();
        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void EventChangedStringParam(string param);


        /// <summary>
        /// Bit flags OR-ed together by SetPDInput: values_changed is 1, error_changed 16 and
        /// warning_changed 32, so a change in error and position together yields 17.
        /// </summary>
        public enum e_pdiChangeFlags
        {
            no_changed = 0,
            values_changed = 1<<0,
            error_changed = 1 << 4,
            warning_changed = 1 << 5
        }
        //-----------------------------------------------------------------------------
        public event EventSomethigChangedWithParam onDecapperPdiChangeEvent;
        /// <summary>
        /// Subscribers receive either a nonzero mask from SetPDInput or 0 from the command setters,
        /// which fire it after each command write.
        /// </summary>
        protected void RaiseDecapperPdiChangeEvent(int i)
        {
            // Raise the event by using the () operator.
            onDecapperPdiChangeEvent?.Invoke(i);
        }

        //-----------------------------------------------------------------------------
        public virtual void Inititialize(Device device)
        {
            // Copies identification data out of the device so the getters can answer without
            // touching dev; this must run before any method that dereferences dev unguarded, such
            // as GetMasterPort or the command setters.
            dev = device;
            iDevice = dev.info.gi_DeviceID;
            sDeviceName = dev.info.gs_ProductID;
            SerialNumber = dev.info.gi_SerialNumber;
            deviceType = dev.DeviceType;
            deviceProfile = dev.Profile;
            imageDevice = dev.info.gb_DeviceImage;
            // Has to come after dev is assigned, because it reads dev.info directly.
            SwitchRotationUnitPositionKoef();
        }

    

        /// <summary>
        /// Chooses the rotary position factor from the full device ID: one specific ID gets its own
        /// factor, every other ID gets 100.
        /// </summary>
        private void SwitchRotationUnitPositionKoef()
        {
            if (dev.info.gi_DeviceID == 0x01010E)
            {
                Rotate_positionKoef = 182.044444444444444444444444444;
            }
            else
            {
                Rotate_positionKoef = 100;
            }
                

        }
        //-----------------------------------------------------------------------------
        public virtual void ResetInterface()
        {
            // Clears the cached identity and shows the logo image; after dev is set to null the
            // guarded setters become no-ops, while GetMasterPort, GetIoddTable and GetIsduArray
            // would throw NullReferenceException.
            sDeviceName = String.Empty;
            iDevice = 0;
            deviceType = E_DEVICE_TYPES.UNDEFINDED;
            deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            SerialNumber = string.Empty;
            imageDevice = Properties.Resources.zg_logo_edge;

            dev = null;
        }
        //-----------------------------------------------------------------------------
        public int GetDeviceId() { return iDevice; }
        //-----------------------------------------------------------------------------
        public int GetMasterPort()
        {
            // No null guard; callers must have bound a device with Inititialize.
            return dev.MasterPort;
        }
        //-----------------------------------------------------------------------------
        public _IODD GetIoddTable()
        {
            return dev._iodd;
        }

        //-----------------------------------------------------------------------------
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray()
        {
            return dev._isdu.arr_isdu;
        }

        //-----------------------------------------------------------------------------
        public string GetDeviceName() { return sDeviceName; }
        //-----------------------------------------------------------------------------
        public CALDEREN.Enums.E_DEVICE_PROFILES GetDeviceProfile() { return deviceProfile; }
        //-----------------------------------------------------------------------------
        public CALDEREN.Enums.E_DEVICE_TYPES GetDeviceType() { return deviceType; }
        //-----------------------------------------------------------------------------
        public virtual void Write_PDU()
        {
            // The buffer is sized for the full image: rotate block in bytes 0–11 (control,
            // reserve, command, target, torque, velocity, reserve), grip block in bytes 12–23 in
            // the same field order, which is also the order GetDevicePDOValue reads back.
            byte[] Outputs = new byte[24];
            int offset = 0;
            //-----------------------------------------------------------------------------
            if (dev != null)
            {
                //-----------------------------------------------------------------------------
                Outputs[0] = (byte)(dev.pd as Decapper).pdo.pdoRotate.control;//endianness not required - single byte
                Outputs[1] = (byte)(dev.pd as Decapper).pdo.pdoRotate.reserve_1;
                offset = 2;
                // WriteAsBytes returns the next free index, so offsets chain through the
                // multi-byte fields; for example the rotate command starts at 2, so targetPosition
                // starts at 4 and torque lands at 8.
                offset = WriteAsBytes(BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoRotate.command), offset, ref Outputs);
                offset = WriteAsBytes(BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoRotate.targetPosition), offset, ref Outputs);
                Outputs[offset] = (byte)(dev.pd as Decapper).pdo.pdoRotate.torque;
                offset++;
                Outputs[offset] = (byte)(dev.pd as Decapper).pdo.pdoRotate.velocity;
                offset++;
                offset = WriteAsBytes(BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoRotate.reserve_2), offset, ref Outputs);
                Outputs[offset] = (byte)(dev.pd as Decapper).pdo.pdoGrip.control;
                offset++;
                Outputs[offset] = (byte)(dev.pd as Decapper).pdo.pdoGrip.reserve_1;
                offset++;
                offset = WriteAsBytes(BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoGrip.command), offset, ref Outputs);
                offset = WriteAsBytes(BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoGrip.targetPosition), offset, ref Outputs);
                Outputs[offset] = (byte)(dev.pd as Decapper).pdo.pdoGrip.force;
                offset++;
                Outputs[offset] = (byte)(dev.pd as Decapper).pdo.pdoGrip.velocity;
                offset++;
                offset = WriteAsBytes(BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoGrip.reserve_2), offset, ref Outputs);
                //-----------------------------------------------------------------------------
                io_util.WritePortOutputs(dev.MasterPort, ref Outputs);
                // The snapshot is taken after the write, so last_decapper.pdo always mirrors the
                // most recently sent outputs.
                CopyPdoToLastPdo();
            }
        }
        //-----------------------------------------------------------------------------
        public E_STATEMACHINE_TYPES GetStateMachineType() { return E_STATEMACHINE_TYPES.undefinded; }
        //-----------------------------------------------------------------------------
        public string GetApplicationSpecificTag()
        {
            // Returns an empty string rather than null when no device is bound.
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }
            return string.Empty;
        }
        //-----------------------------------------------------------------------------
        public virtual void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                // Reversing the whole buffer on little-endian hosts mirrors it, so each big-endian
                // field of size s at offset k ends up little-endian at 32 − k − s. For example,
                // ToUInt16 at 30 reads original bytes 0–1, and ToInt32 at 4 reads original bytes
                // 24–27. This reverses the caller's array in place.
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(Inputs);                 // when we say increasing from lefft to right (MSB at LSB)
 
                }
                // Anything shorter than 32 bytes leaves the decoded fields unchanged, but the
                // comparison below still runs against them.
                if (Inputs.Length >= 32)
                {
                    // The two rotary layouts differ in where actualPosition sits. For the standard
                    // decapper, status, reserve, error and warning occupy original bytes 0–7 and
                    // position occupies bytes 8–11. Otherwise position comes first at bytes 0–3,
                    // then error, warning, status and reserve at bytes 4–11; reserve_2 is at bytes
                    // 14–15 in both. Grip fields follow at original bytes 16–31.
                    if (dev.DeviceIdMasked == E_DEVICE.DECAPPER_STANDART)
                    {
                        (dev.pd as Decapper).pdi.pdiRotate.statusWord = (E_STATUS_WORD_BITS_ROTARY)BitConverter.ToUInt16(Inputs, 30);
                        (dev.pd as Decapper).pdi.pdiRotate.reserve_1 = BitConverter.ToUInt16(Inputs, 28);
                        (dev.pd as Decapper).pdi.pdiRotate.error = BitConverter.ToUInt16(Inputs, 26);
                        (dev.pd as Decapper).pdi.pdiRotate.warning = BitConverter.ToUInt16(Inputs, 24);
                        (dev.pd as Decapper).pdi.pdiRotate.actualPosition = BitConverter.ToInt32(Inputs, 20);
                        (dev.pd as Decapper).pdi.pdiRotate.reserve_2 = BitConverter.ToUInt16(Inputs, 16);
                    }
                    else
                    {
                        (dev.pd as Decapper).pdi.pdiRotate.actualPosition = BitConverter.ToInt32(Inputs, 28);
                        (dev.pd as Decapper).pdi.pdiRotate.error = BitConverter.ToUInt16(Inputs, 26);
                        (dev.pd as Decapper).pdi.pdiRotate.warning = BitConverter.ToUInt16(Inputs, 24);
                        (dev.pd as Decapper).pdi.pdiRotate.statusWord = (E_STATUS_WORD_BITS_ROTARY)BitConverter.ToUInt16(Inputs, 22);
                        (dev.pd as Decapper).pdi.pdiRotate.reserve_1 = BitConverter.ToUInt16(Inputs, 20);
                        (dev.pd as Decapper).pdi.pdiRotate.reserve_2 = BitConverter.ToUInt16(Inputs, 16);
                    }
                    (dev.pd as Decapper).pdi.pdiGrip.statusWord = (E_STATUS_WORD_BITS_GRIP)BitConverter.ToUInt16(Inputs, 14);
                    (dev.pd as Decapper).pdi.pdiGrip.reserve_1 = BitConverter.ToUInt16(Inputs, 12);
                    (dev.pd as Decapper).pdi.pdiGrip.error = BitConverter.ToUInt16(Inputs, 10);
                    (dev.pd as Decapper).pdi.pdiGrip.warning = BitConverter.ToUInt16(Inputs, 8);
                    (dev.pd as Decapper).pdi.pdiGrip.actualPosition = BitConverter.ToInt32(Inputs, 4);
                    (dev.pd as Decapper).pdi.pdiGrip.reserve_2 = BitConverter.ToUInt16(Inputs, 0);

                }
                //-----------------------------------------------------------------------------
                int changed= 0;
                // Every field that changed raises its own flag. Status and position changes
                // share values_changed.
                if ((dev.pd as Decapper).pdi.pdiRotate.error != last_decapper.pdi.pdiRotate.error || (dev.pd as Decapper).pdi.pdiGrip.error != last_decapper.pdi.pdiGrip.error)
                {
                    // Each group is OR-ed in, so several kinds of change in one cycle are reported
                    // together in a single event call.
                    changed |= (int)e_pdiChangeFlags.error_changed;
                }
                if ((dev.pd as Decapper).pdi.pdiRotate.statusWord != last_decapper.pdi.pdiRotate.statusWord || (dev.pd as Decapper).pdi.pdiGrip.statusWord != last_decapper.pdi.pdiGrip.statusWord)
                {
                    changed |= (int)e_pdiChangeFlags.values_changed;
                }
                if ((dev.pd as Decapper).pdi.pdiRotate.actualPosition != last_decapper.pdi.pdiRotate.actualPosition || (dev.pd as Decapper).pdi.pdiGrip.actualPosition != last_decapper.pdi.pdiGrip.actualPosition)
                {
                    changed |= (int)e_pdiChangeFlags.values_changed;
                }
                if ((dev.pd as Decapper).pdi.pdiRotate.warning != last_decapper.pdi.pdiRotate.warning || (dev.pd as Decapper).pdi.pdiGrip.warning != last_decapper.pdi.pdiGrip.warning)
                {
                    changed |= (int)e_pdiChangeFlags.warning_changed;
                }
                //-----------------------------------------------------------------------------
                last_decapper.pdi.pdiRotate.warning = (dev.pd as Decapper).pdi.pdiRotate.warning;
                last_decapper.pdi.pdiRotate.actualPosition = (dev.pd as Decapper).pdi.pdiRotate.actualPosition;
                last_decapper.pdi.pdiRotate.statusWord = (dev.pd as Decapper).pdi.pdiRotate.statusWord;
                last_decapper.pdi.pdiRotate.error = (dev.pd as Decapper).pdi.pdiRotate.error;
                last_decapper.pdi.pdiRotate.reserve_1 = (dev.pd as Decapper).pdi.pdiRotate.reserve_1;
                last_decapper.pdi.pdiRotate.reserve_2 = (dev.pd as Decapper).pdi.pdiRotate.reserve_2;
                //-----------------------------------------------------------------------------
                last_decapper.pdi.pdiGrip.warning = (dev.pd as Decapper).pdi.pdiGrip.warning;
                last_decapper.pdi.pdiGrip.actualPosition = (dev.pd as Decapper).pdi.pdiGrip.actualPosition;
                last_decapper.pdi.pdiGrip.statusWord = (dev.pd as Decapper).pdi.pdiGrip.statusWord;
                last_decapper.pdi.pdiGrip.error = (dev.pd as Decapper).pdi.pdiGrip.error;
                last_decapper.pdi.pdiGrip.reserve_1 = (dev.pd as Decapper).pdi.pdiGrip.reserve_1;
                last_decapper.pdi.pdiGrip.reserve_2 = (dev.pd as Decapper).pdi.pdiGrip.reserve_2;
                //-----------------------------------------------------------------------------
                if (changed != 0)
                {
                    // No event fires when nothing compared differs; reserve fields are copied into
                    // the snapshot but never compared.
                    RaiseDecapperPdiChangeEvent(changed);
                }

            }
        }
        //-----------------------------------------------------------------------------
        public Image GetDeviceImage()
        {
            // The cached image is returned only while a device is bound; otherwise the logo
            // resource is returned.
            if (dev != null)
            {
                return imageDevice;
            }

            return Properties.Resources.zg_logo_edge;
        }
        //-----------------------------------------------------------------------------
        private void CopyPdoToLastPdo()
        {
            // Copies field by field into last_decapper, so the snapshot keeps its own values
            // rather than sharing the output structure.
            if (dev != null)
            {
                last_decapper.pdo.pdoRotate.control = (dev.pd as Decapper).pdo.pdoRotate.control;
                last_decapper.pdo.pdoRotate.reserve_1 = (dev.pd as Decapper).pdo.pdoRotate.reserve_1;
                last_decapper.pdo.pdoRotate.command = (dev.pd as Decapper).pdo.pdoRotate.command;
                last_decapper.pdo.pdoRotate.targetPosition = (dev.pd as Decapper).pdo.pdoRotate.targetPosition;
                last_decapper.pdo.pdoRotate.torque = (dev.pd as Decapper).pdo.pdoRotate.torque;
                last_decapper.pdo.pdoRotate.velocity = (dev.pd as Decapper).pdo.pdoRotate.velocity;
                last_decapper.pdo.pdoRotate.reserve_2 = (dev.pd as Decapper).pdo.pdoRotate.reserve_2;

                last_decapper.pdo.pdoGrip.control = (dev.pd as Decapper).pdo.pdoGrip.control;
                last_decapper.pdo.pdoGrip.reserve_1 = (dev.pd as Decapper).pdo.pdoGrip.reserve_1;
                last_decapper.pdo.pdoGrip.command = (dev.pd as Decapper).pdo.pdoGrip.command;
                last_decapper.pdo.pdoGrip.targetPosition = (dev.pd as Decapper).pdo.pdoGrip.targetPosition;
                last_decapper.pdo.pdoGrip.force = (dev.pd as Decapper).pdo.pdoGrip.force;
                last_decapper.pdo.pdoGrip.velocity = (dev.pd as Decapper).pdo.pdoGrip.velocity;
                last_decapper.pdo.pdoGrip.reserve_2 = (dev.pd as Decapper).pdo.pdoGrip.reserve_2;
            }
        }
        //-----------------------------------------------------------------------------
        public virtual object GetDevicePDOValue()
        {
            byte[] Splitted = null;
            object obj = null;
            if (dev != null)
            {
                // Reads the device's current outputs back as a hex string from ISDU index 41; an
                // empty result or the literal "Read Error" skips decoding.
                string totalHexString = io_util.IOLINK_ReadIsdu(dev.MasterPort, 41, 0, E_DATA_TYPE.UNKNOWN);
                try
                {
                    if (!string.IsNullOrEmpty(totalHexString) && !totalHexString.Equals("Read Error"))
                    {
                        // Fields are then rebuilt by shifting bytes most-significant first,
                        // independent of host endianness, using the same 24-byte layout Write_PDU
                        // writes.
                        Splitted = Utility.FunctionUtilitys.StringToByteArray(totalHexString);
                        if (Splitted != null)
                        {
                            // Any indexing exception from a shorter array is caught below and only
                            // logged to the console.
                            if (Splitted.Length > 22)
                            {
                                (dev.pd as Decapper).pdo.pdoRotate.control = (E_CONTROL_BITS)Splitted[0];
                                (dev.pd as Decapper).pdo.pdoRotate.reserve_1 = Splitted[1];
                                (dev.pd as Decapper).pdo.pdoRotate.command = (ushort)((Splitted[2] << 8) | Splitted[3]);
                                (dev.pd as Decapper).pdo.pdoRotate.targetPosition = (int)((Splitted[4] << 24) | (Splitted[5] << 16) | (Splitted[6] << 8) | Splitted[7]);
                                (dev.pd as Decapper).pdo.pdoRotate.torque = Splitted[8];
                                (dev.pd as Decapper).pdo.pdoRotate.velocity = Splitted[9];
                                (dev.pd as Decapper).pdo.pdoRotate.reserve_2 = (ushort)((Splitted[10] << 8) | Splitted[11]);

                                (dev.pd as Decapper).pdo.pdoGrip.control = (E_CONTROL_BITS)Splitted[12];
                                (dev.pd as Decapper).pdo.pdoGrip.reserve_1 = Splitted[13];
                                (dev.pd as Decapper).pdo.pdoGrip.command = (ushort)((Splitted[14] << 8) | Splitted[15]);
                                (dev.pd as Decapper).pdo.pdoGrip.targetPosition = (int)((Splitted[16] << 24) | (Splitted[17] << 16) | (Splitted[18] << 8) | Splitted[19]);
                                (dev.pd as Decapper).pdo.pdoGrip.force = Splitted[20];
                                (dev.pd as Decapper).pdo.pdoGrip.velocity = Splitted[21];
                                (dev.pd as Decapper).pdo.pdoGrip.reserve_2 = (ushort)((Splitted[22] << 8) | Splitted[23]);
                            }

                        }
                    }
                }
                catch (Exception ex) { Console.WriteLine("Exception in GetDevicePDOValue: " + ex.Message); }
                // Whether or not the readback succeeded, the current output structure of dev.pd is
                // returned, so a failed read yields the values already held.
                if (dev != null)
                {
                    return (dev.pd as Decapper).pdo;
                }

                return null;
            }
            // obj is still null here, so an unbound interface returns null.
            return obj;
        }

        //-----------------------------------------------------------------------------

        public virtual Int32 TryToGetMaxGripPositionLimitFromISDU()
        {
            // With no device bound the method returns 0 without reading; a failed parse returns
            // Int32.MaxValue, which GetMaxGripLimitPosition replaces with Grip_targetPositionMax.
            int AxisMaxPos_um = 0;
            if (dev != null)
            {
                if (!Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1025, 0, E_DATA_TYPE.INT32), out AxisMaxPos_um))
                {
                    return Int32.MaxValue;
                }
            }
            return AxisMaxPos_um;
        }
        //-----------------------------------------------------------------------------
        public virtual Int32 TryToGetMinGripPositionLimitFromISDU()
        {
            // Reads ISDU index 1024; a failed parse returns 0, and with no device bound 0 is also
            // returned.
            int AxisMaxPos_um = 0;
            if (dev != null)
            {
                if (!Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1024, 0, E_DATA_TYPE.INT32), out AxisMaxPos_um))
                {
                    return -0;
                }
            }
            return AxisMaxPos_um;
        }
        //-----------------------------------------------------------------------------
        public virtual Int32 TryToGetMaxRotatePositionLimitFromISDU()
        {
            // Reads the same ISDU index as TryToGetMaxGripPositionLimitFromISDU; only the
            // parse-failure fallback, 0x000A0000, differs.
            int AxisMaxPos_um = 0;
            if (dev != null)
            {
                if (!Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1025, 0, E_DATA_TYPE.INT32), out AxisMaxPos_um))
                {
                    return 0x000A0000;
                }
            }
            return AxisMaxPos_um;
        }
        //-----------------------------------------------------------------------------
        public virtual Int32 TryToGetMinRotatePositionLimitFromISDU()
        {
            // Reads ISDU index 1024 like the grip minimum; a failed parse returns -0x000A0000, and
            // no device returns 0.
            int AxisMaxPos_um = 0;
            if (dev != null)
            {
                if (!Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1024, 0, E_DATA_TYPE.INT32), out AxisMaxPos_um))
                {
                    return -0x000A0000;
                }
            }
            return AxisMaxPos_um;
        }
        //-----------------------------------------------------------------------------
        public Int32 GetMaxGripLimitPosition()
        {
            // Starts at 0, so an exception from the read leaves 0 as the result after it is
            // logged.
            Int32 Max = 0;
            try
            {
                Max = TryToGetMaxGripPositionLimitFromISDU();
                if (Max == Int32.MaxValue)
                {
                    // Example: an unparsable ISDU reply gives Int32.MaxValue from the Try method,
                    // and this line turns it into 2000.
                    Max = Decapper_Interface.Grip_targetPositionMax;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error GetMaxLimitPosition: Try to Convert to Int32.\r\n" + ex.Message);
            }
            return Max;
        }
        //-----------------------------------------------------------------------------
        public Int32 GetMinGripLimitPosition()
        {
            // The result is whatever TryToGetMinGripPositionLimitFromISDU returns, and
            // Int32.MinValue is mapped to 0; unlike the maximum getter, exceptions here are not
            // caught.
            Int32 Min = Int32.MinValue;
            Min = TryToGetMinGripPositionLimitFromISDU();
            if (Min == Int32.MinValue)
            {
                Min = 0;
            }
            return Min;
        }
        //-----------------------------------------------------------------------------
        public Int32 GetMaxRotateLimitPosition()
        {
            // Begins at Int32.MaxValue, so an exception during the read is logged and
            // Int32.MaxValue is returned.
            Int32 Max = Int32.MaxValue;
            try
            {
                Max = TryToGetMaxRotatePositionLimitFromISDU();
                if (Max == Int32.MaxValue)
                {
                    Max = Decapper_Interface.Rotate_targetPositionMax;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error GetMaxLimitPosition: Try to Convert to Int32.\r\n" + ex.Message);
            }
            return Max;
        }
        //-----------------------------------------------------------------------------
        public Int32 GetMinRotateLimitPosition()
        {
            // Returns the value from TryToGetMinRotatePositionLimitFromISDU, with Int32.MinValue
            // mapped to 0; exceptions propagate to the caller.
            Int32 Min = Int32.MinValue;
            Min = TryToGetMinRotatePositionLimitFromISDU();
            if (Min == Int32.MinValue)
            {
                Min = 0;
            }
            return Min;
        }
        //-----------------------------------------------------------------------------
        byte TryToGetMaxGripVelocityLimitFromISDU() { return 0x64; }
        //-----------------------------------------------------------------------------
        byte TryToGetMinGripVelocityLimitFromISDU() { return 0x00; }
        //-----------------------------------------------------------------------------
        byte TryToGetMaxGripForceLimitFromISDU() { return 0x64; }
        //-----------------------------------------------------------------------------
        byte TryToGetMinGripForceLimitFromISDU() { return 0x00; }
        //-----------------------------------------------------------------------------
        byte TryToGetMaxRotateVelocityLimitFromISDU() { return 0x64; }
        //-----------------------------------------------------------------------------
        byte TryToGetMinRotateVelocityLimitFromISDU() { return 0x00; }
        //-----------------------------------------------------------------------------
        byte TryToGetMaxRotateTorqueLimitFromISDU() { return 0x64; }
        //-----------------------------------------------------------------------------
        byte TryToGetMinRotateTorqueLimitFromISDU() { return 0x00; }
        //-----------------------------------------------------------------------------
        public byte GetMaxGripLimitVelocity()
        {
            // The source returns 0x64 (100), so the result is 100; a 0 from the source would also
            // become Grip_VelocityMax, which is 100.
            byte Max = 0;
            Max = TryToGetMaxGripVelocityLimitFromISDU();
            if (Max == 0)
            {
                Max = (byte)Grip_VelocityMax;
            }
            return Max;
        }
        //-----------------------------------------------------------------------------
        public byte GetMinGripLimitVelocity()
        {
            // The source returns 0 and the fallback constant is also 0, so this always yields 0.
            byte Min = 0;
            Min = TryToGetMinGripVelocityLimitFromISDU();
            if (Min == 0)
            {
                Min = (byte)Grip_VelocityMin;
            }
            return Min;
        }
        //-----------------------------------------------------------------------------
        public byte GetMaxGripLimitForce()
        {
            // Gets 100 from its source, with Grip_ForceMax as the fallback for 0.
            byte Max = 0;
            Max = TryToGetMaxGripForceLimitFromISDU();
            if (Max == 0)
            {
                Max = (byte)Grip_ForceMax;
            }
            return Max;
        }
        //-----------------------------------------------------------------------------
        public byte GetMinGripLimitForce()
        {
            // Both the source and the fallback are 0, so this returns 0.
            byte Min = 0;
            Min = TryToGetMinGripForceLimitFromISDU();
            if (Min == 0)
            {
                Min = (byte)Grip_ForceMin;
            }
            return Min;
        }
        //-----------------------------------------------------------------------------
        public byte GetMaxRotateLimitVelocity()
        {
            // Gets 100 from its source, with Rotate_VelocityMax as the fallback for 0.
            byte Max = 0;
            Max = TryToGetMaxRotateVelocityLimitFromISDU();
            if (Max == 0)
            {
                Max = (byte)Rotate_VelocityMax;
            }
            return Max;
        }
        //-----------------------------------------------------------------------------
        public byte GetMinRotateLimitVelocity()
        {
            // Both the source and the fallback are 0, so the result is always 0.
            byte Min = 0;
            Min = TryToGetMinRotateVelocityLimitFromISDU();
            if (Min == 0)
            {
                Min = (byte)Rotate_VelocityMin;
            }
            return Min;
        }
        //-----------------------------------------------------------------------------
        public byte GetMaxRotateLimitTorque()
        {
            // SetTorqueValue uses this as its upper clamp bound; it returns 100.
            byte Max = 0;
            Max = TryToGetMaxRotateTorqueLimitFromISDU();
            if (Max == 0)
            {
                Max = (byte)Rotate_TorqueMax;
            }
            return Max;
        }
        //-----------------------------------------------------------------------------
        public byte GetMinRotateLimitTorque()
        {
            // Both paths give 0, so the torque minimum is always 0.
            byte Min = 0;
            Min = TryToGetMinRotateTorqueLimitFromISDU();
            if (Min == 0)
            {
                Min = (byte)Rotate_TorqueMin;
            }
            return Min;
        }

        //-----------------------------------------------------------------------------
        public void SetDeviceImage(Image image) { imageDevice = image; }
        //-----------------------------------------------------------------------------


        public List<CALDEREN.Description.Datatypes> GetDataTypes()
        {
            // Returns a fresh empty list when unbound, so callers can iterate without a null
            // check, unlike GetDictGripCommands.
            if (dev != null)
            {
                return dev._isdu.devDataTypes;
            }
            else { return new List<CALDEREN.Description.Datatypes>(); }
        }

        //-----------------------------------------------------------------------
        public event EventSomethigChangedWithParam onAutomaticTimeChangeEvent;
        protected void RaiseAutomaticTimeChangeEvent(int i)
        {
            // Raise the event by using the () operator.
            onAutomaticTimeChangeEvent?.Invoke(i);
        }
        /// <summary>
        /// Only relays the value to onAutomaticTimeChangeEvent subscribers; nothing is stored or
        /// sent to the device.
        /// </summary>
        public void SetAutomaticTime(int i)
        {
            RaiseAutomaticTimeChangeEvent(i);
        }

        /// <summary>
        /// Shared signature for the raw input and output events; the array is passed on without
        /// copying.
        /// </summary>
        public delegate void OnNewInputsOutputsEvent(byte[] IO);
        //-----------------------------------------------------------------------------
        public event OnNewInputsOutputsEvent onNewOutputsEvent;
        protected void RaiseNewOutputsEvent(byte[] IO)
        {
            // Raise the event by using the () operator.
            onNewOutputsEvent?.Invoke(IO);
        }
        /// <summary>
        /// Forwards raw output bytes to onNewOutputsEvent subscribers; nothing is written to the
        /// port here.
        /// </summary>
        public void SetRawOututs(byte[] IO)
        {
            RaiseNewOutputsEvent(IO);
        }
        //-----------------------------------------------------------------------
        public event OnNewInputsOutputsEvent onNewInputsEvent;
        protected void RaiseRawInputs(byte[] IO)
        {
            // Raise the event by using the () operator.
            onNewInputsEvent?.Invoke(IO);
        }

        /// <summary>
        /// Forwards raw input bytes to onNewInputsEvent subscribers; unlike SetPDInput it does not
        /// decode them or update dev.pd.
        /// </summary>
        public void SetRawInputs(byte[] IO)
        {
            RaiseRawInputs(IO);
        }
        //-----------------------------------------------------------------------
        public void SetGripVelocytyValue(int percent)
        {
            // Does nothing when unbound, so no value is cached and nothing is sent.
            if (dev != null)
            {
                // Clamps to 0..100 before the byte cast: 150 becomes 100, −5 becomes 0, and 42
                // stays 42.
                if (percent > 100)
                    (dev.pd as Decapper).pdo.pdoGrip.velocity = 100;
                else if (percent < 0)
                    (dev.pd as Decapper).pdo.pdoGrip.velocity = 0;
                else
                    (dev.pd as Decapper).pdo.pdoGrip.velocity = (byte)percent;                
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void SetRotateVelocytyValue(int percent)
        {
            if (dev != null)
            {
                // Same clamp as the grip velocity; the clamped byte is then mirrored into
                // Rotate_Velocity.
                if (percent > 100)
                    (dev.pd as Decapper).pdo.pdoRotate.velocity = 100;
                else if (percent < 0)
                    (dev.pd as Decapper).pdo.pdoRotate.velocity = 0;
                else
                    (dev.pd as Decapper).pdo.pdoRotate.velocity = (byte)percent;

                Rotate_Velocity = (dev.pd as Decapper).pdo.pdoRotate.velocity;

                Write_PDU();
            }
        }
    
        //-----------------------------------------------------------------------
        public void SetGripForceValue(int percent)
        {
            if (dev != null)
            {
                // The percent is cached and cast to byte as given, with no range check here.
                Grip_Force = percent;
                (dev.pd as Decapper).pdo.pdoGrip.force = (byte)percent;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void SetTorqueValue(int percent)
        {
            if (dev != null)
            {
                // GetMaxRotateLimitTorque returns 100. Values above 100 are set to 100.
                if (percent > GetMaxRotateLimitTorque())
                    (dev.pd as Decapper).pdo.pdoRotate.torque = 100;
                else if (percent < 0)
                    (dev.pd as Decapper).pdo.pdoRotate.torque = 0;
                else
                    (dev.pd as Decapper).pdo.pdoRotate.torque = (byte)percent;

                // The mirrored value is the clamped one, so passing 250 leaves Rotate_Torque at
                // 100.
                Rotate_Torque = (dev.pd as Decapper).pdo.pdoRotate.torque;

                Write_PDU();
            }
        }
      

        //-----------------------------------------------------------------------
        public void SetGripTargetPosition(int pos) {
            // The cached position is set before the null check, so it updates even when no device
            // is bound; no limit is applied to pos.
            Grip_Position = pos;
            if (dev != null)
            {
                (dev.pd as Decapper).pdo.pdoGrip.targetPosition = pos;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void SetRotateTargetPosition(int pos) {
            // As with the grip, Rotate_Position is cached unconditionally and the raw pos goes
            // into the output image.
            Rotate_Position = pos;
            if (dev != null)
            {
                (dev.pd as Decapper).pdo.pdoRotate.targetPosition = pos;
                Write_PDU();

            }
        }
        //-----------------------------------------------------------------------
        public void SetGipperUnitEnable(bool value)
        {
            if (dev != null)
            {
                // Enabling ORs in the enable bit; disabling ANDs with a mask of the listed bits,
                // which clears enable while keeping those bits, including resetError and
                // brakeOpen.
                if (value)
                    (dev.pd as Decapper).pdo.pdoGrip.control |= E_CONTROL_BITS.enable;
                else
                    (dev.pd as Decapper).pdo.pdoGrip.control &=
                        E_CONTROL_BITS.resetError | E_CONTROL_BITS.reserve | E_CONTROL_BITS.brakeOpen | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3 | E_CONTROL_BITS.reserved_4;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void SetRotateUnitEnable(bool value)
        {
            if (dev != null)
            {
                // Same enable/disable bit handling as SetGipperUnitEnable, applied to the rotary
                // control byte.
                if (value)
                    (dev.pd as Decapper).pdo.pdoRotate.control |= E_CONTROL_BITS.enable;
                else
                    (dev.pd as Decapper).pdo.pdoRotate.control &=
                        E_CONTROL_BITS.resetError | E_CONTROL_BITS.reserve | E_CONTROL_BITS.brakeOpen | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3 | E_CONTROL_BITS.reserved_4;

                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void ResetControlGripUnit()
        {
            // Clears every control bit of the grip axis at once, including enable and resetError,
            // and sends the image.
            if (dev != null)
            {
                (dev.pd as Decapper).pdo.pdoGrip.control = (E_CONTROL_BITS)0;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void ResetControlRotateUnit()
        {
            // Zeroes the whole rotary control byte and sends it.
            if (dev != null)
            {
                (dev.pd as Decapper).pdo.pdoRotate.control = (E_CONTROL_BITS)0;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void Macro_ResetError(bool bUnit)
        {
            // bUnit selects the axis: true is rotary, false is gripper. Three writes follow, so
            // the device sees resetError cleared, then set, then cleared again. Because of the
            // Sleep, the calling thread blocks for about 100 ms.
            if (dev != null)
            {
                // Clearing control and command first ensures the next write is a change from 0 to
                // resetError rather than a repeat of a bit already set.
                if (bUnit)
                {
                    (dev.pd as Decapper).pdo.pdoRotate.control = (E_CONTROL_BITS)0;
                    (dev.pd as Decapper).pdo.pdoRotate.command = 0;
                }
                else
                {
                    (dev.pd as Decapper).pdo.pdoGrip.control = (E_CONTROL_BITS)0;
                    (dev.pd as Decapper).pdo.pdoGrip.command = 0;
                }

                Write_PDU();
                //-----------------------------------------------------------------------
                if (bUnit)
                {
                    (dev.pd as Decapper).pdo.pdoRotate.control |= E_CONTROL_BITS.resetError;
                }
                else
                {
                    (dev.pd as Decapper).pdo.pdoGrip.control |= E_CONTROL_BITS.resetError;
                }

                // The 100 ms pause keeps resetError set across at least this interval before it is
                // cleared.
                Write_PDU();
                //-----------------------------------------------------------------------
                System.Threading.Thread.Sleep(100);

                //-----------------------------------------------------------------------
                if (bUnit)
                {
                    (dev.pd as Decapper).pdo.pdoRotate.control = (E_CONTROL_BITS)0;
                }
                else
                {
                    (dev.pd as Decapper).pdo.pdoGrip.control = (E_CONTROL_BITS)0;
                }

               
                // The final write leaves the selected axis with control at 0, so it is also
                // disabled afterwards.
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void ResetErrorGripUnit(bool bValue)
        {
            if (dev != null)
            {

                // true sets resetError; false ANDs with a mask that leaves out resetError,
                // clearing only that bit and keeping enable and the other listed bits.
                if (bValue)
                    (dev.pd as Decapper).pdo.pdoGrip.control |= E_CONTROL_BITS.resetError;
                else
                    (dev.pd as Decapper).pdo.pdoGrip.control &=
                    E_CONTROL_BITS.enable | E_CONTROL_BITS.reserve | E_CONTROL_BITS.brakeOpen | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3 | E_CONTROL_BITS.reserved_4;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void ResetErrorRotateUnit(bool bValue)
        {
            if (dev != null)
            {

                // Rotary counterpart of ResetErrorGripUnit with the same set/clear mask.
                if (bValue)
                    (dev.pd as Decapper).pdo.pdoRotate.control |= E_CONTROL_BITS.resetError;
                else
                    (dev.pd as Decapper).pdo.pdoRotate.control &=
                    E_CONTROL_BITS.enable | E_CONTROL_BITS.reserve | E_CONTROL_BITS.brakeOpen | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3 | E_CONTROL_BITS.reserved_4;
                Write_PDU();
            }
        }
        //-----------------------------------------------------------------------
        public void SetCommandGripUnit(E_COMMANDS_GRIP in_command, int timeout = 0)
        {
            (dev.pd as Decapper).pdo.pdoGrip.command = (ushort)in_command;
            // There is no null check before writing the command, so a device must be bound. The
            // event with 0 tells subscribers that outputs changed without reporting any input
            // change.
            Write_PDU();
            RaiseDecapperPdiChangeEvent(0);
            // With timeout 0 the command stays in the output image and is resent by every later
            // Write_PDU until something else clears it.
            if (timeout > 0)
            {
                // FromCurrentSynchronizationContext throws InvalidOperationException on a thread
                // without a SynchronizationContext, so timed commands must be issued from a thread
                // that has one. The reset then runs on that context.
                Task.Delay(TimeSpan.FromMilliseconds(timeout)).ContinueWith(task =>
                {
                    // Only the command assignment is guarded; Write_PDU checks dev itself, and the
                    // event is raised either way.
                    if (dev != null)
                        (dev.pd as Decapper).pdo.pdoGrip.command = 0;
                    Write_PDU();
                    RaiseDecapperPdiChangeEvent(0);
                }, TaskScheduler.FromCurrentSynchronizationContext());

            }
        }

        /// <summary>
        /// Rotary counterpart of SetCommandGripUnit: it sets the command, sends, and optionally
        /// clears it after timeout milliseconds on the caller's synchronization context.
        /// </summary>
        public void SetCommandRotateUnit(E_COMMANDS_ROTARY in_command, int timeout = 0)
        {
            (dev.pd as Decapper).pdo.pdoRotate.command = (ushort)in_command;
            Write_PDU();
            RaiseDecapperPdiChangeEvent(0);
            if (timeout > 0)
            {
                Task.Delay(TimeSpan.FromMilliseconds(timeout)).ContinueWith(task =>
                {
                    if (dev != null)
                        (dev.pd as Decapper).pdo.pdoRotate.command = 0;
                    Write_PDU();
                    RaiseDecapperPdiChangeEvent(0);
                }, TaskScheduler.FromCurrentSynchronizationContext());

            }
        }


        /// <summary>
        /// Reverses the bytes in place on little-endian hosts so they are copied most significant
        /// first; for example, an int of 0x00000100 is written as 00 00 01 00. It returns the index
        /// after the last byte written.
        /// </summary>
        int WriteAsBytes(byte[] bytes, int offset, ref byte[] Outputs)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            foreach (byte b in bytes)
            {
                Outputs[offset] = b;
                offset++;
            }
            return offset;
        }

        //-----------------------------------------------------------------------
        public Dictionary<UInt16, string> GetDictGripCommands()
        {
            // Returns null when unbound, so callers must check before use, unlike GetDataTypes.
            if (dev != null)
            {
                return (dev.pd as Decapper).dictCommandsGrip;
            }
            return null;
        }
        public Dictionary<UInt16, string> GetDictRotaryCommands()
        {
            if (dev != null)
            {
                // The dictionary is returned by reference from dev.pd, so changes made by the
                // caller affect that instance.
                return (dev.pd as Decapper).dictCommandsRotary;
            }
            return null;
        }


    }
}
