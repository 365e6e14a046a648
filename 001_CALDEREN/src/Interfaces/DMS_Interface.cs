using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Properties;
using CALDEREN.Utility;
using ST_ISDU_OBJ = CALDEREN._PARAMETERS.ST_ISDU_OBJ;

namespace CALDEREN.Interfaces
{
    /// <summary>
    ///  This class delegate function request and the HMI to access freely device operational data
    /// </summary>
    public class DMS_Interface: IDeviceInterface
    {
        /// <summary>
        /// Private field
        /// </summary>
        private Device dev = null;

        /// <summary>
        /// I/o Link Master object for UI interaction
        /// </summary>
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();

        /// <summary>
        /// Pid of the device
        /// </summary>
        private int iDevice = 0;

        /// <summary>
        /// The image of the original device. Accessible in order to use the device image in the HMI
        /// </summary>
        public Image imageDevice = null;

        /// <summary>
        /// The name of the device
        /// </summary>
        public string sDeviceName = string.Empty;

        /// <summary>
        /// The type of the device
        /// </summary>
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;

        /// <summary>
        /// The profile ID from the GSDML file
        /// </summary>
        private E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;

        /// <summary>
        /// The Serial Number of the device
        /// </summary>
        public string SerialNumber = string.Empty;

        /// <summary>
        /// Last DMS status
        /// </summary>
        public DMS last_dms = new DMS();

        /// <summary>
        /// Contains the names of the flags of the error flag register for DMS
        /// </summary>
        public string[] ErrorRegister_legend = new string[32];

        /// <summary>
        /// Contains the single values of the measurement process data input
        /// </summary>
        public Dictionary<string, string> PdiMeasSingleValues = new Dictionary<string, string>();

        /// <summary>
        /// SSC channel 1 operating mode
        /// </summary>
        public E_SSC_Mods SSC11_Mode = E_SSC_Mods.deactivated;

        /// <summary>
        /// SSC channel 2 operating mode
        /// </summary>
        public E_SSC_Mods SSC12_Mode = E_SSC_Mods.deactivated;

        /// <summary>
        /// Current CSC status
        /// </summary>
        public bool bCSC = false;

        /// <summary>
        /// SSC Configuration structure wil be used for ISDU read and writes
        /// </summary>
        private ST_ISDU_OBJ Config = new ST_ISDU_OBJ();

        /// <summary>
        /// MDC Descriptor structure wil be used for ISDU read and writes
        /// </summary>
        private ST_ISDU_OBJ MdcDescriptor = new ST_ISDU_OBJ();

        /// <summary>
        /// Proccess Variable Unit
        /// </summary>
        private string _sUnit = string.Empty;

        /// <summary>
        /// Singleton interface instance
        /// </summary>
        private static readonly DMS_Interface instance = new DMS_Interface();

        /// <summary>
        /// SSC operating modes
        /// </summary>
        public enum E_SSC_Mods : int
        {
            /// <summary>
            /// These numbers are compared with raw bytes read from the device in GetSscMode. A byte
            /// not listed here still casts to an unnamed E_SSC_Mods value without error.
            /// </summary>
            deactivated = 0,
            single_point = 1,
            window = 2,
            two_point = 3,
            symemtric_window = 128,
        }

        /// <summary>
        /// Constructor of device interface instance
        /// </summary>
        public DMS_Interface()
        {

        }

        /// <summary>
        /// Return the singleton interface instance 
        /// </summary>
        /// <returns> DMS_Interface singleton instance </returns>
        public static DMS_Interface GetInstance()
        {
            // The static readonly field is created once by the type initializer, so every caller
            // of GetInstance shares last_dms, the cached descriptors and the event subscribers.
            return instance;
        }

        /// <summary>
        /// delegates used to notify the HMI that new data are available
        /// </summary>
        public delegate void EventSomethigChanged();
        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void OnNewInputsOutputsEvent(byte[] IO);
        public delegate void EventChangedStringParam(string param);

        /// <summary>
        /// Events are raised directly on the thread that calls SetPDI or the setters. No marshaling
        /// to the UI thread happens in this class.
        /// </summary>
        public event EventSomethigChanged onDmsPdiChangeEvent;
        public event EventSomethigChanged onDmsErrorChangeEvent;
        public event EventSomethigChanged onDeviceModeChangeEvent;
        public event OnNewInputsOutputsEvent onNewOutputsEvent;
        public event OnNewInputsOutputsEvent onNewInputsEvent;
        public event EventSomethigChanged onDmsCscChangeEvent;
        public event EventSomethigChangedWithParam onIolinkReadWriteErrorEvent;

        public event EventChangedStringParam onChangedUnitCodeEvent;

        public string Unit
        {
            get { return _sUnit; }
            // Assignments to Unit are discarded. _sUnit changes only in Inititialize and after a
            // successful unit-code write.
            set { }
        }

        /// <summary>
        /// Initilize the DMS interface (read and parse <see cref="Device"/> details).
        /// </summary>
        /// <param name="device"> original device  </param>
        public void Inititialize(Device device)
        {
            // dev must be assigned first because the Fill methods and the descriptor lookups below
            // dereference it. GetSSCMdcDescriptor must run before GetSSCMdcDescriptor_UnitCode,
            // which reads the MdcDescriptor it loads.
            dev = device;
            iDevice = device.info.gi_DeviceID;
            sDeviceName = dev.info.gs_ProductID;
            SerialNumber = dev.info.gi_SerialNumber;
            deviceType = dev.DeviceType;
            deviceProfile = device.Profile;
            imageDevice = dev.info.gb_DeviceImage;
            FillDMSErrorRegisterLegend();
            FillDmsPdiSingleValues();
            GetSSCMdcDescriptor();
            ST_ISDU_OBJ unit = GetSSCMdcDescriptor_UnitCode();
            // With no unit-code value, _sUnit keeps whatever it held before, which can be the unit
            // of a previously connected device.
            if (unit.value != null)
            {
                _sUnit = GetUnitFromCode((short)unit.value);
            }
        }

