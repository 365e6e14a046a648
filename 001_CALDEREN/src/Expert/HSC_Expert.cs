/*
 * Expert panel for a spindle sensor reached through an IO-Link master port. On Load it reads the
 * device's vendor text, loads a JSON sensor database, fills the type and model combo boxes, and
 * shows the device's current parameters, read through the ISDU indices the database lists by name.
 * The chosen type and model select one default-settings record, held in
 * uv_defaultSensorSettingsTabele. The offset text boxes edit that record, and the basic-settings
 * button writes it to the device property by property. Numbered buttons form a teach sequence:
 * password, serial, unlock, then four save steps that each add an offset to the averaged collet
 * position and write the sum only if it is above the value saved by the step before. Results
 * appear as green or red button borders, and fonts scale with the control's height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Threading;





using System.Drawing;
using System.Drawing.Drawing2D;

using System.Reflection;

using System.Diagnostics;
using CALDEREN.Constants;
using CALDEREN.Utility;

using CALDEREN.Wizard;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Languages;
using SENSOR_CONVERTER = CALDEREN.Description.HighSpeedCutter;


namespace CALDEREN.Expert
{
    /// <summary>
    /// Implements ILanguageChangable so a parent can relabel it through ChangeFormLanguage. Every
    /// device access asks HSC_Interface for the master port at the moment of the call, so no port
    /// number is cached in this control.
    /// </summary>
    public class HSC_Expert : UserControl, ILanguageChangable
    {
        #region Member

        /// <summary>
        /// _IolinkMaster writes ISDU data and hands back its result code through a ref argument,
        /// while util below returns the code directly; both paths treat 0 as success.
        /// </summary>
        IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        languages _lang = languages.GetInstance();
        /// <summary>
        /// Supplies the service-view-closed event subscribed in Load and ExchangeIodd, which is
        /// called after the basic settings are written.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        /// <summary>
        /// Provides the master port for every read and write and the averaged collet position that
        /// the four save buttons build on.
        /// </summary>
        HSC_Interface _hscInterfase = HSC_Interface.GetInstance();

        /// <summary>
        /// Stays null when the JSON database cannot be read; handlers that need records or
        /// parameter descriptions check it first and otherwise show a message, or get null or an
        /// empty string back.
        /// </summary>
        private DBModele.SensorROOTScheme _hscDb = null;
        /// <summary>
        /// Starts as an empty record and is replaced by the database record of the chosen type and
        /// model. The offset boxes, the pin-count toggle and the basic-settings write all use
        /// whatever object it holds at that moment, and changing the type or model puts the new
        /// record's offsets into the boxes.
        /// </summary>
        private DBModele.SensorDefaultSettings uv_defaultSensorSettingsTabele = new DBModele.SensorDefaultSettings();

        /// <summary>
        /// Output-signal scheme names in database order; a record's switch_output_signals value
        /// indexes into this list.
        /// </summary>
        List<String> lstStrSC_OutputSignals = new List<string>();
        /// <summary>
        /// Holds the two collet-signal names added in Load; switch_collet_signals 0 picks the
        /// first, 1 the second, and any larger value falls back to the first.
        /// </summary>
        List<String> lstStrSC_ColletSignal = new List<string>();


        /// <summary>
        /// Passed unchanged as the password argument of WritePassword in step 1; being protected, a
        /// derived class can set another value.
        /// </summary>
        protected string KeyWord = "<DEVICE_PASSWORD>";

        /// <summary>
        /// Holds SensorManufactor, taken from the vendor text, and the two decoded
        /// temperature-sensor types; SetSensorDefaultControls reads SensorManufactor to decide
        /// which controls are editable.
        /// </summary>
        SENSOR_CONVERTER sensor_converter = new SENSOR_CONVERTER();

        /// <summary>
        /// Performs the ISDU reads, which come back as text for every data type and are converted
        /// by the caller, and the writes that return their result code.
        /// </summary>
        CALDEREN.Utility.IoLinkMasterUtility util = new IoLinkMasterUtility();

        /// <summary>
        /// Copy of one database record's id, type and model, used to map the spindle type number
        /// read from the device back to combo box entries.
        /// </summary>
        public class CONVERTOR_MODEL
        {
            public int id = 0;
            public string type = String.Empty;
            public string subtype = String.Empty;
        }
        /// <summary>
        /// Searched with Find, so when several entries match an id or a type and model pair, the
        /// first one is used.
        /// </summary>
        List<CONVERTOR_MODEL> sc_models = new List<CONVERTOR_MODEL>();

        #endregion


        public HSC_Expert()
        {
            // Builds the controls and wires the Load, Resize, click, Leave and selection handlers;
            // no device access happens before Load.
            InitializeComponent();
            // Removes the subscription made in Load once the control is disposed.
            Disposed += (s, e) => _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }

        /// <summary>
        /// Sets every caption from the language table by key, then asks child controls that
        /// implement ILanguageChangable to relabel themselves. Only direct children of this control
        /// and of tl_hsc are visited. That reaches expert_HSC_Monitor1 and tl_TeachData themselves,
        /// but not the controls inside tl_TeachData; their captions are the ones set explicitly
        /// above.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lbl_SC_with_min.Text = _lang.GetLanguageText("localisetiontext_min");
            lblSC_with_max.Text = _lang.GetLanguageText("localisetiontext_max");
            lbl_SC_without_min.Text = _lang.GetLanguageText("localisetiontext_min");
            lblSC_without_max.Text = _lang.GetLanguageText("localisetiontext_max");
            lblSC_collet_open_min.Text = _lang.GetLanguageText("localisetiontext_min");
            lblSC_collet_open_max.Text = _lang.GetLanguageText("localisetiontext_max");

            lblSensorTyp.Text = _lang.GetLanguageText("localisetiontext_sensor_type");
            lblModel.Text = _lang.GetLanguageText("localisetiontext_model");



            lblTempSensorDetect.Text = _lang.GetLanguageText("localisetiontext_Automatic_temperature_sensor_detection");
            lblSC_TempMotorType.Text = _lang.GetLanguageText("localisetiontext_Motor_temperature_sensor_type");
            lblSC_TempLagerType.Text = _lang.GetLanguageText("localisetiontext_Lager_temperature_sensor_type");
            lblSC_SwitchOutputSignal.Text = _lang.GetLanguageText("localisetiontext_Output_signals");

            lblSC_ColletSignal.Text = _lang.GetLanguageText("localisetiontext_Collet_signal");
            lblSC_WithoutTool.Text = _lang.GetLanguageText("localisetiontext_Without_tool");
            lblSC_WithTool.Text = _lang.GetLanguageText("localisetiontext_With_tool");

            lblSC_collet_open.Text = _lang.GetLanguageText("localisetiontext_Collet_open");
            lblSC_ThresholdLoadCnt.Text = _lang.GetLanguageText("localisetiontext_Threshold_load_cnt");
            lblSC_RecTimeLoadCnt.Text = _lang.GetLanguageText("localisetiontext_Rec_time_load_cnt");
            lblSC_PinCount.Text = _lang.GetLanguageText("localisetiontext_Pin_count");
            lblSC_PositionOffset.Text = _lang.GetLanguageText("localisetiontext_Position_offset");


            btnSC_write_password.Text = _lang.GetLanguageText("localisetiontext_1_write_password");
            btnSC_write_serial.Text = _lang.GetLanguageText("localisetiontext_2_write_serial");
            btnSC_unlock_teach.Text = _lang.GetLanguageText("localisetiontext_3_unlock_teach");
            btnSC_DefaultSettings.Text = _lang.GetLanguageText("localisetiontext_Write_basic_settings");
            btnSC_without_tool_max.Text = _lang.GetLanguageText("localisetiontext_5_Save_value_without_tool_MAX");
            btnSC_with_tool_min.Text = _lang.GetLanguageText("localisetiontext_6_Save_value_with_tool_MIN");
            btnSC_with_tool_max.Text = _lang.GetLanguageText("localisetiontext_7_Save_value_with_tool_MAX");
            btnSC_collet_open_min.Text = _lang.GetLanguageText("localisetiontext_8_Save_value_with_collet_open_MIN");


            btnSC_TogglePinCount.Text = _lang.GetLanguageText("localisetiontext_change_pin_count");
            btnSC_factory_settings.Text = _lang.GetLanguageText("localisetiontext_factory_settings");

            // Do all controls in controls
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    // Requests a repaint so the control draws its new text without waiting for
                    // another paint.
                    ctrl.Invalidate();
                }
            }

            // Do all controls in table layout
            foreach (Control ctrl in tl_hsc.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

        }


        /// <summary>
        /// Runs the whole start-up in order: captions, the event subscription, the fixed
        /// collet-signal names, and finally LoadSensorView, which talks to the device.
        /// </summary>
        private void HSC_Expert_Load(object sender, EventArgs e)
        {
            // set text language
            ChangeFormLanguage();
            // Each Load adds one subscription, which lasts until the event fires once
            // (OnServiceViewClosedExtern removes it) or the control is disposed.
            _wInterface.onServiceViewClosedExternEvent += OnServiceViewClosedExtern;

            // Both lists are cleared so a repeated Load does not duplicate entries; the
            // output-signal names are filled later from the database.
            lstStrSC_OutputSignals.Clear();
            lstStrSC_ColletSignal.Clear();
            lstStrSC_ColletSignal.Add("standard");
            lstStrSC_ColletSignal.Add("invertiert");

            LoadSensorView();
        }

        #region DATABASE


        /// <summary>
        /// Loads the view from the device and the database, and reports any exception in one
        /// message box. The HSC_DB helper prepares and reads JSON_HSC_DB.json and hands over the
        /// parsed scheme. Without it, only the controls are set up.
        /// </summary>
        private void LoadSensorView()
        {
            try
            {
                // Read first because SetSensorDefaultControls at the end depends on
                // SensorManufactor. This call has no try of its own, so a failed read jumps
                // straight to the catch below and skips the database and the control setup.
                ReadSC_ManufactureTypeFromISDU();

                CALDEREN.JSON_DB.HSC_DB hsc = new JSON_DB.HSC_DB();
                hsc.HSC_DB_Initialize();
                hsc.CheckOrCreateLocalCopyOfJson("JSON_HSC_DB.json");
                hsc.ReadJsonHscDb();
                _hscDb = hsc.getHscDb();

                if (_hscDb != null)
                {
                    // LoadSensorModels must come before ReadSC_DatenFromISDU, which searches
                    // sc_models. LoadSensorTypeFromDbToCombobox already loads defaults through the
                    // selection event, but at that moment lstStrSC_OutputSignals is still empty.
                    // The explicit LoadSensorDefaultSettingsFromDb call therefore repeats the load
                    // with the signal names in place. ReadSC_DatenFromISDU runs last so device
                    // values overwrite the database defaults in the shared displays.
                    LoadSensorModels();
                    LoadSensorTypeFromDbToCombobox();
                    LoadSensorDefaultSettingsFromDb();
                    ReadSC_DatenFromISDU();
                }
                else
                {
                    MessageBox.Show(this, "No JSON_HSC_DB file found. Working without database.", "", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
                // Runs with or without a database, so the offset boxes and the pin-count button
                // always match SensorManufactor.
                SetSensorDefaultControls();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\nLoad sensor view. Connection error.", "Exception");
            }
        }

        /// <summary>
        /// Copies the id, type and model of each semicode record into sc_models; a failure on one
        /// record shows a message and the loop goes on with the next.
        /// </summary>
        private void LoadSensorModels()
        {
            foreach (DBModele.SensorDefaultSettings a in _hscDb.semicode)
            {
                try
                {
                    CONVERTOR_MODEL sc_md = new CONVERTOR_MODEL();
                    sc_md.id = a.id;
                    sc_md.type = a.type;
                    sc_md.subtype = a.model;

                    sc_models.Add(sc_md);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\nLoad sensor models from DB. Converting error.", "Exception");
                }
            }
        }

        /// <summary>
        /// Rebuilds the model list from the records whose type equals the selected type, in
        /// database order, and selects the first model. Setting SelectedIndex on the freshly
        /// cleared list fires cmbSensorSubType_SelectedIndexChanged, which loads the default record
        /// for that type and model.
        /// </summary>
        private void FillPossibleSubTypes()
        {
            cmbSensorSubType.Items.Clear();
            string filter = cmbSensorType.Items[cmbSensorType.SelectedIndex].ToString();
            List<DBModele.SensorDefaultSettings> result = _hscDb.semicode.FindAll(o => o.type == filter).ToList();
            foreach (DBModele.SensorDefaultSettings a in result)
            {
                cmbSensorSubType.Items.Add(a.model);
            }
            if (cmbSensorSubType.Items.Count > 0)
                cmbSensorSubType.SelectedIndex = 0;
        }
        /// <summary>
        /// Lists each semicode type once, then fills the output-signal names from the scheme list
        /// and shows the first one. Any exception, including an empty scheme list at the index
        /// below, ends in one message box.
        /// </summary>
        private void LoadSensorTypeFromDbToCombobox()
        {
            try
            {
                cmbSensorType.Items.Clear();
                // Example: records with types A, B, A, C give the items A, B, C, and the
                // preselection below picks B.
                List<string> cmbItems = _hscDb.semicode.Select(o => o.type).Distinct().ToList();
                foreach (string a in cmbItems)
                {
                    cmbSensorType.Items.Add(a);
                }
                if (cmbSensorType.Items.Count > 0)
                {
                    // This preselects the second distinct type, or the first when there is only
                    // one. Setting it fires
                    // cmbSensorType_SelectedIndexChanged, which fills subtypes and loads defaults
                    // before the line below runs.
                    cmbSensorType.SelectedIndex = (cmbSensorType.Items.Count > 1) ? 1 : 0;
                    FillPossibleSubTypes();
                }


                lstStrSC_OutputSignals.Clear();
                // Rebuilt from scratch each time so repeated calls do not append duplicates.
                foreach (var a in _hscDb.scheme.schemes)
                {
                    lstStrSC_OutputSignals.Add(a.name);
                }
                dispSwitchOutputSignals.Text = lstStrSC_OutputSignals[0];

            }
            catch (Exception b)
            {
                MessageBox.Show("Load data base process exception." + b.Message);
            }
        }
        /// <summary>
        /// Finds the record for the selected type and model and shows its defaults. With an empty
        /// model name, it accepts a record whose model is the literal text null or is empty;
        /// otherwise type and model must both match exactly with case-sensitive Equals. The first
        /// match wins. With no match, id stays -1, and unless some record has that id, nothing on
        /// screen changes.
        /// </summary>
        private void LoadSensorDefaultSettingsFromDb()
        {
            try
            {
                int id = (int)-1;

                string type = cmbSensorType.Items[cmbSensorType.SelectedIndex].ToString();
                string subtype = cmbSensorSubType.Items[cmbSensorSubType.SelectedIndex].ToString();

                foreach (var a in _hscDb.semicode)
                {

                    if (String.IsNullOrEmpty(subtype))
                    {
                        if (a.type.Equals(type) && (a.model.Equals("null") || a.model.Equals("")))
                        {
                            id = a.id;
                            break;
                        }
                    }
                    else
                    {
                        if (a.type.Equals(type) && a.model.Equals(subtype))
                        {
                            id = a.id;
                            break;
                        }
                    }
                }
                DBModele.SensorDefaultSettings result = _hscDb.semicode.Find(x => x.id == id);

                if (result != null)
                {
                    uv_defaultSensorSettingsTabele = result;

                    // indexCnt starts at 0, so an out-of-range output-signal index shows the first
                    // scheme name. Example: with three schemes, 2 shows the third name and 5 shows
                    // the first.
                    int indexCnt = 0;
                    // Switch Output signal
                    if (uv_defaultSensorSettingsTabele.switch_output_signals < lstStrSC_OutputSignals.Count)
                        indexCnt = uv_defaultSensorSettingsTabele.switch_output_signals;
                    if (lstStrSC_OutputSignals.Count > 0)
                        dispSwitchOutputSignals.Text = lstStrSC_OutputSignals[indexCnt];

                    // Switch collet signal
                    if (uv_defaultSensorSettingsTabele.switch_collet_signals < lstStrSC_ColletSignal.Count)
                        indexCnt = uv_defaultSensorSettingsTabele.switch_collet_signals;
                    else
                        indexCnt = 0;
                    dispSwitchColletSignal.Text = lstStrSC_ColletSignal[indexCnt];

                    // Pin conunt
                    dispSC_Pin_Coutn.Text = uv_defaultSensorSettingsTabele.pin_count.ToString();

                    // Rec time load comunt
                    dispSC_rec_time_load_cnt.Text = uv_defaultSensorSettingsTabele.rec_time_load_counter.ToString();

                    // Threshhold load count
                    dispSC_threshold_load_cnt.Text = uv_defaultSensorSettingsTabele.threshold_load_counter.ToString();


                    // Offsets
                    txt_SC_OffsetWithoutToolMax.Text = uv_defaultSensorSettingsTabele.offset_without_tool_max.ToString();
                    // These offsets are what the save buttons add to the collet position; editing
                    // a box changes this record through its Leave handler.
                    txt_SC_OffsetWithToolMim.Text = uv_defaultSensorSettingsTabele.offset_with_tool_min.ToString();
                    txt_SC_OffsetWithToolMax.Text = uv_defaultSensorSettingsTabele.offset_with_tool_max.ToString();
                    txt_SC_OffsetColletOpenMim.Text = uv_defaultSensorSettingsTabele.offset_collet_open_min.ToString();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Load data base process exception." + e.Message);
            }
        }
        /// <summary>
        /// Returns the database description (index, subindex, type) of the parameter whose name
        /// equals the argument. It returns null without a database or when no name matches, and
        /// callers use null to skip the read or write.
        /// </summary>
        private DBModele.SensorParametersScheme FindParameter(string name)
        {
            if (_hscDb != null)
            {
                DBModele.SensorParametersScheme result = _hscDb.parameters.Find(x => x.name == name);
                return result;
            }
            return null;
        }
        /// <summary>
        /// Called only after the user confirms in btnSC_factory_settings_Click. It writes the
        /// one-byte value 170 to index 0x0FD2, subindex 0, and shows any exception in a message
        /// box.
        /// </summary>
        private void ResetWNO()
        {
            try
            {
                byte[] buffer = new byte[1];
                buffer[0] = (byte)170;

                int res = 0;
                res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), 0x0FD2, 0, ref buffer);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Same work as cmbSensorType_SelectedIndexChanged: refills the models for the selected
        /// type, then loads that record's defaults.
        /// </summary>
        private void cmbSC_SensorType_ItemClickedEvent(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_hscDb != null)
            {
                FillPossibleSubTypes();
                LoadSensorDefaultSettingsFromDb();
            }
            else
            {
                MessageBox.Show(this, "No data base file found. Working without database.", "", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }
        private void SearchAndAddGripperToDb(DBUtilitiy dbcon, int gripID, string sNum)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error new SN." + ex.Message);
            }
        }
        /// <summary>
        /// Returns the database id of the first model whose type and model both match, or 0 when
        /// none does, so a result of 0 can also mean not found.
        /// </summary>
        private int SearchModelIndex(string type, string subtype)
        {
            int model_index = 0;

            CONVERTOR_MODEL result = sc_models.Find(x => x.type == type && x.subtype == subtype);
            if (result != null)
                model_index = result.id;

            return model_index;
        }

        /// <summary>
        /// Maps the raw value read from the device to a sensor kind and a display name. 0, 1, 2,
        /// 170 and 255 have their own entries; 240 and any other value become notDefined with the
        /// name " - ". Example: a read of 1 shows PT1000.
        /// </summary>
        private SENSOR_CONVERTER.ST_TempSensor GetTempSenorType(int isdu_value)
        {
            // The struct local is definitely assigned because every branch, including default,
            // sets both fields before the return.
            SENSOR_CONVERTER.ST_TempSensor sensor;

            switch (isdu_value)
            {
                case 0:
                    sensor.eTempSensor_type = SENSOR_CONVERTER.E_TempSensor.e_KTY84;
                    sensor.name = "KTY84";
                    break;
                case 1:
                    sensor.eTempSensor_type = SENSOR_CONVERTER.E_TempSensor.e_PT1000;
                    sensor.name = "PT1000";
                    break;
                case 2:
                    sensor.eTempSensor_type = SENSOR_CONVERTER.E_TempSensor.e_PT100;
                    sensor.name = "PT100";
                    break;
                case 255:
                    sensor.eTempSensor_type = SENSOR_CONVERTER.E_TempSensor.e_tempTest;
                    sensor.name = "tempTest";
                    break;
                case 170:
                    sensor.eTempSensor_type = SENSOR_CONVERTER.E_TempSensor.e_noSensor;
                    sensor.name = "noSensor";
                    break;
                case 240:
                default:
                    sensor.eTempSensor_type = SENSOR_CONVERTER.E_TempSensor.e_notDefined;
                    sensor.name = " - ";
                    break;
            }
            return sensor;

        }

        /// <summary>
        /// Both values start at 0xFA (250), which has no case and so maps to " - ". If a read
        /// throws, including when Convert.ToByte gets text outside 0 to 255, the empty catch keeps
        /// that start value for any value not yet read. The Lager type comes from index 0x022E and
        /// the motor type from 0x022D.
        /// </summary>
        private void ReadSC_TemperaturSenorType_FromISDU()
        {
            int isdu_lt = 0xFA;
            int isdu_mt = 0xFA;

            try
            {
                int port = _hscInterfase.GetMasterPort();
                isdu_lt = System.Convert.ToByte(util.IOLINK_ReadIsdu(port, 0x022E, 0, E_DATA_TYPE.UINT8));
                isdu_mt = System.Convert.ToByte(util.IOLINK_ReadIsdu(port, 0x022D, 0, E_DATA_TYPE.UINT8));
            }
            catch { }
            sensor_converter.TempSensorMotor = GetTempSenorType(isdu_mt);
            dispTempMotorTyp.Text = sensor_converter.TempSensorMotor.name;

            sensor_converter.TempSensorLager = GetTempSenorType(isdu_lt);
            dispTempLagerType.Text = sensor_converter.TempSensorLager.name;

        }
        /// <summary>
        /// Reads the vendor text at index 0x17 and sets SensorManufactor to 1 only when it starts
        /// with SWA000009, otherwise to 0. Read failures are not caught here and reach the caller.
        /// </summary>
        private void ReadSC_ManufactureTypeFromISDU()
        {
            int port = _hscInterfase.GetMasterPort();
            string vendor = util.IOLINK_ReadIsdu(port, (int)0x17, 0, E_DATA_TYPE.STRING);
            if (vendor.StartsWith("SWA000009"))
                sensor_converter.SensorManufactor = 1;
            else
                sensor_converter.SensorManufactor = 0;
        }

        /// <summary>
        /// Reads one named parameter using the index, subindex and type listed in the database. It
        /// returns an empty string when the name is unknown or there is no database, so the display
        /// shows a blank.
        /// </summary>
        private string ReadParameterFromISDU(int port, string name)
        {
            string value = string.Empty;

            DBModele.SensorParametersScheme p_out = FindParameter(name);
            if (p_out != null)
            {
                value = util.IOLINK_ReadIsdu(port, p_out.index,
                      p_out.subindex, DatatypeConverter.RevertEnumDataType(p_out.type));
            }
            return value;
        }
        /// <summary>
        /// Refreshes the view from the device in this order: temperature sensor types, the spindle
        /// type number (index 0x022B, UINT16), the serial (index 0x015), then six teach values and
        /// three counters by parameter name. A spindle type equal to a known model id selects that
        /// type and model. Each resulting selection change loads the record's defaults before the
        /// device values below overwrite the shared displays.
        /// </summary>
        private void ReadSC_DatenFromISDU()
        {
            ReadSC_TemperaturSenorType_FromISDU();

            int port = _hscInterfase.GetMasterPort();

            int spindle_type = System.Convert.ToUInt16(util.IOLINK_ReadIsdu(port, (ushort)0x022B, 0, E_DATA_TYPE.UINT16));

            string sn_spindle = util.IOLINK_ReadIsdu(port, (ushort)0x015, 0, E_DATA_TYPE.STRING);
            txt_SC_serial.Text = sn_spindle;

            CONVERTOR_MODEL result = sc_models.Find(x => x.id == spindle_type);
            if (result != null)
            {
                // FindString returns the first item that starts with the text, ignoring case, or
                // -1 when none does, and -1 clears the selection. Setting the type first refills
                // the model list that the next search uses.
                int pos = cmbSensorType.FindString(result.type);
                cmbSensorType.SelectedIndex = pos;
                pos = cmbSensorSubType.FindString(result.subtype);
                cmbSensorSubType.SelectedIndex = pos;

            }
            dispSC_without_tool_min.Text = ReadParameterFromISDU(port, "value_without_tool_min");
            dispSC_without_tool_max.Text = ReadParameterFromISDU(port, "clamped_without_tool_max");
            dispSC_with_tool_min.Text = ReadParameterFromISDU(port, "clamped_with_tool_min");
            dispSC_with_tool_max.Text = ReadParameterFromISDU(port, "clamped_with_tool_max");
            dispSC_collet_min.Text = ReadParameterFromISDU(port, "clamped_collet_open_min");
            dispSC_collet_max.Text = ReadParameterFromISDU(port, "value_collet_open_max");
            // A failed pin-count read falls back to showing 2, one of the two values the toggle
            // writes. The other reads are not guarded, and an exception there ends the refresh at
            // the caller.
            try
            {
                dispSC_Pin_Coutn.Text = ReadParameterFromISDU(port, "pin_count");
            }
            catch
            {
                dispSC_Pin_Coutn.Text = "2";
            }
            dispSC_rec_time_load_cnt.Text = ReadParameterFromISDU(port, "rec_time_load_counter");
            dispSC_threshold_load_cnt.Text = ReadParameterFromISDU(port, "threshold_load_counter");

        }
        /// <summary>
        /// Resets the step-button borders to the standard colour. It then shows the pin-count
        /// button and makes the offset boxes editable on the lighter background 120,120,120 only
        /// when SensorManufactor is 1. Otherwise the boxes are read-only on the darker 56,56,56.
        /// </summary>
        private void SetSensorDefaultControls()
        {
            System.Drawing.Color clrBorder = Color.FromArgb(44, 85, 177);
            System.Drawing.Color clrBackground = Color.FromArgb(120, 120, 120);
            System.Drawing.Color clrForecolor = Color.FromArgb(56, 56, 56);

            // standard border colors
            btnSC_write_password.BorderColor = LayoutConstants.clrStandart;
            btnSC_write_serial.BorderColor = LayoutConstants.clrStandart;
            btnSC_unlock_teach.BorderColor = LayoutConstants.clrStandart;
            btnSC_factory_settings.BorderColor = LayoutConstants.clrStandart;
            btnSC_DefaultSettings.BorderColor = LayoutConstants.clrStandart;

            btnSC_without_tool_max.BorderColor = LayoutConstants.clrStandart;
            btnSC_with_tool_min.BorderColor = LayoutConstants.clrStandart;
            btnSC_with_tool_max.BorderColor = LayoutConstants.clrStandart;
            btnSC_collet_open_min.BorderColor = LayoutConstants.clrStandart;
            btnSC_TogglePinCount.BorderColor = LayoutConstants.clrStandart;

            System.Drawing.Color currentBackColor = clrForecolor;
            bool enableControls = false;

            if (sensor_converter.SensorManufactor == 1)
            {
                enableControls = true;
                currentBackColor = clrBackground;
            }
            btnSC_TogglePinCount.Visible = enableControls;

            txt_SC_OffsetWithoutToolMax.ReadOnly = !enableControls;
            txt_SC_OffsetWithToolMim.ReadOnly = !enableControls;
            txt_SC_OffsetWithToolMax.ReadOnly = !enableControls;
            txt_SC_OffsetColletOpenMim.ReadOnly = !enableControls;

            txt_SC_OffsetWithoutToolMax.BackColor = currentBackColor;
            txt_SC_OffsetWithToolMim.BackColor = currentBackColor;
            txt_SC_OffsetWithToolMax.BackColor = currentBackColor;
            txt_SC_OffsetColletOpenMim.BackColor = currentBackColor;


        }

        /// <summary>
        /// Writes the text box content, encoded with Encoding.Default, to index 0xFA1, subindex 0.
        /// It returns true only when the write reports 0. An empty box shows a message and returns
        /// false, as does any exception after it is shown.
        /// </summary>
        private bool WriteSerialNumber(TextBox tb)
        {
            try
            {
                if (String.IsNullOrEmpty(tb.Text))
                {
                    MessageBox.Show("Seriel number is empty!");
                }
                else
                {
                    int res = 0;

                    byte[] serialNumber = System.Text.Encoding.Default.GetBytes(tb.Text);

                    _IolinkMaster.WritePortIsdu(_hscInterfase.GetMasterPort(), 0xFA1, 0, ref serialNumber, ref res);
                    if (res == 0)
                        return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;

        }


        #region UI controls
        /// <summary>
        /// Loads the defaults for the selected model, or reports that no database is loaded.
        /// </summary>
        private void cmbSC_SensorSubType_ItemClickedEvent(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_hscDb != null)
            {
                LoadSensorDefaultSettingsFromDb();
            }
            else
            {
                MessageBox.Show(this, "No data base file found. Working without database.", "", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Step 1: sends KeyWord to the master port through a fresh IoLinkMasterUtility. On success
        /// it re-reads the temperature sensor types and moves focus to the serial box for step 2;
        /// on failure only the border turns red.
        /// </summary>
        private void btnSC_write_password_Click(object sender, EventArgs e)
        {
            IoLinkMasterUtility _ioUtil = new IoLinkMasterUtility();
            bool result = false;

            result = _ioUtil.WritePassword(KeyWord, _hscInterfase.GetMasterPort());

            if (result)
            {
                btnSC_write_password.BorderColor = Color.LimeGreen;
                ReadSC_TemperaturSenorType_FromISDU();
                txt_SC_serial.Select();
            }
            else
                btnSC_write_password.BorderColor = Color.Red;
        }

        /// <summary>
        /// Step 2: reads the serial at index 21 (0x15, the same index ReadSC_DatenFromISDU reads)
        /// and compares it with the box, ignoring case. An equal serial is not rewritten and marks
        /// the button red; otherwise the result of WriteSerialNumber decides green or red. Example:
        /// device ab12 and box AB12 count as equal.
        /// </summary>
        private void btnSC_write_serial_Click(object sender, EventArgs e)
        {

            string currentSerial = util.IOLINK_ReadIsdu(_hscInterfase.GetMasterPort(), 21, 0, E_DATA_TYPE.STRING);
            int result = String.Compare(currentSerial, txt_SC_serial.Text, true);
            if (result == 0)
                btnSC_write_serial.BorderColor = Color.Red;
            else
            {
                bool res = WriteSerialNumber(txt_SC_serial);
                if (res)
                    btnSC_write_serial.BorderColor = Color.LimeGreen;
                else
                    btnSC_write_serial.BorderColor = Color.Red;
            }

        }
        /// <summary>
        /// Step 3: writes 0x1672 as two bytes to index 0x022A. On a little-endian machine
        /// BitConverter gives the low byte first, so the array is reversed to send 0x16 then 0x72,
        /// most significant first; a big-endian machine already gives that order. A result of 0
        /// marks the button green.
        /// </summary>
        private void btnSC_unlock_teach_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] data = BitConverter.GetBytes((short)0x1672);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(data);
                }

                int res = 0;
                res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), 0x022A, 0, ref data);
                if (res == 0)
                    btnSC_unlock_teach.BorderColor = Color.LimeGreen;
                else
                    btnSC_unlock_teach.BorderColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the basic settings. It first reloads the record for the current type and model,
        /// then walks every public property of the record by reflection. A property whose name
        /// equals a database parameter name is converted to bytes for that parameter's type and
        /// written to its index and subindex; other properties are skipped. Failed writes are
        /// collected and listed in one dialog, and the border shows clrOn when none failed,
        /// clrWrong otherwise.
        /// </summary>
        private void btnSC_DefaultSettings_Click(object sender, EventArgs e)
        {
            if (_hscDb != null)
            {
                LoadSensorDefaultSettingsFromDb();
            }
            else
            {
                MessageBox.Show(this, "No JSON_HSC_DB data base file found. Working without database.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            List<string> lstMessage = new List<string>();
            try
            {
                int port = _hscInterfase.GetMasterPort();
                #region  DB --> ISDU
                lstMessage.Clear();

                foreach (PropertyInfo propertyInfo in uv_defaultSensorSettingsTabele.GetType().GetProperties())
                {
                    string key = propertyInfo.Name;
                    object value = propertyInfo.GetValue(uv_defaultSensorSettingsTabele, null);
                    // A null property value throws here; the outer catch then shows the message,
                    // and the remaining properties are not written.
                    string val = value.ToString();
                    DBModele.SensorParametersScheme p_out = FindParameter(key);
                    if (p_out != null)
                    {
                        byte[] buffer = DatatypeConverter.ConvertToByteArray(val,
                            DatatypeConverter.RevertEnumDataType(p_out.type));

                        // Numeric values are reversed to most-significant-byte first on
                        // little-endian machines; STRING and UINT32X6 buffers keep the order
                        // ConvertToByteArray produced.
                        if (BitConverter.IsLittleEndian)
                        {
                            if (!p_out.type.Equals("STRING") && !p_out.type.Equals("UINT32X6"))
                            {
                                Array.Reverse(buffer);
                            }
                        }
                        int res = 0;
                        _IolinkMaster.WritePortIsdu(port, p_out.index, p_out.subindex, ref buffer, ref res);

                        if (res != 0)
                        {
                            // Each failure is recorded as index.subindex(name); for example, index
                            // 100, subindex 2 and name x give 100.2(x).
                            lstMessage.Add(p_out.index.ToString() + "." + p_out.subindex.ToString() + "(" + p_out.name + ")");
                        }
                    }
                }
                if (lstMessage.Count == 0)
                    btnSC_DefaultSettings.BorderColor = LayoutConstants.clrOn;
                else
                    btnSC_DefaultSettings.BorderColor = LayoutConstants.clrWrong;


                if (lstMessage.Count > 0)
                {
                    using (var formMessageBox = new MessageBoxDialog())
                    {
                        string strIndex = string.Empty;
                        foreach (string s in lstMessage)
                        {
                            strIndex = strIndex + " " + s + "\n";
                        }
                        formMessageBox.SetMessage("Index write error", "Indexen:\n " + strIndex + "... not available.\nPlease update the Firmware to Version > SWA000062_E00.");
                        formMessageBox.buttons = MessageBoxButtons.OK;

                        DialogResult dialogresult = formMessageBox.ShowDialog();
                        if (dialogresult == DialogResult.OK)
                        {
                        }
                    }
                }
                #endregion

                // These run only after all writes, so ReadSC_DatenFromISDU shows what the device
                // now holds in place of the loaded defaults, and the monitor image is redrawn.
                _wInterface.ExchangeIodd();     // reRead online page
                ReadSC_DatenFromISDU();
                expert_HSC_Monitor1.RedrawDeviceImage();     // Redraw Monitor graph
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Parses the box as a signed 16-bit integer into the current record. On text such as abc,
        /// an empty box, or a number outside -32768 to 32767, the message is shown and the record
        /// keeps its old value. The last line always rewrites the box from the record, so it shows
        /// the stored value either way; for example, +05 becomes 5.
        /// </summary>
        private void txt_SC_OffsetWithoutToolMax_Leave(object sender, EventArgs e)
        {
            try
            {
                uv_defaultSensorSettingsTabele.offset_without_tool_max = Convert.ToInt16(txt_SC_OffsetWithoutToolMax.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wrong input value" + ex.Message, "Input eroor");
            }
            txt_SC_OffsetWithoutToolMax.Text = uv_defaultSensorSettingsTabele.offset_without_tool_max.ToString();
        }

        /// <summary>
        /// Same parse-and-restore pattern as txt_SC_OffsetWithoutToolMax_Leave, for
        /// offset_with_tool_min.
        /// </summary>
        private void txt_SC_OffsetWithToolMim_Leave(object sender, EventArgs e)
        {
            try
            {
                uv_defaultSensorSettingsTabele.offset_with_tool_min = Convert.ToInt16(txt_SC_OffsetWithToolMim.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wrong input value" + ex.Message, "Input eroor");
            }
            txt_SC_OffsetWithToolMim.Text = uv_defaultSensorSettingsTabele.offset_with_tool_min.ToString();
        }

        /// <summary>
        /// Same parse-and-restore pattern, for offset_with_tool_max.
        /// </summary>
        private void txt_SC_OffsetWithToolMax_Leave(object sender, EventArgs e)
        {
            try
            {
                uv_defaultSensorSettingsTabele.offset_with_tool_max = Convert.ToInt16(txt_SC_OffsetWithToolMax.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wrong input value" + ex.Message, "Input eroor");
            }
            txt_SC_OffsetWithToolMax.Text = uv_defaultSensorSettingsTabele.offset_with_tool_max.ToString();

        }

        /// <summary>
        /// Same parse-and-restore pattern, for offset_collet_open_min.
        /// </summary>
        private void txt_SC_OffsetColletOpenMim_Leave(object sender, EventArgs e)
        {
            try
            {
                uv_defaultSensorSettingsTabele.offset_collet_open_min = Convert.ToInt16(txt_SC_OffsetColletOpenMim.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wrong input value" + ex.Message, "Input eroor");
            }
            txt_SC_OffsetColletOpenMim.Text = uv_defaultSensorSettingsTabele.offset_collet_open_min.ToString();

        }
        /// <summary>
        /// Step 5: adds the without-tool-max offset to the averaged collet position. The sum is
        /// written only if it is above the without-tool-min value on screen and below 0x1001
        /// (4097). Example: position 1500 plus offset 120 gives 1620, accepted when the display
        /// shows 1400 and rejected when it shows 1700. A display that does not parse, such as an
        /// empty one, throws in Convert and is shown by the catch.
        /// </summary>
        private void btnSC_without_tool_max_Click(object sender, EventArgs e)
        {
            try
            {
                ushort clamped = (ushort)(_hscInterfase.GetAvgColletPosition() + uv_defaultSensorSettingsTabele.offset_without_tool_max);

                if ((clamped > Convert.ToUInt16(dispSC_without_tool_min.Text)) && (clamped < 0x1001))
                {                // Write to ISDU
                    byte[] val = BitConverter.GetBytes((Int16)clamped);
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(val);
                    }
                    // Stays -1 when the parameter is not in the database, which marks the button
                    // red. On result 0 the display takes the new value and the border turns green.
                    int res = -1;
                    DBModele.SensorParametersScheme p_out = FindParameter("clamped_without_tool_max");
                    if (p_out != null)
                    {
                        res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), p_out.index,
                            p_out.subindex, ref val);
                    }
                    if (res == 0)
                    {
                        btnSC_without_tool_max.BorderColor = Color.LimeGreen;
                        dispSC_without_tool_max.Text = clamped.ToString();
                    }
                    else
                        btnSC_without_tool_max.BorderColor = Color.Red;

                }
                else
                    btnSC_without_tool_max.BorderColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Step 6: works like step 5 with the with-tool-min offset, but its lower bound is the
        /// without-tool-max value from step 5. The teach values must therefore rise from one step
        /// to the next.
        /// </summary>
        private void btnSC_with_tool_min_Click(object sender, EventArgs e)
        {
            try
            {
                ushort clamped = (ushort)(_hscInterfase.GetAvgColletPosition() + uv_defaultSensorSettingsTabele.offset_with_tool_min);

                if ((clamped > Convert.ToUInt16(dispSC_without_tool_max.Text)) && (clamped < 0x1001))
                {                // Write to ISDU
                    byte[] val = BitConverter.GetBytes((Int16)clamped);
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(val);
                    }

                    int res = -1;
                    DBModele.SensorParametersScheme p_out = FindParameter("clamped_with_tool_min");
                    if (p_out != null)
                    {
                        res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), p_out.index,
                            p_out.subindex, ref val);
                    }

                    if (res == 0)
                    {
                        btnSC_with_tool_min.BorderColor = Color.LimeGreen;
                        dispSC_with_tool_min.Text = clamped.ToString();
                    }
                    else
                        btnSC_with_tool_min.BorderColor = Color.Red;
                }
                else
                    btnSC_with_tool_min.BorderColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Step 7: works like step 5 with the with-tool-max offset; its lower bound is the
        /// with-tool-min value from step 6.
        /// </summary>
        private void btnSC_with_tool_max_Click(object sender, EventArgs e)
        {
            try
            {
                ushort clamped = (ushort)(_hscInterfase.GetAvgColletPosition() + uv_defaultSensorSettingsTabele.offset_with_tool_max);

                if ((clamped > Convert.ToUInt16(dispSC_with_tool_min.Text)) && (clamped < 0x1001))
                {                // Write to ISDU
                    byte[] val = BitConverter.GetBytes((Int16)clamped);
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(val);
                    }
                    int res = -1;
                    DBModele.SensorParametersScheme p_out = FindParameter("clamped_with_tool_max");
                    if (p_out != null)
                    {
                        res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), p_out.index,
                            p_out.subindex, ref val);
                    }

                    if (res == 0)
                    {
                        btnSC_with_tool_max.BorderColor = Color.LimeGreen;
                        dispSC_with_tool_max.Text = clamped.ToString();
                    }
                    else
                        btnSC_with_tool_max.BorderColor = Color.Red;
                }
                else
                    btnSC_with_tool_max.BorderColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Step 8: works like step 5 with the collet-open-min offset; its lower bound is the
        /// with-tool-max value from step 7, and the result goes to the collet-min display.
        /// </summary>
        private void btnSC_collet_open_min_Click(object sender, EventArgs e)
        {
            try
            {
                ushort clamped = (ushort)(_hscInterfase.GetAvgColletPosition() + uv_defaultSensorSettingsTabele.offset_collet_open_min);

                if ((clamped > Convert.ToUInt16(dispSC_with_tool_max.Text)) && (clamped < 0x1001))
                {                // Write to ISDU
                    byte[] val = BitConverter.GetBytes((Int16)clamped);
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(val);
                    }
                    int res = -1;
                    DBModele.SensorParametersScheme p_out = FindParameter("clamped_collet_open_min");
                    if (p_out != null)
                    {
                        res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), p_out.index,
                            p_out.subindex, ref val);
                    }

                    if (res == 0)
                    {
                        btnSC_collet_open_min.BorderColor = Color.LimeGreen;
                        dispSC_collet_min.Text = clamped.ToString();
                    }
                    else
                        btnSC_collet_open_min.BorderColor = Color.Red;
                }
                else
                    btnSC_collet_open_min.BorderColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Writes the other pin count. A display of exactly 2 writes 4; any other text, including 4
        /// or an empty display, writes 2. The one-byte value goes to the pin_count parameter, and
        /// only on result 0 are the display and the current record updated.
        /// </summary>
        private void btnSC_TogglePinCount_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] val = new byte[1];
                val[0] = Convert.ToByte((dispSC_Pin_Coutn.Text == "2") ? 4 : 2);


                int res = -1;
                DBModele.SensorParametersScheme p_out = FindParameter("pin_count");
                if (p_out != null)
                {
                    res = util.IOLINK_WritePortIsdu(_hscInterfase.GetMasterPort(), p_out.index,
                        p_out.subindex, ref val);
                }

                if (res == 0)
                {
                    btnSC_TogglePinCount.BorderColor = Color.LimeGreen;
                    dispSC_Pin_Coutn.Text = val[0].ToString();
                    uv_defaultSensorSettingsTabele.pin_count = val[0];
                }
                else
                    btnSC_TogglePinCount.BorderColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation; only Yes calls ResetWNO and marks the button green, and No leaves
        /// everything unchanged.
        /// </summary>
        private void btnSC_factory_settings_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Are you sure?", "Write factory settings", MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ResetWNO();
                btnSC_factory_settings.BorderColor = Color.LimeGreen;
            }
        }

        #endregion
        #region UI element chanalged evens

        /// <summary>
        /// Fires for user choices and whenever code sets SelectedIndex, as
        /// LoadSensorTypeFromDbToCombobox and ReadSC_DatenFromISDU do. Refilling the models may
        /// already load defaults through the model handler before the explicit load here.
        /// </summary>
        private void cmbSensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_hscDb != null)
            {
                FillPossibleSubTypes();
                LoadSensorDefaultSettingsFromDb();
            }
            else
            {
                MessageBox.Show(this, "No data base file found. Working without database.", "", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Also runs whenever FillPossibleSubTypes or ReadSC_DatenFromISDU changes the model index,
        /// and each time it replaces the shown defaults.
        /// </summary>
        private void cmbSensorSubType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_hscDb != null)
            {
                LoadSensorDefaultSettingsFromDb();
            }
            else
            {
                MessageBox.Show(this, "No data base file found. Working without database.", "", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Scales fonts in tl_TeachData with the control height, taking 773 pixels as the height at
        /// which the base sizes 16 and 20 apply. Example: a client height of 647 gives 16 × 647 /
        /// 773 ≈ 13.4 and 20 × 647 / 773 ≈ 16.7. A zero size returns early, so no zero-height font
        /// is created.
        /// </summary>
        private void HSC_Expert_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new System.Drawing.Size(0, 0)) return;
            //*** Find out how big the container is
            float screenHeight = this.ClientSize.Height;
            const float nativeScreenHeigth = 773F;


            float height32 = 16f * (screenHeight / nativeScreenHeigth);
            Font font32 = ControlsUtilityFunktions.CreateNewFont(height32, 1f, FontStyle.Regular);


            float height21 = 16F * (screenHeight / nativeScreenHeigth);
            Font font21 = ControlsUtilityFunktions.CreateNewFont(height21, 1f, FontStyle.Regular);

            float height45 = 20f * (screenHeight / nativeScreenHeigth);
            Font font45 = ControlsUtilityFunktions.CreateNewFont(height45, 1f, FontStyle.Regular);

            float height40 = 20f * (screenHeight / nativeScreenHeigth);
            Font font40 = ControlsUtilityFunktions.CreateNewFont(height40, 1f, FontStyle.Regular);

            float height52 = 20f * (screenHeight / nativeScreenHeigth);
            Font font52 = ControlsUtilityFunktions.CreateNewFont(height52, 1f, FontStyle.Regular);

            // Only direct children of tl_TeachData are changed. The first type test that matches
            // decides the font, so the order of the checks matters for a control that fits more
            // than one type.
            foreach (Control ctrl in tl_TeachData.Controls)
            {
                if (ctrl is ButtonWithLable)
                {
                    (ctrl as ButtonWithLable).Font = font32;
                }
                else if (ctrl is LabelWithFrame)
                {
                    (ctrl as LabelWithFrame).Font = font45;
                }
                else if (ctrl is Label)
                {
                    (ctrl as Label).Font = font21;
                }
                else if (ctrl is TextBox)
                {
                    (ctrl as TextBox).Font = font40;
                }
                else if (ctrl is ComboBox)
                {
                    (ctrl as ComboBox).Font = font52;
                }
            }
        }

        /// <summary>
        /// Runs UpdateView and then unsubscribes, so it runs at most once for each subscription
        /// made in Load.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }
        private void UpdateView()
        {
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base UserControl dispose itself
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_hsc = new System.Windows.Forms.TableLayoutPanel();
            this.tl_TeachData = new System.Windows.Forms.TableLayoutPanel();
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbSensorSubType = new System.Windows.Forms.ComboBox();
            this.lblSensorTyp = new System.Windows.Forms.Label();
            this.dispSC_Pin_Coutn = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_rec_time_load_cnt = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_threshold_load_cnt = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_collet_max = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_collet_min = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_with_tool_max = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_with_tool_min = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_without_tool_max = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSC_without_tool_min = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSwitchColletSignal = new CALDEREN.Layouts.LabelWithFrame();
            this.dispSwitchOutputSignals = new CALDEREN.Layouts.LabelWithFrame();
            this.dispTempLagerType = new CALDEREN.Layouts.LabelWithFrame();
            this.dispTempMotorTyp = new CALDEREN.Layouts.LabelWithFrame();
            this.btnSC_collet_open_min = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_with_tool_max = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_with_tool_min = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_without_tool_max = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_TogglePinCount = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_factory_settings = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_write_password = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_write_serial = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_unlock_teach = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSC_DefaultSettings = new CALDEREN.Layouts.ButtonWithLable();
            this.lblTempSensorDetect = new System.Windows.Forms.Label();
            this.lbl_SC_line4 = new System.Windows.Forms.Label();
            this.lbl_SC_line3 = new System.Windows.Forms.Label();
            this.lbl_SC_line2 = new System.Windows.Forms.Label();
            this.lblSC_collet_open_min = new System.Windows.Forms.Label();
            this.lbl_SC_with_min = new System.Windows.Forms.Label();
            this.lbl_SC_without_min = new System.Windows.Forms.Label();
            this.txt_SC_OffsetColletOpenMim = new System.Windows.Forms.TextBox();
            this.txt_SC_OffsetWithToolMax = new System.Windows.Forms.TextBox();
            this.txt_SC_OffsetWithToolMim = new System.Windows.Forms.TextBox();
            this.txt_SC_OffsetWithoutToolMax = new System.Windows.Forms.TextBox();
            this.lblSC_PositionOffset = new System.Windows.Forms.Label();
            this.lblSC_TempLagerType = new System.Windows.Forms.Label();
            this.lblSC_TempMotorType = new System.Windows.Forms.Label();
            this.lblSC_collet_open = new System.Windows.Forms.Label();
            this.lblSC_with_max = new System.Windows.Forms.Label();
            this.lblSC_WithTool = new System.Windows.Forms.Label();
            this.lblSC_without_max = new System.Windows.Forms.Label();
            this.lblSC_collet_open_max = new System.Windows.Forms.Label();
            this.lblSC_ThresholdLoadCnt = new System.Windows.Forms.Label();
            this.lblSC_RecTimeLoadCnt = new System.Windows.Forms.Label();
            this.lblSC_ColletSignal = new System.Windows.Forms.Label();
            this.lblSC_SwitchOutputSignal = new System.Windows.Forms.Label();
            this.lblSC_WithoutTool = new System.Windows.Forms.Label();
            this.txt_SC_serial = new System.Windows.Forms.TextBox();
            this.lblSC_PinCount = new System.Windows.Forms.Label();
            this.lbl_SC_line1 = new System.Windows.Forms.Label();
            this.cmbSensorType = new System.Windows.Forms.ComboBox();
            this.expert_HSC_Monitor1 = new CALDEREN.Expert.Expert_HSC_Monitor();
            this.tl_hsc.SuspendLayout();
            this.tl_TeachData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_hsc
            // 
            this.tl_hsc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_hsc.ColumnCount = 2;
            this.tl_hsc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_hsc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tl_hsc.Controls.Add(this.tl_TeachData, 1, 0);
            this.tl_hsc.Controls.Add(this.expert_HSC_Monitor1, 0, 0);
            this.tl_hsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_hsc.Location = new System.Drawing.Point(0, 0);
            this.tl_hsc.Name = "tl_hsc";
            this.tl_hsc.RowCount = 1;
            this.tl_hsc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_hsc.Size = new System.Drawing.Size(1170, 647);
            this.tl_hsc.TabIndex = 0;
            // 
            // tl_TeachData
            // 
            this.tl_TeachData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_TeachData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_TeachData.ColumnCount = 14;
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_TeachData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tl_TeachData.Controls.Add(this.lblModel, 8, 0);
            this.tl_TeachData.Controls.Add(this.cmbSensorSubType, 9, 0);
            this.tl_TeachData.Controls.Add(this.lblSensorTyp, 1, 0);
            this.tl_TeachData.Controls.Add(this.dispSC_Pin_Coutn, 6, 19);
            this.tl_TeachData.Controls.Add(this.dispSC_rec_time_load_cnt, 6, 18);
            this.tl_TeachData.Controls.Add(this.dispSC_threshold_load_cnt, 6, 17);
            this.tl_TeachData.Controls.Add(this.dispSC_collet_max, 6, 15);
            this.tl_TeachData.Controls.Add(this.dispSC_collet_min, 6, 14);
            this.tl_TeachData.Controls.Add(this.dispSC_with_tool_max, 6, 12);
            this.tl_TeachData.Controls.Add(this.dispSC_with_tool_min, 6, 11);
            this.tl_TeachData.Controls.Add(this.dispSC_without_tool_max, 6, 9);
            this.tl_TeachData.Controls.Add(this.dispSC_without_tool_min, 6, 8);
            this.tl_TeachData.Controls.Add(this.dispSwitchColletSignal, 6, 6);
            this.tl_TeachData.Controls.Add(this.dispSwitchOutputSignals, 6, 5);
            this.tl_TeachData.Controls.Add(this.dispTempLagerType, 6, 3);
            this.tl_TeachData.Controls.Add(this.dispTempMotorTyp, 6, 2);
            this.tl_TeachData.Controls.Add(this.btnSC_collet_open_min, 9, 14);
            this.tl_TeachData.Controls.Add(this.btnSC_with_tool_max, 9, 12);
            this.tl_TeachData.Controls.Add(this.btnSC_with_tool_min, 9, 11);
            this.tl_TeachData.Controls.Add(this.btnSC_without_tool_max, 9, 9);
            this.tl_TeachData.Controls.Add(this.btnSC_TogglePinCount, 8, 19);
            this.tl_TeachData.Controls.Add(this.btnSC_factory_settings, 12, 19);
            this.tl_TeachData.Controls.Add(this.btnSC_write_password, 12, 1);
            this.tl_TeachData.Controls.Add(this.btnSC_write_serial, 12, 2);
            this.tl_TeachData.Controls.Add(this.btnSC_unlock_teach, 12, 3);
            this.tl_TeachData.Controls.Add(this.btnSC_DefaultSettings, 4, 4);
            this.tl_TeachData.Controls.Add(this.lblTempSensorDetect, 1, 1);
            this.tl_TeachData.Controls.Add(this.lbl_SC_line4, 1, 16);
            this.tl_TeachData.Controls.Add(this.lbl_SC_line3, 1, 13);
            this.tl_TeachData.Controls.Add(this.lbl_SC_line2, 1, 10);
            this.tl_TeachData.Controls.Add(this.lblSC_collet_open_min, 4, 14);
            this.tl_TeachData.Controls.Add(this.lbl_SC_with_min, 4, 11);
            this.tl_TeachData.Controls.Add(this.lbl_SC_without_min, 4, 8);
            this.tl_TeachData.Controls.Add(this.txt_SC_OffsetColletOpenMim, 8, 14);
            this.tl_TeachData.Controls.Add(this.txt_SC_OffsetWithToolMax, 8, 12);
            this.tl_TeachData.Controls.Add(this.txt_SC_OffsetWithToolMim, 8, 11);
            this.tl_TeachData.Controls.Add(this.txt_SC_OffsetWithoutToolMax, 8, 9);
            this.tl_TeachData.Controls.Add(this.lblSC_PositionOffset, 8, 8);
            this.tl_TeachData.Controls.Add(this.lblSC_TempLagerType, 1, 3);
            this.tl_TeachData.Controls.Add(this.lblSC_TempMotorType, 1, 2);
            this.tl_TeachData.Controls.Add(this.lblSC_collet_open, 1, 14);
            this.tl_TeachData.Controls.Add(this.lblSC_with_max, 4, 12);
            this.tl_TeachData.Controls.Add(this.lblSC_WithTool, 1, 11);
            this.tl_TeachData.Controls.Add(this.lblSC_without_max, 4, 9);
            this.tl_TeachData.Controls.Add(this.lblSC_collet_open_max, 4, 15);
            this.tl_TeachData.Controls.Add(this.lblSC_ThresholdLoadCnt, 1, 17);
            this.tl_TeachData.Controls.Add(this.lblSC_RecTimeLoadCnt, 1, 18);
            this.tl_TeachData.Controls.Add(this.lblSC_ColletSignal, 1, 6);
            this.tl_TeachData.Controls.Add(this.lblSC_SwitchOutputSignal, 1, 5);
            this.tl_TeachData.Controls.Add(this.lblSC_WithoutTool, 1, 8);
            this.tl_TeachData.Controls.Add(this.txt_SC_serial, 9, 2);
            this.tl_TeachData.Controls.Add(this.lblSC_PinCount, 1, 19);
            this.tl_TeachData.Controls.Add(this.lbl_SC_line1, 1, 7);
            this.tl_TeachData.Controls.Add(this.cmbSensorType, 4, 0);
            this.tl_TeachData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_TeachData.Location = new System.Drawing.Point(295, 3);
            this.tl_TeachData.Name = "tl_TeachData";
            this.tl_TeachData.RowCount = 21;
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.8999999F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.8999999F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.8999999F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.8999999F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_TeachData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.4F));
            this.tl_TeachData.Size = new System.Drawing.Size(872, 641);
            this.tl_TeachData.TabIndex = 241;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblModel.ForeColor = System.Drawing.Color.White;
            this.lblModel.Location = new System.Drawing.Point(400, 3);
            this.lblModel.Margin = new System.Windows.Forms.Padding(3);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(116, 32);
            this.lblModel.TabIndex = 333;
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSensorSubType
            // 
            this.cmbSensorSubType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            this.tl_TeachData.SetColumnSpan(this.cmbSensorSubType, 3);
            this.cmbSensorSubType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSensorSubType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSensorSubType.ForeColor = System.Drawing.Color.White;
            this.cmbSensorSubType.FormattingEnabled = true;
            this.cmbSensorSubType.Location = new System.Drawing.Point(522, 5);
            this.cmbSensorSubType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cmbSensorSubType.Name = "cmbSensorSubType";
            this.cmbSensorSubType.Size = new System.Drawing.Size(176, 28);
            this.cmbSensorSubType.TabIndex = 332;
            this.cmbSensorSubType.SelectedIndexChanged += new System.EventHandler(this.cmbSensorSubType_SelectedIndexChanged);
            // 
            // lblSensorTyp
            // 
            this.lblSensorTyp.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSensorTyp, 2);
            this.lblSensorTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSensorTyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSensorTyp.ForeColor = System.Drawing.Color.White;
            this.lblSensorTyp.Location = new System.Drawing.Point(11, 3);
            this.lblSensorTyp.Margin = new System.Windows.Forms.Padding(3);
            this.lblSensorTyp.Name = "lblSensorTyp";
            this.lblSensorTyp.Size = new System.Drawing.Size(168, 32);
            this.lblSensorTyp.TabIndex = 331;
            this.lblSensorTyp.Text = "Sensor type";
            this.lblSensorTyp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dispSC_Pin_Coutn
            // 
            this.dispSC_Pin_Coutn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_Pin_Coutn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_Pin_Coutn.BorderWidth = 3;
            this.dispSC_Pin_Coutn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_Pin_Coutn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_Pin_Coutn.ForeColor = System.Drawing.Color.White;
            this.dispSC_Pin_Coutn.Location = new System.Drawing.Point(270, 593);
            this.dispSC_Pin_Coutn.Name = "dispSC_Pin_Coutn";
            this.dispSC_Pin_Coutn.Size = new System.Drawing.Size(116, 32);
            this.dispSC_Pin_Coutn.TabIndex = 329;
            this.dispSC_Pin_Coutn.Text = "Text";
            this.dispSC_Pin_Coutn.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_Pin_Coutn.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_rec_time_load_cnt
            // 
            this.dispSC_rec_time_load_cnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_rec_time_load_cnt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_rec_time_load_cnt.BorderWidth = 3;
            this.dispSC_rec_time_load_cnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_rec_time_load_cnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_rec_time_load_cnt.ForeColor = System.Drawing.Color.White;
            this.dispSC_rec_time_load_cnt.Location = new System.Drawing.Point(270, 555);
            this.dispSC_rec_time_load_cnt.Name = "dispSC_rec_time_load_cnt";
            this.dispSC_rec_time_load_cnt.Size = new System.Drawing.Size(116, 32);
            this.dispSC_rec_time_load_cnt.TabIndex = 328;
            this.dispSC_rec_time_load_cnt.Text = "Text";
            this.dispSC_rec_time_load_cnt.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_rec_time_load_cnt.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_threshold_load_cnt
            // 
            this.dispSC_threshold_load_cnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_threshold_load_cnt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_threshold_load_cnt.BorderWidth = 3;
            this.dispSC_threshold_load_cnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_threshold_load_cnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_threshold_load_cnt.ForeColor = System.Drawing.Color.White;
            this.dispSC_threshold_load_cnt.Location = new System.Drawing.Point(270, 517);
            this.dispSC_threshold_load_cnt.Name = "dispSC_threshold_load_cnt";
            this.dispSC_threshold_load_cnt.Size = new System.Drawing.Size(116, 32);
            this.dispSC_threshold_load_cnt.TabIndex = 327;
            this.dispSC_threshold_load_cnt.Text = "Text";
            this.dispSC_threshold_load_cnt.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_threshold_load_cnt.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_collet_max
            // 
            this.dispSC_collet_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_collet_max.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_collet_max.BorderWidth = 3;
            this.dispSC_collet_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_collet_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_collet_max.ForeColor = System.Drawing.Color.White;
            this.dispSC_collet_max.Location = new System.Drawing.Point(270, 474);
            this.dispSC_collet_max.Name = "dispSC_collet_max";
            this.dispSC_collet_max.Size = new System.Drawing.Size(116, 32);
            this.dispSC_collet_max.TabIndex = 326;
            this.dispSC_collet_max.Text = "Text";
            this.dispSC_collet_max.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_collet_max.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_collet_min
            // 
            this.dispSC_collet_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_collet_min.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_collet_min.BorderWidth = 3;
            this.dispSC_collet_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_collet_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_collet_min.ForeColor = System.Drawing.Color.White;
            this.dispSC_collet_min.Location = new System.Drawing.Point(270, 436);
            this.dispSC_collet_min.Name = "dispSC_collet_min";
            this.dispSC_collet_min.Size = new System.Drawing.Size(116, 32);
            this.dispSC_collet_min.TabIndex = 325;
            this.dispSC_collet_min.Text = "Text";
            this.dispSC_collet_min.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_collet_min.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_with_tool_max
            // 
            this.dispSC_with_tool_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_with_tool_max.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_with_tool_max.BorderWidth = 3;
            this.dispSC_with_tool_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_with_tool_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_with_tool_max.ForeColor = System.Drawing.Color.White;
            this.dispSC_with_tool_max.Location = new System.Drawing.Point(270, 393);
            this.dispSC_with_tool_max.Name = "dispSC_with_tool_max";
            this.dispSC_with_tool_max.Size = new System.Drawing.Size(116, 32);
            this.dispSC_with_tool_max.TabIndex = 324;
            this.dispSC_with_tool_max.Text = "Text";
            this.dispSC_with_tool_max.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_with_tool_max.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_with_tool_min
            // 
            this.dispSC_with_tool_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_with_tool_min.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_with_tool_min.BorderWidth = 3;
            this.dispSC_with_tool_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_with_tool_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_with_tool_min.ForeColor = System.Drawing.Color.White;
            this.dispSC_with_tool_min.Location = new System.Drawing.Point(270, 355);
            this.dispSC_with_tool_min.Name = "dispSC_with_tool_min";
            this.dispSC_with_tool_min.Size = new System.Drawing.Size(116, 32);
            this.dispSC_with_tool_min.TabIndex = 323;
            this.dispSC_with_tool_min.Text = "Text";
            this.dispSC_with_tool_min.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_with_tool_min.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_without_tool_max
            // 
            this.dispSC_without_tool_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_without_tool_max.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_without_tool_max.BorderWidth = 3;
            this.dispSC_without_tool_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_without_tool_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_without_tool_max.ForeColor = System.Drawing.Color.White;
            this.dispSC_without_tool_max.Location = new System.Drawing.Point(270, 312);
            this.dispSC_without_tool_max.Name = "dispSC_without_tool_max";
            this.dispSC_without_tool_max.Size = new System.Drawing.Size(116, 32);
            this.dispSC_without_tool_max.TabIndex = 322;
            this.dispSC_without_tool_max.Text = "Text";
            this.dispSC_without_tool_max.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_without_tool_max.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSC_without_tool_min
            // 
            this.dispSC_without_tool_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSC_without_tool_min.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSC_without_tool_min.BorderWidth = 3;
            this.dispSC_without_tool_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSC_without_tool_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSC_without_tool_min.ForeColor = System.Drawing.Color.White;
            this.dispSC_without_tool_min.Location = new System.Drawing.Point(270, 274);
            this.dispSC_without_tool_min.Name = "dispSC_without_tool_min";
            this.dispSC_without_tool_min.Size = new System.Drawing.Size(116, 32);
            this.dispSC_without_tool_min.TabIndex = 321;
            this.dispSC_without_tool_min.Text = "Text";
            this.dispSC_without_tool_min.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSC_without_tool_min.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSwitchColletSignal
            // 
            this.dispSwitchColletSignal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSwitchColletSignal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSwitchColletSignal.BorderWidth = 3;
            this.dispSwitchColletSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSwitchColletSignal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSwitchColletSignal.ForeColor = System.Drawing.Color.White;
            this.dispSwitchColletSignal.Location = new System.Drawing.Point(270, 231);
            this.dispSwitchColletSignal.Name = "dispSwitchColletSignal";
            this.dispSwitchColletSignal.Size = new System.Drawing.Size(116, 32);
            this.dispSwitchColletSignal.TabIndex = 320;
            this.dispSwitchColletSignal.Text = "Text";
            this.dispSwitchColletSignal.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSwitchColletSignal.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispSwitchOutputSignals
            // 
            this.dispSwitchOutputSignals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispSwitchOutputSignals.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispSwitchOutputSignals.BorderWidth = 3;
            this.dispSwitchOutputSignals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispSwitchOutputSignals.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispSwitchOutputSignals.ForeColor = System.Drawing.Color.White;
            this.dispSwitchOutputSignals.Location = new System.Drawing.Point(270, 193);
            this.dispSwitchOutputSignals.Name = "dispSwitchOutputSignals";
            this.dispSwitchOutputSignals.Size = new System.Drawing.Size(116, 32);
            this.dispSwitchOutputSignals.TabIndex = 319;
            this.dispSwitchOutputSignals.Text = "Text";
            this.dispSwitchOutputSignals.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispSwitchOutputSignals.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispTempLagerType
            // 
            this.dispTempLagerType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispTempLagerType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispTempLagerType.BorderWidth = 3;
            this.dispTempLagerType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispTempLagerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispTempLagerType.ForeColor = System.Drawing.Color.White;
            this.dispTempLagerType.Location = new System.Drawing.Point(270, 117);
            this.dispTempLagerType.Name = "dispTempLagerType";
            this.dispTempLagerType.Size = new System.Drawing.Size(116, 32);
            this.dispTempLagerType.TabIndex = 318;
            this.dispTempLagerType.Text = "Text";
            this.dispTempLagerType.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispTempLagerType.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // dispTempMotorTyp
            // 
            this.dispTempMotorTyp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dispTempMotorTyp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.dispTempMotorTyp.BorderWidth = 3;
            this.dispTempMotorTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dispTempMotorTyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dispTempMotorTyp.ForeColor = System.Drawing.Color.White;
            this.dispTempMotorTyp.Location = new System.Drawing.Point(270, 79);
            this.dispTempMotorTyp.Name = "dispTempMotorTyp";
            this.dispTempMotorTyp.Size = new System.Drawing.Size(116, 32);
            this.dispTempMotorTyp.TabIndex = 317;
            this.dispTempMotorTyp.Text = "Text";
            this.dispTempMotorTyp.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.dispTempMotorTyp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // btnSC_collet_open_min
            // 
            this.btnSC_collet_open_min.AnimationCurtainEnabled = false;
            this.btnSC_collet_open_min.AnimationRippleEnabled = true;
            this.btnSC_collet_open_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_collet_open_min.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_collet_open_min.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_collet_open_min, 5);
            this.btnSC_collet_open_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_collet_open_min.ForeColor = System.Drawing.Color.White;
            this.btnSC_collet_open_min.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_collet_open_min.Location = new System.Drawing.Point(522, 436);
            this.btnSC_collet_open_min.Name = "btnSC_collet_open_min";
            this.btnSC_collet_open_min.Size = new System.Drawing.Size(347, 32);
            this.btnSC_collet_open_min.TabIndex = 316;
            this.btnSC_collet_open_min.Text = "   8 – Save value with collet open MIN";
            this.btnSC_collet_open_min.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_collet_open_min.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_collet_open_min.UseVisualStyleBackColor = false;
            this.btnSC_collet_open_min.Click += new System.EventHandler(this.btnSC_collet_open_min_Click);
            // 
            // btnSC_with_tool_max
            // 
            this.btnSC_with_tool_max.AnimationCurtainEnabled = false;
            this.btnSC_with_tool_max.AnimationRippleEnabled = true;
            this.btnSC_with_tool_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_with_tool_max.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_with_tool_max.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_with_tool_max, 5);
            this.btnSC_with_tool_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_with_tool_max.ForeColor = System.Drawing.Color.White;
            this.btnSC_with_tool_max.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_with_tool_max.Location = new System.Drawing.Point(522, 393);
            this.btnSC_with_tool_max.Name = "btnSC_with_tool_max";
            this.btnSC_with_tool_max.Size = new System.Drawing.Size(347, 32);
            this.btnSC_with_tool_max.TabIndex = 315;
            this.btnSC_with_tool_max.Text = "   7 - Save value with tool MAX";
            this.btnSC_with_tool_max.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_with_tool_max.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_with_tool_max.UseVisualStyleBackColor = false;
            this.btnSC_with_tool_max.Click += new System.EventHandler(this.btnSC_with_tool_max_Click);
            // 
            // btnSC_with_tool_min
            // 
            this.btnSC_with_tool_min.AnimationCurtainEnabled = false;
            this.btnSC_with_tool_min.AnimationRippleEnabled = true;
            this.btnSC_with_tool_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_with_tool_min.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_with_tool_min.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_with_tool_min, 5);
            this.btnSC_with_tool_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_with_tool_min.ForeColor = System.Drawing.Color.White;
            this.btnSC_with_tool_min.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_with_tool_min.Location = new System.Drawing.Point(522, 355);
            this.btnSC_with_tool_min.Name = "btnSC_with_tool_min";
            this.btnSC_with_tool_min.Size = new System.Drawing.Size(347, 32);
            this.btnSC_with_tool_min.TabIndex = 314;
            this.btnSC_with_tool_min.Text = "   6 - Save value with tool MIN";
            this.btnSC_with_tool_min.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_with_tool_min.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_with_tool_min.UseVisualStyleBackColor = false;
            this.btnSC_with_tool_min.Click += new System.EventHandler(this.btnSC_with_tool_min_Click);
            // 
            // btnSC_without_tool_max
            // 
            this.btnSC_without_tool_max.AnimationCurtainEnabled = false;
            this.btnSC_without_tool_max.AnimationRippleEnabled = true;
            this.btnSC_without_tool_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_without_tool_max.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_without_tool_max.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_without_tool_max, 5);
            this.btnSC_without_tool_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_without_tool_max.ForeColor = System.Drawing.Color.White;
            this.btnSC_without_tool_max.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_without_tool_max.Location = new System.Drawing.Point(522, 312);
            this.btnSC_without_tool_max.Name = "btnSC_without_tool_max";
            this.btnSC_without_tool_max.Size = new System.Drawing.Size(347, 32);
            this.btnSC_without_tool_max.TabIndex = 313;
            this.btnSC_without_tool_max.Text = "   5 - Save value without tool MAX";
            this.btnSC_without_tool_max.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_without_tool_max.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_without_tool_max.UseVisualStyleBackColor = false;
            this.btnSC_without_tool_max.Click += new System.EventHandler(this.btnSC_without_tool_max_Click);
            // 
            // btnSC_TogglePinCount
            // 
            this.btnSC_TogglePinCount.AnimationCurtainEnabled = false;
            this.btnSC_TogglePinCount.AnimationRippleEnabled = true;
            this.btnSC_TogglePinCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_TogglePinCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_TogglePinCount.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_TogglePinCount, 2);
            this.btnSC_TogglePinCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_TogglePinCount.ForeColor = System.Drawing.Color.White;
            this.btnSC_TogglePinCount.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_TogglePinCount.Location = new System.Drawing.Point(400, 593);
            this.btnSC_TogglePinCount.Name = "btnSC_TogglePinCount";
            this.btnSC_TogglePinCount.Size = new System.Drawing.Size(203, 32);
            this.btnSC_TogglePinCount.TabIndex = 312;
            this.btnSC_TogglePinCount.Text = " change pin count";
            this.btnSC_TogglePinCount.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSC_TogglePinCount.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_TogglePinCount.UseVisualStyleBackColor = false;
            this.btnSC_TogglePinCount.Click += new System.EventHandler(this.btnSC_TogglePinCount_Click);
            // 
            // btnSC_factory_settings
            // 
            this.btnSC_factory_settings.AnimationCurtainEnabled = false;
            this.btnSC_factory_settings.AnimationRippleEnabled = true;
            this.btnSC_factory_settings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_factory_settings.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_factory_settings.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_factory_settings, 2);
            this.btnSC_factory_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_factory_settings.ForeColor = System.Drawing.Color.White;
            this.btnSC_factory_settings.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_factory_settings.Location = new System.Drawing.Point(704, 593);
            this.btnSC_factory_settings.Name = "btnSC_factory_settings";
            this.btnSC_factory_settings.Size = new System.Drawing.Size(165, 32);
            this.btnSC_factory_settings.TabIndex = 311;
            this.btnSC_factory_settings.Text = " factory settings";
            this.btnSC_factory_settings.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSC_factory_settings.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_factory_settings.UseVisualStyleBackColor = false;
            this.btnSC_factory_settings.Click += new System.EventHandler(this.btnSC_factory_settings_Click);
            // 
            // btnSC_write_password
            // 
            this.btnSC_write_password.AnimationCurtainEnabled = false;
            this.btnSC_write_password.AnimationRippleEnabled = true;
            this.btnSC_write_password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_write_password.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_write_password.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_write_password, 2);
            this.btnSC_write_password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_write_password.ForeColor = System.Drawing.Color.White;
            this.btnSC_write_password.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_write_password.Location = new System.Drawing.Point(704, 41);
            this.btnSC_write_password.Name = "btnSC_write_password";
            this.btnSC_write_password.Size = new System.Drawing.Size(165, 32);
            this.btnSC_write_password.TabIndex = 310;
            this.btnSC_write_password.Text = "  1 - write password";
            this.btnSC_write_password.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_write_password.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_write_password.UseVisualStyleBackColor = false;
            this.btnSC_write_password.Click += new System.EventHandler(this.btnSC_write_password_Click);
            // 
            // btnSC_write_serial
            // 
            this.btnSC_write_serial.AnimationCurtainEnabled = false;
            this.btnSC_write_serial.AnimationRippleEnabled = true;
            this.btnSC_write_serial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_write_serial.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_write_serial.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_write_serial, 2);
            this.btnSC_write_serial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_write_serial.ForeColor = System.Drawing.Color.White;
            this.btnSC_write_serial.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_write_serial.Location = new System.Drawing.Point(704, 79);
            this.btnSC_write_serial.Name = "btnSC_write_serial";
            this.btnSC_write_serial.Size = new System.Drawing.Size(165, 32);
            this.btnSC_write_serial.TabIndex = 309;
            this.btnSC_write_serial.Text = "  2 - write serial";
            this.btnSC_write_serial.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_write_serial.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_write_serial.UseVisualStyleBackColor = false;
            this.btnSC_write_serial.Click += new System.EventHandler(this.btnSC_write_serial_Click);
            // 
            // btnSC_unlock_teach
            // 
            this.btnSC_unlock_teach.AnimationCurtainEnabled = false;
            this.btnSC_unlock_teach.AnimationRippleEnabled = true;
            this.btnSC_unlock_teach.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_unlock_teach.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_unlock_teach.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_unlock_teach, 2);
            this.btnSC_unlock_teach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_unlock_teach.ForeColor = System.Drawing.Color.White;
            this.btnSC_unlock_teach.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_unlock_teach.Location = new System.Drawing.Point(704, 117);
            this.btnSC_unlock_teach.Name = "btnSC_unlock_teach";
            this.btnSC_unlock_teach.Size = new System.Drawing.Size(165, 32);
            this.btnSC_unlock_teach.TabIndex = 308;
            this.btnSC_unlock_teach.Text = "  3 - unlock teach";
            this.btnSC_unlock_teach.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSC_unlock_teach.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_unlock_teach.UseVisualStyleBackColor = false;
            this.btnSC_unlock_teach.Click += new System.EventHandler(this.btnSC_unlock_teach_Click);
            // 
            // btnSC_DefaultSettings
            // 
            this.btnSC_DefaultSettings.AnimationCurtainEnabled = false;
            this.btnSC_DefaultSettings.AnimationRippleEnabled = true;
            this.btnSC_DefaultSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSC_DefaultSettings.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSC_DefaultSettings.BorderWidth = 3;
            this.tl_TeachData.SetColumnSpan(this.btnSC_DefaultSettings, 5);
            this.btnSC_DefaultSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSC_DefaultSettings.ForeColor = System.Drawing.Color.White;
            this.btnSC_DefaultSettings.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSC_DefaultSettings.Location = new System.Drawing.Point(193, 155);
            this.btnSC_DefaultSettings.Name = "btnSC_DefaultSettings";
            this.btnSC_DefaultSettings.Size = new System.Drawing.Size(323, 32);
            this.btnSC_DefaultSettings.TabIndex = 307;
            this.btnSC_DefaultSettings.Text = "Write basic settings";
            this.btnSC_DefaultSettings.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSC_DefaultSettings.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSC_DefaultSettings.UseVisualStyleBackColor = false;
            this.btnSC_DefaultSettings.Click += new System.EventHandler(this.btnSC_DefaultSettings_Click);
            // 
            // lblTempSensorDetect
            // 
            this.lblTempSensorDetect.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblTempSensorDetect, 6);
            this.lblTempSensorDetect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTempSensorDetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblTempSensorDetect.ForeColor = System.Drawing.Color.White;
            this.lblTempSensorDetect.Location = new System.Drawing.Point(11, 41);
            this.lblTempSensorDetect.Margin = new System.Windows.Forms.Padding(3);
            this.lblTempSensorDetect.Name = "lblTempSensorDetect";
            this.lblTempSensorDetect.Size = new System.Drawing.Size(375, 32);
            this.lblTempSensorDetect.TabIndex = 306;
            this.lblTempSensorDetect.Text = "Automatic temperature sensor detection 0..40°C";
            this.lblTempSensorDetect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SC_line4
            // 
            this.lbl_SC_line4.AutoSize = true;
            this.lbl_SC_line4.BackColor = System.Drawing.Color.White;
            this.tl_TeachData.SetColumnSpan(this.lbl_SC_line4, 12);
            this.lbl_SC_line4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SC_line4.Location = new System.Drawing.Point(10, 511);
            this.lbl_SC_line4.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_SC_line4.Name = "lbl_SC_line4";
            this.lbl_SC_line4.Size = new System.Drawing.Size(828, 1);
            this.lbl_SC_line4.TabIndex = 304;
            // 
            // lbl_SC_line3
            // 
            this.lbl_SC_line3.AutoSize = true;
            this.lbl_SC_line3.BackColor = System.Drawing.Color.White;
            this.tl_TeachData.SetColumnSpan(this.lbl_SC_line3, 12);
            this.lbl_SC_line3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SC_line3.Location = new System.Drawing.Point(10, 430);
            this.lbl_SC_line3.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_SC_line3.Name = "lbl_SC_line3";
            this.lbl_SC_line3.Size = new System.Drawing.Size(828, 1);
            this.lbl_SC_line3.TabIndex = 303;
            // 
            // lbl_SC_line2
            // 
            this.lbl_SC_line2.AutoSize = true;
            this.lbl_SC_line2.BackColor = System.Drawing.Color.White;
            this.tl_TeachData.SetColumnSpan(this.lbl_SC_line2, 12);
            this.lbl_SC_line2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SC_line2.Location = new System.Drawing.Point(10, 349);
            this.lbl_SC_line2.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_SC_line2.Name = "lbl_SC_line2";
            this.lbl_SC_line2.Size = new System.Drawing.Size(828, 1);
            this.lbl_SC_line2.TabIndex = 302;
            // 
            // lblSC_collet_open_min
            // 
            this.lblSC_collet_open_min.AutoSize = true;
            this.lblSC_collet_open_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_collet_open_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_collet_open_min.ForeColor = System.Drawing.Color.White;
            this.lblSC_collet_open_min.Location = new System.Drawing.Point(193, 436);
            this.lblSC_collet_open_min.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_collet_open_min.Name = "lblSC_collet_open_min";
            this.lblSC_collet_open_min.Size = new System.Drawing.Size(63, 32);
            this.lblSC_collet_open_min.TabIndex = 300;
            this.lblSC_collet_open_min.Text = "min";
            this.lblSC_collet_open_min.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SC_with_min
            // 
            this.lbl_SC_with_min.AutoSize = true;
            this.lbl_SC_with_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SC_with_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_SC_with_min.ForeColor = System.Drawing.Color.White;
            this.lbl_SC_with_min.Location = new System.Drawing.Point(193, 355);
            this.lbl_SC_with_min.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_SC_with_min.Name = "lbl_SC_with_min";
            this.lbl_SC_with_min.Size = new System.Drawing.Size(63, 32);
            this.lbl_SC_with_min.TabIndex = 299;
            this.lbl_SC_with_min.Text = "min";
            this.lbl_SC_with_min.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SC_without_min
            // 
            this.lbl_SC_without_min.AutoSize = true;
            this.lbl_SC_without_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SC_without_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_SC_without_min.ForeColor = System.Drawing.Color.White;
            this.lbl_SC_without_min.Location = new System.Drawing.Point(193, 274);
            this.lbl_SC_without_min.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_SC_without_min.Name = "lbl_SC_without_min";
            this.lbl_SC_without_min.Size = new System.Drawing.Size(63, 32);
            this.lbl_SC_without_min.TabIndex = 298;
            this.lbl_SC_without_min.Text = "min";
            this.lbl_SC_without_min.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_SC_OffsetColletOpenMim
            // 
            this.txt_SC_OffsetColletOpenMim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.txt_SC_OffsetColletOpenMim.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_SC_OffsetColletOpenMim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_SC_OffsetColletOpenMim.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.txt_SC_OffsetColletOpenMim.ForeColor = System.Drawing.Color.White;
            this.txt_SC_OffsetColletOpenMim.Location = new System.Drawing.Point(399, 437);
            this.txt_SC_OffsetColletOpenMim.Margin = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.txt_SC_OffsetColletOpenMim.Name = "txt_SC_OffsetColletOpenMim";
            this.txt_SC_OffsetColletOpenMim.Size = new System.Drawing.Size(118, 29);
            this.txt_SC_OffsetColletOpenMim.TabIndex = 297;
            this.txt_SC_OffsetColletOpenMim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_SC_OffsetColletOpenMim.Leave += new System.EventHandler(this.txt_SC_OffsetColletOpenMim_Leave);
            // 
            // txt_SC_OffsetWithToolMax
            // 
            this.txt_SC_OffsetWithToolMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.txt_SC_OffsetWithToolMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_SC_OffsetWithToolMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_SC_OffsetWithToolMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.txt_SC_OffsetWithToolMax.ForeColor = System.Drawing.Color.White;
            this.txt_SC_OffsetWithToolMax.Location = new System.Drawing.Point(399, 394);
            this.txt_SC_OffsetWithToolMax.Margin = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.txt_SC_OffsetWithToolMax.Name = "txt_SC_OffsetWithToolMax";
            this.txt_SC_OffsetWithToolMax.Size = new System.Drawing.Size(118, 29);
            this.txt_SC_OffsetWithToolMax.TabIndex = 295;
            this.txt_SC_OffsetWithToolMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_SC_OffsetWithToolMax.Leave += new System.EventHandler(this.txt_SC_OffsetWithToolMax_Leave);
            // 
            // txt_SC_OffsetWithToolMim
            // 
            this.txt_SC_OffsetWithToolMim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.txt_SC_OffsetWithToolMim.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_SC_OffsetWithToolMim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_SC_OffsetWithToolMim.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.txt_SC_OffsetWithToolMim.ForeColor = System.Drawing.Color.White;
            this.txt_SC_OffsetWithToolMim.Location = new System.Drawing.Point(399, 356);
            this.txt_SC_OffsetWithToolMim.Margin = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.txt_SC_OffsetWithToolMim.Name = "txt_SC_OffsetWithToolMim";
            this.txt_SC_OffsetWithToolMim.Size = new System.Drawing.Size(118, 29);
            this.txt_SC_OffsetWithToolMim.TabIndex = 293;
            this.txt_SC_OffsetWithToolMim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_SC_OffsetWithToolMim.Leave += new System.EventHandler(this.txt_SC_OffsetWithToolMim_Leave);
            // 
            // txt_SC_OffsetWithoutToolMax
            // 
            this.txt_SC_OffsetWithoutToolMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.txt_SC_OffsetWithoutToolMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_SC_OffsetWithoutToolMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_SC_OffsetWithoutToolMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.txt_SC_OffsetWithoutToolMax.ForeColor = System.Drawing.Color.White;
            this.txt_SC_OffsetWithoutToolMax.Location = new System.Drawing.Point(399, 313);
            this.txt_SC_OffsetWithoutToolMax.Margin = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.txt_SC_OffsetWithoutToolMax.Name = "txt_SC_OffsetWithoutToolMax";
            this.txt_SC_OffsetWithoutToolMax.Size = new System.Drawing.Size(118, 29);
            this.txt_SC_OffsetWithoutToolMax.TabIndex = 291;
            this.txt_SC_OffsetWithoutToolMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_SC_OffsetWithoutToolMax.Leave += new System.EventHandler(this.txt_SC_OffsetWithoutToolMax_Leave);
            // 
            // lblSC_PositionOffset
            // 
            this.lblSC_PositionOffset.AutoSize = true;
            this.lblSC_PositionOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_PositionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_PositionOffset.ForeColor = System.Drawing.Color.White;
            this.lblSC_PositionOffset.Location = new System.Drawing.Point(400, 274);
            this.lblSC_PositionOffset.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_PositionOffset.Name = "lblSC_PositionOffset";
            this.lblSC_PositionOffset.Size = new System.Drawing.Size(116, 32);
            this.lblSC_PositionOffset.TabIndex = 288;
            this.lblSC_PositionOffset.Text = "Position offset";
            this.lblSC_PositionOffset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSC_TempLagerType
            // 
            this.lblSC_TempLagerType.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_TempLagerType, 2);
            this.lblSC_TempLagerType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_TempLagerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_TempLagerType.ForeColor = System.Drawing.Color.White;
            this.lblSC_TempLagerType.Location = new System.Drawing.Point(11, 117);
            this.lblSC_TempLagerType.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_TempLagerType.Name = "lblSC_TempLagerType";
            this.lblSC_TempLagerType.Size = new System.Drawing.Size(168, 32);
            this.lblSC_TempLagerType.TabIndex = 286;
            this.lblSC_TempLagerType.Text = "Lager temperature sensor type";
            this.lblSC_TempLagerType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_TempMotorType
            // 
            this.lblSC_TempMotorType.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_TempMotorType, 2);
            this.lblSC_TempMotorType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_TempMotorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_TempMotorType.ForeColor = System.Drawing.Color.White;
            this.lblSC_TempMotorType.Location = new System.Drawing.Point(11, 79);
            this.lblSC_TempMotorType.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_TempMotorType.Name = "lblSC_TempMotorType";
            this.lblSC_TempMotorType.Size = new System.Drawing.Size(168, 32);
            this.lblSC_TempMotorType.TabIndex = 285;
            this.lblSC_TempMotorType.Text = "Motor temperature sensor type";
            this.lblSC_TempMotorType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_collet_open
            // 
            this.lblSC_collet_open.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_collet_open, 2);
            this.lblSC_collet_open.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_collet_open.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_collet_open.ForeColor = System.Drawing.Color.White;
            this.lblSC_collet_open.Location = new System.Drawing.Point(11, 436);
            this.lblSC_collet_open.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_collet_open.Name = "lblSC_collet_open";
            this.tl_TeachData.SetRowSpan(this.lblSC_collet_open, 2);
            this.lblSC_collet_open.Size = new System.Drawing.Size(168, 70);
            this.lblSC_collet_open.TabIndex = 278;
            this.lblSC_collet_open.Text = "Collet open";
            this.lblSC_collet_open.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_with_max
            // 
            this.lblSC_with_max.AutoSize = true;
            this.lblSC_with_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_with_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_with_max.ForeColor = System.Drawing.Color.White;
            this.lblSC_with_max.Location = new System.Drawing.Point(193, 393);
            this.lblSC_with_max.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_with_max.Name = "lblSC_with_max";
            this.lblSC_with_max.Size = new System.Drawing.Size(63, 32);
            this.lblSC_with_max.TabIndex = 277;
            this.lblSC_with_max.Text = "max";
            this.lblSC_with_max.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_WithTool
            // 
            this.lblSC_WithTool.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_WithTool, 2);
            this.lblSC_WithTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_WithTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_WithTool.ForeColor = System.Drawing.Color.White;
            this.lblSC_WithTool.Location = new System.Drawing.Point(11, 355);
            this.lblSC_WithTool.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_WithTool.Name = "lblSC_WithTool";
            this.tl_TeachData.SetRowSpan(this.lblSC_WithTool, 2);
            this.lblSC_WithTool.Size = new System.Drawing.Size(168, 70);
            this.lblSC_WithTool.TabIndex = 276;
            this.lblSC_WithTool.Text = "With tool";
            this.lblSC_WithTool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_without_max
            // 
            this.lblSC_without_max.AutoSize = true;
            this.lblSC_without_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_without_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_without_max.ForeColor = System.Drawing.Color.White;
            this.lblSC_without_max.Location = new System.Drawing.Point(193, 312);
            this.lblSC_without_max.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_without_max.Name = "lblSC_without_max";
            this.lblSC_without_max.Size = new System.Drawing.Size(63, 32);
            this.lblSC_without_max.TabIndex = 275;
            this.lblSC_without_max.Text = "max";
            this.lblSC_without_max.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_collet_open_max
            // 
            this.lblSC_collet_open_max.AutoSize = true;
            this.lblSC_collet_open_max.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSC_collet_open_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_collet_open_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_collet_open_max.ForeColor = System.Drawing.Color.White;
            this.lblSC_collet_open_max.Location = new System.Drawing.Point(193, 474);
            this.lblSC_collet_open_max.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_collet_open_max.Name = "lblSC_collet_open_max";
            this.lblSC_collet_open_max.Size = new System.Drawing.Size(63, 32);
            this.lblSC_collet_open_max.TabIndex = 270;
            this.lblSC_collet_open_max.Text = "max";
            this.lblSC_collet_open_max.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_ThresholdLoadCnt
            // 
            this.lblSC_ThresholdLoadCnt.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_ThresholdLoadCnt, 2);
            this.lblSC_ThresholdLoadCnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_ThresholdLoadCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_ThresholdLoadCnt.ForeColor = System.Drawing.Color.White;
            this.lblSC_ThresholdLoadCnt.Location = new System.Drawing.Point(11, 517);
            this.lblSC_ThresholdLoadCnt.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_ThresholdLoadCnt.Name = "lblSC_ThresholdLoadCnt";
            this.lblSC_ThresholdLoadCnt.Size = new System.Drawing.Size(168, 32);
            this.lblSC_ThresholdLoadCnt.TabIndex = 268;
            this.lblSC_ThresholdLoadCnt.Text = "Threshold load cnt";
            this.lblSC_ThresholdLoadCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_RecTimeLoadCnt
            // 
            this.lblSC_RecTimeLoadCnt.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_RecTimeLoadCnt, 2);
            this.lblSC_RecTimeLoadCnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_RecTimeLoadCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_RecTimeLoadCnt.ForeColor = System.Drawing.Color.White;
            this.lblSC_RecTimeLoadCnt.Location = new System.Drawing.Point(11, 555);
            this.lblSC_RecTimeLoadCnt.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_RecTimeLoadCnt.Name = "lblSC_RecTimeLoadCnt";
            this.lblSC_RecTimeLoadCnt.Size = new System.Drawing.Size(168, 32);
            this.lblSC_RecTimeLoadCnt.TabIndex = 266;
            this.lblSC_RecTimeLoadCnt.Text = "Rec time load cnt";
            this.lblSC_RecTimeLoadCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_ColletSignal
            // 
            this.lblSC_ColletSignal.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_ColletSignal, 2);
            this.lblSC_ColletSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_ColletSignal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_ColletSignal.ForeColor = System.Drawing.Color.White;
            this.lblSC_ColletSignal.Location = new System.Drawing.Point(11, 231);
            this.lblSC_ColletSignal.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_ColletSignal.Name = "lblSC_ColletSignal";
            this.lblSC_ColletSignal.Size = new System.Drawing.Size(168, 32);
            this.lblSC_ColletSignal.TabIndex = 263;
            this.lblSC_ColletSignal.Text = "Collet signal ";
            this.lblSC_ColletSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_SwitchOutputSignal
            // 
            this.lblSC_SwitchOutputSignal.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_SwitchOutputSignal, 2);
            this.lblSC_SwitchOutputSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_SwitchOutputSignal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_SwitchOutputSignal.ForeColor = System.Drawing.Color.White;
            this.lblSC_SwitchOutputSignal.Location = new System.Drawing.Point(11, 193);
            this.lblSC_SwitchOutputSignal.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_SwitchOutputSignal.Name = "lblSC_SwitchOutputSignal";
            this.lblSC_SwitchOutputSignal.Size = new System.Drawing.Size(168, 32);
            this.lblSC_SwitchOutputSignal.TabIndex = 261;
            this.lblSC_SwitchOutputSignal.Text = "Output signals";
            this.lblSC_SwitchOutputSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSC_WithoutTool
            // 
            this.tl_TeachData.SetColumnSpan(this.lblSC_WithoutTool, 2);
            this.lblSC_WithoutTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_WithoutTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_WithoutTool.ForeColor = System.Drawing.Color.White;
            this.lblSC_WithoutTool.Location = new System.Drawing.Point(11, 274);
            this.lblSC_WithoutTool.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_WithoutTool.Name = "lblSC_WithoutTool";
            this.tl_TeachData.SetRowSpan(this.lblSC_WithoutTool, 2);
            this.lblSC_WithoutTool.Size = new System.Drawing.Size(168, 70);
            this.lblSC_WithoutTool.TabIndex = 260;
            this.lblSC_WithoutTool.Text = "Without tool";
            this.lblSC_WithoutTool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_SC_serial
            // 
            this.txt_SC_serial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            this.tl_TeachData.SetColumnSpan(this.txt_SC_serial, 3);
            this.txt_SC_serial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_SC_serial.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.txt_SC_serial.ForeColor = System.Drawing.Color.White;
            this.txt_SC_serial.Location = new System.Drawing.Point(519, 78);
            this.txt_SC_serial.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txt_SC_serial.Name = "txt_SC_serial";
            this.txt_SC_serial.Size = new System.Drawing.Size(182, 29);
            this.txt_SC_serial.TabIndex = 252;
            this.txt_SC_serial.Text = "00001";
            this.txt_SC_serial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSC_PinCount
            // 
            this.lblSC_PinCount.AutoSize = true;
            this.tl_TeachData.SetColumnSpan(this.lblSC_PinCount, 2);
            this.lblSC_PinCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSC_PinCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSC_PinCount.ForeColor = System.Drawing.Color.White;
            this.lblSC_PinCount.Location = new System.Drawing.Point(11, 593);
            this.lblSC_PinCount.Margin = new System.Windows.Forms.Padding(3);
            this.lblSC_PinCount.Name = "lblSC_PinCount";
            this.lblSC_PinCount.Size = new System.Drawing.Size(168, 32);
            this.lblSC_PinCount.TabIndex = 259;
            this.lblSC_PinCount.Text = "Pin count";
            this.lblSC_PinCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SC_line1
            // 
            this.lbl_SC_line1.AutoSize = true;
            this.lbl_SC_line1.BackColor = System.Drawing.Color.White;
            this.tl_TeachData.SetColumnSpan(this.lbl_SC_line1, 12);
            this.lbl_SC_line1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SC_line1.Location = new System.Drawing.Point(10, 268);
            this.lbl_SC_line1.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_SC_line1.Name = "lbl_SC_line1";
            this.lbl_SC_line1.Size = new System.Drawing.Size(828, 1);
            this.lbl_SC_line1.TabIndex = 301;
            // 
            // cmbSensorType
            // 
            this.cmbSensorType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            this.tl_TeachData.SetColumnSpan(this.cmbSensorType, 3);
            this.cmbSensorType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSensorType.ForeColor = System.Drawing.Color.White;
            this.cmbSensorType.FormattingEnabled = true;
            this.cmbSensorType.Location = new System.Drawing.Point(193, 5);
            this.cmbSensorType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cmbSensorType.Name = "cmbSensorType";
            this.cmbSensorType.Size = new System.Drawing.Size(193, 28);
            this.cmbSensorType.TabIndex = 330;
            this.cmbSensorType.SelectedIndexChanged += new System.EventHandler(this.cmbSensorType_SelectedIndexChanged);
            // 
            // expert_HSC_Monitor1
            // 
            this.expert_HSC_Monitor1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expert_HSC_Monitor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.expert_HSC_Monitor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expert_HSC_Monitor1.Location = new System.Drawing.Point(3, 3);
            this.expert_HSC_Monitor1.Name = "expert_HSC_Monitor1";
            this.expert_HSC_Monitor1.Size = new System.Drawing.Size(286, 641);
            this.expert_HSC_Monitor1.TabIndex = 242;
            // 
            // HSC_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_hsc);
            this.Name = "HSC_Expert";
            this.Size = new System.Drawing.Size(1170, 647);
            this.Load += new System.EventHandler(this.HSC_Expert_Load);
            this.Resize += new System.EventHandler(this.HSC_Expert_Resize);
            this.tl_hsc.ResumeLayout(false);
            this.tl_TeachData.ResumeLayout(false);
            this.tl_TeachData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Outer two-column grid: expert_HSC_Monitor1 fills the 25 % column and tl_TeachData the 75
        /// % column.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tl_hsc;
        /// <summary>
        /// Fourteen columns by 21 rows holding every teach label, display, box and button;
        /// HSC_Expert_Resize sets fonts only on its direct children.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tl_TeachData;
        private System.Windows.Forms.Label lblTempSensorDetect;
        private System.Windows.Forms.Label lbl_SC_line4;
        private System.Windows.Forms.Label lbl_SC_line3;
        private System.Windows.Forms.Label lbl_SC_line2;
        private System.Windows.Forms.Label lblSC_collet_open_min;
        private System.Windows.Forms.Label lbl_SC_with_min;
        private System.Windows.Forms.Label lbl_SC_without_min;
        /// <summary>
        /// The four offset boxes feed the current record through their Leave handlers;
        /// SetSensorDefaultControls makes them read-only unless SensorManufactor is 1.
        /// </summary>
        private System.Windows.Forms.TextBox txt_SC_OffsetColletOpenMim;
        private System.Windows.Forms.TextBox txt_SC_OffsetWithToolMax;
        private System.Windows.Forms.TextBox txt_SC_OffsetWithToolMim;
        private System.Windows.Forms.TextBox txt_SC_OffsetWithoutToolMax;
        private System.Windows.Forms.Label lblSC_PositionOffset;
        private System.Windows.Forms.Label lblSC_TempLagerType;
        private System.Windows.Forms.Label lblSC_TempMotorType;
        private System.Windows.Forms.Label lblSC_collet_open;
        private System.Windows.Forms.Label lblSC_with_max;
        private System.Windows.Forms.Label lblSC_WithTool;
        private System.Windows.Forms.Label lblSC_without_max;
        private System.Windows.Forms.Label lblSC_collet_open_max;
        private System.Windows.Forms.Label lblSC_ThresholdLoadCnt;
        private System.Windows.Forms.Label lblSC_RecTimeLoadCnt;
        private System.Windows.Forms.Label lblSC_ColletSignal;
        private System.Windows.Forms.Label lblSC_SwitchOutputSignal;
        private System.Windows.Forms.Label lblSC_WithoutTool;
        /// <summary>
        /// Shows the serial read from the device and holds the text that step 2 compares and
        /// writes.
        /// </summary>
        private System.Windows.Forms.TextBox txt_SC_serial;
        private System.Windows.Forms.Label lblSC_PinCount;
        private System.Windows.Forms.Label lbl_SC_line1;
        /// <summary>
        /// Redrawn through RedrawDeviceImage after the basic settings are written.
        /// </summary>
        private Expert_HSC_Monitor expert_HSC_Monitor1;
        private CALDEREN.Layouts.ButtonWithLable btnSC_DefaultSettings;
        private CALDEREN.Layouts.ButtonWithLable btnSC_unlock_teach;
        private CALDEREN.Layouts.ButtonWithLable btnSC_write_serial;
        private CALDEREN.Layouts.ButtonWithLable btnSC_write_password;
        private CALDEREN.Layouts.ButtonWithLable btnSC_factory_settings;
        private CALDEREN.Layouts.ButtonWithLable btnSC_TogglePinCount;
        private CALDEREN.Layouts.ButtonWithLable btnSC_without_tool_max;
        private CALDEREN.Layouts.ButtonWithLable btnSC_with_tool_min;
        private CALDEREN.Layouts.ButtonWithLable btnSC_with_tool_max;
        private CALDEREN.Layouts.ButtonWithLable btnSC_collet_open_min;
        private CALDEREN.Layouts.LabelWithFrame dispTempMotorTyp;
        private CALDEREN.Layouts.LabelWithFrame dispTempLagerType;
        private CALDEREN.Layouts.LabelWithFrame dispSwitchOutputSignals;
        /// <summary>
        /// Its exact text decides which pin count the toggle writes.
        /// </summary>
        private CALDEREN.Layouts.LabelWithFrame dispSC_Pin_Coutn;
        private CALDEREN.Layouts.LabelWithFrame dispSC_rec_time_load_cnt;
        private CALDEREN.Layouts.LabelWithFrame dispSC_threshold_load_cnt;
        private CALDEREN.Layouts.LabelWithFrame dispSC_collet_max;
        private CALDEREN.Layouts.LabelWithFrame dispSC_collet_min;
        private CALDEREN.Layouts.LabelWithFrame dispSC_with_tool_max;
        private CALDEREN.Layouts.LabelWithFrame dispSC_with_tool_min;
        /// <summary>
        /// The teach-value displays also serve as lower bounds: each save button parses the
        /// previous step's display before it writes.
        /// </summary>
        private CALDEREN.Layouts.LabelWithFrame dispSC_without_tool_max;
        private CALDEREN.Layouts.LabelWithFrame dispSC_without_tool_min;
        private CALDEREN.Layouts.LabelWithFrame dispSwitchColletSignal;
        /// <summary>
        /// Choosing a type refills cmbSensorSubType; a selection change in either box reloads the
        /// default record.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSensorType;
        private System.Windows.Forms.ComboBox cmbSensorSubType;
        private System.Windows.Forms.Label lblSensorTyp;
        private System.Windows.Forms.Label lblModel;
    }
}
