/*
 * Shows the expert screen for a swivel unit device. It has a header label with the device name and
 * three bottom buttons: two toggle a PDU panel and an ISDU panel, and the third flips the shared
 * HMI master flag. At most one panel is open at a time. ExpertActiveViewList records which one is
 * open, and the panel itself is found in Controls by its name. Ctrl+arrow hot keys go to the PDU
 * panel, Ctrl+1..9 apply presets read from file, and Ctrl+0 lists all presets in a selection
 * dialog. Load opens the PDU panel and subscribes to events, and disposal undoes this.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Reflection;

using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Themes;
using CALDEREN.Layouts;
using CALDEREN.Wizard;
using static CALDEREN.Utility.DialogWithListToSelect;
using ListView = System.Windows.Forms.ListView;


namespace CALDEREN.Expert
{
    /// <summary>
    /// The user control hosts the two expert panels, and its layout scales with ClientSize. It
    /// reacts to global hot keys, to device PDI changes and to the service view closing.
    /// </summary>
    public class SwivelUnit_Expert : System.Windows.Forms.UserControl, ILanguageChangable
    {
        #region local_controls
        System.Windows.Forms.Label lblDeviceName;
        private ButtonWithLable btnPlug;
        private ButtonWithLable btnIsdu;
        private ButtonWithLable btnParameters;
        private Timer tmrHotkeyUpCheck;
        #endregion

        #region local_var

        /// <summary>
        /// These interfaces come from GetInstance, so the same objects are shared with the rest of
        /// the program. The HMI_Master flag changed here is seen elsewhere too.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        SwivelUnit_Interface _swivelUnitInterface = SwivelUnit_Interface.GetInstance();

        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        languages _lang = languages.GetInstance();                        // lagnuage definitions

        /// <summary>
        /// Delivers the Ctrl hot keys registered in RegisterHotKeys to hook_KeyPressed. It is
        /// disposed on control disposal, on VisibleChanged while disposing, or on handle
        /// destruction outside disposal.
        /// </summary>
        KeyboardHook hook = new KeyboardHook();
        /// <summary>
        /// Holds the preset name picked in the Ctrl+0 dialog. OnEndOfSelection writes it and
        /// PresetHandling reads it after ShowDialog returns.
        /// </summary>
        string selectedItemPreset = string.Empty;


        /// <summary>
        /// Lists the panels currently in Controls. UpdateView colours the button borders from it,
        /// and RemoveView only acts on panels listed here.
        /// </summary>
        List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();
        /// <summary>
        /// Remembers the last arrow hot key. It starts at Keys.A, which none of the hot keys set.
        /// </summary>
        Keys hotKeyPressed = Keys.A;

        #endregion local_var


        #region base_functions
        /// <summary>
        /// The style flags make the control paint itself double-buffered and repaint in full on
        /// resize.
        /// </summary>
        public SwivelUnit_Expert()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            RegisterHotKeys();
            // Mono raises no VisibleChanged while a control is disposed: the hot keys and handlers end with it.
            Disposed += (s, e) =>
            {
                hook.Dispose();
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _swivelUnitInterface.onDevicePdiChangeEvent -= onDeviceUnitPdiChange;
            };


            // Runs when the window handle goes away while the control is not being disposed. The
            // hook is unhooked and released then, because no Disposed event follows at that point.
            HandleDestroyed += delegate (object s, EventArgs e)
            {
                if (!Disposing && IsHandleCreated)
                {
                    hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                    hook.Dispose();
                }
            };
        }

        /// <summary>
        /// Registers Ctrl plus each arrow key and Ctrl plus each digit 0-9. If a registration
        /// throws, the exception is only logged, and the keys after it in the list stay
        /// unregistered.
        /// </summary>
        void RegisterHotKeys()
        {
            hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
            try
            {
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Up);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Down);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Left);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.Right);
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
            catch (Exception e)
            {
                System.Console.WriteLine("Exception in RegisterHotKeys:" + e.Message);
            }
        }

        /// <summary>
        /// The hook fires no matter which window has focus. Keys are acted on only while the active
        /// window title equals the program title or starts with "Service v.", and only when
        /// expert_extended_view is off.
        /// </summary>
        private void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            FunctionUtilitys funcUtil = new FunctionUtilitys();
            string ActiveWndowsTitle = funcUtil.ActiveWindowTitle();
            if (!ActiveWndowsTitle.Equals(Theme.ProgrammTitle) && !ActiveWndowsTitle.StartsWith("Service v."))
            {
                System.Console.WriteLine("No Hook_Keypressed at ActiveWindowTitle :" + ActiveWndowsTitle);
                return;
            }
            if (e.Modifier == E_MODIFIER_KEYS.Control && !ProgrammSettingsUtil.ProgSettings.expert_extended_view)
            {
                switch (e.Key)
                {
                    case Keys.Down:
                        hotKeyPressed = Keys.Down;
                        HotKeyPressed(Keys.Down);
                        break;
                    case Keys.Up:
                        hotKeyPressed = Keys.Up;
                        HotKeyPressed(Keys.Up);
                        break;
                    // Left and Right also enable tmrHotkeyUpCheck, which Load switches off and
                    // disposal stops again.
                    case Keys.Left:
                        hotKeyPressed = Keys.Left;
                        HotKeyPressed(Keys.Left);
                        tmrHotkeyUpCheck.Enabled = true;
                        break;
                    case Keys.Right:
                        hotKeyPressed = Keys.Right;
                        HotKeyPressed(Keys.Right);
                        tmrHotkeyUpCheck.Enabled = true;
                        break;
                    // Each digit key is passed on as its number. Ctrl+0 opens the preset dialog,
                    // and Ctrl+1 to Ctrl+9 apply a preset straight away.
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
                }
            }
        }

        /// <summary>
        /// Presets are read for "swivel" when the device profile is SWIVEL_UNIT, else for "none".
        /// If the file yields null, nothing happens. For numKey 3, the shortcut string is "CTRL+3"
        /// and the first preset whose shortcut equals it is used. A value outside 0-9 keeps
        /// "CTRL+0".
        /// </summary>
        private void PresetHandling(int numKey)
        {
            string deviceType = _swivelUnitInterface.GetDeviceProfile() == E_DEVICE_PROFILES.SWIVEL_UNIT ? "swivel" : "none";
            string shortcut = "CTRL+0";
            if (numKey > -1 && numKey < 10)
            {
                shortcut = ("CTRL+" + numKey.ToString());
            }
            PresetManager.SchemaPresetManagerDeviceType[] presetTableSelectedDeviceType = PresetManager.ReadPresetsFromFile(deviceType);
            if (presetTableSelectedDeviceType != null)
            {
                if (numKey == 0)
                {
                    // Cleared before the dialog opens, so a name picked in an earlier dialog can't
                    // be applied when this one ends without a selection.
                    selectedItemPreset = string.Empty;
                    DataTable dtPreset = new DataTable();
                    dtPreset.TableName = "table";
                    // Column names come from the JsonProperty name on each preset property. A
                    // property whose first attribute is missing or of another kind throws here,
                    // the error is logged, and no column is added for it.
                    PropertyInfo[] info = typeof(PresetManager.SchemaPresetManagerDeviceType).GetProperties();
                    foreach(PropertyInfo testProperty in info)
                    {
                        try
                        {
                            var attribute = (object)testProperty.GetCustomAttributes(true)[0];
                            DataColumn dataColumn = new DataColumn((attribute as Newtonsoft.Json.JsonPropertyAttribute).PropertyName);
                            dtPreset.Columns.Add(dataColumn);
                        }
                        catch (Exception e)
                        {
                            System.Console.WriteLine(e.Message, "PresetHandling Error");
                        }
                    }
                    foreach (PresetManager.SchemaPresetManagerDeviceType row in presetTableSelectedDeviceType)
                    {
                        // Each row starts with row.name. OnEndOfSelection reads the first sub-item
                        // of the selected entry, so it gets the preset name back.
                        dtPreset.Rows.Add(new object[]{ row.name, row.device_mode, row.work_piece, row.position_tolerance,
                            row.grip_force, row.device_mode, row.base_pos, row.shift_pos, row.teach_pos, row.work_pos, row.auto_acquire, row.shortcut});
                    }

                    DialogWithListToSelect dlg = new DialogWithListToSelect();
                    {
                        // This handler is attached only for the lifetime of this dialog and
                        // detached after ShowDialog returns, so a later dialog does not call it
                        // twice.
                        dlg.onEndOfSelection += OnEndOfSelection;

                        dlg.SetCaption($"Preset selection for device profil: \"{deviceType}\"");
                        dlg.SetButtonsText(_lang.GetLanguageText("localisetiontext_button_Ok"), _lang.GetLanguageText("localisetiontext_button_Cancel"));
                        dlg.SetDataSource(dtPreset);
                        dlg.SetGridLines(true);
                        dlg.SetSelectButtonDisableBeforNotSelected(true);
                        DialogResult dlgResult = dlg.ShowDialog(this);
                        switch (dlgResult)
                        {
                            case DialogResult.OK:
                                if (!string.IsNullOrEmpty(selectedItemPreset))
                                {
                                    // The name stored by OnEndOfSelection is matched against the
                                    // presets read above. If no preset has that name, nothing is
                                    // written.
                                    PresetManager.SchemaPresetManagerDeviceType preset = presetTableSelectedDeviceType.FirstOrDefault((item) => item.name.Equals(selectedItemPreset));
                                    if (preset != null)
                                    {
                                        WritePduFromPreset(preset);
                                    }
                                }
                                break;
                            case DialogResult.Cancel:
                                break;
                        }
                        dlg.onEndOfSelection -= OnEndOfSelection;
                    }
                }
                else
                {
                    // FirstOrDefault picks the first match when several presets share a shortcut.
                    // If none match, the key press does nothing.
                    PresetManager.SchemaPresetManagerDeviceType preset = presetTableSelectedDeviceType.FirstOrDefault((item) => item.shortcut.Equals(shortcut));
                    if (preset != null)
                    {
                            WritePduFromPreset(preset);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the text of the first selected item's first sub-item as the chosen preset name.
        /// With a null or empty selection the previous value, empty since PresetHandling cleared
        /// it, stays. It then closes the first open DialogWithListToSelect, which ends the
        /// ShowDialog call in PresetHandling.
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
        /// Any exception raised while the PDU panel refreshes its controls is shown to the user in
        /// a message box instead of being passed on.
        /// </summary>
        private void WritePduFromPreset(PresetManager.SchemaPresetManagerDeviceType p)
        {
            try
            {
                if (Controls["expert_pdu"] != null)
                {
                    (Controls["expert_pdu"] as Expert_Axle_Parameters)?.UpdateConrtrolsValues();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("WritePduFromPreset has a parsing error.\n" + e.Message, "Preset Error");
            }
        }

        /// <summary>
        /// The application-specific tag is appended in brackets unless it is "***". For a tag "T1"
        /// the label reads "Swivel unit: &lt;name&gt; (T1)".
        /// </summary>
        private void ChangeDeviceNameText()
        {
            lblDeviceName.Text = "Swivel unit: " + _swivelUnitInterface.sDeviceName;
            string text = "(" + _swivelUnitInterface.GetApplicationSpecificTag() + ")";
            if (!text.Equals("(***)"))
            {
                lblDeviceName.Text += (" " + text);
            }
        }

        /// <summary>
        /// Button texts are set here, then the call is passed on to every direct child that
        /// implements ILanguageChangable, so open panels are relabelled too.
        /// </summary>
        public void ChangeFormLanguage()
        {
            btnParameters.Text = "Param";

            // Under Modbus, the ISDU button is labelled "Regs" instead of the localised ISDU text.
            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                btnIsdu.Text = "Regs";
            }
            else
            {
                btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            }


            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");

            ChangeDeviceNameText();

            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Order matters. The labels are set first, then the PDU panel is created and listed.
        /// HMI_Master is set true before UpdateView reads it for the plug button border.
        /// </summary>
        private void SwivelUnit_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            AddView(E_EXPERTVIEWS.pdu);

            _scm_interface.HMI_Master = true;

            _swivelUnitInterface.onDevicePdiChangeEvent += onDeviceUnitPdiChange;
            // OnServiceViewClosedExtern removes itself after its first call, so it runs at most
            // once per Load.
            _wInterface.onServiceViewClosedExternEvent += OnServiceViewClosedExtern;

            tmrHotkeyUpCheck.Enabled = false;
            UpdateView();
        }

        /// <summary>
        /// The number of changes passed in is not used. Any change triggers a full UpdateView while
        /// the control is visible and not being disposed.
        /// </summary>
        private void onDeviceUnitPdiChange(int iChanges)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Everything scales with the client height against 584 px. At 1166x671 the scale is about
        /// 1.149, so the font becomes about 18.4. The label is 419x40 and the buttons are 93x93
        /// squares. iDistance is 4, so the buttons sit at y=574, with x positions 233, 419 and 524.
        /// </summary>
        private void SwivelUnit_Expert_Resize(object sender, EventArgs e)
        {
            // A zero size is skipped, for example while minimised, so no zero-height fonts or
            // sizes are built.
            if (ClientSize == new Size(0, 0))
                return;

            float floatScaling = ClientSize.Height / 584f;
            float floatGlobalFontSize = 16f * floatScaling;
            System.Drawing.Font globalFont = ControlsUtilityFunktions.CreateNewFont(floatGlobalFontSize, 1f, FontStyle.Regular);

            float floatGlobalFontSizeBig = 16f * floatScaling;
            System.Drawing.Font globalFontBig = ControlsUtilityFunktions.CreateNewFont(floatGlobalFontSizeBig, 1f, FontStyle.Regular);

            lblDeviceName.Location = new Point(0, 0);
            lblDeviceName.Size = new Size((int)(ClientSize.Width * 0.36f), (int)(ClientSize.Height * 0.06f));
            lblDeviceName.Font = globalFontBig;

            int iDistance = (int)(0.007f * ClientSize.Height);

            // Both sides use the width, so the buttons stay square.
            Size buttonSize = new Size((int)(ClientSize.Width * 0.08f), (int)(ClientSize.Width * 0.08f));
            int yPosition = ClientSize.Height - buttonSize.Height - iDistance;

            btnPlug.Location = new Point((int)(ClientSize.Width * 0.20f), yPosition);
            btnPlug.Size = buttonSize;
            btnPlug.Font = globalFont;

            btnParameters.Location = new Point((int)(ClientSize.Width * 0.36f), yPosition);
            btnParameters.Size = buttonSize;
            btnParameters.Font = globalFont;

            btnIsdu.Location = new Point((int)(ClientSize.Width * 0.45f), yPosition);
            btnIsdu.Size = buttonSize;
            btnIsdu.Font = globalFont;

            ControlResize();
        }

        /// <summary>
        /// Whichever panel exists fills the full width, from 7% to 86% of the height. At 671 px
        /// high that gives Top 46 and Height 530. It also becomes visible here, because AddView
        /// creates it hidden.
        /// </summary>
        private void ControlResize()
        {
            if (ClientSize == new Size(0, 0))
                return;


            if (Controls["expert_pdu"] != null)
            {
                Controls["expert_pdu"].Top = (int)(ClientSize.Height * 0.07f);
                Controls["expert_pdu"].Left = 0;
                Controls["expert_pdu"].Height = (int)(ClientSize.Height * 0.79f);
                Controls["expert_pdu"].Width = ClientSize.Width;
                Controls["expert_pdu"].Visible = true;
            }
            if (Controls["expert_isdu"] != null)
            {
                Controls["expert_isdu"].Top = (int)(ClientSize.Height * 0.07f);
                Controls["expert_isdu"].Left = 0;
                Controls["expert_isdu"].Height = (int)(ClientSize.Height * 0.79f);
                Controls["expert_isdu"].Width = ClientSize.Width;
                Controls["expert_isdu"].Visible = true;
            }
        }

        /// <summary>
        /// While disposing, the timer is stopped, both interface handlers are detached, the hook is
        /// released, and both panels are disposed.
        /// </summary>
        private void SwivelUnit_Expert_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }

            if (Disposing)
            {
                tmrHotkeyUpCheck_Tick(this, null);
                tmrHotkeyUpCheck.Enabled = false;
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;


                _swivelUnitInterface.onDevicePdiChangeEvent -= onDeviceUnitPdiChange;

                hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                hook.Dispose();
                if (Controls["expert_isdu"] != null)
                {
                    Controls["expert_isdu"].Dispose();
                }

                if (Controls["expert_pdu"] != null)
                {
                    Controls["expert_pdu"].Dispose();
                }

            }
        }

        public void ControlsEnabledStates()
        {
        }

        /// <summary>
        /// A button border turns clrOn when its panel is in ExpertActiveViewList. The plug border
        /// is clrOn or clrWrong depending on HMI_Master.
        /// </summary>
        public void UpdateView()
        {
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnParameters.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            btnPlug.BorderColor = _scm_interface.HMI_Master ? LayoutConstants.clrOn : LayoutConstants.clrWrong;

            // The plug button is shown only for a UDP master when the active protocol is not
            // Modbus.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp && !(GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS))
                btnPlug.Visible = true;
            else btnPlug.Visible = false;

            ControlsEnabledStates();
        }


        /// <summary>
        /// Panels are created hidden and named "expert_pdu" or "expert_isdu", because everything
        /// else finds them through Controls by that name. A second AddView for an existing panel
        /// adds no duplicate to the list.
        /// </summary>
        private void AddView(E_EXPERTVIEWS _view)
        {
            switch (_view)
            {
                
                case E_EXPERTVIEWS.pdu:

                    if (Controls["expert_pdu"] == null)
                    {
                        Expert_SwivelUnit_PDU pduView = new Expert_SwivelUnit_PDU();
                        pduView.Name = "expert_pdu";
                        pduView.Visible = false;
                        Controls.Add(pduView);
                        ExpertActiveViewList.Add(E_EXPERTVIEWS.pdu);
                    }
                    break;

                case E_EXPERTVIEWS.isdu:

                    if (Controls["expert_isdu"] == null)
                    {
                        ISDU_Container isduView = new ISDU_Container();
                        isduView.Name = "expert_isdu";
                        isduView.Visible = false;
                        Controls.Add(isduView);
                        ExpertActiveViewList.Add(_view);
                    }
                    (Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_swivelUnitInterface);
                    break;
            }
            ControlResize();
        }

        /// <summary>
        /// The view is removed from Controls and disposed. AddView builds a new one next time.
        /// </summary>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            switch (view)
            {

                case E_EXPERTVIEWS.pdu:
                    // The view is removed from the list first, so UpdateView shows its button as
                    // off. The control leaves Controls before it is disposed.
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                        if (Controls["expert_pdu"] != null) { Control ctrl = Controls["expert_pdu"]; Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;

                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        if (Controls["expert_isdu"] != null) { Control ctrl = Controls["expert_isdu"]; Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;
            }
        }       

        /// <summary>
        /// Refreshes the buttons once and then unsubscribes. Load subscribes it again the next time
        /// it runs.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }

        #endregion base_functions

        #region local_Events

        /// <summary>
        /// Flips the shared HMI_Master flag. UpdateView then recolours the plug button border to
        /// match.
        /// </summary>
        private void btnPlug_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The ISDU panel is closed first, so that only one panel is open. A second click on Param
        /// closes the PDU panel, leaving neither open.
        /// </summary>
        private void btnParameters_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);

            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                RemoveView(E_EXPERTVIEWS.pdu);
            }
            else AddView(E_EXPERTVIEWS.pdu);

            UpdateView();
        }

        /// <summary>
        /// Mirrors btnParameters_Click: the PDU panel is closed first and the ISDU panel toggles.
        /// </summary>
        private void btnIsdu_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.pdu);

            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                RemoveView(E_EXPERTVIEWS.isdu);
            }
            else AddView(E_EXPERTVIEWS.isdu);

            UpdateView();
        }

       
        /// <summary>
        /// Arrow hot keys reach only the PDU panel. While the ISDU panel is open, or when no panel
        /// is open, they are dropped.
        /// </summary>
        private void HotKeyPressed(Keys presstKey)
        {
            if (Controls["expert_pdu"] != null)
            {
                (Controls["expert_pdu"] as Expert_SwivelUnit_PDU).HotKeyPressed(presstKey);
            }
        }

        private void tmrHotkeyUpCheck_Tick(object sender, EventArgs e)
        {       
        }

        #endregion local_Events

        #region Designer
        /// <summary>
        /// Owns tmrHotkeyUpCheck, which was created with this container, so disposing it also
        /// disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit dispose. The base call always
            // follows, so the control's own handle and children are released either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnParameters = new CALDEREN.Layouts.ButtonWithLable();
            this.tmrHotkeyUpCheck = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = false;
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.None;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(66, 24);
            this.lblDeviceName.TabIndex = 43;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = System.Drawing.Color.White;
            this.btnPlug.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPlug.Location = new System.Drawing.Point(368, 578);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new System.Drawing.Size(87, 90);
            this.btnPlug.TabIndex = 46;
            this.btnPlug.Text = "plug";
            this.btnPlug.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnPlug.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnPlug.UseVisualStyleBackColor = false;
            this.btnPlug.Click += new System.EventHandler(this.btnPlug_Click);
            // 
            // btnIsdu
            // 
            this.btnIsdu.AnimationCurtainEnabled = false;
            this.btnIsdu.AnimationRippleEnabled = true;
            this.btnIsdu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIsdu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = System.Drawing.Color.White;
            this.btnIsdu.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIsdu.Location = new System.Drawing.Point(647, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 45;
            this.btnIsdu.Text = "ISDU";
            this.btnIsdu.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnIsdu.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnIsdu.UseVisualStyleBackColor = false;
            this.btnIsdu.Click += new System.EventHandler(this.btnIsdu_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.AnimationCurtainEnabled = false;
            this.btnParameters.AnimationRippleEnabled = true;
            this.btnParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnParameters.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnParameters.BorderWidth = 3;
            this.btnParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParameters.ForeColor = System.Drawing.Color.White;
            this.btnParameters.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnParameters.Location = new System.Drawing.Point(554, 578);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(87, 90);
            this.btnParameters.TabIndex = 44;
            this.btnParameters.Text = "PDU";
            this.btnParameters.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnParameters.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnParameters.UseVisualStyleBackColor = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // tmrHotkeyUpCheck
            // 
            this.tmrHotkeyUpCheck.Tick += new System.EventHandler(this.tmrHotkeyUpCheck_Tick);
            // 
            // SwivelUnit_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.btnPlug);
            this.Controls.Add(this.btnIsdu);
            this.Controls.Add(this.btnParameters);
            this.Controls.Add(this.lblDeviceName);
            this.Name = "SwivelUnit_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.SwivelUnit_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.SwivelUnit_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.SwivelUnit_Expert_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
