/*
 * Hosts the gripper expert screen. A bottom row of buttons decides which detail panels (device,
 * PDU with device modes, ISDU, workpiece administration) live in this control's Controls
 * collection, and sends motion and acquire commands through the shared gripper interface. Panels
 * are looked up by fixed control names, and ExpertActiveViewList records which views are shown.
 * When the view set changes, the handlers call AddView or RemoveView, then ResizeContainer, then
 * UpdateView. Global Ctrl hot keys and preset files reach the same commands. Event subscriptions
 * on the shared interfaces are made in the constructor and removed on Disposed and in the
 * disposing branch of VisibleChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using CALDEREN.Layouts;
using CALDEREN.WorkPieceAdmin;

namespace CALDEREN.Expert
{
    public partial class Gripper_Expert : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Shared instances from GetInstance. The event subscriptions made in the constructor keep
        /// this control referenced from them until they are removed again.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();

        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        private languages _lang = languages.GetInstance();

        /// <summary>
        /// Automatic mode state. 0 means off; otherwise it holds the control word the timer last
        /// chose, alternating between 256 and 512. Every manual command resets it to 0, and so does
        /// becoming visible.
        /// </summary>
        int iAutomaticCmd = 0;

        int iMaxRowSpan = 5;

        /// <summary>
        /// Name of the preset picked in the selection dialog. OnEndOfSelection writes it, and
        /// PresetHandling reads it after ShowDialog returns. It is cleared before each dialog
        /// opens.
        /// </summary>
        string selectedItemPreset = string.Empty;

        /// <summary>
        /// Views currently shown. Each entry goes with a named child control: expert_device,
        /// expert_pdu (plus expert_dev_modes), expert_isdu or workpiece_admin. Button handlers read
        /// it to decide whether to build a view, and UpdateView reads it to colour the view
        /// buttons.
        /// </summary>
        List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();

        /// <summary>
        /// Builds the designer layout, switches to double-buffered user painting, registers the hot
        /// keys and subscribes to the interface events. It then configures the force and velocity
        /// limits and re-applies the mode the interface already holds.
        /// </summary>
        public Gripper_Expert()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints the whole
            // control off-screen in one pass, and ResizeRedraw repaints all of it on every resize.
            // UpdateStyles applies the new styles to the window.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();

            // The hook field is initialised before the constructor body runs, so it already exists
            // when the hot keys are registered here.
            RegisterHotKeys();
            // Mono raises no VisibleChanged while a control is disposed: the hot keys and handlers end with it.
            Disposed += (s, e) =>
            {
                hook.Dispose();
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _gripperInterface.onAutomaticTimeChangeEvent -= onAutomaticTimeChanged;
                _gripperInterface.onDeviceModeChangedEvent -= onDeviceModeChanged;
            };
            // Each of these four subscriptions has a matching removal in the Disposed handler
            // above and in the disposing branch of Gripper_Expert_VisibleChanged. A new
            // subscription needs removals in both places.
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
            _gripperInterface.onDeviceModeChangedEvent += onDeviceModeChanged;
            _gripperInterface.onAutomaticTimeChangeEvent += onAutomaticTimeChanged;
            _wInterface.onServiceViewClosedExternEvent += OnServiceViewClosedExtern;

            // Both limit configurations run for every new instance, before the device mode below
            // is re-applied.
            _gripperInterface.ConfigGrippingForceLimits();
            _gripperInterface.ConfigGrippingVelocityLimits();

            _gripperInterface.DeviceModeChanged(_gripperInterface.byteDeviceMode, 1); // 1 -> ohne callback

            HandleDestroyed += (s, e) => // Dispose all on the main ui thread
            {
                // Acts only when the handle goes away outside of disposal. During disposal, the
                // Disposed handler and VisibleChanged release the hook instead.
                if (!Disposing && IsHandleCreated)
                {
                    hook.KeyPressed -= hook_KeyPressed;
                    hook.Dispose();
                }
            };
        }



        /// <summary>
        /// One hook per instance. hook_KeyPressed filters its events by the active window title, so
        /// the keys act only while the program window or a service window is in front.
        /// </summary>
        KeyboardHook hook = new KeyboardHook();

        /// <summary>
        /// Registers Ctrl with Left, Right, Return and the digits 0 to 9. All calls share one try
        /// block: if one registration throws, the ones after it are skipped and the error only goes
        /// to the console.
        /// </summary>
        private void RegisterHotKeys()
        {
            hook.KeyPressed += hook_KeyPressed;
            try
            {
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.Left);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.Right);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.Return);

                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D1);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D2);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D3);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D4);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D5);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D6);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D7);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D8);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D9);
                hook.RegisterHotKey(Enums.E_MODIFIER_KEYS.Control, Keys.D0);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in RegisterHotKeys:" + ex.Message);
            }
        }

        /// <summary>
        /// Maps hot keys onto the button handlers. Return runs acquire, Left runs the
        /// to-base/release handler, Right runs the to-work/grasp handler, and digits run presets.
        /// The handlers get null sender and args, which they do not read. Any other key, including
        /// the Up, Down and similar cases listed below, does nothing.
        /// </summary>
        private void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {

            FunctionUtilitys fU = new FunctionUtilitys();
            var awt = fU.ActiveWindowTitle();

            // Accepts only a title equal to the program title or one starting with "Service v.";
            // any other title is logged and the key is ignored.
            if (!awt.Equals(Themes.Theme.ProgrammTitle) && !awt.StartsWith("Service v."))
            {
                Console.WriteLine("No Hook_Keypressed at ActiveWindowTitle :" + awt);
            }
            else if (e.Modifier == E_MODIFIER_KEYS.Control)
            {
                switch (e.Key)
                {
                    case Keys.Return:
                        btnAcquire_Click(null, null);
                        break;

                    case Keys.Left:
                        btnRelease_Click(null, null);
                        break;

                    case Keys.Right:
                        btnGrasp_Click(null, null);
                        break;

                    // Ctrl+0 opens the preset selection dialog. Ctrl+1 to Ctrl+9 apply the preset
                    // bound to that shortcut directly.
                    case Keys.D0:
                        PresetHandling(0);
                        break;

                    case Keys.D1:
                        PresetHandling(1);
                        break;

                    case Keys.D2:
                        PresetHandling(2);
                        break;

                    case Keys.D3:
                        PresetHandling(3);
                        break;

                    case Keys.D4:
                        PresetHandling(4);
                        break;

                    case Keys.D5:
                        PresetHandling(5);
                        break;

                    case Keys.D6:
                        PresetHandling(6);
                        break;

                    case Keys.D7:
                        PresetHandling(7);
                        break;

                    case Keys.D8:
                        PresetHandling(8);
                        break;

                    case Keys.D9:
                        PresetHandling(9);
                        break;

                    case Keys.Up:
                        break;

                    case Keys.Down:
                        break;

                    case Keys.Select:
                        break;

                    case Keys.Print:
                        break;

                    case Keys.Execute:
                        break;

                    case Keys.Snapshot:
                        break;

                    case Keys.Insert:
                        break;

                    case Keys.Delete:
                        break;

                    case Keys.Help:
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the presets for the current device profile ("advanced" for ADVANCED_GRIPPING,
        /// otherwise "basic") and applies one of them. numKey 0 lists all presets in a dialog and
        /// applies the chosen one by name. Any other value applies the first preset whose shortcut
        /// text matches, e.g. 3 looks for "CTRL+3". A value outside 0 to 9 keeps "CTRL+0", e.g. 12
        /// looks up "CTRL+0". A null preset array or no match does nothing.
        /// </summary>
        private void PresetHandling(int numKey)
        {
            string jProfile = _gripperInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING ? "advanced" : "basic";
            string shortcut = "CTRL+0";
            if (numKey > -1 && numKey < 10)
            {
                shortcut = "CTRL+" + numKey.ToString();
            }

            PresetManager.SchemaPresetManagerDeviceType[] presets = PresetManager.ReadPresetsFromFile(jProfile);

            if (presets != null)
            {
                if (numKey == 0)
                {
                    selectedItemPreset = string.Empty;
                    DataTable dtItemList = new DataTable();
                    dtItemList.TableName = "table";

                    // Columns are named from each property's JsonProperty name, in reflection
                    // order. Rows below are added by position, so the column order must match the
                    // order of values passed to Rows.Add. A property with no attributes, or whose
                    // first attribute is not a JsonPropertyAttribute, throws here; the catch logs
                    // it and that property gets no column.
                    PropertyInfo[] propertyInfoList = typeof(PresetManager.SchemaPresetManagerDeviceType).GetProperties();
                    foreach (PropertyInfo propertyInfo in propertyInfoList)
                    {
                        try
                        {
                            var x = propertyInfo.GetCustomAttributes(true)[0];

                            var y = x as JsonPropertyAttribute;
                            DataColumn col = new DataColumn(y.PropertyName);
                            dtItemList.Columns.Add(col);
                        }
                        catch (Exception ex) { System.Console.WriteLine(ex.Message, "PresetHandling Error"); }
                    }

                    foreach (PresetManager.SchemaPresetManagerDeviceType item in presets)
                    {
                        dtItemList.Rows.Add(
                            item.name,
                            item.device_mode,
                            item.work_piece,
                            item.position_tolerance,
                            item.grip_force,
                            item.base_pos,
                            item.shift_pos,
                            item.teach_pos,
                            item.work_pos,
                            item.drive_velocity,
                            item.auto_acquire,
                            item.shortcut
                        );
                    }

                    // The dialog reports the choice through onEndOfSelection, which sets
                    // selectedItemPreset and closes the dialog, so the value is ready when
                    // ShowDialog returns. The first column, the name, is the key matched below.
                    DialogWithListToSelect DGL2Select = new DialogWithListToSelect();
                    DGL2Select.onEndOfSelection += OnEndOfSelection;
                    DGL2Select.SetCaption("Preset selection for device profil: \"" + jProfile + "\"");
                    DGL2Select.SetButtonsText(_lang.GetLanguageText("localisetiontext_button_Ok"), _lang.GetLanguageText("localisetiontext_button_Cancel"));
                    DGL2Select.SetDataSource(dtItemList);
                    DGL2Select.SetGridLines(true);
                    DGL2Select.SetSelectButtonDisableBeforNotSelected(true);

                    DialogResult dialog = DGL2Select.ShowDialog(this);
                    if (dialog == DialogResult.OK)
                    {
                        //Load preset and excute
                        if (!string.IsNullOrEmpty(selectedItemPreset))
                        {
                            // Exact, case-sensitive match on name. With duplicate names, the first
                            // preset in file order wins.
                            var preset = presets.FirstOrDefault(item => string.Equals(item.name, selectedItemPreset));
                            if (preset != null)
                            {
                                WritePduFromPreset(preset);
                            }
                        }
                    }
                }
                else
                {
                    // Exact match on the shortcut text. With duplicate shortcuts, the first preset
                    // in file order wins.
                    var preset = presets.FirstOrDefault(item => string.Equals(item.shortcut, shortcut));
                    if (preset != null)
                    {
                        WritePduFromPreset(preset);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the text of the first sub-item (the name column) of the first selected row, then
        /// closes every open DialogWithListToSelect. With no selection, selectedItemPreset keeps
        /// the empty value set before the dialog opened, so nothing is applied.
        /// </summary>
        private void OnEndOfSelection(ListView.SelectedListViewItemCollection lvSelectedColection)
        {
            if (lvSelectedColection != null)
            {
                if (lvSelectedColection.Count > 0)
                {
                    if (lvSelectedColection[0].SubItems != null) selectedItemPreset = lvSelectedColection[0].SubItems[0].Text;
                }
            }

            foreach (var f in Application.OpenForms)
                if (f.GetType() == typeof(DialogWithListToSelect)) ((Form)f).Close();
        }


        /// <summary>
        /// Writes a preset into the gripper interface: device mode, drive velocity and grip force
        /// as stored, then five position values scaled by 100. Adding 0.5 before the cast to long
        /// rounds positive values to the nearest unit, e.g. 2.507 gives 250.7 + 0.5 = 251.2, which
        /// becomes 251. Negative values truncate toward zero, e.g. -2.507 gives -250. Each call
        /// passes 0 as second argument, not the 1 used in the constructor.
        /// </summary>
        private void WritePduFromPreset(PresetManager.SchemaPresetManagerDeviceType p)
        {
            try
            {
                _gripperInterface.DeviceModeChanged(p.device_mode, 0);
                _gripperInterface.SetDriveVelocityChanged(p.drive_velocity, 0);
                _gripperInterface.SetGrippingForceChanged(p.grip_force, 0);
                float fmulti = 100.0f;
                _gripperInterface.SetPositionToleranceChanged((long)((p.position_tolerance * fmulti) + 0.5f), 0);
                _gripperInterface.SetBasePositionChanged((long)((p.base_pos * fmulti) + 0.5f), 0);
                _gripperInterface.SetShiftPositionsChanged((long)((p.shift_pos * fmulti) + 0.5f), 0);
                _gripperInterface.SetTechPositionChanged((long)((p.teach_pos * fmulti) + 0.5f), 0);
                _gripperInterface.SetWorkPositionChanged((long)((p.work_pos * fmulti) + 0.5f), 0);
                // An open PDU panel reloads its controls from the interface. Without the panel,
                // the values still reach the interface.
                if (this.Controls["expert_pdu"] != null)
                {
                    (this.Controls["expert_pdu"] as Expert_Gripper_PDU).UpdateConrtrolsValues();
                }

                // The acquire here only sends while the PDU view is active.
                if (p.auto_acquire)
                {
                    btnAcquire_Click(null, null);
                }

            }
            catch (Exception ex)
            {
                // Setters that ran before the exception keep the values they wrote.
                MessageBox.Show("WritePduFromPreset has a parsing error.\n" + ex.Message, "Preset Error");
            }
        }

        /// <summary>
        /// A mode change reported by the interface reaches the PDU panel with true;
        /// onDeviceModeSelected passes false for a mode picked in the modes list.
        /// </summary>
        private void onDeviceModeChanged(int param1, int param2 = 0)
        {
            if (this.Controls["expert_pdu"] != null)
            {
                (this.Controls["expert_pdu"] as Expert_Gripper_PDU).ControlValueChangedExtern(true);
            }
        }

        /// <summary>
        /// Refreshes buttons only while the control is shown and not being disposed, so hidden or
        /// closing instances leave their controls alone.
        /// </summary>
        private void onDeviceStateChanged(int param1, int param2)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Handler for "to work" and Ctrl+Right. It stops automatic mode and commits the PDU
        /// panel's active input. It then writes control word 512, the same word the automatic timer
        /// sends on alternate ticks, or in fine-tuning mode calls Drive(true, false).
        /// </summary>
        private void btnGrasp_Click(object sender, EventArgs e)
        {
            iAutomaticCmd = 0;
            AcqActiveControlPdu();

            if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                _gripperInterface.SetPduControlWord(512);
            }
            else
            {
                _gripperInterface.Drive(true, false);
            }
        }

        /// <summary>
        /// Handler for "to base" and Ctrl+Left. It works like btnGrasp_Click but writes control
        /// word 256, or in fine-tuning mode calls Drive(false, false).
        /// </summary>
        private void btnRelease_Click(object sender, EventArgs e)
        {
            iAutomaticCmd = 0;
            AcqActiveControlPdu();

            if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                _gripperInterface.SetPduControlWord(256);
            }
            else
            {
                _gripperInterface.Drive(false, false);
            }
        }

        /// <summary>
        /// Relabels the buttons in the current language. The two motion buttons get to-base/to-work
        /// texts or release/grasp texts depending on the same fine-tuning setting that picks their
        /// command. Children that implement ILanguageChangable relabel themselves and are
        /// invalidated; other children keep their text.
        /// </summary>
        public void ChangeFormLanguage()
        {
            btnAcquire.Text = _lang.GetLanguageText("localisetiontext_button_ACQUIERE");
            btnAuto.Text = _lang.GetLanguageText("localisetiontext_button_AUTO");
            btnMotor.Text = _lang.GetLanguageText("localisetiontext_button_MOTOR");
            btnPDU.Text = _lang.GetLanguageText("localisetiontext_button_PDU");
            btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            btnWPiece.Text = _lang.GetLanguageText("localisetiontext_button_WPIECE");
            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");
            if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                btnToBase.Text = _lang.GetLanguageText("localisetiontext_button_ToBase");
                btnToWork.Text = _lang.GetLanguageText("localisetiontext_button_ToWork");

            }
            else
            {
                btnToBase.Text = _lang.GetLanguageText("localisetiontext_button_Release");
                btnToWork.Text = _lang.GetLanguageText("localisetiontext_button_Grasp");
            }
            ChangeDeviceNameText();

            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Shows the translated gripper word plus the device name, then appends the
        /// application-specific tag in parentheses unless that gives "(***)". A null or empty tag
        /// gives "()", which is appended.
        /// </summary>
        private void ChangeDeviceNameText()
        {
            lblDeviceName.Text = _lang.GetLanguageText("localisetiontext_GRIPPER") + " " + _gripperInterface.sDeviceName;

            string appSpecTag = "(" + _gripperInterface.GetApplicationSpecificTag() + ")";
            if (!appSpecTag.Equals("(***)"))
            {
                lblDeviceName.Text = lblDeviceName.Text + " " + appSpecTag;
            }
        }

        /// <summary>
        /// Refreshes button borders, visibility and enabled state from the interface status. It
        /// does nothing while the device type is UNDEFINDED.
        /// </summary>
        public void UpdateView()
        {
            if (_gripperInterface.deviceType == E_DEVICE_TYPES.UNDEFINDED) return;

            ushort r = _gripperInterface.GetRelevateStatusBits();

            ChangeDeviceNameText();

            // Bit 1 of the relevant status bits decides whether a motor button is shown. If it is,
            // bit 1 of the status word picks the on or wrong colour, e.g. uiStatusWord 0x0002
            // gives clrOn. Once the button is hidden here, nothing in this method shows it again.
            if (Convert.ToBoolean((r >> 1) & 1)) //SWITCH (1, DEVICE_FEATURE_PRIMARY_RELAY)
                btnMotor.BorderColor = (Convert.ToBoolean((_gripperInterface.uiStatusWord >> 1) & 1)) ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrWrong;
            else { btnMotor.Visible = false; }

            btnPDU.BorderColor = (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu)) ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrStandart;
            btnIsdu.BorderColor = (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu)) ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrStandart;
            btnWPiece.BorderColor = (ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp)) ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrStandart;
            btnAuto.BorderColor = (iAutomaticCmd > 0) ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrStandart;

            btnPlug.BorderColor = (_scm_interface.HMI_Master) ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrWrong;


            // Only for a UDP master: the four command buttons are enabled only while HMI_Master is
            // true. With other masters the plug button is hidden and the enabled states stay as
            // they are.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                bool controlEnabled = btnToBase.Enabled = btnToWork.Enabled = btnAuto.Enabled = btnAcquire.Enabled = _scm_interface.HMI_Master;
            }
            else
            {
                btnPlug.Visible = false;
            }

            // Status bits 14 and 13 light the work and base buttons, e.g. 0x4000 lights "to work",
            // 0x2000 lights "to base" and 0x6000 lights both.
            if (Convert.ToBoolean((_gripperInterface.uiStatusWord >> 14) & 1)) btnToWork.BorderColor = Constants.LayoutConstants.clrOn; else btnToWork.BorderColor = Constants.LayoutConstants.clrStandart; //Object in Workposition
            if (Convert.ToBoolean((_gripperInterface.uiStatusWord >> 13) & 1)) btnToBase.BorderColor = Constants.LayoutConstants.clrOn; else btnToBase.BorderColor = Constants.LayoutConstants.clrStandart; //Object in Baseposition
        }
        /// <summary>
        /// Applies the language, resets the interface's active workpiece number to 0, and gives
        /// focus to the acquire button.
        /// </summary>
        private void Gripper_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            _gripperInterface.activeWpNumber = 0;
            btnAcquire.Select();
        }

        public void FillGripperExpert()
        {
            CreateDeviceExpert();
        }

        /// <summary>
        /// Builds the default device and PDU views, lays them out and refreshes the buttons. It
        /// then focuses the device panel and takes the timer interval from the wizard's automatic
        /// time, or 4000 ms when that is 0 or less. This replaces the designer's 2000 ms.
        /// </summary>
        private void CreateDeviceExpert()
        {
            // The list is cleared first and rebuilt by AddView, which records an entry for each
            // view it adds or finds already present.
            ExpertActiveViewList.Clear();
            AddView(E_EXPERTVIEWS.device);
            AddView(E_EXPERTVIEWS.pdu);
            ResizeContainer();
            UpdateView();
            if (this.Controls["expert_device"] != null)
                this.Controls["expert_device"].Select();

            tmrAutomatic.Interval = (_wInterface != null && _wInterface.iAutomaticTime > 0) ? _wInterface.iAutomaticTime : 4000;
        }

        /// <summary>
        /// Passed to the workpiece administration panel as its callback. It drops the workpiece
        /// view and restores the device and PDU views with a fresh layout.
        /// </summary>
        private void WorkpieceCallback()
        {
            RemoveView(E_EXPERTVIEWS.wp);

            AddView(E_EXPERTVIEWS.device);
            AddView(E_EXPERTVIEWS.pdu);

            ResizeContainer();
            UpdateView();
        }

        /// <summary>
        /// Creates the control for a view under its fixed name if it is missing, adds it to
        /// Controls, records it in the list and starts loading its data. The PDU case adds two
        /// controls, the PDU panel and the device modes list. Focus is posted with BeginInvoke so
        /// it runs after the current handler returns, which requires the control's handle to exist.
        /// </summary>
        private void AddView(E_EXPERTVIEWS _view)
        {
            switch (_view)
            {
                case E_EXPERTVIEWS.device:
                    // The control name is the guard against adding a view twice. The list entry is
                    // added when the control is created, or restored if the control already exists.
                    if (this.Controls["expert_device"] == null)
                    {
                        // The fine-tuning setting picks the device panel class. Both classes use
                        // the name expert_device, so the rest of this file treats them alike.
                        if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
                        {
                            var device = new Expert_Gripper_Device();
                            device.Name = "expert_device";
                            device.Dock = DockStyle.None;
                            this.Controls.Add(device);
                        }
                        else
                        {
                            var device = new Expert_Gripper_DeviceFineTunen();
                            device.Name = "expert_device";
                            device.Dock = DockStyle.None;
                            this.Controls.Add(device);
                        }
                        ExpertActiveViewList.Add(_view);
                    }
                    else if (!ExpertActiveViewList.Contains(_view))
                    {
                        ExpertActiveViewList.Add(_view);
                    }
                    break;

                case E_EXPERTVIEWS.pdu:
                    // Unlike the device case, the pdu list entry is added only when the PDU panel
                    // is newly created.
                    if (this.Controls["expert_pdu"] == null)
                    {
                        var pdu = new Expert_Gripper_PDU();
                        pdu.Name = "expert_pdu";
                        pdu.Dock = DockStyle.None;
                        this.Controls.Add(pdu);
                        this.BeginInvoke(new Action(() =>
                        {
                            pdu.Focus();
                        }));
                        ExpertActiveViewList.Add(_view);
                        pdu.FillPduControl();
                    }

                    // The device modes list has no list entry of its own; RemoveView removes it
                    // together with the PDU view. Its selection event is unsubscribed before it is
                    // disposed.
                    if (this.Controls["expert_dev_modes"] == null)
                    {
                        var pdu_dev_modes = new Expert_Gripper_DeviceModes();
                        pdu_dev_modes.Name = "expert_dev_modes";
                        pdu_dev_modes.Dock = DockStyle.None;
                        pdu_dev_modes.onDeviceModeSelectedEvent += onDeviceModeSelected;
                        this.Controls.Add(pdu_dev_modes);
                        this.BeginInvoke(new Action(() =>
                        {
                            pdu_dev_modes.Focus();
                        }));
                        pdu_dev_modes.FillListView();
                    }
                    break;

                case E_EXPERTVIEWS.isdu:
                    if (this.Controls["expert_isdu"] == null)
                    {
                        var isdu = new ISDU_Container();
                        isdu.Name = "expert_isdu";
                        isdu.Dock = DockStyle.None;
                        this.Controls.Add(isdu);
                        ExpertActiveViewList.Add(_view);
                        isdu.StartGetIsduTable(_gripperInterface);
                    }
                    break;

                case E_EXPERTVIEWS.wp:
                    if (this.Controls["workpiece_admin"] == null)
                    {
                        // Workpiece item limit: 15 with a UDP master, 32 otherwise.
                        int max_maxItemsCount = _wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp ? 15 : 32;

                        WorkPieceAdministration wpAdm = new WorkPieceAdministration(max_maxItemsCount, WorkpieceCallback, E_HMI_VIEWMODES.expert);
                        wpAdm.Name = "workpiece_admin";
                        wpAdm.Dock = DockStyle.None;
                        this.Controls.Add(wpAdm);
                        ExpertActiveViewList.Add(_view);
                        wpAdm.UpdateControl();
                    }
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Places the panels as fractions of the client size. At 1166×671 the margin is 4 and
        /// row1_y is 40. The device panel sits at (4,40) with size 559×536, the PDU panel at x 583
        /// with width 326, and the modes list at x 932 with width 233. With no client area it
        /// returns before any layout is suspended.
        /// </summary>
        private void ResizeContainer()
        {
            if (this.ClientSize == new Size(0, 0))
                return;

            // The Begin/End update and Suspend/Resume pairs bracket every move so the panels
            // redraw once. Any early return must stay above this point to keep the pairs matched.
            UIHelper.BeginUpdate(this);
            this.SuspendLayout();

            int col4_device_x = (int)(this.ClientSize.Width * 0.2f);

            int col4_st_x = (int)(this.ClientSize.Width * 0.28f);

            int col12_x = (int)(this.ClientSize.Width * 0.48f);

            int col16_x = (int)(this.ClientSize.Width * 0.5f);
            int col5 = (int)(this.ClientSize.Width * 0.8f);

            int row1_y = (int)(this.ClientSize.Height * 0.06f);
            int row3_y = (int)(this.ClientSize.Height * 0.14f);
            int row5_y = (int)(this.ClientSize.Height * 0.8f);
            int bottom_margin = (int)(0.007f * this.ClientSize.Height);

            if (Controls["expert_device"] != null)
            {
                Controls["expert_device"].Location = new Point(bottom_margin, row1_y);
                Controls["expert_device"].Size = new Size(col12_x, row5_y);
            }
            if (Controls["expert_pdu"] != null)
            {
                // rowspan starts at 3, gains 1 for more than 6 PDU items and 1 more for more than
                // 7, and loses 1 in fine-tuning mode. For example, 8 items give 5, so the height
                // is 671×5×0.14 = 469 at 671 high; the same 8 items in fine-tuning mode give 4.
                int rowspan = iMaxRowSpan;
                rowspan = 3;
                if (_gripperInterface.ListOfPduItems.Count > 6)
                {
                    rowspan++;
                }
                if (_gripperInterface.ListOfPduItems.Count > 7)

                {
                    rowspan++;
                }
                if (ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
                {
                    rowspan--;
                    if (rowspan < 1) rowspan = 1;
                }
                int row5_yxpdu = (int)(this.ClientSize.Height * rowspan * 0.14f);

                Controls["expert_pdu"].Location = new Point(col16_x, row1_y);
                Controls["expert_pdu"].Size = new Size(col4_st_x, row5_yxpdu);
            }

            if (Controls["expert_dev_modes"] != null)
            {
                Controls["expert_dev_modes"].Location = new Point(col5, row1_y);
                Controls["expert_dev_modes"].Size = new Size(col4_device_x, row5_y);
            }
            // The ISDU panel uses the PDU panel's position but half the client width. The
            // workpiece panel spans the full width from x 0.
            if (Controls["expert_isdu"] != null)
            {
                Controls["expert_isdu"].Location = new Point(col16_x, row1_y);
                Controls["expert_isdu"].Size = new Size(col16_x, row5_y);
            }

            if (Controls["workpiece_admin"] != null)
            {
                Controls["workpiece_admin"].Location = new Point(0, row1_y);
                Controls["workpiece_admin"].Size = new Size(this.ClientSize.Width, row5_y);
            }

            this.ResumeLayout();
            UIHelper.EndUpdate(this);
        }

        /// <summary>
        /// base.OnResize raises the Resize event first, which runs Gripper_Expert_Resize for the
        /// buttons; the panels are laid out afterwards.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeContainer();
        }

        /// <summary>
        /// When the control is shown, automatic mode is switched off and the buttons are refreshed.
        /// When the control is being disposed, the timer stops, every interface and hook
        /// subscription is removed and all children are disposed.
        /// </summary>
        private void Gripper_Expert_VisibleChanged(object sender, EventArgs e)
        {
            //update display on visibility changed
            // Important !!!
            if (this.Visible && !this.Disposing)
            {
                // This does not stop the timer itself. The next tick sees 0, refreshes the view
                // and disables the timer.
                iAutomaticCmd = 0;
                UpdateView();
            }
            if (this.Disposing)
            {
                tmrAutomatic.Enabled = false;

                if (this.Controls["expert_dev_modes"] != null)
                {
                    (this.Controls["expert_dev_modes"] as Expert_Gripper_DeviceModes).onDeviceModeSelectedEvent -= onDeviceModeSelected;
                }
                if (this.Controls["expert_isdu"] != null)
                {
                    this.Controls["expert_isdu"].Dispose();
                }
                // Iterates over a copied list because removing children while enumerating Controls
                // itself would change the collection under the loop.
                foreach (Control c in this.Controls.Cast<Control>().ToList())
                {
                    this.Controls.Remove(c);
                    c.Dispose();
                }
                this.Controls.Clear();
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _gripperInterface.onAutomaticTimeChangeEvent -= onAutomaticTimeChanged;
                _gripperInterface.onDeviceModeChangedEvent -= onDeviceModeChanged;

                if (hook != null)
                {
                    hook.KeyPressed -= hook_KeyPressed;
                    hook.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the mode picked in the modes list to the interface and tells an open PDU panel
        /// with false.
        /// </summary>
        private void onDeviceModeSelected(byte DevMode)
        {
            _gripperInterface.DeviceModeChanged(DevMode, 0);
            if (this.Controls["expert_pdu"] != null)
            {
                (this.Controls["expert_pdu"] as Expert_Gripper_PDU).ControlValueChangedExtern(false);
            }
        }

        /// <summary>
        /// Toggles the motor from status bit 1: set switches the motor off, clear switches it on.
        /// </summary>
        private void btnMotor_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean((_gripperInterface.uiStatusWord >> 1) & 1))
                _gripperInterface.SetMotorOn(false);
            else
                _gripperInterface.SetMotorOn(true);
        }

        /// <summary>
        /// With Shift and Ctrl held it only shows a message. Otherwise it swaps out ISDU and
        /// workpiece views and rebuilds device and PDU if the PDU view is not listed. Refresh
        /// repaints the emptied area before the rebuild. The border colours are refreshed in both
        /// cases.
        /// </summary>
        private void btnPDU_Click(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == Keys.Shift &&
                (ModifierKeys & Keys.Control) == Keys.Control)
            {
                MessageBox.Show("ToDo ->>> Load JSON PDU");
            }
            else
            {
                RemoveView(E_EXPERTVIEWS.isdu);
                RemoveView(E_EXPERTVIEWS.wp);

                this.Refresh();
                if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                {
                    CreateDeviceExpert();
                }
            }
            UpdateView();

        }
        private void btnAcquire_Click(object sender, EventArgs e) //Acquire Gripper oneshot
        {
            iAutomaticCmd = 0;
            // Commits the PDU panel's active input before the one-shot acquire. The acquire is
            // sent only while the PDU view is listed, so it does nothing on the ISDU or workpiece
            // screens.
            AcqActiveControlPdu();

            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                _gripperInterface.Acquire(1);
            }
        }

        /// <summary>
        /// Depends on the pdu list entry and the expert_pdu control existing together; AddView and
        /// RemoveView keep them in step.
        /// </summary>
        private void AcqActiveControlPdu()
        {
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                (this.Controls["expert_pdu"] as Expert_Gripper_PDU).AcquireActiveControlValue();
            }
        }

        /// <summary>
        /// Replaces PDU and workpiece views with device plus ISDU. AddView keeps an existing device
        /// panel and only restores its list entry. Nothing is rebuilt if ISDU is already listed.
        /// </summary>
        private void btnIsdu_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.pdu);
            RemoveView(E_EXPERTVIEWS.wp);
            this.Refresh();

            UIHelper.BeginUpdate(this);
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                AddView(E_EXPERTVIEWS.device);
                AddView(E_EXPERTVIEWS.isdu);
                ResizeContainer();
            }
            UIHelper.EndUpdate(this);
            UpdateView();
        }

        /// <summary>
        /// Clears device, PDU and ISDU, then shows the workpiece administration across the full
        /// width.
        /// </summary>
        private void btnWPiece_Click(object sender, EventArgs e)
        {

            RemoveView(E_EXPERTVIEWS.pdu);
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.device);
            this.Refresh();

            UIHelper.BeginUpdate(this);
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp))
            {
                AddView(E_EXPERTVIEWS.wp);
                ResizeContainer();
            }
            UIHelper.EndUpdate(this);
            UpdateView();
        }

        /// <summary>
        /// Removes a view's list entry and takes its control out of Controls. If the entry is
        /// missing, the method does nothing, even when a control with that name exists.
        /// </summary>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            ControlsUtilityFunktions cu = new ControlsUtilityFunktions();

            switch (view)
            {
                case E_EXPERTVIEWS.device:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.device))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.device);

                        if (this.Controls["expert_device"] != null) { Control ctrl = this.Controls["expert_device"]; this.Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;

                case E_EXPERTVIEWS.pdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {

                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);

                        if (this.Controls["expert_pdu"] != null)
                        {
                            Control pduView = this.Controls["expert_pdu"];
                            this.Controls.Remove(pduView);
                            pduView.Dispose();
                        }
                        if (this.Controls["expert_dev_modes"] != null)
                        {
                            Control devModesView = this.Controls["expert_dev_modes"];
                            (devModesView as Expert_Gripper_DeviceModes).onDeviceModeSelectedEvent -= onDeviceModeSelected;
                            this.Controls.Remove(devModesView);
                            devModesView.Dispose();
                        }
                    }
                    break;

                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);

                        if (this.Controls["expert_isdu"] != null) { Control ctrl = this.Controls["expert_isdu"]; this.Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;

                case E_EXPERTVIEWS.wp:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.wp);

                        if (this.Controls["workpiece_admin"] != null)
                            this.Controls.Remove(this.Controls["workpiece_admin"]);
                    }
                    break;
                default: break;
            }
        }


        /// <summary>
        /// Toggles automatic mode. Switching on sets 256 and starts the timer; the first tick flips
        /// to 512 and sends it, so the words sent are 512, 256, 512 and so on, one per interval.
        /// Switching off sets 0; the timer stops at its next tick.
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            if (iAutomaticCmd > 0) iAutomaticCmd = 0;
            else
            {
                iAutomaticCmd = 256;
            }


            if (iAutomaticCmd > 0) tmrAutomatic.Enabled = true;
            UpdateView();
        }

        /// <summary>
        /// Each tick alternates between 256 and 512 and writes the new word. With the mode off, it
        /// refreshes the buttons and disables itself.
        /// </summary>
        private void tmrAutomatic_Tick(object sender, EventArgs e)
        {
            if (iAutomaticCmd > 0)
            {
                if (iAutomaticCmd == 256) iAutomaticCmd = 512; else iAutomaticCmd = 256;
                _gripperInterface.SetPduControlWord(iAutomaticCmd);
            }
            else
            {
                UpdateView();
                tmrAutomatic.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles HMI_Master. With a UDP master, UpdateView then enables or disables the command
        /// buttons to match.
        /// </summary>
        private void btnPlug_Click(object sender, EventArgs e)
        {
            if (_scm_interface.HMI_Master)
            {
                _scm_interface.HMI_Master = false;
            }
            else
            {
                _scm_interface.HMI_Master = true; //Plugin smartcom
            }
            UpdateView();
        }

        /// <summary>
        /// Refreshes once and then unsubscribes itself, so only the first service-view-closed event
        /// after construction reaches this instance.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();

            _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }

        /// <summary>
        /// Clamps the interval to at least 100 ms, e.g. 50 becomes 100. The value is stored in the
        /// wizard so CreateDeviceExpert uses it on the next build.
        /// </summary>
        private void onAutomaticTimeChanged(int param1, int param2 = 0)
        {
            if (param1 < 100) param1 = 100;

            tmrAutomatic.Interval = param1;
            if (_wInterface != null)
                _wInterface.iAutomaticTime = param1;
        }

        /// <summary>
        /// Shift+Ctrl with a middle click on the device name shows the IO-Link device ID.
        /// </summary>
        private void lblDeviceName_MouseDown(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == Keys.Shift &&
                (ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Button == MouseButtons.Middle)
                {
                    MessageBox.Show("Device ID is " + _gripperInterface.iDevice.ToString(), "IO-Link Device ID");
                }
            }
        }

        /// <summary>
        /// Scales the fonts and button row with the client size. Font size is 16 × height / 584,
        /// e.g. 671 high gives 18.4. Each button gets 8% of the width by 14% of the height, and
        /// each direct Label gets 44% by 6%. Buttons are placed right to left at 86% height,
        /// stepping by margin plus button width. At 1166×671 the step is 97, so "to work" sits at x
        /// 1069, acquire at 972 and plug at 196; the eighth slot from the right stays empty, with
        /// auto at 390.
        /// </summary>
        private void Gripper_Expert_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0))
                return;

            float reader_height_fontFactor = (float)this.ClientSize.Height / 584f;
            float fontsizebig = 16 * reader_height_fontFactor;

            Font fontbig = ControlsUtilityFunktions.CreateNewFont(fontsizebig, 1f, FontStyle.Regular);

            float fontsizesmall = 16 * reader_height_fontFactor;

            Font fontsmall = ControlsUtilityFunktions.CreateNewFont(fontsizesmall, 1f, FontStyle.Regular);

            int col9_display_x = (int)(this.ClientSize.Width * 0.44f);
            int col16_x = (int)(this.ClientSize.Width * 0.08f);
            int row_1_65_y = (int)(this.ClientSize.Height * 0.06f);
            int row_1310_y = (int)(this.ClientSize.Height * 0.14f);
            int row5_y = (int)(this.ClientSize.Height * 0.86f);



            Size sicon = new Size(col16_x, row_1310_y);
            foreach (Control item in this.Controls)
            {
                if (item is ButtonWithLable)
                {
                    (item as Layouts.ButtonWithLable).Size = sicon;
                    (item as Layouts.ButtonWithLable).Font = fontsmall;
                }
                if (item is Label)
                {
                    (item as Label).Size = new Size(col9_display_x, row_1_65_y);
                    (item as Label).Font = fontbig;
                }
            }

            int bottom_margin = (int)(0.007f * this.ClientSize.Height);

            lblDeviceName.Location = new Point(bottom_margin, bottom_margin);
            btnToWork.Location = new Point(this.ClientSize.Width - (bottom_margin + col16_x), row5_y);
            btnAcquire.Location = new Point(this.ClientSize.Width - 2 * (bottom_margin + col16_x), row5_y);
            btnToBase.Location = new Point(this.ClientSize.Width - 3 * (bottom_margin + col16_x), row5_y);
            btnIsdu.Location = new Point(this.ClientSize.Width - 4 * (bottom_margin + col16_x), row5_y);
            btnPDU.Location = new Point(this.ClientSize.Width - 5 * (bottom_margin + col16_x), row5_y);
            btnWPiece.Location = new Point(this.ClientSize.Width - 6 * (bottom_margin + col16_x), row5_y);
            btnAuto.Location = new Point(this.ClientSize.Width - 8 * (bottom_margin + col16_x), row5_y);
            btnMotor.Location = new Point(this.ClientSize.Width - 9 * (bottom_margin + col16_x), row5_y);
            btnPlug.Location = new Point(this.ClientSize.Width - 10 * (bottom_margin + col16_x), row5_y);
        }
    }
}