        /// <summary>
        /// Reset DMS interface (on device disconnect).
        /// </summary>
        public void ResetInterface()
        {
            // last_dms, _sUnit, ErrorRegister_legend, PdiMeasSingleValues, Config, MdcDescriptor
            // and the SSC modes are not cleared here. They keep their values until the next
            // Inititialize.
            this.sDeviceName = string.Empty;
            this.iDevice = 0;
            this.deviceType = E_DEVICE_TYPES.UNDEFINDED;
            this.deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            this.SerialNumber = string.Empty;
            // The logo replaces the device image, so GetDeviceImage returns the logo whether or
            // not dev is set.
            this.imageDevice = Resources.zg_logo_edge;
            this.dev = null;
        }

        /// <summary>
        /// Return the the Product ID (ia.gi_DeviceID)
        /// </summary>
        /// <returns> The ProductID of the device </returns>
        public int GetDeviceId()
        {
            return this.iDevice;
        }

        /// <summary>
        /// Return the the master port of the device
        /// </summary>
        /// <returns> The master port of the device </returns>
        public int GetMasterPort()
        {
            // dev is not checked here or in the next few getters. Call them only between
            // Inititialize and ResetInterface.
            return this.dev.MasterPort;
        }

        /// <summary>
        ///  Return device IODD file
        /// </summary>
        /// <returns> Return the _IODD device structure </returns>
        public _IODD GetIoddTable()
        {
            return this.dev._iodd;
        }

        /// <summary>
        ///  Returns device ISDU array
        /// </summary>
        /// <returns> Return the device ISDU array</returns>
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray()
        {
            return this.dev._isdu.arr_isdu;
        }

        /// <summary>
        /// Return the Friendly name(ia.gs_FriendltName) of the device
        /// </summary>
        /// <returns> The Friendly name of the device </returns>
        public string GetDeviceName()
        {
            return this.sDeviceName;
        }

        /// <summary>
        /// Return the E_DEVICE_PROFILES of the device
        /// </summary>
        /// <returns> The E_DEVICE_PROFILES of the device </returns>
        public E_DEVICE_PROFILES GetDeviceProfile()
        {
            return this.deviceProfile;
        }

        /// <summary>
        /// Return the E_DEVICE_TYPES of the device
        /// </summary>
        /// <returns> The E_DEVICE_TYPES of the device </returns>
        public E_DEVICE_TYPES GetDeviceType()
        {
            return this.deviceType;
        }

        /// <summary>
        /// Return the E_STATEMACHINE_TYPES of the device is not defined for the actual DMS 
        /// </summary>
        /// <returns> The E_STATEMACHINE_TYPES of the Statemachine</returns>
        public E_STATEMACHINE_TYPES GetStateMachineType()
        {
            return E_STATEMACHINE_TYPES.undefinded;
        }

