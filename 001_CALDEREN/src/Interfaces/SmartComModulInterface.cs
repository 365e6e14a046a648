using System;
using System.Collections.Generic;
using CALDEREN.Description;
using CALDEREN.Utility;
using CALDEREN.Enums;
using CALDEREN.WorkPieceAdmin;
using System.Linq;
using System.Text;
using System.Data;


namespace CALDEREN.Interfaces
{
    public class SmartComModulInterface
    {
        /// <summary>
        /// callback function that will be invoked when the scmOnputs are changed!
        /// Used for Output mapping and return the new value with mixed outupts
        /// </summary>
        public SmartComModulInterface.OutputsMapingCallBackFunction OutputsMapping;

        private uint _scmInputs; // hold the current state of the scm inputs
        private uint _scmOutputs; // hold the state of all scm outputs together with the hmi outputs
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility(); // holds the device utility
        public uint scmOutputsHMI; // represents the SCM merged output bits

        private Device dev = null;

        public string IP = string.Empty;
        public string NetMask = string.Empty;
        public string MAC = string.Empty;
        public string SerialNumber = string.Empty;
        public string RS485Mode = string.Empty;
        public string HW_Revision = string.Empty;
        public string FW_Revision = string.Empty;
        public string DummyString = string.Empty;
        private bool _HMI_Master = false;
        public MappingTableScm_FB2.SchemaMappingTable mappingTable = null;  // mapping table for the scm
        public bool mappingTableChecked = false;                            // checks if mapping table for the scm was read


        /// <summary>
        /// The instance is created eagerly, but the public constructor still allows other instances
        /// with their own state and events.
        /// </summary>
        private static readonly SmartComModulInterface instance = new SmartComModulInterface();

        public enum E_SETTING_TYPE { ipaddress = 0, serialnumber, macaddress, password, command, hwrevision, fwrevision, netmask, RS485mode };

        private byte _PortCount = 0;



        /// <summary>
        /// Define the management class INTERFACESTATUS events and delegates (exist as much as the wished attributes that van call over user interface)
        /// </summary>
        /// <param name="value">arg parameter transfer throw the delegate</param>
        public delegate void EventInputsChanged(uint value); ///< declare an event for the scm inputs.
        public event EventInputsChanged onInputsChanged; ///< used to notify all subscribers on changing of the inputs values.

        public delegate void EventOutputsChanged(uint value); ///< declare an event for the scm outputs.
        public event EventOutputsChanged onOutputsChanged; ///< used to notify all subscribers on changing the output value.

        public delegate void EventHMIStateChanged(bool value); ///< declare an event for the HMI state: master or attached.
        public event EventHMIStateChanged onHMIStateChanged; ///< the HMI is set from master modus to attached or vice versa.

        public delegate void EventSettingsChange(E_SETTING_TYPE type); ///< declare an event for the settings changes.
        public event EventSettingsChange onSettingsChangedEvent; /// notify the subscribers settigs are changed
       
        public delegate void EventSomethigChanged(int param1);  ///< declare an event for the ImportProductionProfile event.
        public event EventSomethigChanged onImportProductionProfileEvent; ///< notify the subscribers ImportProductionProfile event was triggered
      
        public event EventSomethigChanged onScannDevicesForHmi; ///< notify to start device scan for HMI

        public event EventSomethigChanged onPortModeChangedEvent; ///< notify if the port mode changed (as from 4 to 2)

        public delegate uint OutputsMapingCallBackFunction(uint outputs, bool hmiMaster); ///< declare the callback for the output mapping.

        public SmartComModulInterface()
        {
        }

        public static SmartComModulInterface GetInstance()
        {
            return instance;
        }

        public Device GetDevice()
        {
            return dev;
        }

        // properties
        public byte IoLinkDeviceCount { get; set; }          // number of connected IO-Link device
        public bool HMI_Master
        {
            get
            {
                return _HMI_Master;
            }
            set
            {
                // The setter always raises onHMIStateChanged, even when the value is unchanged.
                SetHmiAsMaster(value);
            }
        }

