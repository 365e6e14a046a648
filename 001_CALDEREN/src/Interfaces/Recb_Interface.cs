/*
 * Holds the state of one connected device with profile RECB_1C or RECB_2C. Inititialize copies
 * identity data from a Description.Device, sets the ejector count and recb type, and creates fresh
 * work-piece state slots. ResetInterface clears that state again and drops the device reference.
 * Some getters return cached fields, while others read the stored device directly. GetMasterPort,
 * GetIoddTable, GetIsduArray, SetActiveGuideCircle and GetStateMachineType therefore need
 * Inititialize to have run since the last reset.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Properties;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public event OnNewInputsOutputsEvent onNewInputsEvent;
        public event OnNewInputsOutputsEvent onNewOutputsEvent;
        public event EventSomethigChanged onDeviceStateChangedEvent; // Event für Liveview Status.
        public event EventSomethigChanged onInitDeviceForGuideEvent;
        public event EventSomethigChanged onStartNewWorkPieceSettings; // Event für Ventiliseloptionen
        public event EventSomethigChangedWithParam onDeviceModeChangedEvent; //Event für Anzergemodus auf Gerät
        public event EventSomethigChangedWithParam onVacuumOnEvent;
        public event EventSomethigChangedWithParam onVacuumOffEvent;
        public event EventBoolChangedWithParams onSetDropEvent;
        public event EventBoolChangedWithParams onSetCtrlModeEvent;
        public event EventBoolChangedWithParams onSetCMAutosetEvent;

        /// <summary>
        /// Length of workPieceStates; Inititialize fills every one of these 33 slots.
        /// </summary>
        private const int constWpMaxCount = 33;


        private Description.Device dev = null;
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        int iDevice = 0;
        public string sDeviceName = string.Empty;
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        public E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        public string SerialNumber = string.Empty;
        public string sDeviceProductText = string.Empty;
        public string sVendorText = string.Empty;
        public string sArtikelNummer = string.Empty;
        public string strComment = string.Empty;
        public string strAppSpecTag = string.Empty;
        public GalneRel.E_RecbType recbType = GalneRel.E_RecbType.NC;
        /// <summary>
        /// Entries stay null until Inititialize creates them.
        /// </summary>
        public WorkPieceAdmin.WorkPieceState[] workPieceStates = new WorkPieceAdmin.WorkPieceState[constWpMaxCount];
        public int activeWpNumber = 0;
        public List<E_WP_ITEM_TYPES> ListOfPduItems = new List<E_WP_ITEM_TYPES>();
        public GalneRel.PdInClass _PdIn = new GalneRel.PdInClass();
        GalneRel.ProfilEjector defaultEjectorSettings = new GalneRel.ProfilEjector();

        public Image imageDevice = null;
        /// <summary>
        /// Holds 0 or 1; SetActiveGuideCircle only allows 1 when the profile is RECB_2C.
        /// </summary>
        int _activeGuideCircleIndex = 0;
        public Recb_Interface() {}

        public static Recb_Interface GetInstance()
        {
            return instance;
        }
        public void Inititialize(Description.Device device)
        {
            this.dev = device;
            this.iDevice = device.info.gi_DeviceID;
            this.sDeviceName = dev.info.gs_ProductID;
            this.sDeviceProductText = dev.info.gs_ProductText;
            this.SerialNumber = dev.info.gi_SerialNumber;
            this.deviceType = dev.DeviceType;
            this.deviceProfile = dev.Profile;
            this.strAppSpecTag = device.info.gs_AppSpecTag;
            this.imageDevice = dev.info.gb_DeviceImage;


            this.sVendorText = string.Empty;
            this.sArtikelNummer = string.Empty;
            this.strComment = string.Empty;
            // Ejector count is 2 for RECB_2C and 1 for every other profile, including RECB_1C and
            // UNDEFINDED.
            this.dev.pd.EjectorsCount = (uint)(this.dev.Profile == E_DEVICE_PROFILES.RECB_2C ? 2 : 1);

            this.recbType = GetRecbType();

            // New state objects are created on each call, so work-piece states from a previously
            // attached device are not reused.
            for (int i = 0; i < constWpMaxCount; i++)
            {
                this.workPieceStates[i] = new WorkPieceAdmin.WorkPieceState();
            }

            // Each new device starts on the first guide circle.
            _activeGuideCircleIndex = 0;
        }

        public void ResetInterface()
        {
            // Called while dev still holds the old device, before it is set to null below.
            SetNFCRights(false);
            this.sDeviceName = string.Empty;
            this.iDevice = 0;
            this.deviceType = E_DEVICE_TYPES.UNDEFINDED;
            this.deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            this.SerialNumber = string.Empty;
            this.strAppSpecTag = string.Empty;
            this.sDeviceProductText = string.Empty;
            // Inititialize takes the image from the device, whereas a reset shows the logo
            // resource instead of leaving the image null.
            this.imageDevice = Resources.zg_logo_edge;
            this.sVendorText = string.Empty;
            this.sArtikelNummer = string.Empty;
            // From here until the next Inititialize, getters that read dev, such as GetMasterPort
            // or GetStateMachineType, throw NullReferenceException. workPieceStates and
            // activeWpNumber are not cleared here.
            dev = null;
            this.ListOfPduItems.Clear();
            _activeGuideCircleIndex = 0;
            this.recbType = GalneRel.E_RecbType.NC;
        }
        /// <summary>
        /// Example: with RECB_2C, circle 1 gives index 1, while circle 0 or 2 gives index 0. With
        /// RECB_1C, every value gives index 0. Needs dev to be set.
        /// </summary>
        public void SetActiveGuideCircle(int circle)
        {
            if (dev.Profile == E_DEVICE_PROFILES.RECB_2C)
            {
                _activeGuideCircleIndex = circle == 1 ? 1 : 0;
            }
            else _activeGuideCircleIndex = 0;
        }
        public int GetActiveGuideCircle()
        {
            return _activeGuideCircleIndex;
        }

        public int GetDeviceId()
        {
            return this.iDevice;
        }
        public int GetMasterPort()
        {
            return dev.MasterPort;
        }
        public _IODD GetIoddTable()
        {
            return dev._iodd;
        }
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray()
        {
            return dev._isdu.arr_isdu;
        }
        public string GetDeviceName()
        {
            return this.sDeviceName;
        }
        public E_DEVICE_PROFILES GetDeviceProfile()
        {
            return this.deviceProfile;
        }
        public E_DEVICE_TYPES GetDeviceType()
        {
            return this.deviceType;
        }
        /// <summary>
        /// Reads dev.Profile rather than the cached deviceProfile; after Inititialize both hold the
        /// same value. Any profile other than the two RECB ones maps to undefinded.
        /// </summary>
        public E_STATEMACHINE_TYPES GetStateMachineType()
        {
            if (dev.Profile == E_DEVICE_PROFILES.RECB_1C)
            {
                // Hat nur einen Ejektor
                return E_STATEMACHINE_TYPES.galnerel_1c;
            }
            else if (dev.Profile == E_DEVICE_PROFILES.RECB_2C)
            {
                // Hat zwei separate Ejektoren
                return E_STATEMACHINE_TYPES.galnerel_2c;
            }
            else return E_STATEMACHINE_TYPES.undefinded;
        }

        /// <summary>
        /// The only getter here that tolerates a null dev, returning an empty string after a reset.
        /// Otherwise it reads the tag from the stored device, not the cached strAppSpecTag field.
        /// </summary>
        public string GetApplicationSpecificTag()
        {
            if (dev != null)
            {
                return this.dev.info.gs_AppSpecTag;
            }
            return string.Empty;
        }
    }
}