        /// <summary>
        /// Return the Application Specific Tag of a device. (ia.gs_AppSpecTag) 
        /// </summary>
        /// <returns> The Application Specific Tag of the device </returns>
        public string GetApplicationSpecificTag()
        {
            if(dev != null)
            {
                return this.dev.info.gs_AppSpecTag;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Set output value
        /// </summary>
        public void Write_PDU()
        {
            if (dev != null)
            {
                // Output process data is one byte, with bit 0 carrying CSC and all other bits
                // zero.
                byte[] outputValue = new byte[1] {
                        (this.dev.pd as DMS).CSC ? (byte)0x01 : (byte)0x00
                    };

                this.io_util.WritePortOutputs(this.dev.MasterPort, ref outputValue);
            }
        }

        /// <summary>
        /// Set the input values  input
        /// </summary>
        public void SetPDInput(byte[] Inputs)
        {
            if(dev != null)
            {
                // Input process data layout: byte 0 holds seven flags in bits 0 to 6, and bit 7 is
                // not read. Byte 1 is a signed scale, and bytes 2 to 5 are the measured value.
                // Inputs must hold at least 6 bytes. Example: a byte 0 of 0x05 sets SSC11 and
                // SSC11_window_underrun, and a byte 1 of 0xFE gives scale -2.
                byte b = Inputs[0];
                ((DMS)dev.pd).SSC11 = ((b & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).SSC12 = (((b >> 1) & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).SSC11_window_underrun = (((b >> 2) & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).SSC11_window_overrun = (((b >> 3) & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).SSC12_window_underrun = (((b >> 4) & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).SSC12_window_overrun = (((b >> 5) & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).error = (((b >> 6) & 0x01) > 0) ? true : false;
                ((DMS)dev.pd).scale = (sbyte)Inputs[1];
                ((DMS)dev.pd).i32_meas_subs_value = BitConverter.ToInt32(Inputs, 2);
                SetPDI();
            }
        }

        /// <summary>
        /// Returns the Device image
        /// </summary>
        /// <returns> The Device Image saved in the ICI file </returns>
        public Image GetDeviceImage()
        {
            if(dev != null)
            {
                return this.imageDevice;
            }
            else
            {
                return Resources.zg_logo_edge;
            }
        }

        /// <summary>
        /// Allows to set another than the original image in another format
        /// </summary>
        /// <param name="image">The image you want to be set </param>
        public void SetDeviceImage(System.Drawing.Image image)
        {
            this.imageDevice = image;
        }

        /// <summary>
        /// Returns the Device Data Types
        /// </summary>
        /// <returns> The Device Data Types List </returns>
        public List<Datatypes> GetDataTypes()
        {
            if (dev != null)
            {
                return this.dev._isdu.devDataTypes;
            }
            else return new List<Datatypes>();
        }

        /// <summary>
        /// Get string unit from unit code
        /// </summary>
        /// <param name="code">The code for unit</param>
        /// <returns>Unit string</returns>
        private string GetUnitFromCode(short code)
        {
            string s_ret = String.Empty;

            // The code is matched as a decimal string against the unit definitions. An unknown
            // code, or missing definitions, yields an empty string.
            if (dev._standartUnitDefinitions != null)
            {
                if (dev._standartUnitDefinitions.UnitCollection != null)
                {
                    var it = (from p in dev._standartUnitDefinitions.UnitCollection.Unit
                              where p.code == code.ToString() select p).FirstOrDefault();

                    if (it != null)
                    {
                        s_ret = it.abbr;
                    }
                }
            }

            return s_ret;
        }

        /// <summary>
        /// Returns the Values of the DMS Device
        /// </summary>
        private void FillDmsPdiSingleValues()
        {
            if (dev.processDataIn != null)
            {
                // Only the first process-data-in entry and its subindex 1 record are used. Without
                // single values the previous dictionary is kept.
                var ss = (from p in dev.processDataIn
                          select p).FirstOrDefault();

                if (ss.RecodrItems != null)
                {
                    var singlesValue = (from p in ss.RecodrItems
                                       where p.i_subindex == 1 
                                       select p).FirstOrDefault();

                    if (singlesValue.single_values != null)
                    {
                        PdiMeasSingleValues = dev._iodd.GetSingleValueDict(singlesValue);
                    }
                }
            }
        }

        /// <summary>
        /// Fils the Error Register flag Legend strings from IODD error flags
        /// </summary>
        private void FillDMSErrorRegisterLegend()
        {
            Datatypes line = (from p in dev._isdu.devDataTypes
                              where (p.s_textid == "V_ErrorRegister") select p).FirstOrDefault();

            if (line != null)
            {
                foreach (RecordItem item in line.Datatype_Records)
                {
                    // bitOffset indexes a 32-entry array, so it must lie between 0 and 31. An
                    // entry with bitOffset 5 names the register bit with mask 0x20.
                    this.ErrorRegister_legend[(item.bitOffset)] = dev._iodd.GetTextFromDictionary(item.s_textid);
                }
            }
        }

        /// <summary>
        /// Set the values of the PDI received from the HMI
        /// </summary>
        public void SetPDI()
        {
            // Compares each field with last_dms and copies only the ones that differ.
            // onDmsPdiChangeEvent fires at most once per call, however many fields changed.
            bool change = false;
            DMS raw = ((DMS)dev.pd);
            if (raw.error != last_dms.error) { last_dms.error = raw.error; change = true; }
            if (raw.i32_meas_subs_value != last_dms.i32_meas_subs_value) { last_dms.i32_meas_subs_value = raw.i32_meas_subs_value; change = true; }
            if (raw.scale != last_dms.scale) { last_dms.scale = raw.scale; change = true; }
            if (raw.SSC11 != last_dms.SSC11) { last_dms.SSC11 = raw.SSC11; change = true; }
            if (raw.SSC12 != last_dms.SSC12) { last_dms.SSC12 = raw.SSC12; change = true; }
            if (raw.SSC11_window_underrun != last_dms.SSC11_window_underrun) { last_dms.SSC11_window_underrun = raw.SSC11_window_underrun; change = true; }
            if (raw.SSC11_window_overrun != last_dms.SSC11_window_overrun) { last_dms.SSC11_window_overrun = raw.SSC11_window_overrun; change = true; }
            if (raw.SSC12_window_underrun != last_dms.SSC12_window_underrun) { last_dms.SSC12_window_underrun = raw.SSC12_window_underrun; change = true; }
            if (raw.SSC12_window_overrun != last_dms.SSC12_window_overrun) { last_dms.SSC12_window_overrun = raw.SSC12_window_overrun; change = true; }
            if (change) { if (onDmsPdiChangeEvent != null) onDmsPdiChangeEvent(); }

            // While the error flag stays set, every call performs an ISDU read of the error
            // register. onDmsErrorChangeEvent still fires only when the register value differs
            // from the last one.
            if(raw.error == true)
            {
                GetErrorRegister();
            }

            // Compares against bCSC, which SetCSC and CscChanged set, not against the CSC bit in
            // dev.pd. A CSC change is therefore reported on the next SetPDI call, not inside
            // SetCSC.
            if (last_dms.CSC != bCSC)
            {
                last_dms.CSC = bCSC;
                if (onDmsCscChangeEvent != null) onDmsCscChangeEvent();
            }
        }


        /// <summary>
        /// Set the O Channel value
        /// </summary>
        public void SetRawOututs(byte[] IO)
        {
            if (onNewOutputsEvent != null)
            {
                onNewOutputsEvent(IO);
            }
        }

        /// <summary>
        /// Set the I Channel values/
        /// </summary>
        public void SetRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }

        /// <summary>
        /// Get the SSC Mode  from the V_SSC11Configuration and V_SSC12Configuration isdu variables
        /// </summary>
        public void GetSscMode()
        {
            // Reads subindex 2, the same mode subindex as GetSSCConfiguration_Mode, for both
            // channels.
            if (dev != null)
            {
                ST_ISDU_OBJ ssc11_mode = (from p in dev._isdu.arr_isdu
                              where (p.s_id == "V_SSC11Configuration") select p).FirstOrDefault();

                ST_ISDU_OBJ ssc12_mode = (from p in dev._isdu.arr_isdu
                                     where (p.s_id == "V_SSC12Configuration") select p).FirstOrDefault();
                byte s11 = 0;
                byte s12 = 0;
                string modeval1 = string.Empty;
                string modeval2 = string.Empty;
                // An i_index of 0 is taken to mean the variable was not found, so the read is
                // skipped and modeval stays empty.
                if (ssc11_mode.i_index != 0)
                {
                  modeval1 =  this.io_util.IOLINK_ReadIsdu(this.dev.MasterPort, 
                      ssc11_mode.i_index, 
                      2,
                      DatatypeConverter.RevertEnumDataType(E_DATATYPE_NAMES.UINT8.ToString()));
                }

                if (ssc12_mode.i_index != 0)
                {
                    modeval2 = this.io_util.IOLINK_ReadIsdu(this.dev.MasterPort,
                        ssc12_mode.i_index,
                        2,
                        DatatypeConverter.RevertEnumDataType(E_DATATYPE_NAMES.UINT8.ToString()));
                }

                // Both reads must parse, or neither mode is updated and no event is raised. When
                // both parse, onDeviceModeChangeEvent fires even if the modes are unchanged.
                if (byte.TryParse(modeval1, out s11) && 
                    byte.TryParse(modeval2, out s12))
                {
                    SSC11_Mode = (E_SSC_Mods)s11;
                    SSC12_Mode = (E_SSC_Mods)s12;
                    if (onDeviceModeChangeEvent != null) onDeviceModeChangeEvent();
                }
            }
        }

        /// <summary>
        /// Get the Error regiter from the V_ErrorRegisterNonAccumulative isdu variable
        /// </summary>
        private void GetErrorRegister()
        {
            if(dev != null)
            {
                ST_ISDU_OBJ ErrorRegister = (from p in dev._isdu.arr_isdu
                                     where (p.s_id == "V_ErrorRegisterNonAccumulative") select p).FirstOrDefault();
                // Subindex 0 reads the whole register as a UINT32.
                if (ErrorRegister.i_index != 0)
                {
                    string val = this.io_util.IOLINK_ReadIsdu(this.dev.MasterPort,
                        ErrorRegister.i_index,
                        0,
                        DatatypeConverter.RevertEnumDataType(E_DATATYPE_NAMES.UINT32.ToString()));
                    uint ER_val = 0;
                    if(uint.TryParse(val, out ER_val))
                    {
                        (this.dev.pd as DMS).ErrorRegister = ER_val;
                        if (ER_val != last_dms.ErrorRegister)
                        {
                            last_dms.ErrorRegister = ER_val;
                            if (onDmsErrorChangeEvent != null)
                            {
                                onDmsErrorChangeEvent();
                            }
                        }
                    }
                }
            }
        }

        public void SetCSC(bool active)
        {
            if (dev != null)
            {
                (this.dev.pd as DMS).CSC = active;
                Write_PDU();
                CscChanged(active);
            }
        }

        /// <summary>
        /// Test if actual i32_meas_subs_value is in the MeasSingleValues array
        /// </summary>
        public bool IsMearsumetValues()
        {
            // Returns false when the current value is a key in PdiMeasSingleValues, meaning it has
            // a named single value from the IODD, and true for any value without such a name.
            string key = last_dms.i32_meas_subs_value.ToString();
            if (PdiMeasSingleValues.ContainsKey(key))
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Set local CCS variable for HMI
        /// </summary>
        /// <param name="active">Current CSC state</param>
        public void CscChanged(bool active)
        {
            bCSC = active;
        }

        /// <summary>
        /// Gets the text representation of a key from the IODD
        /// </summary>
        public string GetDeviceCollectionText(string key)
        {
            return this.dev._iodd.GetTextFromDictionary(key);
        }

        /// <summary>
        /// Get the SSC Configuration Variable
        /// </summary>
        /// <param name="ssc_num">The channel ID</param>
        /// <returns> Configuration ISDU object</returns>
        public ST_ISDU_OBJ GetSSCConfiguration(int ssc_num)
        {
            // Stores the chosen channel in Config, which the Logic, Mode and Hysterese getters and
            // setters read while ignoring their ssc_num argument. Call this first for the channel
            // you mean, or they address whichever channel was loaded last. Any ssc_num other than
            // 2 selects V_SSC11Configuration.
            if (ssc_num == 2)
            {
                Config = io_util.GetISDUVariable("V_SSC12Configuration", dev);
            }
            else
            {
                Config = io_util.GetISDUVariable("V_SSC11Configuration", dev);
            }

            return Config;
        }

        /// <summary>
        /// Get the Logic from the Configuration object
        /// </summary>
        /// <returns> The Logic ISDU variable from the SSCConfiguration veariable</returns>
        public ST_ISDU_OBJ GetSSCConfiguration_Logic(int ssc_num)
        {
            // Record subindex 1 is the logic. With no record items an empty object is returned,
            // and its i_subindex is then used by the setter.
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();

            if (Config.RecodrItems != null)
            {
                if (Config.RecodrItems.Count() > 0)
                {
                    obj = (from p in Config.RecodrItems
                              where (p.i_subindex == 1)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Get the mode from the Configuration object
        /// </summary>
        /// <returns> The Mode ISDU variable from the SSCConfiguration variable</returns>
        public ST_ISDU_OBJ GetSSCConfiguration_Mode(int ssc_num)
        {
            // Record subindex 2 is the mode.
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();

            if (Config.RecodrItems != null)
            {
                if (Config.RecodrItems.Count() > 0)
                {
                    obj = (from p in Config.RecodrItems
                              where (p.i_subindex == 2)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Convert the value to a ISDU compatible array of bytes
        /// </summary>
        /// <param name="value">A Value to convert to uint8 array with length 1</param>
        /// <param name="type">Convert type</param>
        /// <returns> ISDU compatible byte array </returns>
        private byte[] ByteAttayFromType(dynamic value, Type type)
        {
            // Multi-byte types are reversed on little-endian hosts so the most significant byte is
            // sent first. An int of 300 becomes 00 00 01 2C, and a short of -2 becomes FF FE. A
            // type not listed here yields a single zero byte.
            byte[] bytes = new byte[1];

            if (type == typeof(byte))
            {
                // The conversion is unchecked, so only the low 8 bits survive. An int of -3
                // becomes 0xFD, and 300 becomes 0x2C.
                bytes[0] = (byte)value;
            }

            if (type == typeof(short))
            {
                bytes = BitConverter.GetBytes((short)value);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
            }

            if (type == typeof(int))
            {
                bytes = BitConverter.GetBytes((int)value);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
            }

            if (type == typeof(ushort))
            {
                bytes = BitConverter.GetBytes((ushort)value);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
            }

            if (type == typeof(uint))
            {
                bytes = BitConverter.GetBytes((uint)value);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
            }

            if (type == typeof(float))
            {
                // A float is sent as its 4-byte IEEE 754 single pattern, most significant byte
                // first, so 1.0f becomes 3F 80 00 00.
                bytes = BitConverter.GetBytes((float)value);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
            }

            return bytes;
        }

        /// <summary>
        /// Set the Mode of the SSC (no save ISDU command at the end)
        /// </summary>
        /// <param name="ssc_num">SSC channel</param>
        /// <param name="Mode">Value to write</param>
        public int SetSSCConfiguration_Mode(int ssc_num, int Mode)
        {
            ST_ISDU_OBJ sub = GetSSCConfiguration_Mode(ssc_num);
            int i_index       = Config.i_index;
            int i_subindex    = sub.i_subindex;
            // Mode is truncated to one byte and written to Config.i_index, which belongs to the
            // channel last loaded by GetSSCConfiguration.
            byte[] v8 = new byte[1] { (byte)Mode };
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v8);
            // The event carries the return code of every write, success or not. A return code of 0
            // is treated as success, as SetSSCMdcDescriptor_UnitCode shows.
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Set the Logic of the SSC (no save ISDU command at the end)
        /// </summary>
        /// <param name="ssc_num">SSC channel</param>
        /// <param name="Logic">Value to write</param>
        public int SetSSCConfiguration_Logic(int ssc_num, int Logic)
        {
            ST_ISDU_OBJ sub   = GetSSCConfiguration_Logic(ssc_num);
            int i_index       = Config.i_index;
            int i_subindex    = sub.i_subindex;
            byte[] v8 = new byte[1] { (byte)Logic };
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v8);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Get the Hysterese from the Configuration object
        /// </summary>
        /// <returns> The Hysterese ISDU variable from the SSCConfiguration variable</returns>
        public ST_ISDU_OBJ GetSSCConfiguration_Hysterese(int ssc_num)
        {
            // Record subindex 3 is the hysteresis.
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();
            if (Config.RecodrItems != null)
            {
                if (Config.RecodrItems.Count() > 0)
                {
                    obj = (from p in Config.RecodrItems
                              where (p.i_subindex == 3)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Set the Hysterese of the SSC (no save ISDU command at the end)
        /// </summary>
        /// <param name="ssc_num">SSC channel</param>
        /// <param name="hysterese">Value to write</param>
        public int SetSSCConfiguration_Hysterese(int ssc_num, int hysterese)
        {
            ST_ISDU_OBJ sub  = GetSSCConfiguration_Hysterese(ssc_num);
            int i_index      = Config.i_index;
            int i_subindex   = sub.i_subindex;
            // Sent as 4 bytes with the most significant byte first, the same result as
            // ByteAttayFromType with int.
            byte[] v32       = BitConverter.GetBytes(hysterese);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(v32);
            }
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v32);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Get the MDC Descriptor Variable
        /// </summary>
        /// <returns> Mdc ISDU object</returns>
        public ST_ISDU_OBJ GetSSCMdcDescriptor()
        {
            // This must run before any MdcDescriptor getter or setter, because they all read the
            // object cached here.
            MdcDescriptor = io_util.GetISDUVariable("V_MDCDescriptor", dev);

            return MdcDescriptor;
        }

        /// <summary>
        /// Get the LowerLimit from the Mdc Descriptor object
        /// </summary>
        /// <returns> The LowerLimit ISDU variable from the V_MDCDescriptor veariable</returns>
        public ST_ISDU_OBJ GetSSCMdcDescriptor_LowerLimit()
        {
            // Subindexes of V_MDCDescriptor used here: 1 is the lower limit, 2 the upper limit, 3
            // the unit code and 4 the scale.
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();
            
            if (MdcDescriptor != null)
            {
                if (MdcDescriptor.RecodrItems != null)
                {
                    obj = (from p in MdcDescriptor.RecodrItems
                           where (p.i_subindex == 1)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Get the UpperLimit from the Mdc Descriptor object
        /// </summary>
        /// <returns> The UpperLimit ISDU variable from the V_MDCDescriptor veariable</returns>
        public ST_ISDU_OBJ GetSSCMdcDescriptor_UpperLimit()
        {
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();
            if (MdcDescriptor != null)
            {
                if (MdcDescriptor.RecodrItems != null)
                {
                    obj = (from p in MdcDescriptor.RecodrItems
                           where (p.i_subindex == 2)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Get the Scale from the Mdc Descriptor object
        /// </summary>
        /// <returns> The Scale ISDU variable from the V_MDCDescriptor veariable</returns>
        public ST_ISDU_OBJ GetSSCMdcDescriptor_Scale()
        {
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();
            if (MdcDescriptor != null)
            {
                if (MdcDescriptor.RecodrItems != null)
                {
                    obj = (from p in MdcDescriptor.RecodrItems
                           where (p.i_subindex == 4)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Get the UnitCode from the Mdc Descriptor object
        /// </summary>
        /// <returns> The UnitCode ISDU variable from the V_MDCDescriptor veariable</returns>
        public ST_ISDU_OBJ GetSSCMdcDescriptor_UnitCode()
        {
            ST_ISDU_OBJ obj = new ST_ISDU_OBJ();
            if (MdcDescriptor != null)
            {
                if (MdcDescriptor.RecodrItems != null)
                {
                    obj = (from p in MdcDescriptor.RecodrItems
                           where (p.i_subindex == 3)
                           select p).FirstOrDefault();
                }
            }

            return obj;
        }

        /// <summary>
        /// Set the LowerLimit of the Mdc Descriptor object 
        /// </summary>
        /// <param name="Limit">Value to write</param>
        public int SetSSCMdcDescriptor_LowerLimit(int Limit)
        {
            ST_ISDU_OBJ sub  = GetSSCMdcDescriptor_LowerLimit();
            int i_index      = MdcDescriptor.i_index;
            int i_subindex   = sub.i_subindex;
            byte[] v32       = ByteAttayFromType(Limit, typeof(int));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v32);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Set the UpperLimit of the Mdc Descriptor object 
        /// </summary>
        /// <param name="Limit">Value to write</param>
        public int SetSSCMdcDescriptor_UpperLimit(int Limit)
        {
            ST_ISDU_OBJ sub = GetSSCMdcDescriptor_UpperLimit();
            int i_index     = MdcDescriptor.i_index;
            int i_subindex  = sub.i_subindex;
            byte[] v32      = ByteAttayFromType(Limit, typeof(int));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v32);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Set the UnitCode of the Mdc Descriptor object as Signed Integer in Byte Array Format
        /// </summary>
        /// <param name="code">Variable value</param>
        public int SetSSCMdcDescriptor_UnitCode(short code)
        {
            ST_ISDU_OBJ sub = GetSSCMdcDescriptor_UnitCode();
            int i_index     = MdcDescriptor.i_index;
            int i_subindex  = sub.i_subindex;
            // The unit code is sent as 2 bytes, so 1000 becomes 03 E8.
            byte[] v16      = ByteAttayFromType(code, typeof(short));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v16);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            // The unit string and onChangedUnitCodeEvent are updated only after a write that
            // returns 0. An unknown code then sets an empty unit.
            if (ret == 0) 
            { 
                _sUnit = GetUnitFromCode(code);
                if (onChangedUnitCodeEvent != null) onChangedUnitCodeEvent(_sUnit);
            }

            return ret;
        }

        /// <summary>
        /// Set the Scale of the Mdc Descriptor object as Signed Integer in Byte Array Format
        /// </summary>
        /// <param name="Scale">Variable value</param>
        public int SetSSCMdcDescriptor_Scale(int Scale)
        {
            ST_ISDU_OBJ sub  = GetSSCMdcDescriptor_Scale();
            int i_index      = MdcDescriptor.i_index;
            int i_subindex   = sub.i_subindex;
            // The scale is sent as one byte, so negative scales go out as two's complement, for
            // example -3 as 0xFD.
            byte[] v8        = ByteAttayFromType(Scale, typeof(byte));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v8);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Return Speciphic UnitCollection
        /// </summary>
        public UnitCollectionTUnit[] GetUnitCollection()
        {
            // Returns null, not an empty array, when no unit definitions are loaded.
            if (dev._standartUnitDefinitions != null)
            {
                if (dev._standartUnitDefinitions.UnitCollection != null)
                    return dev._standartUnitDefinitions.UnitCollection.Unit;
            }

            return null;
        }

        /// <summary>
        /// Get Ssc Teach Result
        /// </summary>
        public string GetSSCTeachResult()
        {
            // Maps the subindex 1 value to its IODD text. Returns an empty string when the value
            // has no single-value entry.
            string str = string.Empty;
            ST_ISDU_OBJ sub = io_util.GetISDUVariable("V_TeachResult", dev);
            if (sub.RecodrItems != null)
            {
                var it = (from p in sub.RecodrItems
                          where (p.i_subindex == 1)
                          select p).FirstOrDefault();

                if (it.single_values != null)
                {
                    Dictionary<string, string> tDictionary = new Dictionary<string, string>();
                    tDictionary = dev._iodd.GetSingleValueDict(it);
                    string key = it.value.ToString();
                    if (tDictionary.ContainsKey(key))
                    {
                        str = tDictionary[key];
                    }
                }
            }


            return str;
        }

        /// <summary>
        /// Get Ssc Teach Result Value
        /// </summary>
        public int GetSSCTeachResultValue()
        {
            int val = 0;
            ST_ISDU_OBJ sub = io_util.GetISDUVariable("V_TeachResult", dev);
            if (sub.RecodrItems != null)
            {
                var it = (from p in sub.RecodrItems
                          where (p.i_subindex == 1)
                          select p).FirstOrDefault();

                // TryParse leaves val at 0 when the value does not parse.
                Int32.TryParse(it.value.ToString(), out val);
            }

            return val;
        }

        /// <summary>
        /// Get SSC Teach Select
        /// </summary>
        public int GetSSCTeachSelect()
        {
            ST_ISDU_OBJ sub = io_util.GetISDUVariable("V_TeachSelect", dev);
            return sub.value;
        }

        /// <summary>
        /// Set the SSC Teach Select 
        /// </summary>
        /// <param name="channel">Value to write</param>
        public int SetSSCTeachSelect(int channel)
        {
            ST_ISDU_OBJ sub = io_util.GetISDUVariable("V_TeachSelect", dev);
            int i_index     = sub.i_index;
            // Subindex 0 writes the whole variable as one byte.
            int i_subindex  = 0;
            byte[] v8       = ByteAttayFromType(channel, typeof(byte));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v8);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Get the Chanel Parameter Teach object
        /// </summary>
        /// <param name="channel">The channel</param>
        public void GetSSCChanelParameterTeach(int channel, out ST_ISDU_OBJ Sp1, out ST_ISDU_OBJ Sp2)
        {
            // Channel 1 selects V_SSC11Parameter and every other value selects V_SSC12Parameter.
            // GetSSCConfiguration maps the other way round, with 2 going to SSC12 and every other
            // value to SSC11, so 0 or 3 reach different channels in the two methods.
            dynamic obj = null;
            if (channel == 1)
            {
                obj = io_util.GetISDUVariable("V_SSC11Parameter", dev);
            }
            else
            {
                obj = io_util.GetISDUVariable("V_SSC12Parameter", dev);
            }

            Sp1 = (from p in (obj as ST_ISDU_OBJ).RecodrItems
                                  where (p.i_subindex == 1)
                                  select p).FirstOrDefault();

            Sp2 = (from p in (obj as ST_ISDU_OBJ).RecodrItems
                                  where (p.i_subindex == 2)
                                  select p).FirstOrDefault();
        }

        /// <summary>
        /// Set the SSC Teach Parameter Value 
        /// </summary>
        /// <param name="Value">Value to write</param>
        public int SetSSCParameterTeachValue(int channel, int Value, int SPnum)
        {
            dynamic obj = null;
            if (channel == 1)
            {
                obj = io_util.GetISDUVariable("V_SSC11Parameter", dev);
            }
            else
            {
                obj = io_util.GetISDUVariable("V_SSC12Parameter", dev);
            }

            int i_index     = obj.i_index;
            // SPnum is used directly as the subindex, so 1 and 2 match Sp1 and Sp2 from
            // GetSSCChanelParameterTeach.
            int i_subindex  = SPnum;
            byte[] v32      = ByteAttayFromType(Value, typeof(int));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v32);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Initiate Quick Teach
        /// </summary>
        /// <param name="SPnum">Set point number</param>
        public int SetSSCTeachCommand(int SPnum)
        {
            // Fixed index 2, subindex 0. SPnum 2 writes 0x42, and every other SPnum writes 0x41.
            int i_index    = 2;
            byte[] v8      = new byte[1] { 0x41 };
            int i_subindex = 0;
            if (SPnum == 2) v8[0] = 0x42;
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v8);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        #region Gain & Offset
        /// <summary>
        /// Get the SSC Gain object
        /// </summary>
        /// <returns> Gain ISDU object</returns>
        public ST_ISDU_OBJ GetSSCAnalogGain()
        {
            ST_ISDU_OBJ Gain = io_util.GetISDUVariable("V_AnalogGain", dev);

            return Gain;
        }

        /// <summary>
        /// Get the SSC Offset object
        /// </summary>
        /// <returns> Offset ISDU object</returns>
        public ST_ISDU_OBJ GetSSCAnalogOffset()
        {
            ST_ISDU_OBJ dat = io_util.GetISDUVariable("V_AnalogOffset", dev);

            return dat;
        }

        /// <summary>
        /// Set the Analog Offset of the DMS sensor 
        /// </summary>
        /// <param name="offset">Value to write</param>
        public int SetSSCAnalogOffset(ushort offset)
        {
            ST_ISDU_OBJ Offset = GetSSCAnalogOffset();
            int i_index        = Offset.i_index;
            int i_subindex     = 0;
            // Two bytes with the most significant byte first.
            byte[] uint16      = ByteAttayFromType(offset, typeof(ushort));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref uint16);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Set the Analog Gain of the DMS sensor 
        /// </summary>
        /// <param name="gain">Value to write</param>
        public int SetSSCAnalogGain(byte gain)
        {
            ST_ISDU_OBJ Gain = GetSSCAnalogGain();
            int i_index      = Gain.i_index;
            int i_subindex   = 0;
            // A single byte needs no reordering.
            byte[] uint8     = new byte [1] { gain };
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref uint8);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }
        #endregion

        #region LUT

        public class LutProperties
        {
            public string               s_id;
            public string               s_text;
            public string               s_description;
            public int                  i_index;
            public _PARAMETERS.E_RIGHTS e_rights;
        }

        public class LutItemProperties
        {
            public string   s_id;
            public string   s_text;
            public int      i_index;
            public int      i_subindex;
            public float    fValue;
        }

        /// <summary>
        /// Get the LUT access rights
        /// </summary>
        /// <returns> Lut  object</returns>
        public List<LutProperties> GetLutTableAccessRights()
        {
            List<LutProperties> set = new List<LutProperties>();
            // Case-sensitive substring match, so every ISDU id containing V_LUT is listed.
            ST_ISDU_OBJ[] lut_arr = Array.FindAll(dev._isdu.arr_isdu, p => p.s_id.Contains("V_LUT"));
            foreach (ST_ISDU_OBJ line in lut_arr)
            {
                LutProperties lp = new LutProperties();
                lp.s_text = line.s_text;
                lp.s_id = line.s_id;
                lp.s_description = line.s_description_text;
                lp.i_index = line.i_index;
                lp.e_rights = line.e_rights;
                set.Add(lp);
            }

            return set;
        }

        /// <summary>
        /// Get the LUT table Content
        /// </summary>
        /// <returns>Lut  object</returns>
        public List<LutItemProperties> GetLutTabele(LutProperties lutProp)
        {
            List<LutItemProperties> lli = new List<LutItemProperties>();
            ST_ISDU_OBJ var = io_util.GetISDUVariable(lutProp.s_id, dev);
            if (var.RecodrItems != null)
            {
                foreach (ST_ISDU_OBJ line in var.RecodrItems)
                {
                    LutItemProperties lp = new LutItemProperties();
                    lp.s_id        = line.s_id;
                    lp.s_text      = line.s_text;
                    // Each item carries the parent LUT index, so it can be passed straight to
                    // SetLutTabeleValue with its subindex.
                    lp.i_index     = lutProp.i_index;
                    lp.i_subindex  = line.i_subindex;
                    lp.fValue      = (float)line.value;
                    lli.Add(lp);
                }
            }

            return lli;
        }

        /// <summary>
        /// Get the LUT acces types list
        /// </summary>
        /// <returns>Lut  object</returns>
        public Dictionary<int, string> GetLutSectionTypes()
        {
            Dictionary<int, string> dic_sections = new Dictionary<int, string>();
            if (dev != null)
            {
                Datatypes line = (from p in dev._isdu.devDataTypes
                                  where p.s_textid == "V_LUTSelection"
                                  select p).FirstOrDefault();

                if (line != null)
                {
                    foreach (AbstractValueT singleVal in line.Datatype_SingleValues)
                    {
                        string name = dev._iodd.GetTextFromDictionary((singleVal as UIntegerValueT).Name.textId);
                        // Dictionary.Add throws if two single values share the same number.
                        dic_sections.Add((int)(singleVal as UIntegerValueT).value, name);
                    }
                }
            }

            return dic_sections;
        }

        /// <summary>
        /// Get the LUT section assign as array
        /// </summary>
        /// <returns>Type array of [0] for section1 and [1] for section 2</returns>
        public uint[] GetLutSections()
        {
            // A section without a value stays 0.
            uint[] ret = new uint[2];
            ST_ISDU_OBJ var = io_util.GetISDUVariable("V_RecordLUTSelection", dev);
            if (var.RecodrItems != null)
            {
                var Lut1 = (from p in var.RecodrItems
                                           where p.i_subindex == 1
                                           select p).FirstOrDefault();

                var Lut2 = (from p in var.RecodrItems
                                            where p.i_subindex == 2
                                            select p).FirstOrDefault();

                if (Lut1.value != null)
                {
                    ret[0] = (uint)Lut1.value;
                }

                if (Lut2.value != null)
                {
                    ret[1] = (uint)Lut2.value;
                }
            }

            return ret;
        }

        /// <summary>
        /// Get the LUT section assign variable
        /// </summary>
        /// <returns>The V_RecordLUTSelection ISDU object</returns>
        public ST_ISDU_OBJ GetLutSectionsVariable()
        {
            ST_ISDU_OBJ var = io_util.GetISDUVariable("V_RecordLUTSelection", dev);

            return var;
        }

        /// <summary>
        /// Set the LUT assigned to a section
        /// </summary>
        /// <param name="value">Value to write</param>
        public int SetLutSection(uint section, uint value)
        {
            // Reads the cached selection and writes only when the requested value differs. The
            // return value is 0 when nothing is written, either because the value is unchanged or
            // because there are no record items, so 0 does not prove a write happened.
            ST_ISDU_OBJ var = io_util.GetISDUVariable("V_RecordLUTSelection", dev);
            int i_index     = var.i_index;
            int i_subindex  = 0;
            if (var.RecodrItems != null)
            {
                // Section 1 maps to subindex 1 and every other section number to subindex 2.
                // RecodrItems[0] and [1] are assumed to hold those two subindexes in that order.
                int index       = (section == 1) ? 1 : 2;
                uint check_val  = (section == 1) ? (uint)var.RecodrItems[0].value : (uint)var.RecodrItems[1].value;
                if(value != check_val)
                {
                    // Only the low byte of value is written.
                    byte[] uint8     = new byte[1] { (byte)value };
                    i_subindex = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, index, ref uint8);
                    if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(i_subindex);
                }
            }

            return i_subindex;
        }

        /// <summary>
        /// Set Lut tabele value
        /// </summary>
        /// <param name="index">Variable index</param>
        /// <param name="subindex">Variable subindex</param>
        /// <param name="value">Variabe value</param>
        public int SetLutTabeleValue(int index, int subindex, float value)
        {
            // The value is written as a 4-byte float with the most significant byte first.
            byte[] singlefloat = ByteAttayFromType(value, typeof(float));
            int i_subindex = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, index, subindex, ref singlefloat);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(i_subindex);
            return i_subindex;
        }
        #endregion
        /// <summary>
        /// Get the Filter Size variable
        /// </summary>
        /// <returns>Filter Size ISDU object</returns>
        public ST_ISDU_OBJ GetFilterSize()
        {
            ST_ISDU_OBJ var = io_util.GetISDUVariable("V_AmplifierADCFilterSize", dev);

            return var;
        }

        /// <summary>
        /// Set the Filter Size value
        /// </summary>
        /// <param name="offset">Value to set</param>
        public int SetFilterSize(ushort offset)
        {
            ST_ISDU_OBJ Filter_set  = GetFilterSize();
            int i_index             = Filter_set.i_index;
            int i_subindex          = 0;
            // Two bytes with the most significant byte first.
            byte[] uint16           = ByteAttayFromType(offset, typeof(ushort));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref uint16);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// ISDU call for set Factory parameters
        /// </summary>
        public int SetFactoryReset()
        {
            ST_ISDU_OBJ var    = io_util.GetISDUVariable("V_SystemCommand", dev);
            // The byte written to V_SystemCommand. Unlike the other writes, no
            // onIolinkReadWriteErrorEvent is raised, so callers must check the return value.
            byte[] byte130     = new byte[1] { 0x82 };
            int ret             = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, var.i_index, 0, ref byte130);
            return ret;
        }

        /// <summary>
        /// Get AmplifierADCFiltered
        /// </summary>
        public ST_ISDU_OBJ GetAmplifierADCFiltered()
        {
            ST_ISDU_OBJ var = io_util.GetISDUVariable("V_AmplifierADCFiltered", dev);

            return var;
        }

        /// <summary>
        /// Get a List of Wizard Pages supported by this Device
        /// </summary>
        public List<E_WIZARD_PAGES> GetWizardPagesList()
        {
            // The order of this list is the order of the wizard pages.
            List<E_WIZARD_PAGES> list = new List<E_WIZARD_PAGES>();

            list.Clear();

            list.Add(E_WIZARD_PAGES.dms_gain_offset);
            list.Add(E_WIZARD_PAGES.dms_lut_config);
            list.Add(E_WIZARD_PAGES.dms_limits_units_scale);
            list.Add(E_WIZARD_PAGES.dms_ssc11);
            list.Add(E_WIZARD_PAGES.dms_ssc12);
            list.Add(E_WIZARD_PAGES.dms_summary);

            return list;
        }

        /// <summary>
        /// Get the SSC Advanced Configuration variable of a channel
        /// </summary>
        public ST_ISDU_OBJ GetSSCAdvancedConfiguration(int iChanel)
        { 
            // Channel 1 selects SSC11, and every other value selects SSC12.
            if(iChanel == 1)
                return io_util.GetISDUVariable("V_SSC11AdvancedConfiguration", dev);
            else
                return io_util.GetISDUVariable("V_SSC12AdvancedConfiguration", dev);
        }

        /// <summary>
        /// Set Window mode half with, must be positiv and max 5 digits
        /// V_SSC<>AdvancedConfiguration = v.2/Uint32
        /// </summary>
        /// <param name="value">Value max 5 digits</param>
        public int SetSSCWindowHalfWidth(int Chanel, int value)
        {
            ST_ISDU_OBJ var = GetSSCAdvancedConfiguration(Chanel);
            int i_index     = var.i_index;
            // Subindex 1 is the window half width. No range check is made here, and a negative
            // value goes out as its two's-complement pattern, so -1 becomes FF FF FF FF.
            int i_subindex  = 1;
            byte[] v        = ByteAttayFromType(value, typeof(uint));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }

        /// <summary>
        /// Set the movement delta
        /// V_SSC<>AdvancedConfiguration = v.2/Uint32
        /// </summary>
        /// <param name="delta">Value to write</param>
        public int SetSSCMovementDelta(int Chanel, int delta)
        {
            ST_ISDU_OBJ var = GetSSCAdvancedConfiguration(Chanel);
            int i_index     = var.i_index;
            // Subindex 2 is the movement delta, converted to uint the same way as the half width.
            int i_subindex  = 2;
            byte[] v        = ByteAttayFromType(delta, typeof(uint));
            int ret = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, i_index, i_subindex, ref v);
            if (onIolinkReadWriteErrorEvent != null) onIolinkReadWriteErrorEvent(ret);
            return ret;
        }
    }
}