        public byte PortCount
        {
            get { return _PortCount; }
            // The setter changes only the cache, not the device. WriteScmConfigFB2 compares
            // against this cache, so setting it to the target value makes that call skip the
            // write.
            set { _PortCount = value; }
        }
        public void InititializeDevice(Device device)
        {
            this.dev = device;
            // The port count and RS485 mode reads both need dev, so it is assigned first.
            _PortCount = ReadScmConfigPortCount();
            ReadScmRS485mode();
        }

        public void ResetInterfaceDevice()
        {
            // Only the device is dropped; the cached strings and _PortCount keep their values.
            this.dev = null;
        }

        public void InitSCM(bool isHmiMaster)
        {
            // Both cached values are zeroed first, so the first non-zero inputs or outputs after
            // init always raise a change event.
            _scmInputs = _scmOutputs = 0;
            SetHmiAsMaster(isHmiMaster);
        }

        private void SetHmiAsMaster(bool master)
        {
            _HMI_Master = master;

            // notify all subscribers from the event list if there is some
            if (onHMIStateChanged != null)
            {
                onHMIStateChanged(_HMI_Master);
            }
        }

        public void ReadScmHwRevision()
        {
            if (dev != null)
                HW_Revision = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.hw_revision, 0, E_DATA_TYPE.STRING);

            SettingsChanged(E_SETTING_TYPE.hwrevision);

        }

        public void ReadScmFwRevision()
        {
            if (dev != null)
                FW_Revision = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.fw_revision, 0, E_DATA_TYPE.STRING);

