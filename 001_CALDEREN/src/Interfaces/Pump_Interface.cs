/*
 * Holds the host-side state of one connected pump device: GetInstance hands out a shared instance,
 * Inititialize copies identity data from a Device and creates the work-piece slots, and
 * ResetInterface unbinds the device and clears that identity again. Process flags and values sit
 * in private fields that the properties return, while the demand properties pass reads and writes
 * on to the GetPoint and Set methods. Getters that reach through dev need Inititialize first;
 * getters that read cached fields stay usable after a reset.
 */
using System.Drawing;
using CALDEREN.Description;
using CALDEREN.WorkPieceAdmin;
using CALDEREN.Enums;
using static CALDEREN._PARAMETERS;
using CALDEREN.Utility;
using System.Collections.Generic;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        #region CONST_VARS

        #endregion

        #region VARS
        /// <summary>
        /// Number of work-piece slots; it sizes workPieceStates and bounds the fill loop in
        /// Inititialize, so valid slot indexes run from 0 to 32.
        /// </summary>
        private const int constWpMaxCount = 33;

        /// <summary>
        /// Created once on first use of the class and returned by GetInstance; the public
        /// constructor can still create separate instances that don't share this state.
        /// </summary>
        private static readonly Pump_Interface instance = new Pump_Interface();

        /// <summary>
        /// Device bound by Inititialize and set to null by ResetInterface; GetMasterPort,
        /// GetIoddTable, GetIsduArray and GetStateMachineType dereference it without a check, while
        /// GetApplicationSpecificTag tests it for null first.
        /// </summary>
        private Device dev = null;

        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();

        /// <summary>
        /// Cached process-data flags and values that the properties below return; they start at
        /// false or 0.
        /// </summary>
        private bool _Signal_H2 = false;
        private bool _Signal_H1 = false;
        private bool _Control_Mode = false;
        private bool _CM_Autoset_Ack = false;
        private bool _EPC_Select_Ack = false;
        private bool _Signal_H3 = false;
        private byte _Device_Status = 0;
        private byte _EPC_Value_1 = 0;
        private byte _SetpointH2 = 0;
        private ushort _EPC_Value_2 = 0;
        private bool _Part_Present_H2 = false;
        private bool _Freedrive_activated = false;
        private bool _Freedrive_desired = false;

        

        public byte maxVacuumDemand = 100; 
        public int vacuumDetectedLowLimit = 100;
        public int defaultH1Value = 600;
        public byte EPC_Value_Selection = 0;

        private int iDevice = 0;
        public string sDeviceName = string.Empty;
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        public E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        public string SerialNumber = string.Empty;
        public string sDeviceProductText = string.Empty;
        public string sVendorText = string.Empty;
        public string sArtikelNummer = string.Empty;
        public string strComment = string.Empty;
        public string strAppSpecTag = string.Empty;

        /// <summary>
        /// One state per work-piece slot; entries stay null until Inititialize fills them, and
        /// ResetInterface leaves them as they are.
        /// </summary>
        public WorkPieceState[] workPieceStates = new WorkPieceState[constWpMaxCount];

        public int activeWpNumber = 0;

        /// <summary>
        /// Cleared by ResetInterface; Inititialize does not fill it.
        /// </summary>
        public List<E_WP_ITEM_TYPES> ListOfPduItems = new List<E_WP_ITEM_TYPES>();


        /// <summary>
        /// Null until Inititialize copies the device image; after ResetInterface it holds the logo
        /// resource rather than null.
        /// </summary>
        public Image imageDevice = null;
        #endregion

        #region CONSTRUCTOR
        public Pump_Interface()
        {
        }
        #endregion

        #region PUBLIC METHODS
        public static Pump_Interface GetInstance()
        {
            return instance;
        }
        #endregion
        #region EVENTS
        public event EventSomethigChanged onDeviceStateChangedEvent;
        public event EventSomethigChanged onVacuumOnEvent;
        public event EventSomethigChanged onVacuumOffEvent;
        public event EventSomethigChanged onInitDeviceForGuideEvent;
        public event EventSomethigChanged onStartNewWorkPieceSettings;
        public event OnNewInputsOutputsEvent onNewInputsEvent;
        public event OnNewInputsOutputsEvent onNewOutputsEvent;
        public event EventSomethigChangedWithParam onAutomaticTimeChangeEvent;
        public event EventSomethigChangedWithParam onDeviceModeChangedEvent;
        public event EventSomethigChangedWithParam onEpcSelectEvent;
        public event EventSomethigChangedWithParam onSetProfilEvent;
        public event EventSomethigChangedWithParam onSetDropEvent;
        public event EventSomethigChangedWithParam onSetCtrlModeEvent;
        public event EventSomethigChangedWithParam onSetCMAutosetEvent;
        public event EventSomethigChangedWithParam onSetFreedriveEnableEvent;
        public event EventSomethigChangedWithParam onSetErrorRobotEvent;
        public event EventSomethigChangedWithParam onSetWarningRobotEvent;
        public event EventSomethigChangedWithTwoParam onSetVacuumDemandEvent;
        public event EventSomethigChangedWithTwoParam onSetH2DemandEvent;
        #endregion

        #region GETTER & SETTER

        public bool bSignal_H2  
        {
            get 
            { 
                return _Signal_H2; 
            }
            set
            {
                ;
            }
        }
        public bool bSignal_H1  
        {
            get 
            { 
                return _Signal_H1; 
            }
            set
            {
                ;
            }
        }
        public bool bControl_Mode
        {
            get 
            { 
                return _Control_Mode; 
            }
            set
            {
                ;
            }
        }
        public bool bCM_Autoset_Ack
        {
            get 
            { 
                return _CM_Autoset_Ack; 
            }
            set
            {
                ;
            }
        }
        public bool bEPC_Select_Ack  
        {
            get 
            { 
                return _EPC_Select_Ack; 
            }
            set
            {
                ;
            }
        }
        public bool bSignal_H3
        {
            get 
            { 
                return _Signal_H3; 
            }
            set
            {
                ;
            }
        }
        public byte  btDevice_Status
        {
            get 
            { 
                return _Device_Status; 
            }
            set
            {
                ;
            }
        }
        public byte btEPC_Value_1 
        {
            get 
            { 
                return _EPC_Value_1; 
            }
            set
            {
                ;
            }
        }
        public byte btSetpointH2 
        {
            get 
            { 
                return _SetpointH2; 
            }
            set
            {
                SetVacuumDemand(value, 0);
            }
        }
        public ushort uiEPC_Value_2 
        {
            get 
            { 
                return _EPC_Value_2; 
            }
            set
            {
                ;
            }
        }
        public bool bPart_Present_H2
        {
            get 
            { 
                return _Part_Present_H2; 
            }
            set
            {
                ;
            }
        }
        public bool bFreedrive_activated 
        {
            get 
            { 
                return _Freedrive_activated; 
            }
            set
            {
                ;
            }
        }
        public bool bFreedrive_desired 
        {
            get 
            { 
                return _Freedrive_desired; 
            }
            set
            {
                ;
            }
        }


        public bool bScmErrorOutput { get; private set; }

        /// <summary>
        /// Neither demand property keeps a value of its own: reads go through GetPointH1Value or
        /// GetPointH2Value, and writes go through SetVacuumDemand or SetH2Demand with 0 as the
        /// second argument.
        /// </summary>
        public int VacuumDemand
        {
            get { return GetPointH1Value(); }
            set { SetVacuumDemand(value, 0); }
        }
        public int H2Demand
        {
            get { return GetPointH2Value(); }
            set { SetH2Demand(value, 0); }
        }
        public int MeasuredVacuumValue { get; set; }
        #endregion

        #region INTERFACE METHODS

        /// <summary>
        /// Binds device and copies its identity fields into the public fields, so device and its
        /// info must be non-null. Vendor text, article number, comment and EPC selection are reset
        /// to empty or 0 rather than read from the device.
        /// </summary>
        public void Inititialize(Device device)
        {
            dev = device;

            iDevice = device.info.gi_DeviceID;
            sDeviceName = dev.info.gs_ProductID;
            sDeviceProductText = dev.info.gs_ProductText;
            SerialNumber = dev.info.gi_SerialNumber;
            deviceType = dev.DeviceType;
            deviceProfile = dev.Profile;
            strAppSpecTag = device.info.gs_AppSpecTag;
            imageDevice = dev.info.gb_DeviceImage;
            sVendorText = string.Empty;
            sArtikelNummer = string.Empty;
            EPC_Value_Selection = 0;
            strComment = string.Empty;


            // Each call replaces all 33 slots with new WorkPieceState objects, which discards the
            // states kept for a previously bound device.
            for(int a = 0; a < constWpMaxCount; a++)
            {
                workPieceStates[a] = new WorkPieceState();
            }

        }
        /// <summary>
        /// Returns the identity fields to empty, 0 or UNDEFINDED and unbinds dev. strComment,
        /// workPieceStates, the cached process fields and the demand limits keep their values, so a
        /// reused instance still carries them until the next Inititialize.
        /// </summary>
        public void ResetInterface()
        {
            sDeviceName = string.Empty;
            iDevice = 0;
            deviceType = E_DEVICE_TYPES.UNDEFINDED;
            deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            SerialNumber = string.Empty;
            strAppSpecTag = string.Empty;
            sDeviceProductText = string.Empty;
            imageDevice = Properties.Resources.zg_logo_edge;

            sVendorText = string.Empty;
            sArtikelNummer = string.Empty;
            EPC_Value_Selection = 0;
            
            dev = null;

            ListOfPduItems.Clear();
        }

        /// <summary>
        /// Getters of cached fields like this one keep working after ResetInterface and then return
        /// 0, an empty string or UNDEFINDED.
        /// </summary>
        public int GetDeviceId()
        {
            return iDevice;
        }
        /// <summary>
        /// Reads through dev, so calling this, GetIoddTable or GetIsduArray before Inititialize or
        /// after ResetInterface throws a NullReferenceException.
        /// </summary>
        public int GetMasterPort()
        {
            return dev.MasterPort;
        }
        public _IODD GetIoddTable()
        {
            return dev._iodd;
        }
        public ST_ISDU_OBJ[] GetIsduArray()
        {
            return dev._isdu.arr_isdu;
        }
        public string GetDeviceName()
        {
            return sDeviceName;
        }

        public E_DEVICE_PROFILES GetDeviceProfile()
        {
            return deviceProfile;
        }

        public E_DEVICE_TYPES GetDeviceType()
        {
            return deviceType;
        }

        /// <summary>
        /// Picks the control model from the live device's profile: PUMP_PI maps to galdelia_basic,
        /// PUMP_PMI to galdelia_mini, and any other profile to undefinded. It reads dev rather than
        /// the cached deviceProfile, so it needs Inititialize to have run and throws once
        /// ResetInterface has set dev to null.
        /// </summary>
        public E_STATEMACHINE_TYPES GetStateMachineType()
        {
            if (dev.Profile == E_DEVICE_PROFILES.PUMP_PI)
            {
                return E_STATEMACHINE_TYPES.galdelia_basic;
            }

            if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
            {
                return E_STATEMACHINE_TYPES.galdelia_mini;
            }

            return E_STATEMACHINE_TYPES.undefinded;
        }

        /// <summary>
        /// Unlike the cached strAppSpecTag, this reads the tag from the bound device and falls back
        /// to an empty string when no device is bound.
        /// </summary>
        public string GetApplicationSpecificTag()
        {
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }

            return string.Empty;
        }
        #endregion
    }
}
