/*
 * An operator panel for one axis device: a table layout holds a device view on the left, a
 * parameter view (with an optional scope) or an ISDU view on the right, and a row of command
 * buttons below. Button clicks, mouse press and release, Ctrl hot keys and two timers all turn
 * into commands and settings sent through the shared axis interface singleton. Incoming process
 * data raises onAxlePdiChange, which runs UpdateView to recolour borders and recompute which
 * buttons are enabled from the latest status word and control bits. Load must run before the views
 * and event subscriptions exist, and VisibleChanged while disposing stops timers, unhooks events
 * and releases the keyboard hook.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using CALDEREN.Constants;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using static CALDEREN.Utility.PresetManager;
using E_COMMANDS = CALDEREN.Description.Axis.E_COMMANDS;

namespace CALDEREN.Expert
{
    public partial class Axle_Expert : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Each interface comes from GetInstance, so these fields share state with every other view
        /// that uses the same singletons; event subscriptions made here outlive this control unless
        /// removed.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        Axle_Interface _axleInterface = Axle_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        languages _lang = languages.GetInstance();

        /// <summary>
        /// Global hot key hook; its KeyPressed handler is attached in RegisterHotKeys and released
        /// on Disposed, on HandleDestroyed, or in the disposing branch of VisibleChanged.
        /// </summary>
        KeyboardHook hook = new KeyboardHook();

        /// <summary>
        /// Grid positions in tl_AxleExpert: views start in row 1, the device view sits in column 0,
        /// and ISDU and parameter views share column 6, so only one of those two can be shown at a
        /// time.
        /// </summary>
        int iRow = 1;
        /// <summary>
        /// The scope view goes in row 4 under the parameter view, which spans rows 1 to 3; the
        /// scope spans rows 4 and 5.
        /// </summary>
        int iScopeRow = 4;
        int deviceColumn = 0;
        int isduColumn = 6;
        /// <summary>
        /// Rows 1 to 5 together; row 6 holds the command buttons.
        /// </summary>
        int iMaxRowSpan = 5;
        int pduColumn = 6;
        /// <summary>
        /// Automatic cycle state: 0 is off, 1 means the last target sent was position 1, 2 means it
        /// was position 2.
        /// </summary>
        int iAutomaticCmd = 0;
        /// <summary>
        /// Name of the preset chosen in the list dialog, written by OnEndOfSelection and read after
        /// ShowDialog returns.
        /// </summary>
        string selectedItemPreset = string.Empty;

        /// <summary>
        /// Views currently placed in the table; UpdateView reads it for the ISDU and parameter
        /// button borders.
        /// </summary>
        List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();
        /// <summary>
        /// Keys.A serves as the value for no arrow hot key held; tmrHotkeyUpCheck_Tick resets to it
        /// after it sees the key released.
        /// </summary>
        Keys hotKeyPressed = Keys.A;

        public Axle_Expert()
        {
            InitializeComponent();

            // Hot keys are registered before the control has a handle, so they are active as soon
            // as the control is created.
            RegisterHotKeys();
            // Mono raises no VisibleChanged while a control is disposed: the hot keys and handlers end with it.
            Disposed += (s, e) =>
            {
                hook.Dispose();
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _axleInterface.onAxlePdiChangeEvent -= onAxlePdiChange;
                _axleInterface.onAutomaticTimeChangeEvent -= onAutomaticTimeChanged;
            };
            // Subscribed here as well as in Load; Load removes before adding so the handler stays
            // attached once.
            _axleInterface.onAutomaticTimeChangeEvent += onAutomaticTimeChanged;

            // When the window handle is destroyed without the control being disposed, the hook is
            // detached and released here, since the Disposed handler will not run in that case.
            this.HandleDestroyed += new EventHandler((s, e) => {
                if (!this.Disposing && this.IsHandleCreated)
                {
                    hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                    hook.Dispose();
                }
            }
            );
        }

        /// <summary>
        /// register hotkeys ctrl+right/left
        /// </summary>
        private void RegisterHotKeys()
        {
            // The handler is attached before registration so a hot key cannot arrive without a
            // listener; registration failures are only logged and leave the hook partly set up.
            hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
            try
            {
                // Ctrl+Left and Ctrl+Right move or jog the axis, Ctrl+Down stops it.
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Left);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Right);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Down);

                // Ctrl+1 to Ctrl+9 apply a preset by shortcut; Ctrl+0 opens the preset list.
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D1);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D2);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D3);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D4);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D5);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D6);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D7);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D8);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D9);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D0);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in RegisterHotKeys:" + ex.Message);
            }
        }

        /// <summary>
        /// Hot keys act only in the simple view and only while the device reports the enabled
        /// status bit; otherwise every key is ignored, including presets.
        /// </summary>
        private void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            // Created but not used in this method.
            FunctionUtilitys fu = new FunctionUtilitys();
            if (e.Modifier == E_MODIFIER_KEYS.Control && !ProgrammSettingsUtil.ProgSettings.expert_extended_view)
            {
                if (_axleInterface.last_axle.pdi.statusWord.HasFlag(Z_IOL_Device.E_STATUS_WORD_BITS.enabled))
                {
                    switch (e.Key)
                    {
                        case Keys.Down:
                            // Stop also clears the automatic cycle; hotKeyPressed becomes Down so
                            // a pending release check for Left or Right no longer matches.
                            btnStop_Click(null, null);
                            hotKeyPressed = Keys.Down;
                            break;
                        case Keys.Left:
                            // A manual move cancels the automatic cycle; the release timer then
                            // sends noOperation in jog mode when the arrow key is let go.
                            iAutomaticCmd = 0;
                            hotKeyPressed = Keys.Left;
                            tmrHotkeyUpCheck.Enabled = true;
                            CmdToPos1();
                            break;
                        case Keys.Right:
                            iAutomaticCmd = 0;
                            hotKeyPressed = Keys.Right;
                            tmrHotkeyUpCheck.Enabled = true;
                            CmdToPos2();
                            break;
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
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a preset to the axis: numKey 0 lets the user pick from a list, 1 to 9 look up
        /// the preset whose shortcut text matches, for example numKey 3 gives "CTRL+3".
        /// </summary>
        private void PresetHandling(int numKey)
        {
            String modus;

            // Presets are read per device profile, so an axis and any other profile use separate
            // preset sets under the names "axis" and "none".
            modus = (_axleInterface.GetDeviceProfile() == E_DEVICE_PROFILES.AXIS) ? "axis" : "none";

            // Values outside 0 to 9 keep "CTRL+0", which the else branch below then looks up as a
            // shortcut.
            String shortcut = "CTRL+0";
            if ((numKey > -1) && (numKey < 10))
            {
                shortcut = "CTRL+" + numKey.ToString();
            }

            SchemaPresetManagerDeviceType[] presets = PresetManager.ReadPresetsFromFile(modus);
            if (presets != null)
            {
                // Cleared first so a choice from an earlier dialog cannot be applied when the user
                // cancels or selects nothing.
                if (numKey == 0)
                {
                    selectedItemPreset = string.Empty;
                    DataTable presetDataList = new DataTable();
                    presetDataList.TableName = "table";

                    // Column names come from each property's JsonProperty name; a property without
                    // such an attribute throws, is logged and gets no column.
                    var properties = typeof(SchemaPresetManagerDeviceType).GetProperties();
                    foreach (var prop in properties)
                    {
                        try
                        {
                            var attrs = prop.GetCustomAttributes(true);
                            DataColumn newColumn = new DataColumn((attrs[0] as JsonPropertyAttribute).PropertyName);
                            presetDataList.Columns.Add(newColumn);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message, "PresetHandling Error");
                        }
                    }

                    foreach (SchemaPresetManagerDeviceType preset in presets)
                    {
                        // Rows are filled by position, so these twelve values must line up with
                        // the columns built from the property order above; a mismatch in count
                        // makes Rows.Add throw.
                        presetDataList.Rows.Add(preset.name,
                                        preset.device_mode,
                                        preset.work_piece,
                                        preset.position_tolerance,
                                        preset.grip_force,
                                        preset.drive_velocity,
                                        preset.base_pos,
                                        preset.shift_pos,
                                        preset.teach_pos,
                                        preset.work_pos,
                                        preset.auto_acquire,
                                        preset.shortcut);
                    }

                    DialogWithListToSelect listDlg = new DialogWithListToSelect();

                    // OnEndOfSelection stores the chosen name and closes the dialog, which ends
                    // ShowDialog below.
                    listDlg.onEndOfSelection += new DialogWithListToSelect.EventEndOfSelection(OnEndOfSelection);

                    listDlg.SetCaption("Preset selection for device profil: \"" + modus + "\"");
                    listDlg.SetButtonsText(_lang.GetLanguageText("localisetiontext_button_Ok"), _lang.GetLanguageText("localisetiontext_button_Cancel"));
                    listDlg.SetDataSource(presetDataList);
                    listDlg.SetGridLines(true);
                    listDlg.SetSelectButtonDisableBeforNotSelected(true);

                    DialogResult dlgRes = listDlg.ShowDialog(this);
                    if (dlgRes == DialogResult.OK)
                    {
                        if (String.IsNullOrEmpty(selectedItemPreset) == false)
                        {
                            // Presets are matched by exact name, so with duplicate names the first
                            // one in the file wins.
                            SchemaPresetManagerDeviceType preset = presets.FirstOrDefault(item => item.name.Equals(selectedItemPreset));
                            if (preset != null)
                            {
                                WritePduFromPreset(preset);
                            }
                        }
                    }

                    // Removing the handler after the modal dialog has closed keeps the dialog from
                    // holding a reference to this control.
                    listDlg.onEndOfSelection -= new DialogWithListToSelect.EventEndOfSelection(OnEndOfSelection);
                }
                else
                {
                    // With duplicate shortcuts the first matching preset in the file is used; no
                    // match leaves the axis unchanged.
                    SchemaPresetManagerDeviceType preset = presets.FirstOrDefault(item => shortcut.Equals(item.shortcut));
                    if (preset != null)
                    {
                        WritePduFromPreset(preset);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first cell of the first selected row, which is the name column, then closes
        /// the first open list dialog it finds.
        /// </summary>
        private void OnEndOfSelection(ListView.SelectedListViewItemCollection lvSelectedColection)
        {
            if (lvSelectedColection != null)
            {
                if (lvSelectedColection.Count > 0)
                {
                    if (lvSelectedColection[0].SubItems != null)
                        selectedItemPreset = lvSelectedColection[0].SubItems[0].Text;
                }
            }

            // Closing the form from here makes ShowDialog in PresetHandling return.
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(DialogWithListToSelect))
                {
                    f.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Sends positions, velocity and force from a preset to the axis, then refreshes the
        /// parameter view if it is shown.
        /// </summary>
        private void WritePduFromPreset(SchemaPresetManagerDeviceType p)
        {
            try
            {
                // Positions are scaled by 1000 and rounded half up: teach_pos 12.3456 gives
                // 12345.6 + 0.5 = 12346.1, truncated to 12346.
                float multFactor = 1000f;

                _axleInterface.SetTargetPosition((int)(p.teach_pos * multFactor + 0.5f));
                _axleInterface.SetPosition1Value((int)(p.base_pos * multFactor + 0.5f));
                _axleInterface.SetPosition2Value((int)(p.work_pos * multFactor + 0.5f));

                // Velocity and force are passed unscaled.
                _axleInterface.SetVelocytyValue(p.drive_velocity);
                _axleInterface.SetForceValue(p.grip_force);

                //Refresh of view
                if (tl_AxleExpert.Controls["expert_pdu"] != null)
                {
                    (tl_AxleExpert.Controls["expert_pdu"] as Expert_Axle_Parameters).UpdateConrtrolsValues();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the setters or the view refresh is reported in a message box
                // rather than thrown to the caller.
                MessageBox.Show("WritePduFromPreset has a parsing error.\n" + ex.Message, "Preset Error");
            }
        }


        //Event of Axle Automatic time change
        private void onAutomaticTimeChanged(int param1)
        {
            // The timer interval is clamped to at least 100 ms, so a request of 50 becomes 100;
            // the same value is stored back on the wizard interface.
            if (param1 < 100) param1 = 100;
            tmrAutomatic.Interval = param1;
            if (_wInterface != null) _wInterface.iAutomaticTime = param1;
        }

        //Show device name and application specific tag
        private void ChangeDeviceNameText()
        {
            // The device name is shown alone when the tag is "***", otherwise as name followed by
            // the tag in parentheses, for example "Axis (A7)".
            lblDeviceName.Text = _axleInterface.sDeviceName;
            String strAST = "(" + _axleInterface.GetApplicationSpecificTag() + ")";
            if (!strAST.Equals("(***)"))
            {
                lblDeviceName.Text = lblDeviceName.Text + " " + strAST;
            }
        }

        //Property ChangeLanguageText
        public void ChangeFormLanguage()
        {
            
            // Param, Stop, Reset error and Enable are fixed texts; only ISDU, Plug and Auto come
            // from the language table.
            btnParameters.Text = "Param";
            btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");
            btnAuto.Text = _lang.GetLanguageText("localisetiontext_button_AUTO");
            btnStop.Text = "Stop";
            btnResetError.Text = "Reset error";
            btnEnable.Text = "Enable";

            ChangeDeviceNameText();

            // Child views that implement ILanguageChangable are translated too, both those placed
            // directly on this control and those inside the table.
            foreach (Control item in this.Controls)
            {
                if (item is ILanguageChangable)
                {
                    (item as ILanguageChangable).ChangeFormLanguage();
                    item.Invalidate();
                }
            }

            foreach (Control item in tl_AxleExpert.Controls)
            {
                if (item is ILanguageChangable)
                {
                    (item as ILanguageChangable).ChangeFormLanguage();
                    item.Invalidate();
                }
            }
        }

        //Event Load
        private void Axle_Expert_Load(object sender, EventArgs e)
        {
            // Texts are set first, then the device and parameter views are placed before any
            // events can call UpdateView.
            ChangeFormLanguage();
            AddView(E_EXPERTVIEWS.device);
            AddView(E_EXPERTVIEWS.pdu);

            // This panel takes HMI control of the device on load and clears any pending command.
            _scm_interface.HMI_Master = true;
            _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);          
            // Subscribed here rather than in the constructor; OnServiceViewClosedExtern removes
            // itself after one call, so it is added again on each load.
            _axleInterface.onAxlePdiChangeEvent += onAxlePdiChange;
            _axleInterface.onAutomaticTimeChangeEvent -= onAutomaticTimeChanged;
            _axleInterface.onAutomaticTimeChangeEvent += onAutomaticTimeChanged;
            _wInterface.onServiceViewClosedExternEvent += OnServiceViewClosedExtern;

            // In extended view the motion buttons are hidden and hot keys are ignored, leaving
            // only view switching and plug.
            bool extended = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            btnEnable.Visible = !extended;
            btnResetError.Visible = !extended;
            btnAuto.Visible = !extended;
            btnStop.Visible = !extended;
            btnToBase.Visible = !extended;
            btnToWork.Visible = !extended;
            btnBrakeOpen.Visible = !extended;
            // Ensures no key release check is left running from an earlier session.
            tmrHotkeyUpCheck.Enabled = false;            
            UpdateView();
        }

        //Event PDI has changed
        private void onAxlePdiChange(int iChanges)
        {
            // Process data can arrive while hidden or during disposal; the view is only refreshed
            // when it can be seen.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        //Event Resize  
        private void Axle_Expert_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when minimised, would give a scale of 0 and a zero font size.
            if (ClientSize == new Size(0, 0))
                return;

            // Fonts scale with height against a base of 584 pixels: at 584 the size is 16, at 292
            // it is 8.
            float fScaling = ClientSize.Height / 584f;
            float newFontSize = 16 * fScaling;
            Font newButtonFont = ControlsUtilityFunktions.CreateNewFont(newFontSize, 1.0f, FontStyle.Regular);
            float newFontSizeForLabels = 16 * fScaling;
            Font newLableFont = ControlsUtilityFunktions.CreateNewFont(newFontSizeForLabels, 1.0f, FontStyle.Regular);

            // Only direct children of the table get the new fonts; controls inside the child views
            // keep their own.
            foreach (Control c in tl_AxleExpert.Controls)
            {
                if (c is ButtonWithLable)
                {
                    (c as ButtonWithLable).Font = newButtonFont;
                }

                if (c is Label)
                {
                    (c as Label).Font = newLableFont;
                }
            }
        }

        //Event VisibleChanged
        private void Axle_Expert_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
            // Teardown runs when VisibleChanged fires during disposal: timers stop, a held jog key
            // gets its noOperation through the release check, events are unhooked and the scope
            // feed is turned off.
            if (this.Disposing)
            {
                tmrAutomatic.Enabled = false;
                tmrHotkeyUpCheck_Tick(this, null);
                tmrHotkeyUpCheck.Enabled = false;
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _axleInterface.onAxlePdiChangeEvent -= onAxlePdiChange;
                _axleInterface.onAutomaticTimeChangeEvent -= onAutomaticTimeChanged;
                _axleInterface.ScopePdu(false);
                hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                hook.Dispose();

                // The ISDU view is disposed explicitly here.
                if (tl_AxleExpert.Controls["expert_isdu"] != null)
                {
                    tl_AxleExpert.Controls["expert_isdu"].Dispose();
                }
            }
        }

        /// <summary>
        /// Derives button availability from the status word and control bits; reset is possible
        /// only in error, enable only without error and with the brake closed.
        /// </summary>
        public void ControlsEnabledStates()
        {
            bool error = _axleInterface.last_axle.pdi.statusWord.HasFlag(Z_IOL_Device.E_STATUS_WORD_BITS.error);
            bool controlBit = _axleInterface.last_axle.pdi.statusWord.HasFlag(Z_IOL_Device.E_STATUS_WORD_BITS.controlActive);
            bool enabled = _axleInterface.last_axle.pdi.statusWord.HasFlag(Z_IOL_Device.E_STATUS_WORD_BITS.enabled);
            bool busy = _axleInterface.last_axle.pdi.statusWord.HasFlag(Z_IOL_Device.E_STATUS_WORD_BITS.busy);
            bool brOpen = _axleInterface.last_axle.pdo.control.HasFlag(Z_IOL_Device.E_CONTROL_BITS.brakeOpen);

            btnResetError.Enabled = error;
            btnEnable.Enabled = !error && !brOpen;

            // Motion buttons change only while the device reports control active; otherwise they
            // keep their previous state.
            if (controlBit)
            {
                // Idle and not enabled: only opening the brake is allowed.
                if((!enabled && !error) && !busy )
                {
                    btnBrakeOpen.Enabled = true;
                    btnToBase.Enabled = false;
                    btnToWork.Enabled = false;
                    btnStop.Enabled = false;
                    btnAuto.Enabled = false;
                }
                else if(enabled && !error)
                {
                    // Enabled without error: both move buttons work, and Stop and Auto only in
                    // simple position mode.
                    btnBrakeOpen.Enabled = false;
                    btnToBase.Enabled = true;
                    btnToWork.Enabled = true;
                    btnStop.Enabled = _axleInterface.bSimplePositionMode; ;
                    btnAuto.Enabled = _axleInterface.bSimplePositionMode;
                }
                else if(!enabled && error && !busy)
                {
                    // In error, with or without busy, every motion button is disabled.
                    btnBrakeOpen.Enabled = false;
                    btnToBase.Enabled = false;
                    btnToWork.Enabled = false;
                    btnStop.Enabled = false;
                    btnAuto.Enabled = false;
                }
                else if (!enabled && error && busy)
                {
                    btnBrakeOpen.Enabled = false;
                    btnToBase.Enabled = false;
                    btnToWork.Enabled = false;
                    btnStop.Enabled = false;
                    btnAuto.Enabled = false;
                }
            }
        }

        //Update View ISDU
        public void UpdateView()
        {
            // Border colours mirror state: active views, HMI master ownership, the running
            // automatic cycle, and the enable and brake bits currently sent to the device.
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnParameters.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            btnPlug.BorderColor = _scm_interface.HMI_Master ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
            btnAuto.BorderColor = (iAutomaticCmd > 0) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            btnEnable.BorderColor = _axleInterface.last_axle.pdo.control.HasFlag(Z_IOL_Device.E_CONTROL_BITS.enable) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnBrakeOpen.BorderColor = _axleInterface.last_axle.pdo.control.HasFlag(Z_IOL_Device.E_CONTROL_BITS.brakeOpen) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            // The plug button is only offered for a UDP master.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                btnPlug.Visible = true;
            else
            {
                btnPlug.Visible = false;
            }
            ControlsEnabledStates();            
        }

        //OnServiceViewClosedExtern
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            // Called once: the handler unsubscribes itself and Load subscribes it again.
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }

        //Press button plug
        private void btnPlug_Click(object sender, EventArgs e)
        {
            // Toggles whether this panel is HMI master for the device.
            if (_scm_interface.HMI_Master)
            {
                _scm_interface.HMI_Master = false;
            }
            else
            {
                _scm_interface.HMI_Master = true;
            }
            UpdateView();
        }

        //Remove view
        private void RemoveView(E_EXPERTVIEWS view)
        {
            // Removing the parameter view also removes the scope control in the row below it;
            // removing a view that is not active does nothing.
            switch (view)
            {
                case E_EXPERTVIEWS.pdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                        ControlsUtilityFunktions cuf = new ControlsUtilityFunktions();
                        cuf.RemoveAndDestroyControlFromTablelayoutPanel(tl_AxleExpert, pduColumn, iRow);
                        cuf.RemoveAndDestroyControlFromTablelayoutPanel(tl_AxleExpert, pduColumn, iScopeRow);
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        ControlsUtilityFunktions cuf = new ControlsUtilityFunktions();
                        cuf.RemoveAndDestroyControlFromTablelayoutPanel(tl_AxleExpert, isduColumn, iRow);
                    }
                    break;
            }
        }

        //Add view
        private void AddView(E_EXPERTVIEWS _view)
        {
            // Each view is created once and found again by its Name; spans are reapplied every
            // time so an existing control keeps its layout.
            switch (_view)
            {
                case E_EXPERTVIEWS.device:
                    if (tl_AxleExpert.Controls["expert_device"] == null)
                    {
                        Expert_Axle_Device expertDevice = new Expert_Axle_Device();
                        expertDevice.Name = "expert_device";
                        expertDevice.Dock = DockStyle.Fill;
                        tl_AxleExpert.Controls.Add(expertDevice, deviceColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_AxleExpert.SetColumnSpan(tl_AxleExpert.Controls["expert_device"], 6);
                    tl_AxleExpert.SetRowSpan(tl_AxleExpert.Controls["expert_device"], iMaxRowSpan);

                    break;
                case E_EXPERTVIEWS.pdu:
                    // The scope is created only together with a new parameter view and only in
                    // extended view.
                    bool extended = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

                    if (tl_AxleExpert.Controls["expert_pdu"] == null)
                    {
                        Expert_Axle_Parameters expertParameters = new Expert_Axle_Parameters();

                        // Simple mode changes refresh the button states, and new commands start
                        // the scope.
                        expertParameters.onSimpleModeChangeEvent += OnSimpleModeChanged;
                        expertParameters.onNewCommandEvent += onAxleNewCommand;
                        expertParameters.Name = "expert_pdu";
                        expertParameters.Dock = DockStyle.Fill;
                        expertParameters.Visible = false;
                        tl_AxleExpert.Controls.Add(expertParameters, pduColumn, iRow);

                        if (extended)
                        {
                            if (tl_AxleExpert.Controls["expert_scope"] == null)
                            {
                                Expert_Axle_Scope expertScope = new Expert_Axle_Scope();
                                expertScope.Name = "expert_scope";
                                expertScope.Dock = DockStyle.Fill;
                                tl_AxleExpert.Controls.Add(expertScope, pduColumn, iScopeRow);
                            }
                        }
                        ExpertActiveViewList.Add(E_EXPERTVIEWS.pdu);
                    }
                    tl_AxleExpert.SetColumnSpan(tl_AxleExpert.Controls["expert_pdu"], 6);
                    tl_AxleExpert.SetRowSpan(tl_AxleExpert.Controls["expert_pdu"], 3);
                    
                    // The scope feed is switched on each time the parameter view is added in
                    // extended view.
                    if (extended)
                    {
                        tl_AxleExpert.SetColumnSpan(tl_AxleExpert.Controls["expert_scope"], 6);
                        tl_AxleExpert.SetRowSpan(tl_AxleExpert.Controls["expert_scope"], 2);
                        _axleInterface.ScopePdu(true);
                    }
                    (tl_AxleExpert.Controls["expert_pdu"] as Expert_Axle_Parameters).Visible = false;
                    (tl_AxleExpert.Controls["expert_pdu"] as Expert_Axle_Parameters).UpdateValues();
                    (tl_AxleExpert.Controls["expert_pdu"] as Expert_Axle_Parameters).Visible = true;
                    break;
                // The ISDU table is requested every time the view is added, including when the
                // control already existed.
                case E_EXPERTVIEWS.isdu:
                    if (tl_AxleExpert.Controls["expert_isdu"] == null)
                    {
                        ISDU_Container expertIsdu = new ISDU_Container();
                        expertIsdu.Name = "expert_isdu";
                        expertIsdu.Dock = DockStyle.Fill;
                        tl_AxleExpert.Controls.Add(expertIsdu, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_AxleExpert.SetColumnSpan(tl_AxleExpert.Controls["expert_isdu"], 6);
                    tl_AxleExpert.SetRowSpan(tl_AxleExpert.Controls["expert_isdu"], iMaxRowSpan);
                    (tl_AxleExpert.Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_axleInterface);
                    break;
            }
        }

        /// <summary>
        /// Starts a scope recording for every non-zero command sent from the parameter view, when a
        /// scope is present.
        /// </summary>
        private void onAxleNewCommand()
        {
            if (tl_AxleExpert.Controls["expert_scope"] != null)
            {
                if (_axleInterface.last_axle.pdo.command != 0)
                    (tl_AxleExpert.Controls["expert_scope"] as Expert_Axle_Scope).StartScope();
            }
        }

        //Event displayIsdu on/off
        private void btnIsdu_Click(object sender, EventArgs e)
        {
            // ISDU and parameter views share column 6, so the other one is removed first, then
            // this one is toggled.
            RemoveView(E_EXPERTVIEWS.pdu);
            tl_AxleExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                RemoveView(E_EXPERTVIEWS.isdu);
            }
            else
                AddView(E_EXPERTVIEWS.isdu);
            UpdateView();
        }

        //Event displayPduParameters on/off
        private void btnParameters_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);
            tl_AxleExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                RemoveView(E_EXPERTVIEWS.pdu);
            }
            else
                AddView(E_EXPERTVIEWS.pdu);
            UpdateView();
        }

        /// <summary>
        /// Simple position mode moves to the stored position 1 as an absolute target; otherwise it
        /// starts jogging in the minus direction until noOperation is sent.
        /// </summary>
        private void CmdToPos1()
        {
            if (_axleInterface.bSimplePositionMode)
            {
                _axleInterface.SetTargetPosition(_axleInterface.Position1);
                _axleInterface.SetCommand(E_COMMANDS.moveToAbsPosition, 0);
            }
            else _axleInterface.SetCommand(E_COMMANDS.jogMinus, 0);
        }

        /// <summary>
        /// Same as CmdToPos1 toward position 2, or jogging in the plus direction.
        /// </summary>
        private void CmdToPos2()
        {
            if (_axleInterface.bSimplePositionMode)
            {
                _axleInterface.SetTargetPosition(_axleInterface.Position2);
                _axleInterface.SetCommand(E_COMMANDS.moveToAbsPosition, 0);
            }
            else _axleInterface.SetCommand(E_COMMANDS.jogPlus, 0);
        }

        //Stop button
        private void btnStop_Click(object sender, EventArgs e)
        {
            iAutomaticCmd = 0;
            _axleInterface.SetCommand(E_COMMANDS.stop, 0);
        }

        //Automatic button
        private void btnAuto_Click(object sender, EventArgs e)
        {
            // Toggles the cycle; starting it sends the first move to position 1 and marks state 1.
            // Turning it off leaves the timer running until its next tick stops it.
            if (iAutomaticCmd > 0) iAutomaticCmd = 0;
            else
            {
                CmdToPos1();
                iAutomaticCmd = 1;
            }
            if (iAutomaticCmd > 0) tmrAutomatic.Enabled = true;
            UpdateView();
        }

        //Automatic Timer Tick
        private void tmrAutomatic_Tick(object sender, EventArgs e)
        {
            // On each tick, once the device reports done, the other target is sent: state 1 sends
            // position 2 and becomes 2, state 2 sends position 1 and becomes 1. Without done the
            // tick waits.
            if (iAutomaticCmd > 0)
            {
                if (_axleInterface.last_axle.pdi.statusWord.HasFlag(Z_IOL_Device.E_STATUS_WORD_BITS.done))
                {
                    if (iAutomaticCmd == 1)
                    {
                        CmdToPos2();
                        iAutomaticCmd = 2;
                    }
                    else
                    {
                        CmdToPos1();
                        iAutomaticCmd = 1;
                    }
                }
            }
            else
            {
                // The first tick after the cycle was cleared refreshes the Auto border and stops
                // the timer.
                UpdateView();
                tmrAutomatic.Enabled = false;
            }
        }

        //Event Automatic time has changed
        private void onAutomaticTimeChanged(int param1, int param2 = 0)
        {
            if (param1 < 100) param1 = 100;
            tmrAutomatic.Interval = param1;
            if (_wInterface != null) _wInterface.iAutomaticTime = param1;
        }

        //Enable button
        private void btnEnable_Click(object sender, EventArgs e)
        {
            // Inverts the enable bit currently sent to the device; before disabling, any command
            // is cleared with noOperation.
            bool new_Enable = !_axleInterface.last_axle.pdo.control.HasFlag(Z_IOL_Device.E_CONTROL_BITS.enable);

            if (!new_Enable)
            {
                _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
            }
            _axleInterface.SetAxleEnable(new_Enable);
            UpdateView();
        }

        private void btnResetError_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnResetError_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Press and hold: pressing cancels the automatic cycle and starts the move or jog.
        /// </summary>
        private void btnToWork_MouseDown(object sender, MouseEventArgs e)
        {
            iAutomaticCmd = 0;
            CmdToPos2();
        }

        private void btnToWork_MouseUp(object sender, MouseEventArgs e)
        {
            // In jog mode releasing the button stops the jog; in simple position mode the absolute
            // move runs on.
            if (!_axleInterface.bSimplePositionMode) _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
        }

        private void btnToBase_MouseDown(object sender, MouseEventArgs e)
        {
            iAutomaticCmd = 0;
            CmdToPos1();
        }

        private void btnToBase_MouseUp(object sender, MouseEventArgs e)
        {
            if (!_axleInterface.bSimplePositionMode) _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
        }

        /// <summary>
        /// Polls key state while an arrow hot key jog is active; GetAsyncKeyState with the Right
        /// and Left key codes, 39 and 37, returns a non-negative value once the key is up.
        /// </summary>
        private void tmrHotkeyUpCheck_Tick(object sender, EventArgs e)
        {
            if (!_axleInterface.bSimplePositionMode)
            {
                if (hotKeyPressed == Keys.Right && KeyboardHook.GetAsyncKeyState(39) >= 0)
                {
                    // The jog ends with noOperation and the check stops; in simple position mode
                    // this timer sends nothing.
                    _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
                    tmrHotkeyUpCheck.Enabled = false;
                    hotKeyPressed = Keys.A;
                }
                else if (hotKeyPressed == Keys.Left && KeyboardHook.GetAsyncKeyState(37) >= 0)
                {
                    _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
                    tmrHotkeyUpCheck.Enabled = false;
                    hotKeyPressed = Keys.A;
                }
            }
        }

        private void OnSimpleModeChanged()
        {
            UpdateView();
        }

        private void btnBrakeOpen_Click(object sender, EventArgs e)
        {
            // Toggles the brake: passes true when the brake bit is not set, false when it is.
            bool isClosed = (_axleInterface.last_axle.pdo.control.HasFlag(Z_IOL_Device.E_CONTROL_BITS.brakeOpen) == false);
            _axleInterface.BrakeOpen(isClosed);
            
            UpdateView();
        }

        private void btnResetError_Click(object sender, EventArgs e)
        {
            // The reset itself is done by the interface macro; the view is refreshed right after,
            // before the device has necessarily reported the cleared error.
            _axleInterface.Macro_ResetError();
            UpdateView();
        }
    }
}