            SettingsChanged(E_SETTING_TYPE.fwrevision);
        }

        public void ReadScmIP()
        {
            // read the 16-Byte IP-Address as a string and rescale format to 192.168.1.1 for internal use
            string temp = string.Empty;
            // Without a device, IP is cleared to empty and the settings event still fires. The
            // serial number, MAC and revision reads instead keep their old value and also fire.
            if (dev != null)
            {
                temp = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.ipaddress, 0, E_DATA_TYPE.STRING);
                temp = String16BiteIPAddresseToShortString(temp);
            }
            IP = temp;
            SettingsChanged(E_SETTING_TYPE.ipaddress);
        }

        public void ReadScmNetMask()
        {
            string temp = string.Empty;
            if (dev != null)
            {
                temp = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.netmask, 0, E_DATA_TYPE.STRING);
                temp = String16BiteIPAddresseToShortString(temp);
            }
            NetMask = temp;
            SettingsChanged(E_SETTING_TYPE.netmask);
        }

        public void ReadScmSerialNumber()
        {

            if (dev != null)
                SerialNumber = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.serialnumber, 0, E_DATA_TYPE.STRING);

            SettingsChanged(E_SETTING_TYPE.serialnumber);
        }

        public void ReadScmMacAddress()
        {

            if (dev != null)
            {
                // The raw reply is converted to bytes and stored as colon-separated hex pairs, the
                // same form WriteScmMacAddress parses. A failed read leaves the address as it was.
                string s = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.macaddress, 0, E_DATA_TYPE.UNKNOWN);
                if (!string.IsNullOrEmpty(s) && !s.Equals("Read Error"))
                {
                    byte[] arr = FunctionUtilitys.StringToByteArray(s);
                    s = BitConverter.ToString(arr);
                    MAC = s.Replace('-', ':');
                }
            }

            SettingsChanged(E_SETTING_TYPE.macaddress);
        }

        /// <summary>
        /// Reads the current RS485 interface mode at the SCM
        /// </summary>
        public void ReadScmRS485mode()
        {
            if (dev != null)
            {
                // The RS485 mode is read only between writing key type 1 and key type 0, so key
                // type 1 is in place just for this read. A failed key write is caught inside
                // WriteScmSetting and does not stop the read.
                WriteScmPassword(1);
                RS485Mode = io_util.IOLINK_ReadIsdu(dev.MasterPort, E_INDEX_SCM_OBJECT.RS485mode, 0, E_DATA_TYPE.UINT8);
                WriteScmPassword(0);
                SettingsChanged(E_SETTING_TYPE.RS485mode);
            }
        }

        /// <summary>
        /// notify subscribers that setting are changed
        /// </summary>
        public void SettingsChanged(E_SETTING_TYPE type)
        {
            if (onSettingsChangedEvent != null)
                onSettingsChangedEvent(type);
        }
        /// <summary>
        /// converts a short IP Addresse string from 192.168.1.1 to 192.168.001.001 for 16-Bite write
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private string StringTo16BiteIPAddresse(string source)
        {
            string result = string.Empty;
            string[] s = source.Split('.');
            int[] i = new int[4];
            int idx = 0;
            // get all 4 numeriv values form the string return as int
            foreach (string str in s)
            {
                // A part that does not parse becomes 0 and missing parts stay 0. A fifth part
                // throws IndexOutOfRangeException. Values above 999 print with more than three
                // digits.
                int.TryParse(str, out i[idx]);
                idx++;
            }
            // create the now ip-string out of 4 values
            result = string.Format("{0}.{1}.{2}.{3}", i[0].ToString("D3"), i[1].ToString("D3"), i[2].ToString("D3"), i[3].ToString("D3"));

            return result;
        }
        /// <summary>
        /// converts a 16 Bite IP Addresse string from 192.168.001.001 to 192.168.1.1 for internal string functions
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private string String16BiteIPAddresseToShortString(string source)
        {
            string result = string.Empty;
            string[] s = source.Split('.');
            int[] i = new int[4];
            int idx = 0;
            // get all 4 numeriv values form the string return as int
            foreach (string str in s)
            {
                int.TryParse(str, out i[idx]);
                idx++;
            }
            // create the now ip-string out of 4 values
            result = string.Format("{0}.{1}.{2}.{3}", i[0].ToString(), i[1].ToString(), i[2].ToString(), i[3].ToString());

            return result;
        }

        private void WriteScmSetting(int index, E_SETTING_TYPE type, string value)
        {
            if (dev != null)
            {
                int ret = 0;
                try
                {
                    byte[] data;
                    if (type == E_SETTING_TYPE.serialnumber)
                    {
                        // The serial number is always 16 bytes: UTF-8 bytes fill from the start
                        // and the rest stays 0x20. For example, "AB12" gives 41 42 31 32 followed
                        // by twelve spaces. Bytes past the 16th are dropped.
                        data = Enumerable.Repeat((byte)0x20, 16).ToArray();
                        // convert to string in case it is a number and pitch it
                        byte[] string_treated = Encoding.UTF8.GetBytes(value);
                        for (int i = 0; i < string_treated.Length && i < 16; i++)
                            data[i] = string_treated[i];
                    }
                    else if (type == E_SETTING_TYPE.password)
                    {
                        data = Encoding.Default.GetBytes(value);
                    }
                    else if (type == E_SETTING_TYPE.ipaddress || type == E_SETTING_TYPE.netmask)
                    {
                        // addresse in 16 Bite format
                        value = StringTo16BiteIPAddresse(value);
                        // creat byte array and copy the result
                        data = Enumerable.Repeat((byte)0, 16).ToArray();
                        byte[] _ary = Encoding.Default.GetBytes(value);
                        Array.Copy(_ary, data, _ary.Length);
                    }
                    else if  (type == E_SETTING_TYPE.command)
                    {
                        // one byte command
                        data = new byte[1];
                        // A command outside 0–255 makes Convert.ToByte throw OverflowException,
                        // which is caught below, so nothing is sent.
                        data[0] = Convert.ToByte(value);
                    }
                    else if (type == E_SETTING_TYPE.macaddress )
                    {
                        // mac address 6 Byte HEX Base 16 --> convert combination to byte
                        data = value.Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();
                    }
                    else if (type == E_SETTING_TYPE.RS485mode)
                    {
                        // one byte command
                        data = new byte[1];
                        // Only the exact string "1" yields 1. Since WriteScmRS485 passes
                        // mode.ToString(), every other mode value is written as 0.
                        data[0] = ((value.Equals("1")) ? (byte)1 : (byte)0);
                    }
                    else
                    {
                        // string values
                        data = Encoding.Default.GetBytes(value);
                    }
                    ret = io_util.IOLINK_WritePortIsdu(dev.MasterPort, index, 0, ref data);
                }
                catch (Exception e)
                {
                    Console.WriteLine("WriteSetting Exception: " + e.Message);
                }
            }
        }
        public void WriteScmPassword(int iKeyType)
        {
            if(iKeyType == 1) //allow RS485 mode changing
                WriteScmSetting((int)E_INDEX_SCM_OBJECT.password, E_SETTING_TYPE.password, "<SCM_SERVICE_PASSWORD>");
            else
                WriteScmSetting((int)E_INDEX_SCM_OBJECT.password, E_SETTING_TYPE.password, "Password");
        }

        public void WriteScmSerialNumber(string value)
        {
            WriteScmSetting((int)E_INDEX_SCM_OBJECT.serialnumber, E_SETTING_TYPE.serialnumber, value);
        }

        public void WriteScmIpAdress(string value)
        {
            WriteScmSetting((int)E_INDEX_SCM_OBJECT.ipaddress, E_SETTING_TYPE.ipaddress, value);
        }

        public void WriteScmCommand(int command)
        {
            WriteScmSetting((int)E_INDEX_SCM_OBJECT.command, E_SETTING_TYPE.command, command.ToString());
        }

        public void WriteScmMacAddress(string value)
        {
            WriteScmSetting((int)E_INDEX_SCM_OBJECT.macaddress, E_SETTING_TYPE.macaddress, value);
        }

        public void WriteScmNetMaskAdress(string value)
        {
            WriteScmSetting((int)E_INDEX_SCM_OBJECT.netmask, E_SETTING_TYPE.netmask, value);
        }

        public void WriteScmRS485(byte mode)
        {
            WriteScmSetting((int)E_INDEX_SCM_OBJECT.RS485mode, E_SETTING_TYPE.RS485mode, mode.ToString());
        }


        public void WriteSCMInpunts(uint inputs)
        {
            // The event is raised before _scmInputs is updated, so a handler calling GetSCMInputs
            // still gets the previous value. An unchanged value raises nothing.
            if (inputs != _scmInputs)
            {
                if (onInputsChanged != null)
                {
                    onInputsChanged(inputs);
                }

                _scmInputs = inputs;
            }
        }

        public void WriteSCMOutputs(uint iOutputs)
        {
            // firstly exam whether there is a callback
            uint OutputsMapingValue = 0;
            // Without a mapping callback, iOutputs is ignored and scmOutputsHMI keeps whatever it
            // last held. The event then fires only if that public field was changed from outside.
            if (OutputsMapping != null)
            {
                OutputsMapingValue = OutputsMapping(iOutputs, HMI_Master);
                scmOutputsHMI = OutputsMapingValue;
            }
            // fire now only when the value of the outputs is changed
            if (scmOutputsHMI != _scmOutputs)
            {

                // As with the inputs, subscribers run before _scmOutputs is updated, so
                // GetSCMOutputs inside a handler returns the previous value.
                if (onOutputsChanged != null)
                {
                    // just for SCM only
                    onOutputsChanged(scmOutputsHMI);
                }

                _scmOutputs = scmOutputsHMI;
            }

        }

        public uint GetSCMInputs()
        {
            return _scmInputs;
        }

        public uint GetSCMOutputs()
        {
            return _scmOutputs;
        }
        /// <summary>
        /// allows to reset all user events
        /// </summary>
        public void ResetAllEvents()
        {
            // Only these five are cleared. onImportProductionProfileEvent, onScannDevicesForHmi
            // and onPortModeChangedEvent keep their subscribers.
            onInputsChanged = null;
            onOutputsChanged = null;
            onHMIStateChanged = null;
            OutputsMapping = null;
            onSettingsChangedEvent = null;
        }
        /// <summary>
        /// allows to import Production profile via file upload
        /// useally called by the HMI tp import and activate 
        /// FB1-Production profile 
        /// </summary>
        public void ImportProductionProfile(int param1)
        {
            if (onImportProductionProfileEvent != null)
                onImportProductionProfileEvent(param1);
        }
        /// <summary>
        /// reset Outputs allows reset of outputs to zero ident 
        /// with the setter  WriteScmOutputs() of the objectt INTERFACESTATUS
        /// Inputs has interatal SetUsbStdOutputs function
        /// usefull if homeing is requested
        /// </summary>
        public void RecallScmOutputs()
        {
            // This clears only the comparison value and raises nothing. The next WriteSCMOutputs
            // with a non-zero mapped value fires onOutputsChanged even if it equals the value from
            // before the reset.
            _scmOutputs = 0;
        }


        /// <summary>
        /// on device connect on FB2 or onRefresh we like to read the production FB2 Profile
        /// Do nothing if the FB1 Producten profile is present
        /// </summary>
        public void LoadMappingTable()
        {
            if (dev != null)
            {
                int deviceId = io_util.GetVirtualFunktionsBlockDeviceID();
                if (deviceId == 655362 || deviceId == 655363)
                {
                    // The table is read only once, and later calls do nothing until mappingTable
                    // is set back to null. ReadScmFwRevision runs first and raises the fwrevision
                    // settings event.
                    if (mappingTable == null)       // read only one time at start
                    {
                        ReadScmFwRevision();
                        this.mappingTable = MappingTableScm_FB2.ReadMappingTableFromScmFb2(dev);
                    }
                }
            }
        }
        /// <summary>
        /// WriteProductionProfile keep all configurations from all devices (Up to 4 )
        /// we implement here the WriteScmConfig Funktion of the core_class
        /// it set the profile(s) form input device list (Up to 4 )  to the master device SCM
        /// </summary>
        /// <devices>handover Entire iolink device liste (Up to 4) from MainForm</devices>
        public int WriteScmConfigFB1(List<Device> devices)
        {
            Console.WriteLine("WriteScmConfig as Thread start");

            if (dev != null)
            {
                E_DEVICE_PROFILES _DeviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
                byte[] mPorts = new byte[2];
                // uPorts starts at 0, so a port with no gripper or pump in the list is written as
                // 0 whenever its current config is non-zero. A gripper with any other profile also
                // maps to 0, and a pump always maps to 2.
                byte[] uPorts = new byte[2];
                int retval = 0;

                // get the current scm configuration profile
                mPorts[0] = Convert.ToByte(io_util.IOLINK_ReadIsdu((int)this.dev.MasterPort, (int)E_INDEX_SCM_OBJECT.port0_config, 0, E_DATA_TYPE.UINT8));
                mPorts[1] = Convert.ToByte(io_util.IOLINK_ReadIsdu((int)this.dev.MasterPort, (int)E_INDEX_SCM_OBJECT.port1_config, 0, E_DATA_TYPE.UINT8));


                // iterate the device list to find supported and to handle device profiles
                foreach (Device device in devices)
                {
                    if (device.DeviceType == E_DEVICE_TYPES.GRIPPER)
                    {
                        _DeviceProfile = device.Profile;
                        byte _profile = 0;

                        if (_DeviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                            _profile = 2;
                        else if (_DeviceProfile == E_DEVICE_PROFILES.BASIC_GRIPPING)
                            _profile = 1;

                        // now write the production profile to the master
                        if (device.MasterPort == 0)
                        {
                            uPorts[0] = _profile;
                        }
                        else
                        {
                            uPorts[1] = _profile;
                        }
                    }
                    
                    else if (device.DeviceType == E_DEVICE_TYPES.PUMP)
                    {
                        if (device.MasterPort == 0)
                        {
                            uPorts[0] = 2;
                        }
                        else
                        {
                            uPorts[1] = 2;
                        }

                    }
                }

                // update all changed ports at Scm
                if (uPorts[0] != mPorts[0])
                {
                    byte[] _ary = new byte[1];
                    _ary[0] = uPorts[0];
                    retval = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, (int)E_INDEX_SCM_OBJECT.port0_config, 0, ref _ary);
                    Console.WriteLine("WriteScmConfig Changes in Port0 done");
                }
                if (uPorts[1] != mPorts[1])
                {
                    byte[] _ary = new byte[1];
                    _ary[0] = uPorts[1];
                    retval = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, (int)E_INDEX_SCM_OBJECT.port1_config, 0, ref _ary);
                    Console.WriteLine("WriteScmConfig Changes in Port1 done");
                }


            }
            Console.WriteLine("WriteScmConfig as Thread done");
            return 0;
        }

        public int WriteScmConfigFB2(int PortCount)
        {
            int retval = -1;

            if (dev != null)
            {
                // only in case of virtual module
                int deviceId = io_util.GetVirtualFunktionsBlockDeviceID();
                if (deviceId == 655362 || deviceId == 655363) // 0x0A0002 or 0x0A0003 (2 Port / 4 Port device)
                {
                    // PortCount is truncated to a byte (258 becomes 2) and compared with the
                    // cached value. If they are equal, nothing is written and 0 is returned.
                    // Without a device, or for any other device id, -1 is returned.
                    if ((byte)PortCount != this._PortCount)
                    {
                        byte[] _ary = new byte[1];
                        _ary[0] = (byte)PortCount;
                        retval = io_util.IOLINK_WritePortIsdu(this.dev.MasterPort, (int)E_INDEX_SCM_OBJECT.port0_config, 0, ref _ary);
                        // The cache update, the port mode event and the scan request all depend on
                        // a write result of 0, and they run in that order.
                        if (retval == 0)
                        {
                            this._PortCount = (byte)PortCount;

                            // notify all subscribers from the event list
                            if (onPortModeChangedEvent != null)
                            {
                                onPortModeChangedEvent(this._PortCount);
                            }

                            SetScanDevice(0);
                        }
                    }
                    else
                    {
                        retval = 0;
                    }
                }
            }

            return retval;
        }

        public void SetScanDevice(int all_ports)
        {
            // notify all subscribers from the event list
            if (onScannDevicesForHmi != null)
            {
                onScannDevicesForHmi(all_ports);
            }
        }

        private byte ReadScmConfigPortCount()
        {
            // This local shadows the field. The field is overwritten on every call: with 0 when
            // there is no device, when the device id does not match, or when the reply is not a
            // byte.
            byte _PortCount = 0;

            if (dev != null)
            {
                int deviceId = io_util.GetVirtualFunktionsBlockDeviceID();
                if (deviceId == 655362 || deviceId == 655363) // 0x0A0002 or 0x0A0003 (2 Port / 4 Port device)
                {
                    // The port count is read from the port0_config index, the same index
                    // WriteScmConfigFB2 writes it to.
                    string _s = io_util.IOLINK_ReadIsdu(this.dev.MasterPort, (int)E_INDEX_SCM_OBJECT.port0_config, 0, E_DATA_TYPE.UINT8);
                    byte _val = 0;
                    if (byte.TryParse(_s, out _val))
                        _PortCount = _val;
                }
            }
            this._PortCount = _PortCount;
            return _PortCount;
        }





    }
}
