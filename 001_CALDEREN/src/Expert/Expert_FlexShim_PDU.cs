/*
 * Shows a device's live process data (position, status-word bits, a diagnosis text and a device
 * state) and redraws all of it from the device interface's last snapshot. On Load it builds the
 * position and status lists, subscribes to the interface's change event, adds a child data panel
 * and draws once. Later redraws come from that event and from each time the control becomes
 * visible. Resize lays out every child as a fraction of the client size. The subscription is
 * removed when the control is disposed, and also when VisibleChanged runs during disposal.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using CALDEREN.Interfaces;
using static CALDEREN.Description.FlexShim;

namespace CALDEREN.Expert
{
    public partial class Expert_FlexShim_PDU : UserControl, ILanguageChangable
    {
        CALDEREN.Languages.languages _lang = CALDEREN.Languages.languages.GetInstance();
        FlexShim_Interface _flexShimInterface = FlexShim_Interface.GetInstance();

        /// <summary>
        /// Divisor that turns the raw actual position into display units, read in Load. A value of
        /// 0 does not throw, because UpdateView divides as Double and gets Infinity or NaN.
        /// </summary>
        UInt32 positionCounts;

        public Expert_FlexShim_PDU()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // ResizeRedraw repaints the whole surface on every size change, and the double-buffer
            // styles draw off-screen first, so the many child moves in Resize do not flicker.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            // This forces a call to WM_STYLECHANGED to flush our styles
            this.UpdateStyles();

            pbFlexShim.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _flexShimInterface.onDevicePdiChangeEvent -= new FlexShim_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);
        }

        public void ChangeFormLanguage()
        {
            // Only direct children are visited. Each one that switches language is invalidated so
            // its new text is painted.
            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void Expert_FlexShim_PDU_Load(object sender, EventArgs e)
        {
            // Language runs first, so the labels read through _lang below get the current language
            // when the lists are built.
            ChangeFormLanguage();

            _flexShimInterface.onDevicePdiChangeEvent += new FlexShim_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);

            // Position
            dBoxActPosition.ClearList();
            dBoxActPosition.lblForeColor = Color.White;
            // The unit text is read once here, so a later change of positionUnit shows up only
            // after the list is rebuilt by another Load.
            dBoxActPosition.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position [" + _flexShimInterface.positionUnit + "]", "0"));
            dBoxActPosition.CreateListView();

            // Status Word
            Color stateWord_LedGreen = Color.FromArgb(1, 255, 19);
            // This grey is passed as the second colour to every bit below, so all bits share one
            // second colour.
            Color stateWord_LedRed = Color.FromArgb(141, 141, 143);
            Color stateWord_LedOrange = Color.FromArgb(223, 147, 49);
            Color stateWord_LedState_Red = Color.FromArgb(223, 49, 49);
            Color stateWord_LedState_Yellow = Color.Gold;
            Color stateWord_LedState_Blue = Color.FromArgb(0, 134, 205);

            statusBits.ClearList();
            statusBits._lblForeColor = Color.White;
            // The first argument pairs each label with a bit number. Number 4 is skipped, so that
            // bit gets no row.
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_state_control_active"), stateWord_LedGreen, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_state_enabled"), stateWord_LedGreen, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_state_error"), stateWord_LedState_Red, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_state_warning"), stateWord_LedOrange, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_state_busy"), stateWord_LedGreen, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_state_done"), stateWord_LedGreen, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(7, _lang.GetLanguageText("localisetiontext_state_inTarget"), stateWord_LedGreen, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_state_new_order"), stateWord_LedGreen, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(9, _lang.GetLanguageText("localisetiontext_state_order_rejected"), stateWord_LedOrange, stateWord_LedRed));
            statusBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_state_in_motion"), stateWord_LedOrange, stateWord_LedRed));

            statusBits.CreateListView();

            // Must be read before UpdateView, which divides the raw position by it.
            positionCounts = _flexShimInterface.GetPositionCounts();

            AddPdoControls();

            UpdateView();
        }

        // -----------------------------------------------------------
        // Add-PDO-Controls
        private void AddPdoControls()
        {

            // The name lookup keeps a repeated Load from adding a second panel.
            if (this.Controls["flex_schim_pdo"] == null)
            {
                Expert_FlexShim_PDO exFlexShimPDO = new Expert_FlexShim_PDO();
                exFlexShimPDO.deviceType = CALDEREN.Enums.E_DEVICE_TYPES.FLEX_SHIM;
                exFlexShimPDO.Name = "flex_schim_pdo";
                // Stays hidden until ResizePdoControls gives it a layout from a non-zero client
                // size.
                exFlexShimPDO.Visible = false;
                exFlexShimPDO.Dock = DockStyle.None;

                this.Controls.Add(exFlexShimPDO);
            }
            ResizePdoControls();
        }

        // -----------------------------------------------------------
        // Resize-PDO-Controls
        private void ResizePdoControls()
        {
            // A zero client size, as before layout, leaves the panel untouched and hidden.
            if (this.ClientSize == new Size(0, 0)) return;

            if (this.Controls["flex_schim_pdo"] != null)
            {
                // The panel fills the right 30 % of the width and 90 % of the height. Example: a
                // 1000×600 client gives location (700, 0) and size 300×540.
                this.Controls["flex_schim_pdo"].Location = new Point((int)(this.ClientSize.Width * 0.7f), (int)(0));

                this.Controls["flex_schim_pdo"].Size = new Size((int)(this.ClientSize.Width * 0.3f), (int)(this.ClientSize.Height * 0.9f));
                this.Controls["flex_schim_pdo"].Visible = true;
            }
        }

        // -----------------------------------------------------------
        // UpdateView
        private void UpdateView(int iChanges = 0)
        {
            //PDI
            //Actual Position
            Double dActPos = (Double)_flexShimInterface.last_flexShim.pdi.actualPosition / (Double)positionCounts;
            // Example: a raw position of 12500 with positionCounts 1000 gives 12.5, which is then
            // shaped by the interface's format string.
            string dActPosString = String.Format(_flexShimInterface.positionValueOutputFormat, dActPos);

            dBoxActPosition.UpdateList(new string[] { dActPosString });

            // Status-Word
            UInt32 _state = 0;

            // The whole word goes to the bit list, which picks out the bits registered in Load.
            _state = (UInt32)_flexShimInterface.last_flexShim.pdi.statusWord;

            statusBits.UpdateList(_state);

            // Diagnosis

            int _severity = _flexShimInterface.last_flexShim.pdi.error + _flexShimInterface.last_flexShim.pdi.warning;

            // Stays empty when both codes are zero, so the display then gets severity 0 and no
            // text.
            string _diagnosis = String.Empty;

            if (_flexShimInterface.last_flexShim.pdi.error > 0 || _flexShimInterface.last_flexShim.pdi.warning > 0)
            {
                _diagnosis = MakeDiagnosticText(_flexShimInterface.last_flexShim.pdi.error, _flexShimInterface.last_flexShim.pdi.warning);
            }

            diagnosisControlDisplay.SetDirectDiagnosisText(_severity, _diagnosis);

            // Only change bits 16 or 32 start this path. iChanges defaults to 0, so redraws from
            // Load and VisibleChanged never start it.
            if ((iChanges & 16) > 0 ||
                (iChanges & 32) > 0)
            {
                UpdateDiadnose();
            }

            // Device-State
            bool _bControlActiv = _flexShimInterface.last_flexShim.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS_FLEX_SHIM.controlActive);
            // Four status-word flags drive the state machine display, which is updated on every
            // redraw whether or not they changed.
            bool _bEnabled = _flexShimInterface.last_flexShim.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS_FLEX_SHIM.enabled);
            bool _bError = _flexShimInterface.last_flexShim.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS_FLEX_SHIM.error);
            bool _bBusy = _flexShimInterface.last_flexShim.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS_FLEX_SHIM.busy);

            devStMachine.onDeviceStateChanged(_bControlActiv, _bEnabled, _bError, _bBusy);
        }

        // -----------------------------------------------------------
        // onDeviceStateChanged
        private void onDeviceStateChanged(int iChanges)
        {
            // A hidden control skips event updates. It catches up through VisibleChanged when it
            // is shown again.
            if (this.Visible && !this.Disposing)
            {
                UpdateView(iChanges);
            }
        }

        // -----------------------------------------------------------
        // MakeDiagnosticText
        private string MakeDiagnosticText(UInt16 _error, UInt16 _warning)
        {
            string diagnosticText = string.Empty;

            if (_error > 0)
            {
                // x4 pads the code to four hex digits and ToUpper makes them capitals. Example:
                // error 418 gives "error: (0x01A2) ".
                diagnosticText = "error: (0x" + _error.ToString("x4").ToUpper() + ") ";

                // The same padded code builds the lookup key, e.g.
                // "localisetiontext_axis_error_0x01A2". Codes without an entry keep only the
                // numeric prefix.
                string language_key = "localisetiontext_axis_error_0x" + _error.ToString("x4").ToUpper();

                if (_lang.ContainsKey(language_key))
                {
                    diagnosticText += _lang.GetLanguageText(language_key);
                }
            }

            if (_warning > 0)
            {
                // When both codes are set, the warning is placed on its own line after the error.
                if (!string.IsNullOrEmpty(diagnosticText)) diagnosticText += "\n";

                diagnosticText += "warning: (0x" + _warning.ToString("x4").ToUpper() + ") ";

                string language_key = "localisetiontext_axis_warning_0x" + _warning.ToString("x4").ToUpper();

                if (_lang.ContainsKey(language_key))
                {
                    diagnosticText += _lang.GetLanguageText(language_key);
                }
            }

            return diagnosticText;
        }

        // -----------------------------------------------------------
        // UpdateDiadnose
        // <summary>
        // UpdateDiadnose
        // </summary>
        private async void UpdateDiadnose()
        {
            await UpdateDiadnoseTask();
        }

        // -----------------------------------------------------------
        // UpdateDiadnoseTask
        // <summary>
        // UpdateDiadnoseTask
        // </summary>
        private async Task UpdateDiadnoseTask()
        {
        }

        // -----------------------------------------------------------
        // Expert_FlexShim_PDU_Resize
        private void Expert_FlexShim_PDU_Resize(object sender, EventArgs e)
        {
            // A zero client size leaves the layout alone, so no child is shrunk to nothing.
            if (this.ClientSize == new Size(0, 0)) return;

            // Hiding during layout raises VisibleChanged. Setting Visible back to true at the end
            // raises it again, so every resize also redraws the data through UpdateView.
            this.Visible = false;

            // Example for a 1000×600 client: widths of 170, box height 105, status list height
            // 300, tops of 330 and 450, and a 350×330 picture placed at (330, 30).
            int pos_width = (int)(this.ClientSize.Width * 0.17f);

            int pos_height = (int)(this.ClientSize.Height * 0.175f);
            int stateWord_height = (int)(this.ClientSize.Height * 0.5f);

            int pos_top = (int)(this.ClientSize.Height * 0.55f);
            int state_top = (int)(this.ClientSize.Height * 0.75f);
            
            pbFlexShim.Size = new Size((int)(this.ClientSize.Width * 0.35f), pos_top);
            pbFlexShim.Location = new Point((int)(this.ClientSize.Width * 0.33f), (int)(this.ClientSize.Height * 0.05f));

            devStMachine.Size = new Size(pos_width, pos_height);
            devStMachine.Location = new Point(0, pos_top);

            diagnosisControlDisplay.Size = new Size(pos_width, pos_height);
            diagnosisControlDisplay.Location = new Point(0, state_top);

            dBoxActPosition.Size = new Size(pos_width, pos_height);
            dBoxActPosition.Location = new Point(0, 0);

            statusBits.Size = new Size(pos_width, stateWord_height);
            statusBits.Location = new Point((int)(this.ClientSize.Width * 0.18f), 0);

            // Called after the own children are placed, so the data panel on the right 30 % is
            // sized to the same client size.
            ResizePdoControls();

            this.Visible = true;
        }

        private void Expert_FlexShim_PDU_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the control redraws it at once from the last snapshot, which covers changes
            // missed while it was hidden.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }

            if (this.Disposing)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in Load.
                _flexShimInterface.onDevicePdiChangeEvent -= new FlexShim_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);
            }
        }
    }
}
