/*
 * Bridges one FlexShim device on an IO-Link master port to the rest of the program through
 * IDeviceInterface. Inititialize stores a Description.Device in dev, and most methods do nothing
 * or return a default while dev is null. Outgoing control starts in setters that edit the output
 * fields of dev.pd. Write_PDU packs those fields into a big-endian frame, sends it with io_util
 * and mirrors it into last_flexShim. Incoming frames go through SetPDInput, which decodes them
 * into dev.pd's input fields, compares them with last_flexShim and raises onDevicePdiChangeEvent
 * with change flags, while position limits and counts are read over ISDU with numeric fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;

namespace CALDEREN.Interfaces
{
    public class FlexShim_Interface : IDeviceInterface
    {
        #region static variables
        /// <summary>
        /// Created once when the type is initialized and handed out by GetInstance; the constructor
        /// is public, so other instances can exist beside it, each with its own dev and
        /// last_flexShim.
        /// </summary>
        private static readonly FlexShim_Interface instance = new FlexShim_Interface();
        #endregion

        public delegate void EventSomethigChanged();
        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void EventChangedStringParam(string param);
        public delegate void OnNewInputsOutputsEvent(byte[] IO);

        public event EventSomethigChangedWithParam onDevicePdiChangeEvent;
        public event OnNewInputsOutputsEvent onNewOutputsEvent;
        public event OnNewInputsOutputsEvent onNewInputsEvent;
		public event EventSomethigChangedWithParam onAutomaticTimeChangeEvent;

		protected const int targetPositionMin = 0;
        protected const int targetPositionMax = 10;

        /// <summary>
        /// Last value passed to SetTargetPosition, kept even when no device is attached.
        /// </summary>
        public int Position = 0;

        protected CALDEREN.Description.Device dev = null;
        private CALDEREN.Utility.IoLinkMasterUtility io_util = new Utility.IoLinkMasterUtility();
        /// <summary>
        /// Snapshot for change detection: pdo holds what Write_PDU last sent, pdi what SetPDInput
        /// last decoded. ResetInterface does not clear it.
        /// </summary>
        public CALDEREN.Description.FlexShim last_flexShim = new Description.FlexShim();
        /// <summary>
        /// Fallback for GetPositionCounts when the ISDU helper yields 65535; it is truncated to
        /// ushort there, so the default gives 10.
        /// </summary>
        public double positionKoef = 10;
        public string positionValueOutputFormat = "{0:0.00}";
        public string positionUnit = "mm";

        /// <summary>
        /// These are bit flags passed to onDevicePdiChangeEvent. SetPDInput may set several of
        /// them.
        /// </summary>
        public enum e_pdiChangeFlags
        {
            no_changed = 0x00,
            values_changed = 0x01,
            error_changed = 0x10,
            warning_changed = 0x20
        }

        protected int iDevice = 0;
        protected CALDEREN.Enums.E_DEVICE_PROFILES deviceProfile = Enums.E_DEVICE_PROFILES.UNDEFINDED;
        public Image imageDevice = null;
        public string sDeviceName = string.Empty;
        public CALDEREN.Enums.E_DEVICE_TYPES deviceType = Enums.E_DEVICE_TYPES.UNDEFINDED;
        public string SerialNumber = string.Empty;

        #region constructor and destructor
        public FlexShim_Interface()
        { }
        #endregion

        public static FlexShim_Interface GetInstance() { return instance; }

        /// <summary>
        /// Called by SetPDInput with a nonzero flag set and by SetCommand with 0 (no_changed), so
        /// listeners also hear of command writes.
        /// </summary>
        protected void RaiseDevicePdiChangeEvent(int i)
        {
            if (onDevicePdiChangeEvent != null)
            {
                onDevicePdiChangeEvent(i);
            }
        }

        /// <summary>
        /// Must run before the getters that read dev without a null check and before any method
        /// casts dev.pd to Description.FlexShim.
        /// </summary>
        public virtual void Inititialize(Description.Device device)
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
        /// Detaches the device so later calls take their no-device paths; last_flexShim and
        /// Position keep their values.
        /// </summary>
        public virtual void ResetInterface()
        {
            sDeviceName = string.Empty;
            iDevice = 0;
            deviceType = Enums.E_DEVICE_TYPES.UNDEFINDED;
            deviceProfile = Enums.E_DEVICE_PROFILES.UNDEFINDED;
            SerialNumber = string.Empty;
            imageDevice = CALDEREN.Properties.Resources.zg_logo_edge;
            dev = null;
        }

        public int GetDeviceId() { return iDevice; }
        /// <summary>
        /// Precondition: dev must be set, since these three dereference it directly.
        /// </summary>
        public int GetMasterPort() { return dev.MasterPort; }
        public _IODD GetIoddTable() { return dev._iodd; }
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray() { return dev._isdu.arr_isdu; }
        public string GetDeviceName() { return sDeviceName; }
        public Enums.E_DEVICE_PROFILES GetDeviceProfile() { return deviceProfile; }
        public Enums.E_DEVICE_TYPES GetDeviceType() { return deviceType; }

        /// <summary>
        /// Frame layout: byte 0 control, byte 1 reserve_1, then command, targetPosition, reserve_2,
        /// reserve_3 and reserve_4 in the order GetDevicePDOValue reads them back, multi-byte
        /// values big-endian through WriteAsBytes. Trailing bytes of the 24 stay zero. The frame is
        /// rebuilt from dev.pd on every call, so each setter resends the whole output image.
        /// </summary>
        public virtual void Write_PDU()
        {
            byte[] lOutputs = new byte[24];
            int offset = 0;
            if (dev != null)
            {
                //FLEX_SHIM_PDO_DATA
                lOutputs[0] = (byte)((Description.FlexShim)dev.pd).pdo.control;
                lOutputs[1] = ((Description.FlexShim)dev.pd).pdo.reserve_1;
                offset = 2;
                offset = WriteAsBytes(BitConverter.GetBytes(((Description.FlexShim)dev.pd).pdo.command), offset, ref lOutputs);
                offset = WriteAsBytes(BitConverter.GetBytes(((Description.FlexShim)dev.pd).pdo.targetPosition), offset, ref lOutputs);
                lOutputs[offset] = ((Description.FlexShim)dev.pd).pdo.reserve_2;
                offset++;
                lOutputs[offset] = ((Description.FlexShim)dev.pd).pdo.reserve_3;
                offset++;
                offset = WriteAsBytes(BitConverter.GetBytes(((Description.FlexShim)dev.pd).pdo.reserve_4), offset, ref lOutputs);

                io_util.WritePortOutputs(dev.MasterPort, ref lOutputs);
                // Mirrored only after the frame is handed to the master, so last_flexShim.pdo
                // reflects the last image sent.
                CopyPdoToLastPdo();
            }
        }
        public Enums.E_STATEMACHINE_TYPES GetStateMachineType() { return Enums.E_STATEMACHINE_TYPES.undefinded; }
        public string GetApplicationSpecificTag()
        {
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }
            return string.Empty;
        }
        /// <summary>
        /// Inputs is reversed in place on little-endian hosts, so the caller's array changes. For a
        /// 16-byte big-endian frame the reads below take statusWord from bytes 0-1, reserve_1 from
        /// 2-3, error from 4-5, warning from 6-7, actualPosition from 8-11 and reserve_2 from
        /// 14-15; bytes 12-13 are not read. With a longer frame the same fields come from its last
        /// 16 bytes.
        /// </summary>
        public virtual void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(Inputs);
                }

                // Shorter frames leave pdi as it was, yet the comparison and the copy into
                // last_flexShim below still run.
                if (Inputs.Length >= 16)
                {
                    ((Description.FlexShim)dev.pd).pdi.statusWord = (Description.FlexShim.E_STATUS_WORD_BITS_FLEX_SHIM)BitConverter.ToUInt16(Inputs, 14);
                    ((Description.FlexShim)dev.pd).pdi.reserve_1 = BitConverter.ToUInt16(Inputs, 12);
                    ((Description.FlexShim)dev.pd).pdi.error = (UInt16)BitConverter.ToUInt16(Inputs, 10);
                    ((Description.FlexShim)dev.pd).pdi.warning = (UInt16)BitConverter.ToUInt16(Inputs, 8);
                    ((Description.FlexShim)dev.pd).pdi.actualPosition = (Int32)BitConverter.ToInt32(Inputs, 4);
                    ((Description.FlexShim)dev.pd).pdi.reserve_2 = (UInt16)BitConverter.ToUInt16(Inputs, 0);
                }
                // Each compared field is checked on its own, so every flag whose field changed in
                // this cycle is set. The last values are always updated below.
                int changes = 0;
                // Example: if error and warning both changed, changes ends as 0x10 | 0x20 = 0x30;
                // statusWord and actualPosition changing together still give only 0x01. reserve_1
                // and reserve_2 are copied but never compared.
                if (((Description.FlexShim)dev.pd).pdi.error != last_flexShim.pdi.error)
                {
                    changes = changes | (int)e_pdiChangeFlags.error_changed;
                }
                if (((Description.FlexShim)dev.pd).pdi.statusWord != last_flexShim.pdi.statusWord)
                {
                    changes = changes | (int)e_pdiChangeFlags.values_changed;
                }
                if (((Description.FlexShim)dev.pd).pdi.actualPosition != last_flexShim.pdi.actualPosition)
                {
                    changes = changes | (int)e_pdiChangeFlags.values_changed;
                }
                if (((Description.FlexShim)dev.pd).pdi.warning != last_flexShim.pdi.warning)
                {
                    changes = changes | (int)e_pdiChangeFlags.warning_changed;
                }
                last_flexShim.pdi.warning = ((Description.FlexShim)dev.pd).pdi.warning;
                last_flexShim.pdi.actualPosition = ((Description.FlexShim)dev.pd).pdi.actualPosition;
                last_flexShim.pdi.statusWord = ((Description.FlexShim)dev.pd).pdi.statusWord;
                last_flexShim.pdi.error = ((Description.FlexShim)dev.pd).pdi.error;
                last_flexShim.pdi.reserve_1 = ((Description.FlexShim)dev.pd).pdi.reserve_1;
                last_flexShim.pdi.reserve_2 = ((Description.FlexShim)dev.pd).pdi.reserve_2;

                if (changes != (int)e_pdiChangeFlags.no_changed)
                {
                    RaiseDevicePdiChangeEvent(changes);
                }
            }
        }

        /// <summary>
        /// The stored image is returned only while a device is attached; otherwise the built-in
        /// logo resource.
        /// </summary>
        public Image GetDeviceImage()
        {
            if (dev != null)
            {
                return imageDevice;
            }
            return CALDEREN.Properties.Resources.zg_logo_edge;
        }

        private void CopyPdoToLastPdo()
        {
            if (dev != null)
            {
                last_flexShim.pdo.control = ((Description.FlexShim)dev.pd).pdo.control;
                last_flexShim.pdo.reserve_1 = ((Description.FlexShim)dev.pd).pdo.reserve_1;
                last_flexShim.pdo.command = ((Description.FlexShim)dev.pd).pdo.command;
                last_flexShim.pdo.targetPosition = ((Description.FlexShim)dev.pd).pdo.targetPosition;
                last_flexShim.pdo.reserve_2 = ((Description.FlexShim)dev.pd).pdo.reserve_2;
                last_flexShim.pdo.reserve_3 = ((Description.FlexShim)dev.pd).pdo.reserve_3;
                last_flexShim.pdo.reserve_4 = ((Description.FlexShim)dev.pd).pdo.reserve_4;
            }
        }

        /// <summary>
        /// Reads the current output image back over ISDU index 0x29, subindex 0, and decodes it
        /// into dev.pd.pdo. Decoding needs more than 22 bytes although only bytes 0-11 are used,
        /// each field big-endian; for example bytes 00 00 01 F4 at 4-7 give targetPosition 500. On
        /// a read error, short reply or exception the previous pdo is returned unchanged; without a
        /// device the result is null.
        /// </summary>
        public virtual object GetDevicePDOValue()
        {
            Byte[] bytesStringFromIODD = null;
			object tmgCh = null;

            if (dev != null)
            {
                String lStrPDOString = this.io_util.IOLINK_ReadIsdu(dev.MasterPort, 0x29,   /* index */
                                                                                      0x00,   /* subindex */
                                                                                      E_DATA_TYPE.UNKNOWN);

				try {
					if(!string.IsNullOrEmpty(lStrPDOString) && !lStrPDOString.Equals("Read Error")) {
						bytesStringFromIODD = CALDEREN.Utility.FunctionUtilitys.StringToByteArray(lStrPDOString);

						if((bytesStringFromIODD != null) && (bytesStringFromIODD.Length > 22)) {
							((Description.FlexShim)dev.pd).pdo.control = (Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM)bytesStringFromIODD[0];
							((Description.FlexShim)dev.pd).pdo.reserve_1 = (byte)bytesStringFromIODD[1];
							((Description.FlexShim)dev.pd).pdo.command = (UInt16)((bytesStringFromIODD[2] << 8) | bytesStringFromIODD[3]);
							((Description.FlexShim)dev.pd).pdo.targetPosition = (int)((bytesStringFromIODD[4] << 24) | (bytesStringFromIODD[5] << 16) | (bytesStringFromIODD[6] << 8) | bytesStringFromIODD[7]);
							((Description.FlexShim)dev.pd).pdo.reserve_2 = (byte)bytesStringFromIODD[8];
							((Description.FlexShim)dev.pd).pdo.reserve_3 = (byte)bytesStringFromIODD[9];
							((Description.FlexShim)dev.pd).pdo.reserve_4 = (UInt16)((bytesStringFromIODD[10] << 8) | bytesStringFromIODD[11]);
						}
					}
				} catch(Exception ex) {
					Console.WriteLine("Exception in GetDevicePDOValue: " + ex.Message);
				}

				if (dev != null) {
					return ((Description.FlexShim)dev.pd).pdo;
				} else return null;
			} else return tmgCh;
        }

        /// <summary>
        /// Returns 100 without a device and 10 when the reply to ISDU 0x902 does not parse as a
        /// float; float.TryParse uses the current culture. The cast truncates, so 12.7 becomes 12.
        /// </summary>
        public virtual int TryToGetMaxPositionLimitFromISDU()
        {
            float maxPostionLimit = 100;

            if (dev != null)
            {
                if (!float.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 0x902, 0, E_DATA_TYPE.FLOAT), out maxPostionLimit))
                {
                    maxPostionLimit = 10;
                }
            }

            return (int)maxPostionLimit;
        }

        /// <summary>
        /// Always returns 0, so GetMinLimitPosition yields 0 unless this is overridden.
        /// </summary>
        public virtual int TryToGetMinPositionLimitFromISDU()
        {
            int pos = 0;
            return pos;
        }

        /// <summary>
        /// int.MaxValue is a marker: returned by the helper it is replaced by targetPositionMax
        /// (10), but if the helper throws, the exception is logged and int.MaxValue is returned as
        /// is.
        /// </summary>
        public int GetMaxLimitPosition() // 0x902
        {
            int position_max = int.MaxValue;
            try
            {
                position_max = TryToGetMaxPositionLimitFromISDU();

                if (position_max == int.MaxValue)
                {
                    position_max = FlexShim_Interface.targetPositionMax;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error GetMaxLimitPosition: Try to Convert to Int32.\r\n" + ex.Message);
            }

            return position_max;
        }

        public int GetMinLimitPosition()
        {
            int position_min = int.MinValue;
            position_min = TryToGetMinPositionLimitFromISDU();

            if (position_min == int.MinValue)
            {
                position_min = 0;
            }

            return position_min;
        }

        /// <summary>
        /// Returns 0 without a device and 65535 when the reply to ISDU 0x900 does not parse as a
        /// ushort.
        /// </summary>
        public virtual ushort TryToGetPositionCountsFromISDU()
        {
            ushort factor = 0;

            if (dev != null)
            {
                if (!ushort.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 0x900, 0, E_DATA_TYPE.UINT16), out factor))
                {
                    factor = 65535;
                }
            }
            return factor;
        }

        /// <summary>
        /// Any 65535 from the helper, whether a parse failure or a value the device reported, is
        /// replaced by positionKoef truncated to ushort, 10 by default. The no-device result 0
        /// passes through unchanged.
        /// </summary>
        public uint GetPositionCounts() // 0x900
        {
            ushort factor = 65535;
            try
            {
                factor = TryToGetPositionCountsFromISDU();

                if (factor == 65535)
                {
                    factor = (ushort)positionKoef;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Error GetPositionCounts: Try to Convert to UInt16.\r\n" + ex.Message);
            }

            return factor;
        }

        public void SetDeviceImage(Image image)
        {
            imageDevice = image;
        }

        public List<Description.Datatypes> GetDataTypes()
        {
            if (dev != null)
            {
                return dev._isdu.devDataTypes;
            }
            return new List<Description.Datatypes>();
        }

		protected void RaiseAutomaticTimeChangeEvent(int i)
		{
			if(onAutomaticTimeChangeEvent != null) {
				onAutomaticTimeChangeEvent(i);
			}
		}

		/// <summary>
		/// This and SetRawOututs and SetRawInputs only forward their argument to the matching
		/// event; nothing in this class stores or interprets it.
		/// </summary>
		public void SetAutomaticTime(int i)
		{
			RaiseAutomaticTimeChangeEvent(i);
		}
		protected void RaiseNewOutputsEvent(byte[] IO)
        {
            if (onNewOutputsEvent != null)
            {
                onNewOutputsEvent(IO);
            }
        }
        public void SetRawOututs(byte[] IO)
        {
            RaiseNewOutputsEvent(IO);
        }

        protected void RaiseRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }

        public void SetRawInputs(byte[] IO)
        {
            RaiseRawInputs(IO);
        }

        /// <summary>
        /// Position is set first, so it holds the request even without a device; with one, the
        /// value goes straight into the output frame and is sent.
        /// </summary>
        public void SetTargetPosition(int pos)
        {
            Position = pos;
            if (dev != null)
            {
                ((Description.FlexShim)dev.pd).pdo.targetPosition = pos;
                Write_PDU();
            }
        }

        /// <summary>
        /// Disabling masks control with every bit but enable, clearing only enable and keeping
        /// resetError and the reserve bits; enabling ORs enable in. Either way the full frame is
        /// sent.
        /// </summary>
        public void SetFlexShimEnable(bool value)
        {
            if (dev != null)
            {
                if (value)
                    ((Description.FlexShim)dev.pd).pdo.control |= Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.enable;
                else
                {
                    ((Description.FlexShim)dev.pd).pdo.control = ((Description.FlexShim)dev.pd).pdo.control &
                    (Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.resetError |
                     Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b2 |
                     Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b3 |
                     Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b4 |
                     Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b5 |
                     Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b6 |
                     Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b7);
                }
                Write_PDU();
            }
        }

        /// <summary>
        /// Clears every control bit, enable and resetError included, but leaves command and
        /// targetPosition as they are.
        /// </summary>
        public void ResetControlFlexShim()
        {
            if (dev != null)
            {
                ((Description.FlexShim)dev.pd).pdo.control = (Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM)0;
                Write_PDU();
            }
        }

        /// <summary>
        /// Sends three frames: control and command zeroed, then resetError set, then after a 100 ms
        /// pause control zeroed again, so the resetError bit rises and falls. Enable stays cleared
        /// afterwards.
        /// </summary>
        public void Macro_ResetError()
        {
            if (dev != null)
            {
                ((Description.FlexShim)dev.pd).pdo.control = (Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM)0;
                ((Description.FlexShim)dev.pd).pdo.command = 0;
                Write_PDU();

                ((Description.FlexShim)dev.pd).pdo.control |= Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.resetError;
                Write_PDU();

                // Blocks the calling thread for the length of the pulse.
                System.Threading.Thread.Sleep(100);

                ((Description.FlexShim)dev.pd).pdo.control = (Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM)0;

                Write_PDU();
            }


        }

        /// <summary>
        /// Sets or clears only resetError, keeping enable and the reserve bits, and sends the frame
        /// each time; here the caller times the pulse.
        /// </summary>
        public void ResetError(bool bValue)
        {
            if (dev != null)
            {
                if (bValue)
                {
                    ((Description.FlexShim)dev.pd).pdo.control |= Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.resetError;
                }
                else
                {
                    ((Description.FlexShim)dev.pd).pdo.control = ((Description.FlexShim)dev.pd).pdo.control &
                   (Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.enable |
                    Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b2 |
                    Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b3 |
                    Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b4 |
                    Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b5 |
                    Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b6 |
                    Description.FlexShim.E_CONTROL_BITS_FLEX_SHIM.reserve_b7);
                }
                Write_PDU();
            }
        }

        /// <summary>
        /// This setter does not check dev, so a device must be attached. With a positive timeout in
        /// milliseconds the command is set back to 0 and resent after the delay.
        /// </summary>
        public void SetCommand(Description.FlexShim.E_COMMANDS_FLEX_SHIM in_command, int timeout = 0)
        {
            ((Description.FlexShim)dev.pd).pdo.command = (UInt16)(in_command);
            Write_PDU();
            RaiseDevicePdiChangeEvent((int)e_pdiChangeFlags.no_changed);

            if (timeout > 0)
            {
                TimeSpan timeoutSpan = TimeSpan.FromMilliseconds(timeout);
                // TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException
                // when the calling thread has no synchronization context, so a timed command must
                // come from such a thread, for example a UI thread; the reset then runs back on
                // it.
                Task.Delay(timeoutSpan).ContinueWith(task =>
                {
                    // dev may have been cleared by ResetInterface during the delay; Write_PDU does
                    // its own check.
                    if (dev != null)
                        ((Description.FlexShim)dev.pd).pdo.command = 0;
                    Write_PDU();
                    RaiseDevicePdiChangeEvent((int)e_pdiChangeFlags.no_changed);
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        /// <summary>
        /// Reverses bytes in place on little-endian hosts so the value lands big-endian, copies it
        /// at offset and returns the next free index; a 2-byte value at offset 2 returns 4. Writing
        /// past the end of Outputs throws IndexOutOfRangeException.
        /// </summary>
        private int WriteAsBytes(byte[] bytes, int offset, ref byte[] Outputs)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            foreach (var b in bytes)
            {
                Outputs[offset] = b;
                offset++;
            }

            return offset;
        }

        /// <summary>
        /// Returns null, not an empty dictionary, when no device is attached, unlike GetDataTypes.
        /// </summary>
        public Dictionary<UInt16, String> GetDictRotaryCommands() {
			if(dev != null) {
				return ((Description.FlexShim)dev.pd).dictCommands;
			}
			return null;
        }
    }
}
