/*
 * Device holds the state of one device on one master port. That covers a process-data object
 * chosen by profile, references to description data, ISDU state, and identification details. The
 * constructor stores the profile and port and then calls ClearDevice, which swaps pd for a fresh
 * profile-specific object, resets info and creates a new _IODD. Profile and MasterPort can only be
 * set through the constructor. DeviceInformation holds identification and revision fields, and its
 * Clear restores each one to its initial value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CALDEREN.Enums;

namespace CALDEREN.Description
{
    public class Device
    {
        /// <summary>
        /// These backing fields are written only in the constructor, because the matching property
        /// setters discard what they are given.
        /// </summary>
        private E_DEVICE_PROFILES _DeviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        private Int32 _MasterPort = -1;
        public Int32 WorkpieceCount = 32;

        public _IODD? _iodd;
        /// <summary>
        /// Declared dynamic so it can hold any profile class. Member access is resolved at run
        /// time, so a misspelled member fails only when that line runs. It starts as an empty
        /// ExpandoObject and is replaced in ClearDevice for the profiles listed there.
        /// </summary>
        public dynamic pd = new System.Dynamic.ExpandoObject();
        public _ISDU _isdu = new();
        public IODevice? _iodevice = null;
        public IODDStandardDefinitionsT? _standartDefinitions = null;
        public IODDStandardUnitDefinitionsT? _standartUnitDefinitions = null;
        public ProcessDataCollectionT? _processData = null;
        public List<_PARAMETERS.ST_ISDU_OBJ>? processDataIn = null;
        public List<_PARAMETERS.ST_ISDU_OBJ>? processDataOut = null;
        public DeviceInformation info = new();
        public string PicturePath = string.Empty;


        public E_DEVICE_TYPES DeviceType = E_DEVICE_TYPES.UNDEFINDED;
        public E_DEVICE DeviceIdMasked = E_DEVICE.NONE;
        /// <summary>
        /// The setter is empty, so assigning Profile compiles but has no effect.
        /// </summary>
        public E_DEVICE_PROFILES Profile
        {
            get => _DeviceProfile;
            set { }
        }

        /// <summary>
        /// The setter is empty, as with Profile, so the port can only come from the constructor.
        /// </summary>
        public int MasterPort
        {
            get => _MasterPort;
            set { }
        }

        public Device(E_DEVICE_PROFILES DeviceProfile, int port)
        {
            _DeviceProfile = DeviceProfile;
            _MasterPort = port;
            // This call must come after the fields are set, because ClearDevice branches on
            // _DeviceProfile.
            ClearDevice();
        }

        /// <summary>
        /// Builds a new process-data object for the profile, discarding the previous one; RECB_1C
        /// and RECB_2C both get GalneRel. A profile matched by no branch leaves pd unchanged. On
        /// the first call that means the initial ExpandoObject. _isdu, _iodevice, the process-data
        /// lists, PicturePath and DeviceType are not touched here.
        /// </summary>
        public void ClearDevice()
        {
            if (_DeviceProfile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                pd = new GrippingAdvaced();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                pd = new GrippingBasic();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.SENSOR_CONVERTING)
            {
                pd = new HighSpeedCutter();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.PUMP_PMI)
            {
                pd = new GaldeliaPumpMini();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.PUMP_PI)
            {
                pd = new GaldeliaPump();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.DMS)
            {
                pd = new DMS();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.AXIS)
            {
                pd = new Axis();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.DECAPPER)
            {
                pd = new Decapper();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.SWIVEL_UNIT)
            {
                pd = new SwivelUnit();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.MFS)
            {
                pd = new MagnetFieldSensor();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.RECB_1C || _DeviceProfile == E_DEVICE_PROFILES.RECB_2C)
            {
                pd = new GalneRel();
            }
            else if (_DeviceProfile == E_DEVICE_PROFILES.FLEX_SHIM)
            {
                pd = new FlexShim();
            }
            // info is cleared in place rather than replaced, so other code holding the same
            // DeviceInformation sees the reset values.
            info.Clear();
            _iodd = new _IODD();
        }
    }

    /// <summary>
    /// Identification details read from a device, with defaults that Clear restores.
    /// </summary>
    public class DeviceInformation
    {
        public int gi_VendorID = 0;
        public int gi_DeviceID = 0;
        public string gs_ProductID = "";
        public string gs_ProductText = "";
        public string gi_SerialNumber = "";
        public string gi_RevisionId = "";

        public int gi_PDInLength = 0;
        public int gi_PDOutLength = 0;
        public bool gb_SIOModeSupported = false;
        public Image gb_DeviceImage = CALDEREN.Properties.Resources.zg_logo_edge;

        // Device Standart
        public string gs_HardwareRevision = "";
        public string gs_FirmwareRevision = "";
        /// <summary>
        /// -1 marks "not read yet", unlike the other numeric fields, which default to 0.
        /// </summary>
        public int gi_DeviceFamilyID = -1;
        public List<int> gl_DeviceModes = new List<int>(); // Поддерживаемые Режимы работы
        public string gs_AppSpecTag = "";
        public string gs_ProductName = "";
        public string gs_iodd_xml_path = "";

        public DeviceInformation()
        {

        }
        /// <summary>
        /// Resets every field to the value of its initializer. gl_DeviceModes is emptied in place
        /// rather than reallocated, so outside references to the list stay valid.
        /// </summary>
        public void Clear()
        {
            gi_VendorID = 0;
            gi_DeviceID = 0;
            gs_ProductID = "";
            gs_ProductText = "";
            gi_SerialNumber = "";
            gi_RevisionId = "";
            gs_AppSpecTag = "";

            gi_PDInLength = 0;
            gi_PDOutLength = 0;
            gb_SIOModeSupported = false;
            gs_iodd_xml_path = "";
            gb_DeviceImage = CALDEREN.Properties.Resources.zg_logo_edge;

            gs_HardwareRevision = "";
            gs_FirmwareRevision = "";
            gs_ProductName = "";
            gi_DeviceFamilyID = -1;
            gl_DeviceModes.Clear();

        }
    }

}
