/*
 * Hosts the expert screen for a decapper device: three toolbar buttons switch between a
 * process-data panel and an ISDU or Modbus-register panel, and a label shows the device name.
 * Panels are created on demand under the names "expert_pdu" and "expert_isdu", and
 * ExpertActiveViewList records which ones are open. That list drives the toggle logic and the
 * button border colours. Global Ctrl hot keys come in through a KeyboardHook: arrow keys go to the
 * PDU panel, and digit keys apply presets read from a file for the device profile. Load opens the
 * PDU panel and subscribes to interface events, and disposal undoes both. The active protocol
 * decides which interface singleton is used and which register panel is built.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using CALDEREN.Wizard;
using CALDEREN.Languages;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Constants;
using CALDEREN.Themes;
using CALDEREN.Interfaces;
using CALDEREN.ModBus;
using Newtonsoft.Json;
using System.Linq;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Implements ILanguageChangable so a parent can re-run ChangeFormLanguage; the call is passed
    /// on to every child panel that implements the interface too.
    /// </summary>
    public class Decapper_Expert : UserControl,ILanguageChangable
    {

        /// <summary>
        /// Switched on when Ctrl+Left or Ctrl+Right is handled, and switched off in Load and during
        /// disposal. Its Tick goes to tmrHotkeyUpCheck_Tick, and components owns it, so it is
        /// disposed with the container.
        /// </summary>
        private System.Windows.Forms.Timer tmrHotkeyUpCheck;
        private CALDEREN.Layouts.ButtonWithLable btnPlug;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnParameters;
        private Label lblDeviceName;

        WizardInterface _wInterface = WizardInterface.GetInstance();
        /// <summary>
        /// Starts as the plain decapper singleton. The constructor swaps it for the Modbus variant
        /// when Modbus is the active protocol.
        /// </summary>
        Decapper_Interface _decapperInterface = Decapper_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        languages _lang = languages.GetInstance();
        /// <summary>
        /// Owned by this control and disposed on each teardown path: the Disposed handler,
        /// HandleDestroyed outside disposal, and VisibleChanged while disposing.
        /// </summary>
        KeyboardHook hook = new KeyboardHook();
        /// <summary>
        /// Preset name chosen in the manager dialog. OnEndOfSelection writes it, and PresetHandling
        /// clears it before opening the dialog and reads it after the dialog returns.
        /// </summary>
        string selectedItemPreset = string.Empty;
        /// <summary>
        /// Open expert views. AddView adds an entry only when it creates the matching panel, so
        /// each view appears at most once. RemoveView takes the entry out even if the panel is
        /// already gone.
        /// </summary>
        List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();
        /// <summary>
        /// Last arrow hot key handled. It starts as A, which is not one of the registered keys.
        /// </summary>
        System.Windows.Forms.Keys hotKeyPressed = System.Windows.Forms.Keys.A;

        private IContainer components = null;

        public Decapper_Expert()
        {
            InitializeComponent();

            // The swap happens before Load subscribes onDecapperPdiChangeEvent. That way the
            // subscription and the later unsubscriptions use the same instance.
            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                _decapperInterface = (Decapper_Interface)Decapper_Interface_Modbus.GetInstance();
            }

            // User painting with double buffering keeps the scaled layout from flickering while
            // Resize moves every control.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // Registered in the constructor, so the hot keys are live before Load runs and before
            // any panel exists.
            RegisterHotKeys();
            // Mono raises no VisibleChanged while a control is disposed: the hot keys and handlers end with it.
            Disposed += (s, e) =>
            {
                hook.Dispose();
                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);
                _decapperInterface.onDecapperPdiChangeEvent -= new Decapper_Interface.EventSomethigChangedWithParam(onDecapperPdiChange);
            };

            // Covers a native handle destroyed without the control being disposed. During disposal
            // the Disposed handler does the cleanup instead.
            HandleDestroyed += (s, e) =>
            {
                if (!Disposing && IsHandleCreated)
                {
                    hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                    hook.Dispose();
                }
            };

        }

        /// <summary>
        /// Subscribes first, then registers 14 combinations: Ctrl with each arrow key and Ctrl with
        /// 0 to 9. If any registration throws, the remaining ones are skipped and the message only
        /// goes to the console.
        /// </summary>
        private void RegisterHotKeys()
        {            
            hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
            try
            {
                hook.RegisterHotKey( E_MODIFIER_KEYS.Control,System.Windows.Forms.Keys.Up);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.Down);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.Left);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.Right);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D1);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D2);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D3);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D4);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D5);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D6);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D7);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D8);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D9);
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, System.Windows.Forms.Keys.D0);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception in RegisterHotKeys:"+ex.Message);
            }
        }

        /// <summary>
        /// The hot keys are global, so a press is acted on only when the foreground window is the
        /// main program window or a window whose title starts with "Service v.". It is also ignored
        /// unless Control is the modifier and the extended expert view setting is off.
        /// </summary>
        private void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            FunctionUtilitys functionUtility = new FunctionUtilitys();

            string activeWindowTitle = functionUtility.ActiveWindowTitle();

            if (!activeWindowTitle.Equals(Theme.ProgrammTitle) && !activeWindowTitle.StartsWith("Service v.")) {
                System.Console.WriteLine("No Hook_Keypressed at ActiveWindowTitle :" + activeWindowTitle);
                return;    
            }

            if (e.Modifier == E_MODIFIER_KEYS.Control && !ProgrammSettingsUtil.ProgSettings.expert_extended_view)
            {
                bool _value = true;
                switch (e.Key)
                {
                    case System.Windows.Forms.Keys.Down:
                        hotKeyPressed = System.Windows.Forms.Keys.Down;
                        HotKeyPressed(System.Windows.Forms.Keys.Down);
                        break;
                    case System.Windows.Forms.Keys.Up:
                        hotKeyPressed = System.Windows.Forms.Keys.Up;
                        HotKeyPressed(System.Windows.Forms.Keys.Up);
                        break;
                    // Only Left and Right start the timer; Up and Down only forward the key.
                    case System.Windows.Forms.Keys.Left:
                        hotKeyPressed = System.Windows.Forms.Keys.Left;
                        HotKeyPressed(System.Windows.Forms.Keys.Left);
                        tmrHotkeyUpCheck.Enabled = true;
                        break;
                    case System.Windows.Forms.Keys.Right:
                        hotKeyPressed = System.Windows.Forms.Keys.Right;
                        HotKeyPressed(System.Windows.Forms.Keys.Right);
                        tmrHotkeyUpCheck.Enabled = true;
                        break;
                    // Ctrl+0 opens the preset manager dialog. Ctrl+1 to Ctrl+9 apply the preset
                    // bound to that shortcut directly.
                    case System.Windows.Forms.Keys.D0:
                        PresetHandling(0);
                        break;
                    case System.Windows.Forms.Keys.D1:
                        PresetHandling(1);
                        break;
                    case System.Windows.Forms.Keys.D2:
                        PresetHandling(2);
                        break;
                    case System.Windows.Forms.Keys.D3:
                        PresetHandling(3);
                        break;
                    case System.Windows.Forms.Keys.D4:
                        PresetHandling(4);
                        break;
                    case System.Windows.Forms.Keys.D5:
                        PresetHandling(5);
                        break;
                    case System.Windows.Forms.Keys.D6:
                        PresetHandling(6);
                        break;
                    case System.Windows.Forms.Keys.D7:
                        PresetHandling(7);
                        break;
                    case System.Windows.Forms.Keys.D8:
                        PresetHandling(8);
                        break;
                    case System.Windows.Forms.Keys.D9:
                        PresetHandling(9);
                        break;


                }
            }
        }
        /// <param name="numKey">
        /// 0=Manager selection
        /// 1..9 = shortcut presets</param>
        private void PresetHandling(int numKey)
        {
            // Profile key for the preset file: "dcap" when the device reports the decapper
            // profile, otherwise "none".
            string deviceProfil = _decapperInterface.GetDeviceProfile() == E_DEVICE_PROFILES.DECAPPER ? "dcap" : "none";
            // Builds the lookup text from the digit, so numKey 4 gives "CTRL+4". A value outside 0
            // to 9 keeps "CTRL+0".
            string shortcut = "CTRL+0";
            if (numKey > -1 && numKey < 10)
            {
                shortcut = "CTRL+" + numKey.ToString();
            }

            // A null result means no presets could be read, and the key press then does nothing.
            PresetManager.SchemaPresetManagerDeviceType[] presetManagerDevice = PresetManager.ReadPresetsFromFile(deviceProfil);
            if (presetManagerDevice != null)
            {
                if (numKey == 0)
                {
                    // manager selection if ctrl+0
                    selectedItemPreset = string.Empty;

                    DataTable dt = new DataTable();
                    dt.TableName = "table";

                    // One column is added per property of the preset type, named from its first
                    // custom attribute read as a JsonPropertyAttribute. A property with no
                    // attributes throws here, the message is logged, and that property gets no
                    // column.
                    PropertyInfo[] pinfos = typeof(PresetManager.SchemaPresetManagerDeviceType).GetProperties();
                    foreach (var prop in pinfos)
                    {
                        try
                        {
                            var customAttribute = prop.GetCustomAttributes(true)[0];
                            DataColumn dc = new DataColumn((customAttribute as JsonPropertyAttribute).PropertyName);
                            dt.Columns.Add(dc);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message, "PresetHandling Error");
                        }
                    }

                    // Rows are filled by position, so the value order has to line up with the
                    // columns built above. The first value, the name, is what OnEndOfSelection
                    // reads back.
                    foreach (var item in presetManagerDevice)
                    {
                        dt.Rows.Add(
                            item.name,
                            item.device_mode,
                            item.work_piece,
                            item.position_tolerance,
                            item.grip_force,
                            item.device_mode, // always show info about set mode
                            item.base_pos,
                            item.shift_pos,
                            item.teach_pos,
                            item.work_pos,
                            item.auto_acquire,
                            item.shortcut
                            );
                    }

                    // The handler is attached before ShowDialog because the dialog reports its
                    // selection through the event, not through its return value. It is detached
                    // after the dialog returns.
                    DialogWithListToSelect dwl = new DialogWithListToSelect();
                    dwl.onEndOfSelection += new DialogWithListToSelect.EventEndOfSelection(OnEndOfSelection);
                    dwl.SetCaption("Preset selection for device profil: \"" + deviceProfil + "\"");
                    dwl.SetButtonsText(_lang.GetLanguageText("localisetiontext_button_Ok"), _lang.GetLanguageText("localisetiontext_button_Cancel"));
                    dwl.SetDataSource(dt);
                    dwl.SetGridLines(true);
                    // The select button stays disabled until a row is picked.
                    dwl.SetSelectButtonDisableBeforNotSelected(true);
                    DialogResult dlgResult = dwl.ShowDialog(this);
                    if (dlgResult == DialogResult.OK)
                    {
                        // With OK and a selected name, the first preset with that exact name is
                        // applied. If several presets share a name, only the first counts.
                        if (!string.IsNullOrEmpty(selectedItemPreset))
                        {
                            PresetManager.SchemaPresetManagerDeviceType selectedPreset =
                                presetManagerDevice.FirstOrDefault(item => item.name.Equals(selectedItemPreset));

                            if (selectedPreset != null)
                            {
                                WritePduFromPreset(selectedPreset);
                            }

                        }
                    }
                    dwl.onEndOfSelection -= new DialogWithListToSelect.EventEndOfSelection(OnEndOfSelection);
                }
                else
                {

                    // Same lookup by shortcut text, for example "CTRL+7". The first preset with
                    // that shortcut wins.
                    PresetManager.SchemaPresetManagerDeviceType shortcutPreset =
                        presetManagerDevice.FirstOrDefault(item => item.shortcut.Equals(shortcut));

                    if (shortcutPreset != null)
                    {
                        WritePduFromPreset(shortcutPreset);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the first sub-item of the first selected row, which is the preset-name column.
        /// With nothing selected, selectedItemPreset keeps the empty value set before the dialog
        /// opened.
        /// </summary>
        private void OnEndOfSelection(System.Windows.Forms.ListView.SelectedListViewItemCollection lvSelectedColection)
        {
            if (lvSelectedColection != null)
            {
                if (lvSelectedColection.Count > 0)
                {
                    if(lvSelectedColection[0].SubItems != null)
                        selectedItemPreset = lvSelectedColection[0].SubItems[0].Text;
                }
            }
        
            // close AppPreset list view form
            foreach (Form f in Application.OpenForms)
            {
                // Stops after the first match, so only one selection dialog is closed and
                // enumeration does not continue over OpenForms after Close.
                if (f.GetType() == typeof(DialogWithListToSelect))
                {
                    f.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Refreshes the values shown by the PDU panel when it is an Expert_Axle_Parameters. For
        /// any other panel type, the as cast yields null and the ?. skips the call. Exceptions are
        /// shown in a message box instead of propagating to the hot-key handler.
        /// </summary>
        private void WritePduFromPreset(PresetManager.SchemaPresetManagerDeviceType p)
        {
            try
            {
                if (this.Controls["expert_pdu"] != null)
                {
                    (this.Controls["expert_pdu"] as Expert_Axle_Parameters)?.UpdateConrtrolsValues(); 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("WritePduFromPreset has a parsing error.\n" + ex.Message, "Preset Error");
            }
        }
        /// <summary>
        /// Appends the application-specific tag in brackets unless the device returns "***". For
        /// example, device name "D1" and tag "LINE2" give "Decapper: D1 (LINE2)".
        /// </summary>
        private void ChangeDeviceNameText() 
        {
            lblDeviceName.Text = "Decapper: " + _decapperInterface.sDeviceName;
            string strApplicationTag = "(" + _decapperInterface.GetApplicationSpecificTag() + ")";
            if (!strApplicationTag.Equals("(***)"))
            {
                lblDeviceName.Text = lblDeviceName.Text + " " + strApplicationTag;
            }
        } 
        /// <summary>
        /// Sets the toolbar captions, then the device label, then forwards the call to every child
        /// control that implements ILanguageChangable. Those children are invalidated so they
        /// repaint with the new texts.
        /// </summary>
        public void ChangeFormLanguage()
        {
            btnParameters.Text = "Param";
            // With Modbus the second button opens the register table, so it gets a fixed caption
            // instead of the localised ISDU text.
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

            foreach (Control item in this.Controls)
            {
                if (item is ILanguageChangable)
                {
                    (item as ILanguageChangable).ChangeFormLanguage();
                    item.Invalidate();
                }
            }
        }
        /// <summary>
        /// Order matters here. Captions are set first, then AddView creates the PDU panel hidden
        /// and its ControlResize call shows it. HMI master mode is switched on, event handlers are
        /// attached, and UpdateView paints the border colours from the new state.
        /// </summary>
        private void Decapper_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            AddView(E_EXPERTVIEWS.pdu);
            _scm_interface.HMI_Master = true; //enable HMI-Master
            _decapperInterface.onDecapperPdiChangeEvent += new Decapper_Interface.EventSomethigChangedWithParam(onDecapperPdiChange);
            _wInterface.onServiceViewClosedExternEvent += new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);
            bool isExtendedView = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            tmrHotkeyUpCheck.Enabled = false;

            UpdateView();
        }
        
        /// <summary>
        /// Raised by the decapper interface. The view is refreshed only while this control is
        /// visible and not being disposed.
        /// </summary>
        private void onDecapperPdiChange(int iChanges)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }
        /// <summary>
        /// Everything is scaled from a reference height of 584. At 1166x671 the factor is about
        /// 1.149 and the fonts are about 18.4. The label is 419x40. Buttons are squares of 8
        /// percent of the width, 93x93. The toolbar y is 671 - 93 - 4 = 574, and the buttons sit at
        /// x 233, 419 and 524.
        /// </summary>
        private void Decapper_Expert_Resize(object sender, EventArgs e)
        {
            // A minimised control reports a zero client size. Stopping here avoids zero font sizes
            // and zero-sized controls.
            if (this.ClientSize == new Size(0, 0)) return;

            float scalingFaktor = this.ClientSize.Height / 584f;

            float fontSizeDefault = 16f * scalingFaktor;
            Font fDefaultFont = ControlsUtilityFunktions.CreateNewFont(fontSizeDefault, 1, FontStyle.Regular);
            float fontSizeTestVoltage = 16f * scalingFaktor;
            Font fTestVoltage = ControlsUtilityFunktions.CreateNewFont(fontSizeTestVoltage, 1, FontStyle.Regular);


            lblDeviceName.Location = new Point(0, 0);
            lblDeviceName.Size = new Size((int)(this.ClientSize.Width * 0.36), (int)(this.ClientSize.Height * 0.06));
            lblDeviceName.Font = fTestVoltage;

            int iToolBarBottomOffset = (int)(0.007 * this.ClientSize.Height);
            Size szButtonToolbarRow = new Size((int)(this.ClientSize.Width * 0.08), (int)(this.ClientSize.Width * 0.08));

            int iYposToolbar = this.ClientSize.Height - szButtonToolbarRow.Height - iToolBarBottomOffset;


            btnPlug.Location = new Point((int)(this.ClientSize.Width * 0.2), iYposToolbar);
            btnPlug.Size = szButtonToolbarRow;
            btnPlug.Font = fDefaultFont;

            btnParameters.Location = new Point((int)(this.ClientSize.Width * 0.36), iYposToolbar);
            btnParameters.Size = szButtonToolbarRow;
            btnParameters.Font = fDefaultFont;

            btnIsdu.Location = new Point((int)(this.ClientSize.Width * 0.45), iYposToolbar);
            btnIsdu.Size = szButtonToolbarRow;
            btnIsdu.Font = fDefaultFont;


            ControlResize();
        }


        /// <summary>
        /// Both expert panels get the same rectangle: full width, starting at 7 percent of the
        /// height and 79 percent tall. At height 671 that is y 46 and height 530, between the
        /// device label and the toolbar.
        /// </summary>
        private void ControlResize()
        {
            if (this.ClientSize == new Size(0, 0)) return;


            Control ctrlPanelShowed = this.Controls["expert_pdu"];

            if (ctrlPanelShowed != null && !ctrlPanelShowed.IsDisposed)
            {
                ctrlPanelShowed.Location = new Point(0, (int)(this.ClientSize.Height * 0.07));
                ctrlPanelShowed.Size = new Size(this.ClientSize.Width, (int)(this.ClientSize.Height * 0.79));
                try
                {

                    // Panels are created hidden in AddView, and this is where they first become
                    // visible. An exception while showing one is swallowed so the layout pass
                    // continues.
                    ctrlPanelShowed.Visible = true;
                }
                catch
                {

                }
            }

           ctrlPanelShowed = this.Controls["expert_isdu"];

            if (ctrlPanelShowed != null && !ctrlPanelShowed.IsDisposed)
            {
                ctrlPanelShowed.Location = new Point(0, (int)(this.ClientSize.Height * 0.07));
                ctrlPanelShowed.Size = new Size(this.ClientSize.Width, (int)(this.ClientSize.Height * 0.79));
                try
                {

                    ctrlPanelShowed.Visible = true;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// While disposing, this handler runs the teardown. It calls the timer handler once, stops
        /// the timer, detaches both interface events and the hot-key handler, disposes the hook,
        /// and disposes whichever expert panels are still attached.
        /// </summary>
        private void Decapper_Expert_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            { 
                UpdateView();
            }
            
            if(this.Disposing)
            {
                tmrHotkeyUpCheck_Tick(this, null);
                tmrHotkeyUpCheck.Enabled = false;

                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);
                _decapperInterface.onDecapperPdiChangeEvent -= new Decapper_Interface.EventSomethigChangedWithParam(onDecapperPdiChange);
                hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                hook.Dispose();

                // unload expert modules (Views)
                if (this.Controls["expert_isdu"] != null)
                {
                    this.Controls["expert_isdu"].Dispose();
                }

                if (this.Controls["expert_pdu"] != null)
                {
                    this.Controls["expert_pdu"].Dispose();
                }
            }
        }

        public void ControlsEnabledStates()
        {

        }

        /// <summary>
        /// Border colours reflect ExpertActiveViewList and the HMI master flag. The plug button is
        /// shown only for a UDP master when the protocol is not Modbus.
        /// </summary>
        public void UpdateView()
        {
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnParameters.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnPlug.BorderColor = _scm_interface.HMI_Master ? LayoutConstants.clrOn : LayoutConstants.clrWrong;

            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp && GlobalData.ActivProtokol != E_PROTOKOL_TYPES.MODBUS)
                btnPlug.Visible = true;
            else
            {
                btnPlug.Visible = false;
            }
            ControlsEnabledStates();
        }

        /// <summary>
        /// Creates the requested panel only when no control with its name exists, and records it in
        /// ExpertActiveViewList. The final ControlResize then places the panel and makes it
        /// visible.
        /// </summary>
        private void AddView(E_EXPERTVIEWS _view)
        {
            switch (_view)
            {
                case E_EXPERTVIEWS.pdu:
                    if (this.Controls["expert_pdu"] == null)
                    {
                        Expert_Decapper_PDU pduVisible = new Expert_Decapper_PDU();
                        pduVisible.Name = "expert_pdu";
                        pduVisible.Visible = false;
                        pduVisible.Tag = _view; //save the type of the pdu page in the tag of the control
                        this.Controls.Add(pduVisible);
                        ExpertActiveViewList.Add(E_EXPERTVIEWS.pdu);
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                   // Under Modbus the register panel loads its table only once its handle is
                   // created, so loading starts when the panel is actually realised. Its ready
                   // event re-enables the toolbar buttons.
                   if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
                    {
                        if (this.Controls["expert_isdu"] == null)
                        {
                            ModBus_DeviceRegisters regs = new ModBus_DeviceRegisters();
                            regs.Name = "expert_isdu";
                            regs.Tag = _view;
                            regs.Visible = false;
                            this.Controls.Add(regs);
                            regs.onReadyEvent += new ModBus_DeviceRegisters.EventSomethigChanged(this.OnRegsReady);
                            regs.HandleCreated += (s, e) =>
                            {
                                regs.StartGetModBusTable(_decapperInterface as Decapper_Interface_Modbus);
                            };
                            ExpertActiveViewList.Add(_view);
                        }

                    }
                    else
                    {
                        
                        if (this.Controls["expert_isdu"] == null)
                        {

                            // The non-Modbus ISDU panel has its ready event attached before it is
                            // added to Controls.
                            ISDU_Container isduPanel = new ISDU_Container();
                            isduPanel.Name = "expert_isdu";
                            isduPanel.Visible = false;
                            isduPanel.Tag = _view; //save the type of the isdu page in the tag of the control

                            isduPanel.onReadyEvent += new ISDU_Container.EventSomethigChanged(OnRegsReady);
                            this.Controls.Add(isduPanel);
                            ExpertActiveViewList.Add(_view);
                            
                        }
                        (this.Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_decapperInterface);
                    }
                    break;
            }
            ControlResize();
        }

        /// <summary>
        /// Called by either register panel once its table is ready.
        /// </summary>
        private void OnRegsReady()
        {
            ButtonsEnable(true);
        }

        /// <summary>
        /// Closes the view if it is currently open
        /// </summary>
        /// <param name="view"></param>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            //cross thread save
            if (this.InvokeRequired)
            {
                // BeginInvoke is asynchronous, so the call returns before the view has been
                // removed on the UI thread.
                this.BeginInvoke(new Action(() => RemoveView(view)));
                return;
            }

            switch (view)
            {
                case E_EXPERTVIEWS.pdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        Control pduPanel = this.Controls["expert_pdu"];
                        // The list entry is removed before the panel is checked. A missing or
                        // already-disposed panel therefore still leaves the view marked as closed.
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                        if (pduPanel == null || pduPanel.IsDisposed) return;//nothing to remove
                        if (this.Controls.Contains(pduPanel))
                        {
                            this.Controls.Remove(pduPanel);
                            pduPanel.Dispose(); //prevent memory leaks
                        }
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        Control isduPanel = this.Controls["expert_isdu"];
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        if (isduPanel == null || isduPanel.IsDisposed) return;//nothing to remove
                        if (this.Controls.Contains(isduPanel))
                        {
                            this.Controls.Remove(isduPanel);
                            isduPanel.Dispose(); //prevent memory leaks
                        }
                    }
                    break;

            }

        }

        /// <summary>
        /// Detaches itself after refreshing, so it reacts only to the first such event after each
        /// Load subscribes it.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);
        }

        private void tmrHotkeyUpCheck_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables or disables only the PDU and ISDU buttons; the plug button is not affected.
        /// </summary>
        private void ButtonsEnable(bool bEnable)
        {
            btnIsdu.Enabled = bEnable;
            btnParameters.Enabled = bEnable;
        }

        /// <summary>
        /// Closes the other view, then toggles the requested one. With PDU open, pressing ISDU
        /// removes PDU and adds ISDU. Pressing ISDU again removes ISDU, and no panel is left open.
        /// </summary>
        private void UpdateLayout(E_EXPERTVIEWS remove_view,E_EXPERTVIEWS self_view)
        {
         
                RemoveView(remove_view);
                if (this.ExpertActiveViewList.Contains(self_view))
                {
                    RemoveView(self_view); // Toggle view
                }
                else AddView(self_view);
                UpdateView();
        }

        private void btnIsdu_Click(object sender, EventArgs e)
        {
            UpdateLayout(E_EXPERTVIEWS.pdu,E_EXPERTVIEWS.isdu);
        }

        /// <summary>
        /// Toggles HMI master mode on the SmartCom interface, then UpdateView shows the new state
        /// as a green or error border.
        /// </summary>
        private void btnPlug_Click(object sender, EventArgs e)
        {
            if (_scm_interface.HMI_Master)
            {
                _scm_interface.HMI_Master = false;//reset HMI-Master
            }
            else
            {
                _scm_interface.HMI_Master = true;//enable HMI-Master
            }

            UpdateView();
        }

        private void btnParameters_Click(object sender, EventArgs e)
        {
            // When called off the UI thread, the layout change is marshalled synchronously with
            // Invoke before the buttons are enabled.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateLayout(E_EXPERTVIEWS.isdu, E_EXPERTVIEWS.pdu)));
                ButtonsEnable(true);
            }
            else
            {
                UpdateLayout(E_EXPERTVIEWS.isdu, E_EXPERTVIEWS.pdu);
                ButtonsEnable(true);
            }

        }


        /// <summary>
        /// Passes arrow hot keys to the PDU panel, and only when that panel exists.
        /// </summary>
        private void HotKeyPressed(Keys presstKey)
        {
            if (this.Controls["expert_pdu"] != null)
            {
                (this.Controls["expert_pdu"] as Expert_Decapper_PDU).HotKeyPressed(presstKey);
            }
        }

        /// <summary>
        /// components holds the timer, so disposing it also disposes tmrHotkeyUpCheck.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the initial layout at the designed size and wires the Load, VisibleChanged and
        /// Resize handlers. Positions, sizes and fonts are overwritten by Decapper_Expert_Resize
        /// once the control has a real size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrHotkeyUpCheck = new System.Windows.Forms.Timer(this.components);
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnParameters = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tmrHotkeyUpCheck
            // 
            this.tmrHotkeyUpCheck.Tick += new System.EventHandler(this.tmrHotkeyUpCheck_Tick);
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = System.Drawing.Color.White;
            this.btnPlug.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPlug.Location = new System.Drawing.Point(235, 578);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new System.Drawing.Size(87, 90);
            this.btnPlug.TabIndex = 41;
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
            this.btnIsdu.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnIsdu.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = System.Drawing.Color.White;
            this.btnIsdu.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIsdu.Location = new System.Drawing.Point(514, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 40;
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
            this.btnParameters.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnParameters.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnParameters.BorderWidth = 3;
            this.btnParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParameters.ForeColor = System.Drawing.Color.White;
            this.btnParameters.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnParameters.Location = new System.Drawing.Point(421, 578);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(87, 90);
            this.btnParameters.TabIndex = 39;
            this.btnParameters.Text = "PDU";
            this.btnParameters.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnParameters.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnParameters.UseVisualStyleBackColor = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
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
            this.lblDeviceName.TabIndex = 42;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Decapper_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.btnPlug);
            this.Controls.Add(this.btnIsdu);
            this.Controls.Add(this.btnParameters);
            this.Name = "Decapper_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.Decapper_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.Decapper_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.Decapper_Expert_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
