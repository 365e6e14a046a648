using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Constants;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Interfaces;
using static CALDEREN.Description.Decapper;
using static CALDEREN.Description.Z_IOL_Device;
using static CALDEREN.Utility.ControlsUtilityFunktions;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Grip unit of the decapper, the counterpart of Expert_Decapper_Rotary_PDO: enable, reset
    /// error, run (move to or grip up to the target position), target position, velocity and force.
    /// The extended view shows the command list, the last three commands and the control bits
    /// instead of the buttons. The Ctrl+arrow hot keys of Decapper_Expert arrive in HotKeyPressed.
    /// </summary>
    public partial class Expert_Decapper_Grip_PDO : UserControl, ILanguageChangable
    {
        private Dictionary<ushort, string> dictCommands = null;

        Interfaces.Decapper_Interface _decapper_interface = Interfaces.Decapper_Interface.GetInstance();
        Utility.ProgrammSettingsUtility ProgrammSettingsUtil = Utility.ProgrammSettingsUtility.GetInstance();

        /// <summary>
        /// Up to three recent non-zero commands without duplicates, shown on btnCmd1 to btnCmd3.
        /// </summary>
        LimitedQueue<ushort> lastCmds = new LimitedQueue<ushort>(3);

        public Expert_Decapper_Grip_PDO()
        {
            InitializeComponent();

            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                _decapper_interface = Decapper_Interface_Modbus.GetInstance();
            }

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _decapper_interface.onDecapperPdiChangeEvent -= onDeviceStateChanged;
        }

        public void ChangeFormLanguage()
        {
            tbVelocity.Caption = "Velocity";
            tbForce.Caption = "Force";
            tbPosition.Caption = "Position";

            string[] bitCaptions = { "enable", "reset error", "reserve_b2", "element_open", "reserve_b4", "reserve_b5", "reserve_b6", "reserve_b7" };
            for (int i = 0; i < bitCaptions.Length; i++)
                controlBits.ChangeBitCaption(i, bitCaptions[i]);
            controlBits.ResizeControls();

            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void Expert_Decapper_Grip_PDO_Load(object sender, EventArgs e)
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            dictCommands = _decapper_interface.GetDictGripCommands();
            // Removed when the control is disposed.
            _decapper_interface.onDecapperPdiChangeEvent += onDeviceStateChanged;

            ChangeFormLanguage();

            // Set before UpdateValues, which sends the target position through tbPosition's callback.
            tbVelocity.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackGripVelocityFunktion);
            tbForce.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackGripForceFunktion);
            tbPosition.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackGripPositionValueFunktion);

            // Buttons in the normal view, the control bits in the extended view.
            btnEnableGrip.Visible = !_bExpert_Ext;
            btnResetErrorGrip.Visible = !_bExpert_Ext;
            btnRun.Visible = !_bExpert_Ext;
            tsDriveMode.Visible = !_bExpert_Ext;

            controlBits.ClearList();
            controlBits._lblForeColor = Color.White;
            string[] bitCaptions = { "enable", "reset error", "reserve_b2", "element open", "reserve_b4", "reserve_b5", "reserve_b6", "reserve_b7" };
            for (byte i = 0; i < bitCaptions.Length; i++)
                controlBits.AddBitToList(new ControlWordBits.ControlWordBit(i, bitCaptions[i], Color.Gold, Color.FromArgb(0, 134, 205), 1, 0, true));
            controlBits.CreateListView();
            controlBits.Visible = _bExpert_Ext;

            UpdateValues();
            UpdateView(0);
        }

        private void callbackGripForceFunktion(long value, int param2 = 0)
        {
            _decapper_interface.SetGripForceValue((int)value);
        }

        private void callbackGripPositionValueFunktion(long value, int param2 = 0)
        {
            _decapper_interface.SetGripTargetPosition((int)value);
        }

        private void callbackGripVelocityFunktion(long value, int param2 = 0)
        {
            _decapper_interface.SetGripVelocytyValue((int)value);
        }

        private void onDeviceStateChanged(int iChanges)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView(iChanges);
            }
        }

        /// <summary>
        /// Recolours the enable and run borders from the device state; sends nothing.
        /// </summary>
        private void UpdateView(int iChanges = 0)
        {
            btnEnableGrip.BorderColor = _decapper_interface.last_decapper.pdi.pdiGrip.statusWord.HasFlag(E_STATUS_WORD_BITS_GRIP.enabled) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            if (_decapper_interface.last_decapper.pdo.pdoGrip != null)
                btnRun.BorderColor = _decapper_interface.last_decapper.pdo.pdoGrip.command == 0 ? LayoutConstants.clrStandart : LayoutConstants.clrOn;
        }

        private void UpdateValues()
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            Description.Decapper.PDO quePdo = (Description.Decapper.PDO)_decapper_interface.GetDevicePDOValue();

            tbPosition.ValueLowLimit = _decapper_interface.GetMinGripLimitPosition();
            tbPosition.ValueHighLimit = _decapper_interface.GetMaxGripLimitPosition();
            tbPosition.ValueFormat = "{0:0.00}";
            // Device units to the display: a Grip_positionKoef of 100 shows 1500 as 15.00.
            tbPosition._valFaktor = 1.0f / _decapper_interface.Grip_positionKoef;
            tbPosition.Unit = " [" + _decapper_interface.Grip_positionUnit + "]";
            tbPosition.SetValueNotAquired(quePdo?.pdoGrip.targetPosition ?? 0);
            tbPosition.SaveValueWithRunCallback();

            tbVelocity.ValueLowLimit = _decapper_interface.GetMinGripLimitVelocity();
            tbVelocity.ValueHighLimit = _decapper_interface.GetMaxGripLimitVelocity();
            tbVelocity.Value = quePdo?.pdoGrip.velocity ?? 0;
            tbVelocity.Unit = " [" + _decapper_interface.Grip_velocityUnit + "]";

            tbForce.ValueLowLimit = _decapper_interface.GetMinGripLimitForce();
            tbForce.ValueHighLimit = _decapper_interface.GetMaxGripLimitForce();
            tbForce.Value = quePdo?.pdoGrip.force ?? 0;
            tbForce.Unit = " [" + _decapper_interface.Grip_forceUnit + "]";

            // The slider values after their limits are written back, so device and view agree.
            _decapper_interface.SetGripForceValue((int)tbForce.Value);
            _decapper_interface.SetGripVelocytyValue((int)tbVelocity.Value);

            if (_bExpert_Ext)
            {
                FillCommandList(cmbCommandsSet, dictCommands);
                PresetControlFromPDU(quePdo?.pdoGrip.control ?? (E_CONTROL_BITS)0);
            }

            lblCommand.Visible = _bExpert_Ext;
            cmbCommandsSet.Visible = _bExpert_Ext;
            btnNop.Visible = _bExpert_Ext;

            ShowRecentCommands(lastCmds, btnCmd1, btnCmd2, btnCmd3);
        }

        /// <summary>
        /// The recent commands on their buttons ("0x" and four hex digits), in the extended view only.
        /// Shared with Expert_FlexShim_PDO.
        /// </summary>
        internal static void ShowRecentCommands(LimitedQueue<ushort> commands, params Layouts.ButtonWithLable[] cmdButtons)
        {
            bool _bExpert_Ext = Utility.ProgrammSettingsUtility.GetInstance().ProgSettings.expert_extended_view;
            foreach (Layouts.ButtonWithLable b in cmdButtons) b.Visible = false;

            if (_bExpert_Ext)
            {
                int i = 0;
                foreach (ushort cmdAsU16 in commands)
                {
                    cmdButtons[i].Text = "0x" + cmdAsU16.ToString("X4");
                    cmdButtons[i].Visible = true;
                    i++;
                }
            }
        }

        private void PresetControlFromPDU(E_CONTROL_BITS pdv)
        {
            // Bit indices as added in Load; index 3 shows E_CONTROL_BITS.brakeOpen.
            E_CONTROL_BITS[] bits = { E_CONTROL_BITS.enable, E_CONTROL_BITS.resetError, E_CONTROL_BITS.reserve, E_CONTROL_BITS.brakeOpen,
                                      E_CONTROL_BITS.reserved_1, E_CONTROL_BITS.reserved_2, E_CONTROL_BITS.reserved_3, E_CONTROL_BITS.reserved_4 };
            for (int i = 0; i < bits.Length; i++)
                controlBits.SetBitAsActive(pdv.HasFlag(bits[i]), i);
            controlBits.Invalidate();
        }

        /// <summary>
        /// One entry per command: "0x", four hex digits, two spaces and the translated name; the
        /// first entry selected. Shared with Expert_FlexShim_PDO.
        /// </summary>
        internal static void FillCommandList(Layouts.ComboBoxStyled list, Dictionary<ushort, string> commands)
        {
            list.Items.Clear();

            if (commands != null)
            {
                foreach (var kvp in commands)
                {
                    string _valueWithHex = "0x" + kvp.Key.ToString("X4") + "  " + languages.GetInstance().GetLanguageText(kvp.Value);
                    list.Items.Add(new ComboItem(_valueWithHex, kvp.Key, kvp.Value));
                }
                if (list.Items.Count > 0)
                    list.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Records a selected non-zero command that is not listed yet; true when it was added.
        /// </summary>
        internal static bool RecordCommand(LimitedQueue<ushort> commands, ushort command)
        {
            if (command == 0 || commands.Contains(command)) return false;
            commands.Enqueue(command);
            return true;
        }

        /// <summary>
        /// Only bits 0 (enable) and 1 (reset error) are written to the device.
        /// </summary>
        private void controlBits_onActivateEvent(int index)
        {
            SetControlBit(index, true);
        }

        private void controlBits_onDeactivateEvent(int index)
        {
            SetControlBit(index, false);
        }

        private void SetControlBit(int index, bool bValue)
        {
            if (controlBits.GetControlWordBit(index) == null) return;
            if (index == 0) _decapper_interface.SetGipperUnitEnable(bValue);
            else if (index == 1) _decapper_interface.ResetErrorGripUnit(bValue);
        }

        private void cmbCommandsSet_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCommandsSet.SelectedIndex > -1)
            {
                ushort _sNewValue = (ushort)((cmbCommandsSet.Items[cmbCommandsSet.SelectedIndex] as ComboItem).value);
                _decapper_interface.SetCommandGripUnit((E_COMMANDS_GRIP)_sNewValue);

                // Every selection is sent; command 0 and commands already listed are not recorded.
                if (RecordCommand(lastCmds, _sNewValue))
                    ShowRecentCommands(lastCmds, btnCmd1, btnCmd2, btnCmd3);
            }
            UpdateView(0);
        }

        /// <summary>
        /// Changing between moving and gripping first ends a running command.
        /// </summary>
        private void tsDriveMode_Click(object sender, EventArgs e)
        {
            _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.noOperation);
            UpdateView(0);
        }

        /// <summary>
        /// The run button toggles: a running command is ended with noOperation; otherwise the unit
        /// moves to the target position, or grips up to it when tsDriveMode is on "Grip".
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (_decapper_interface.last_decapper.pdo.pdoGrip.command != 0)
                _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.noOperation);
            else if (tsDriveMode.Checked)
                _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.gripUpToAbsolutPosition);
            else
                _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.moveAbsolutPosition);
        }

        /// <summary>
        /// The next enable state follows the enabled bit of the grip status word.
        /// </summary>
        private void btnEnableGrip_Click(object sender, EventArgs e)
        {
            bool nextState = !_decapper_interface.last_decapper.pdi.pdiGrip.statusWord.HasFlag(E_STATUS_WORD_BITS_GRIP.enabled);
            _decapper_interface.SetGipperUnitEnable(nextState);
        }

        /// <summary>
        /// Macro_ResetError(false) acts on the grip unit.
        /// </summary>
        private void btnResetErrorGrip_Click(object sender, EventArgs e)
        {
            _decapper_interface.Macro_ResetError(false);
            UpdateView(0);
        }

        /// <summary>
        /// Ctrl+Left/Right send the unit to its minimum/maximum position, Ctrl+Up/Down grip outside/inside.
        /// </summary>
        public void HotKeyPressed(Keys presstKey)
        {
            switch (presstKey)
            {
                case Keys.Left:
                    _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.simplePositionToMin);
                    break;
                case Keys.Right:
                    _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.simplePositionToMax);
                    break;
                case Keys.Up:
                    _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.simpleGripOutside);
                    break;
                case Keys.Down:
                    _decapper_interface.SetCommandGripUnit(E_COMMANDS_GRIP.simpleGripInside);
                    break;
            }
            UpdateView(0);
        }

        private void btnNop_Click(object sender, EventArgs e)
        {
            if (cmbCommandsSet.Items.Count > 0)
                cmbCommandsSet.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects the first list entry whose text contains the button's "0x...." text, which
        /// sends that command again. Shared with Expert_FlexShim_PDO.
        /// </summary>
        internal static void SelectCommand(Layouts.ComboBoxStyled list, string text)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (list.Items[i].ToString().Contains(text))
                {
                    list.SelectedIndex = i;
                    return;
                }
            }
        }

        private void btnCmd_Click(object sender, EventArgs e)
        {
            SelectCommand(cmbCommandsSet, (sender as Control).Text);
        }

        /// <summary>
        /// Same proportional layout as Expert_Decapper_Rotary_PDO: sliders on the left, buttons in
        /// the right quarter, command buttons in the bottom row.
        /// </summary>
        private void Expert_Decapper_Grip_PDO_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;

            int w = this.ClientSize.Width, h = this.ClientSize.Height;
            Size slider = new Size((int)(w * 0.60f), (int)(h * 0.2f));
            Size button = new Size((int)(w * 0.25f), (int)(h * 0.16f));

            tbPosition.Bounds = new Rectangle(new Point(0, 0), slider);
            tbVelocity.Bounds = new Rectangle(new Point(0, (int)(h * 0.2f)), slider);
            tbForce.Bounds = new Rectangle(new Point(0, (int)(h * 0.4f)), slider);
            lblCommand.Location = new Point(0, (int)(h * 0.62f));
            cmbCommandsSet.Bounds = new Rectangle(0, (int)(h * 0.68f), slider.Width, (int)(h * 0.1f));

            btnEnableGrip.Bounds = new Rectangle(new Point((int)(w * 0.75f), 0), button);
            btnResetErrorGrip.Bounds = new Rectangle(new Point((int)(w * 0.75f), (int)(h * 0.18f)), button);
            tsDriveMode.Bounds = new Rectangle(new Point((int)(w * 0.75f), (int)(h * 0.36f)), button);
            btnRun.Bounds = new Rectangle(new Point((int)(w * 0.75f), (int)(h * 0.72f)), button);

            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            controlBits.Bounds = new Rectangle((int)(w * 0.62f), 0, (int)(w * (_bExpert_Ext ? 0.38f : 0.18f)), (int)(h * 0.8f));

            Size cmdButton = new Size((int)(w * 0.95f / 4f), (int)(h * 0.115f));
            int yCmd = (int)(h * 0.83f);
            btnNop.Bounds = new Rectangle(new Point((int)(w * 0.75f), yCmd), cmdButton);
            btnCmd1.Bounds = new Rectangle(new Point((int)(w * 0.5f), yCmd), cmdButton);
            btnCmd2.Bounds = new Rectangle(new Point((int)(w * 0.25f), yCmd), cmdButton);
            btnCmd3.Bounds = new Rectangle(new Point(0, yCmd), cmdButton);

            Font font = ControlsUtilityFunktions.CreateNewFont(12.0f * h / 292.0f, 1, FontStyle.Regular);
            Font buttonFont = ControlsUtilityFunktions.CreateNewFont(14.0f * h / 292.0f, 1, FontStyle.Regular);
            lblCommand.Font = font;
            tbPosition.CaptionFont = font;
            tbVelocity.CaptionFont = font;
            tbForce.CaptionFont = font;
            foreach (Control c in new Control[] { btnEnableGrip, btnResetErrorGrip, btnRun, tsDriveMode, cmbCommandsSet, btnNop, btnCmd1, btnCmd2, btnCmd3 })
                c.Font = buttonFont;
        }

        private void Expert_Decapper_Grip_PDO_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView(0);
            }
            if (this.Disposing)
            {
                _decapper_interface.onDecapperPdiChangeEvent -= onDeviceStateChanged;
            }
        }
    }
}
