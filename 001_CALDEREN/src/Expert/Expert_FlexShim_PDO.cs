using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Constants;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Interfaces;
using static CALDEREN.Description.FlexShim;
using static CALDEREN.Utility.ControlsUtilityFunktions;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Process data outputs of the flex shim, in the pattern of Expert_Decapper_Rotary_PDO: enable,
    /// reset error, run (move to the target position / stop), target position. The extended view
    /// shows the command list, the last three commands and the control bits instead of the buttons.
    /// </summary>
    public partial class Expert_FlexShim_PDO : UserControl, ILanguageChangable
    {
        private Dictionary<ushort, string> dictCommands = null;

        /// <summary>
        /// Set by Expert_FlexShim_PDU before the control loads.
        /// </summary>
        public E_DEVICE_TYPES deviceType { get; set; }

        FlexShim_Interface _flexShimInterface = FlexShim_Interface.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        /// <summary>
        /// Up to three recent non-zero commands without duplicates, shown on btnCmd1 to btnCmd3.
        /// </summary>
        LimitedQueue<ushort> lastCmds = new LimitedQueue<ushort>(3);

        public Expert_FlexShim_PDO()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _flexShimInterface.onDevicePdiChangeEvent -= onDeviceStateChanged;
        }

        public void ChangeFormLanguage()
        {
            tbPosition.Caption = "Position";
            controlBits.ChangeBitCaption(0, "enable");
            controlBits.ChangeBitCaption(1, "reset error");
            controlBits.ResizeControls();
        }

        private void Expert_FlexShim_PDO_Load(object sender, EventArgs e)
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            dictCommands = _flexShimInterface.GetDictRotaryCommands();
            // Removed when the control is disposed.
            _flexShimInterface.onDevicePdiChangeEvent += onDeviceStateChanged;

            // Set before UpdateValues, which sends the target position through it.
            tbPosition.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackPositionValueFunktion);

            btnEnable.Visible = !_bExpert_Ext;
            btnResetError.Visible = !_bExpert_Ext;
            btnRun.Visible = !_bExpert_Ext;

            // Only enable and reset error are used in the flex shim's control byte.
            controlBits.ClearList();
            controlBits._lblForeColor = Color.White;
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(0, "enable", Color.Gold, Color.FromArgb(0, 134, 205), 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(1, "reset error", Color.Gold, Color.FromArgb(0, 134, 205), 1, 0, true));
            controlBits.CreateListView();
            controlBits.Visible = _bExpert_Ext;

            ChangeFormLanguage();
            UpdateValues();
            UpdateView(0);
        }

        private void callbackPositionValueFunktion(long value, int param2 = 0)
        {
            _flexShimInterface.SetTargetPosition((int)value);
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
            btnEnable.BorderColor = _flexShimInterface.last_flexShim.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS_FLEX_SHIM.enabled) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnRun.BorderColor = _flexShimInterface.last_flexShim.pdo.command == 0 ? LayoutConstants.clrStandart : LayoutConstants.clrOn;
        }

        private void UpdateValues()
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            PDO_FLEX_SHIM quePdo = (PDO_FLEX_SHIM)_flexShimInterface.GetDevicePDOValue();
            // The limits are in the display unit; the target position is in counts per unit, as
            // Expert_FlexShim_PDU shows the actual position.
            uint positionCounts = _flexShimInterface.GetPositionCounts();
            tbPosition.ValueLowLimit = _flexShimInterface.GetMinLimitPosition() * positionCounts;
            tbPosition.ValueHighLimit = _flexShimInterface.GetMaxLimitPosition() * positionCounts;
            tbPosition.ValueFormat = _flexShimInterface.positionValueOutputFormat;
            tbPosition._valFaktor = 1.0f / positionCounts;
            tbPosition.Unit = " [" + _flexShimInterface.positionUnit + "]";
            tbPosition.SetValueNotAquired(quePdo?.targetPosition ?? 0);
            tbPosition.SaveValueWithRunCallback();

            if (_bExpert_Ext)
            {
                Expert_Decapper_Grip_PDO.FillCommandList(cmbCommandsSet, dictCommands);
                E_CONTROL_BITS_FLEX_SHIM control = quePdo?.control ?? 0;
                controlBits.SetBitAsActive(control.HasFlag(E_CONTROL_BITS_FLEX_SHIM.enable), 0);
                controlBits.SetBitAsActive(control.HasFlag(E_CONTROL_BITS_FLEX_SHIM.resetError), 1);
            }

            lblCommand.Visible = _bExpert_Ext;
            cmbCommandsSet.Visible = _bExpert_Ext;
            btnNop.Visible = _bExpert_Ext;

            Expert_Decapper_Grip_PDO.ShowRecentCommands(lastCmds, btnCmd1, btnCmd2, btnCmd3);
        }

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
            if (index == 0) _flexShimInterface.SetFlexShimEnable(bValue);
            else if (index == 1) _flexShimInterface.ResetError(bValue);
        }

        private void cmbCommandsSet_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCommandsSet.SelectedIndex > -1)
            {
                ushort _sNewValue = (ushort)((cmbCommandsSet.Items[cmbCommandsSet.SelectedIndex] as ComboItem).value);
                _flexShimInterface.SetCommand((E_COMMANDS_FLEX_SHIM)_sNewValue);

                // Every selection is sent; command 0 and commands already listed are not recorded.
                if (Expert_Decapper_Grip_PDO.RecordCommand(lastCmds, _sNewValue))
                    Expert_Decapper_Grip_PDO.ShowRecentCommands(lastCmds, btnCmd1, btnCmd2, btnCmd3);
            }
            UpdateView(0);
        }

        /// <summary>
        /// The run button toggles: a running command is stopped (stop, then noOperation);
        /// otherwise the flex shim moves to the target position.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (_flexShimInterface.last_flexShim.pdo.command != 0)
            {
                _flexShimInterface.SetCommand(E_COMMANDS_FLEX_SHIM.stop);
                _flexShimInterface.SetCommand(E_COMMANDS_FLEX_SHIM.noOperation);
            }
            else
                _flexShimInterface.SetCommand(E_COMMANDS_FLEX_SHIM.moveToAbsPosition);
        }

        /// <summary>
        /// The next enable state follows the enabled bit of the status word.
        /// </summary>
        private void btnEnable_Click(object sender, EventArgs e)
        {
            _flexShimInterface.SetFlexShimEnable(!_flexShimInterface.last_flexShim.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS_FLEX_SHIM.enabled));
        }

        private void btnResetError_Click(object sender, EventArgs e)
        {
            _flexShimInterface.Macro_ResetError();
            UpdateView(0);
        }

        private void btnNop_Click(object sender, EventArgs e)
        {
            if (cmbCommandsSet.Items.Count > 0)
                cmbCommandsSet.SelectedIndex = 0;
        }

        private void btnCmd_Click(object sender, EventArgs e)
        {
            Expert_Decapper_Grip_PDO.SelectCommand(cmbCommandsSet, (sender as Control).Text);
        }

        /// <summary>
        /// The panel is a narrow column: the slider on top, the buttons below, the command row at
        /// the bottom.
        /// </summary>
        private void Expert_FlexShim_PDO_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;

            int w = this.ClientSize.Width, h = this.ClientSize.Height;
            tbPosition.Bounds = new Rectangle(0, 0, w, (int)(h * 0.15f));
            Size button = new Size((int)(w * 0.8f), (int)(h * 0.12f));
            btnEnable.Bounds = new Rectangle(new Point((int)(w * 0.1f), (int)(h * 0.2f)), button);
            btnResetError.Bounds = new Rectangle(new Point((int)(w * 0.1f), (int)(h * 0.35f)), button);
            btnRun.Bounds = new Rectangle(new Point((int)(w * 0.1f), (int)(h * 0.5f)), button);
            controlBits.Bounds = new Rectangle(0, (int)(h * 0.2f), w, (int)(h * 0.25f));
            lblCommand.Location = new Point(0, (int)(h * 0.5f));
            cmbCommandsSet.Bounds = new Rectangle(0, (int)(h * 0.56f), w, (int)(h * 0.08f));

            Size cmdButton = new Size((int)(w * 0.48f), (int)(h * 0.1f));
            btnNop.Bounds = new Rectangle(new Point(0, (int)(h * 0.68f)), cmdButton);
            btnCmd1.Bounds = new Rectangle(new Point((int)(w * 0.52f), (int)(h * 0.68f)), cmdButton);
            btnCmd2.Bounds = new Rectangle(new Point(0, (int)(h * 0.8f)), cmdButton);
            btnCmd3.Bounds = new Rectangle(new Point((int)(w * 0.52f), (int)(h * 0.8f)), cmdButton);

            Font font = ControlsUtilityFunktions.CreateNewFont(12.0f * h / 551.0f, 1, FontStyle.Regular);
            Font buttonFont = ControlsUtilityFunktions.CreateNewFont(14.0f * h / 551.0f, 1, FontStyle.Regular);
            lblCommand.Font = font;
            tbPosition.CaptionFont = font;
            foreach (Control c in new Control[] { btnEnable, btnResetError, btnRun, cmbCommandsSet, btnNop, btnCmd1, btnCmd2, btnCmd3 })
                c.Font = buttonFont;
        }

        private void Expert_FlexShim_PDO_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView(0);
            }
            if (this.Disposing)
            {
                _flexShimInterface.onDevicePdiChangeEvent -= onDeviceStateChanged;
            }
        }
    }
}
