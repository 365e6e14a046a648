using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Properties;
using CALDEREN.Utility;
using CALDEREN.WorkPieceAdmin;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        #region properties
        public DateTime dataTransferTimeStamp;

        private Device dev = null;                          // device settings in iodd format used purely internally
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();        // convert of ST_ISDU

        // Interface to DataDictionary
        protected string KeyWord = "PELVETIX";                // keyword for datadictionary screens

        //constants
        private const int constWpMaxCount = 33;

        public List<DevMode> ListOfPossibleDeviceModes = new List<DevMode>();
        public DevMode SelectedDevMode = new DevMode(0, DevMode.EGrippingDir.UNDEFINDED, DevMode.EWorkpieceType.UNDEFINDED);
                

        // defines of interface
        public int iDevice = 0;                             // - ID of device in device list of MasterIO
        public Image imageDevice = null;                    // image of connected device
        public string sDeviceName = string.Empty;           // - name of device
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        public string SerialNumber = string.Empty;          // Serial number, to identify multiple connected MFUGD
                private E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED; // Device profile
        public List<E_WP_ITEM_TYPES> ListOfPduItems = new List<E_WP_ITEM_TYPES>();  // Preport List in order as in PDU; describe the meaning of a bit and note the result in WorkpieceState.PDI[]

        // defines of device settings - this is at the same time the interface to the GUI and thus the input for preparing the PDO-Out->________________________________

        public bool bTeachPositionSeted = false;            // - teaching position seted
        public bool bBasePositionSeted = false;             // - base position setted
        public bool bDevModeSeted = false;                  // - device mode seted
        public bool checkDataTransferTime = false;          // - flag for start data transfer
        public bool waitForHandshake = false;               // wait for reading act. PDO after writing teachposition

        public bool bGripOutside = true;                    // - if device mode can be NarrowSzVF or NarrowSzAP
        public bool bGripElastic = false;                   // - if workpiece is elastic
        public bool bPreposition = false;                   // - enable shifted position / or call it: mode with _S-indication

        public byte byteDeviceMode = 0;                     // - actual device mode
        public byte bytePositionTolerance = 0;              // - position tolerance
        public byte byteDriveVelocity = 0;                  // - drive velocity
        public byte byteGrippingForce = 0;                  // - gripp force

        public long i64TeachPosition = 0;                   // - teach position

        public long i64BasePosition = 0;                    // - base position / only in advanced gripping
        public long i64WorkPosition = 0;                    // - work position / only in advanced gripping
        public long i64ShiftPosition = 0;                   // - shift position / only in advanced gripping

        // defines of device description
        public byte byteGrippingForceMin = 0;               // - min gripping force
        public byte byteGrippingForceMax = 0;               // - max gripping force
        public string strGrippingForceUnit = "";            // - unit gripping force
        public byte byteGrippingVelocityMin = 0;            // - min gripping velocity
        public byte byteGrippingVelocityMax = 0;            // - max gripping velocity
        public string strGrippingVelocityeUnit = "";        // - unit gripping velocity
        public long i64PositionMin = 0;                     // - min position for teaching
        public long i64PositionMax = 0;                     // - max position for teaching
        public string strComment = string.Empty;            // - device description
        public string strAppSpecTag = string.Empty;         // text from IODD <AppSpecTag>...</AppSpecTag>
        public UInt16 ui16MinDistance = 0;                  // - min distance of jaws

        /// <summary>
        /// The array length comes from constWpMaxCount (33). Loops over it must stay within indices
        /// 0 to 32.
        /// </summary>
        public WorkPieceAdmin.WorkPieceState[] workPieceStates = new WorkPieceState[constWpMaxCount]; // list of max. 32 workpieces + zero workpiece

        public int activeWpNumber = 0;                      // actual number of gripped workpiece

        public DateTime pdiTimestamp = DateTime.Now;        // timestamp of last PDO message
        #endregion

        #region events
        public event EventSomethigChanged onDeviceStateChangedEvent;        // event for state changing of device

        public event EventSomethigChanged onTransferTimeChangedEvent;       // event for change the transfer time
        /// <summary>
        /// Every assignment raises onTransferTimeChangedEvent, even when the new value equals the
        /// old one, so listeners must tolerate repeated notifications.
        /// </summary>
        public double dTransferTime
        {
            get { return _dTransferTime; }
            set
            {
                _dTransferTime = value;
                if (onTransferTimeChangedEvent != null)
                {
                    // The event arguments are always (0, 0); listeners read the new value back
                    // through dTransferTime rather than from the arguments.
                    onTransferTimeChangedEvent(0, 0);
                }
            }
        }

        public event EventSomethigChanged onDeviceModeChangedEvent;         // event for change the device mode automaticly

        public event EventSomethigChanged onStartNewWorkPieceSettings;      // event for next measurement with next changed workpiece

        public event EventSomethigChanged onAutomaticTimeChangeEvent;       // event for next demo run

        public event EventSomethigChanged onAcquireEvent;                   // event for next data acquire to data dictionary


        public event OnNewInputsOutputsEvent onNewInputsEvent;              // event for next inputs
        public event OnNewInputsOutputsEvent onNewOutputsEvent;             // event for next outputs
        #endregion

        #region Implementation of Interfaces

        // singleton pattern
        private static readonly Gripper_Interface instance = new Gripper_Interface();
        public Gripper_Interface()  { }

        /// <summary>
        /// Always returns the one shared instance created when the type is first used, so every
        /// caller sees the same device state.
        /// </summary>
        public static Gripper_Interface GetInstance() { return instance; }

        /// <summary>
        /// Must be called before GetMasterPort, GetIoddTable or GetIsduArray, because those read
        /// dev directly.
        /// </summary>
        public void Inititialize(Device device)
        {
            // copy number of device
            dev = device;
            iDevice = device.info.gi_DeviceID;
            sDeviceName = device.info.gs_ProductID;
            imageDevice = device.info.gb_DeviceImage;
            SerialNumber = device.info.gi_SerialNumber;
            deviceType = device.DeviceType;
            deviceProfile = device.Profile;
            strAppSpecTag = device.info.gs_AppSpecTag;

            // initial default values
            bytePositionTolerance   = (byte)device.pd.u8_PositionTolerance;
            i64TeachPosition        = device.pd.u16_TeachPosition;      // teach position (only regular mode)
            // The limits are computed only after dev and deviceProfile hold the new device, so
            // these helpers see the new device's data.
            i64PositionMin          = GetMinLimitPosition();
            i64PositionMax          = GetMaxLimitPosition();
            // Shift position, drive velocity, base position and work position are taken from the
            // device only for the ADVANCED_GRIPPING profile; any other profile gets 0 for each.
            i64ShiftPosition        = (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING) ? device.pd.u16_ShiftPosition : 0;
            byteDeviceMode          = device.pd.u8_DeviceMode;
            byteGrippingForce       = device.pd.u8_GripForce;
            byteDriveVelocity       = (byte)((deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING) ? device.pd.u8_DriveVelocity : 0);
            i64BasePosition         = (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING) ? (long)device.pd.u16_BasePosition : 0;       // base position (only advanced mode)
            i64WorkPosition         = (deviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING) ? (long)device.pd.u16_WorkPosition : 0;   // work position (only advanced mode)
            strComment              = string.Empty;

            // Every call replaces all 33 entries (index 0 plus 32 workpieces) with fresh objects,
            // so workpiece data from an earlier device is discarded. Until the first call the
            // entries are null.
            for (int i = 0; i < constWpMaxCount; i++)
            {
                workPieceStates[i] = new WorkPieceState();
            }
        }

        /// <summary>
        /// Clears the identity, the device-description values and ListOfPduItems. workPieceStates,
        /// SelectedDevMode, ListOfPossibleDeviceModes, the ...Seted flags, the gripping limits and
        /// the transfer time keep their values.
        /// </summary>
        public void ResetInterface()
        {
            dev = null;
            iDevice = 0;
            sDeviceName = string.Empty;
            SerialNumber = string.Empty;
            strAppSpecTag = string.Empty;
            // The image is set to the logo resource, not null, so the panel still has an image to
            // show when no gripper is connected.
            imageDevice = Resources.zg_logo_edge;
            ListOfPduItems.Clear();
            deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            deviceType = E_DEVICE_TYPES.UNDEFINDED;

            bytePositionTolerance = 0;
            i64TeachPosition = 0;
            i64PositionMin = 0;
            i64PositionMax = 0;
            i64ShiftPosition = 0;
            byteDeviceMode = 0;
            byteGrippingForce = 0;
            byteDriveVelocity = 0;
            i64BasePosition = 0;
            i64WorkPosition = 0;

            // Cleared so that no wait for a pending teach-position handshake is carried over from
            // the removed gripper.
            waitForHandshake = false;               // wait for reading act. PDO after writing teachposition
        }

        // IDeviceInterface

        // Get the identity of device
        public int      GetDeviceId()       { return iDevice; }             // return device number
        /// <summary>
        /// Throws NullReferenceException when dev is null, that is before Inititialize or after
        /// ResetInterface. The same applies to GetIoddTable and GetIsduArray.
        /// </summary>
        public int      GetMasterPort()     { return dev.MasterPort; }      // return number of master port
        public _IODD    GetIoddTable()      { return dev._iodd; }           // return access to IODD
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray() { return dev._isdu.arr_isdu; }        // return access to all IsduObj 
        public string   GetDeviceName()     { return sDeviceName; }         // return device product name
        public E_DEVICE_PROFILES GetDeviceProfile() { return deviceProfile; }
        public E_DEVICE_TYPES GetDeviceType()       { return deviceType; }


        private double _dTransferTime = 0;
        private UInt16 _uiStatusWord = 0;
        private UInt16 _uiDiagnose = 0;
        private long   _i64ActPosition = 0;

        #endregion
    }
}
