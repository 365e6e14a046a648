/*
 * Shows live process data for one axle from the shared Axle_Interface singleton and lets the user
 * switch some of its control bits. Load builds the display rows, the status-bit list and the
 * control bits, sizes the table cells according to the expert_extended_view setting, subscribes
 * onDeviceStateChanged to onAxlePdiChangeEvent and then refreshes once. After that, each event
 * that arrives while the control is visible re-reads last_axle and refreshes the position, hex
 * values, diagnosis text, status-bit mask and state-machine display. VisibleChanged also
 * refreshes, and it copies the pdo control flags onto the control bits. Clicks on control bits go
 * back to the interface through SetAxleEnable, ResetError and BrakeOpen.
 */
using System;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALDEREN.Description;
using static CALDEREN.Description.Z_IOL_Device;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    public partial class Expert_Axle_Device : UserControl , Interfaces.ILanguageChangable
    {
        /// <summary>
        /// Language store used only by MakeDiagnosticText to look up error and warning texts by
        /// key.
        /// </summary>
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// Shared data source: every displayed value is read from its last_axle, and its
        /// onAxlePdiChangeEvent drives the refreshes.
        /// </summary>
        private Interfaces.Axle_Interface _axle_interface = Interfaces.Axle_Interface.GetInstance();
        /// <summary>
        /// ProgSettings is read again in Load and in each UpdateView call instead of being cached
        /// in a field.
        /// </summary>
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();


        public Expert_Axle_Device()
        {
            InitializeComponent();
            // These paint styles send all drawing through one buffered WM_PAINT pass and repaint
            // on resize, which cuts flicker during frequent data refreshes.
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // Zoom scales the device image to the box while keeping its aspect ratio.
            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _axle_interface.onAxlePdiChangeEvent -= onDeviceStateChanged;
        }
        /// <summary>
        /// Sets fixed captions for the control bits and status label, then forwards the call to
        /// every child that implements ILanguageChangable and repaints it.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblControlCaption.Text = "Control";
            controlWordDeviceBits.ChangeBitCaption(0, "enable");
            controlWordDeviceBits.ChangeBitCaption(1, "reset error");
            controlWordDeviceBits.ChangeBitCaption(2, "reserve_b2");
            controlWordDeviceBits.ChangeBitCaption(3, "brake_open");
            controlWordDeviceBits.ChangeBitCaption(4, "reserve_b4");
            controlWordDeviceBits.ChangeBitCaption(5, "reserve_b5");
            controlWordDeviceBits.ChangeBitCaption(6, "reserve_b6");
            controlWordDeviceBits.ChangeBitCaption(7, "reserve_b7");
            // Runs once, after all eight captions have been replaced, instead of once per caption.
            controlWordDeviceBits.ResizeControls();
            lblSwCaption.Text = "Status";

            // Only tl_AxleMonitor is added directly to this control, so this loop covers top-level
            // children and the next loop reaches the controls placed inside the table.
            foreach (Control f in this.Controls)
            {
                if (f is Interfaces.ILanguageChangable)
                {
                    (f as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    f.Invalidate();
                }
            }
            foreach (Control c in tl_AxleMonitor.Controls)
            {
                if (c is Interfaces.ILanguageChangable)
                {
                    (c as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Builds every list from scratch and then applies the layout for the chosen view mode. It
        /// must run before events are useful, because the subscription and the first refresh happen
        /// here.
        /// </summary>
        private void Expert_Axle_Device_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            // This one setting controls the extra command row, the visibility of the control bits
            // and raw status-word label, and several row and column spans below.
            bool isExtendedVisible = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            Color colorOK = Color.FromArgb(1, 255, 19);
            Color colorInactive = Color.FromArgb(141, 141, 143);
            Color colorWarning = Color.FromArgb(223, 147, 49);
            Color colorError = Color.FromArgb(223, 49, 49);
            Color colorControlOn = Color.Gold;
            Color colorControlOff = Color.FromArgb(0, 134, 205);
            // Each list is cleared before rows are added, so rebuilding never leaves rows from an
            // earlier build.
            displayBoxActPosition.ClearList();
            displayBoxActPosition.lblForeColor = Color.White;
            // Single row at index 0; UpdateView fills it by passing a one-element array.
            displayBoxActPosition.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, $"Actual position [{_axle_interface.positionUnit}]", "0"));
            displayBoxActPosition.CreateListView();
            lblSwCaption.Text = "Status";
            lblSwValue.Text = "0";

            displayBoxDevice.ClearList();
            displayBoxDevice.lblForeColor = Color.White;
            // cnt numbers the rows consecutively. In extended view this gives Command 0, Error 1
            // and Warning 2; otherwise Error 0 and Warning 1. The value arrays in UpdateView
            // follow the same order.
            int cnt= 0;
            if(isExtendedVisible)
            {
                displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(cnt++, "Command [hex]", "0"));
                // Three rows get a span of three table rows, and the two-row layout gets two.
                tl_AxleMonitor.SetRowSpan(tl_AxleMonitor.Controls["displayBoxDevice"], 3);
            }else
            {
                tl_AxleMonitor.SetRowSpan(tl_AxleMonitor.Controls["displayBoxDevice"], 2);
            }
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(cnt++, "Error", "0"));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(cnt++, "Warning", "0"));
            displayBoxDevice.CreateListView();

            statusWordDeviceBits.ClearList();
            statusWordDeviceBits._lblForeColor = Color.White;
            // The indices 0 to 10 match the shift positions used to build the mask in UpdateView.
            // For example, the brakeOpen flag sets bit 4, which lights "Element open".
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(0, "Control active", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(1, "Enabled", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(2, "Error", colorError, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(3, "Warning", colorWarning, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(4, "Element open", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(5, "Busy", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(6, "Done", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(7, "In target", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(8, "New order", colorOK, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(9, "Order rejected", colorWarning, colorInactive));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(10, "In motion", colorOK, colorInactive));
            statusWordDeviceBits.CreateListView();

            lblControlCaption.Text = "Control";
            controlWordDeviceBits.ClearList();
            controlWordDeviceBits._lblForeColor = Color.White;
            // Of these eight bits, only indices 0, 1 and 3 have a case in the activate and
            // deactivate handlers. The others fire events that change nothing.
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(0, "enable", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(1, "reset error", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(2, "reserve_b2", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(3, "element open", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(4, "reserve_b4", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(5, "reserve_b5", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(6, "reserve_b6", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(7, "reserve_b7", colorControlOn, colorControlOff, 1, 0, true));
            controlWordDeviceBits.CreateListView();

            // The row span follows the status bit count: below 6 it gets 3 rows, 6 to 9 get 4
            // rows, and 10 or more keep 6.
            int iRowSPans = 6;
            if(statusWordDeviceBits.BitsCounter<6)
            {
                iRowSPans = 3;
            }else  if (statusWordDeviceBits.BitsCounter<10)
            {
                iRowSPans = 4;
            }
            tl_AxleMonitor.SetRowSpan(tl_AxleMonitor.Controls["statusWordDeviceBits"], iRowSPans);

            pbDeviceImage.Image = _axle_interface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();

            // From here on, every change event reaches UpdateView through onDeviceStateChanged
            // while the control is visible.
            _axle_interface.onAxlePdiChangeEvent += onDeviceStateChanged;

            // In extended view the status bits keep columns 2 and 3 and the control bits shrink to
            // 4 rows. Otherwise the status bits span 5 columns and take over the space of the
            // hidden control bits.
            if (isExtendedVisible)
            {
                tl_AxleMonitor.SetRowSpan(tl_AxleMonitor.Controls["controlWordDeviceBits"], 4);
                tl_AxleMonitor.SetColumnSpan(tl_AxleMonitor.Controls["statusWordDeviceBits"], 2);
            } else
            {
                tl_AxleMonitor.SetColumnSpan(tl_AxleMonitor.Controls["statusWordDeviceBits"], 5);
            }
            controlWordDeviceBits.Visible = isExtendedVisible;
            lblSwValue.Visible = isExtendedVisible;
            lblControlCaption.Visible = isExtendedVisible;
            // iChanges defaults to 0 here, so this first refresh never calls UpdateDiadnose.
            UpdateView();//refresh
        }
        /// <summary>
        /// Events that arrive while hidden are dropped. No data is lost, because VisibleChanged
        /// runs a full UpdateView when the control is shown again.
        /// </summary>
        private void onDeviceStateChanged(int iChanges)
        {
            if(Visible && !Disposing)
            {
                UpdateView(iChanges);
            }
        }


        /// <summary>
        /// Reads last_axle once per field and pushes it to every display. iChanges carries the
        /// change flags from the event and is tested only to decide on UpdateDiadnose.
        /// </summary>
        private void UpdateView(int iChanges=0)
        {
            bool isExtendedVisible = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            // Raw position divided by 1000 and shown with two decimals; for example, 1500 gives
            // "1.50" and -250 gives "-0.25".
            string positionValue = string.Format("{0:0.00}", 1.0f * _axle_interface.last_axle.pdi.actualPosition / 1000.0f);
            displayBoxActPosition.UpdateList(new string[] { positionValue });
            // Status word as four uppercase hex digits; for example, 131 gives "0x0083".
            lblSwValue.Text = $"0x{(uint)_axle_interface.last_axle.pdi.statusWord:X4}";
            if (isExtendedVisible)
            {
                // The value order must match the rows created in Load: command as two hex digits,
                // then error and warning as four.
                displayBoxDevice.UpdateList(new string[] { $"0x{_axle_interface.last_axle.pdo.command:X2}", $"0x{_axle_interface.last_axle.pdi.error:X4}", $"0x{_axle_interface.last_axle.pdi.warning:X4}" });
            }
            else
            {
                displayBoxDevice.UpdateList(new string[] { $"0x{_axle_interface.last_axle.pdi.error:X4}", $"0x{_axle_interface.last_axle.pdi.warning:X4}" });
            }
            // This adds the two code values rather than counting entries. With error and warning
            // both 0 it is 0, and the text passed with it stays empty.
            int iErrorsCounter = _axle_interface.last_axle.pdi.error + _axle_interface.last_axle.pdi.warning;
            string sText = string.Empty;
            if (_axle_interface.last_axle.pdi.error > 0 || _axle_interface.last_axle.pdi.warning > 0)
            {
                sText = MakeDiagnosticText();
            }
            diagnosisControlDisplay.SetDirectDiagnosisText(iErrorsCounter, sText);


            //Status Word
            uint uiStatusWordMask = 0;
            // Each flag is mapped to a fixed display bit, so the mask follows the order of the
            // list built in Load, not the numeric values of E_STATUS_WORD_BITS. For example,
            // enabled and busy give 2 + 32 = 34.
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.controlActive))
            {
                uiStatusWordMask |= 1u << 0;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.enabled))
            {
                uiStatusWordMask |= 1u << 1;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.error))
            {
                uiStatusWordMask |= 1u << 2;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.warning))
            {
                uiStatusWordMask |= 1u << 3;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.brakeOpen))
            {
                uiStatusWordMask |= 1u << 4;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.busy))
            {
                uiStatusWordMask |= 1u << 5;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.done))
            {
                uiStatusWordMask |= 1u << 6;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.inTarget))
            {
                uiStatusWordMask |= 1u << 7;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.newOrder))
            {
                uiStatusWordMask |= 1u << 8;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.orderRejected))
            {
                uiStatusWordMask |= 1u << 9;
            }
            if (_axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.inMotion))
            {
                uiStatusWordMask |= 1u << 10;
            }
            statusWordDeviceBits.UpdateList(uiStatusWordMask);
            
            // UpdateDiadnose runs only when the event flags report a changed error or warning.
            // Calls with iChanges 0, from Load and VisibleChanged, skip it.
            if((iChanges & (int)Interfaces.Axle_Interface.e_pdiChangeFlags.error_changed)>0 || (iChanges & (int)Interfaces.Axle_Interface.e_pdiChangeFlags.warning_changed) > 0)
            {
                UpdateDiadnose();
            }

            // The state-machine display receives only these four status flags; the other status
            // bits do not reach it.
            bool bControlActive = _axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.controlActive);
            bool bEnabled = _axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.enabled);
            bool bError = _axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.error);
            bool bBusy = _axle_interface.last_axle.pdi.statusWord.HasFlag(E_STATUS_WORD_BITS.busy);
            z_DevStateMachine1.onDeviceStateChanged(bControlActive,bEnabled, bError, bBusy);
        }

        /// <summary>
        /// Builds one or two lines: "error: " and/or "warning: ", each followed by the localized
        /// text for its code or "?" if the key is unknown. The warning line gets a newline before
        /// it only when an error part already exists.
        /// </summary>
        private string MakeDiagnosticText()
        {
            string sResulTText= string.Empty;
            if (_axle_interface.last_axle.pdi.error > 0)
            {
                sResulTText = "error: ";
                // Only the formatted number is uppercased, because the "0x" prefix sits outside
                // it; for example, error 26 gives "..._0x001A".
                string sKey = "localisetiontext_axis_error_0x" + _axle_interface.last_axle.pdi.error.ToString("x4").ToUpper();
                if (_lang.ContainsKey(sKey))
                {
                    sResulTText += _lang.GetLanguageText(sKey);
                }
                else
                {
                    sResulTText += "?";
                }
            }
            if (_axle_interface.last_axle.pdi.warning > 0)
            {
                if (!string.IsNullOrEmpty(sResulTText))
                    sResulTText += "\n";
                sResulTText += "warning: ";
                string sKey = "localisetiontext_axis_warning_0x" + _axle_interface.last_axle.pdi.warning.ToString("x4").ToUpper();
                if (_lang.ContainsKey(sKey))
                {
                    sResulTText += _lang.GetLanguageText(sKey);
                }
                else
                {
                    sResulTText += "?";
                }
            }
           
            return sResulTText;
        }
         
        /// <summary>
        /// async void lets UpdateView start the task without awaiting it, so UpdateView returns
        /// before the task completes.
        /// </summary>
        private async void UpdateDiadnose()
        {
            await UpdateDiadnoseTask();
        }
        async Task UpdateDiadnoseTask()
        {

        }
        /// <summary>
        /// Font sizes scale with client height against a 584-pixel reference. For example, a height
        /// of 536 gives a factor of about 0.918 and a size of about 14.7 from the base 16.
        /// </summary>
        private void Expert_Axle_Device_Resize(object sender, EventArgs e)
        {
            // A zero client size would give a scale factor of 0 and so a font size of 0, so that
            // case returns early.
            if (this.ClientSize == new Size(0, 0))
                return;
            if (this.Visible && !this.Disposing)
            {
                float fScaleFactor = this.ClientSize.Height / 584f;
                float fSizeLblSw = 16 * fScaleFactor;
                Font fontLblSwValue = ControlsUtilityFunktions.CreateNewFont(fSizeLblSw, 1.0f, FontStyle.Regular);
                float fSizeLblSwCaption = 16 * fScaleFactor;
                Font fontLblSwCaption = ControlsUtilityFunktions.CreateNewFont(fSizeLblSwCaption, 1.0f, FontStyle.Bold);
                // The Status caption and the Control caption share the same bold font instance.
                lblSwCaption.Font = fontLblSwCaption;
                lblSwValue.Font = fontLblSwValue;
                lblControlCaption.Font = fontLblSwCaption;
            }
        }

        /// <summary>
        /// Refreshes on show. It also removes the event handler when the visibility change comes
        /// from disposing, so no event reaches this control afterwards.
        /// </summary>
        private void Expert_Axle_Device_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
                // controlWordDeviceBits.Visible is set from the extended-view setting in Load, so
                // the bits are synced only in extended view.
                if(controlWordDeviceBits.Visible)
                {
                    // Display positions 0 to 7 mirror the pdo control flags, so the bits show the
                    // currently sent control state when the view appears.
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.enable), 0);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.resetError), 1);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.reserve), 2);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.brakeOpen), 3);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.reserved_1), 4);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.reserved_2), 5);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.reserved_3), 6);
                    controlWordDeviceBits.SetBitAsActive(_axle_interface.last_axle.pdo.control.HasFlag(E_CONTROL_BITS.reserved_4), 7);
                }

            }
            if(this.Disposing)
            {
                _axle_interface.onAxlePdiChangeEvent -= onDeviceStateChanged;
            }
        }

        /// <summary>
        /// Returns early for indices that GetControlWordBit does not find. Of the rest, only 0
        /// (enable), 1 (reset error) and 3 (brake open) send a command; other indices do nothing.
        /// </summary>
        private void controlWordDeviceBits_onActivateEvent(int index)
        {
            ControlWordBits.ControlWordBit tUnit = controlWordDeviceBits.GetControlWordBit(index);
            if (tUnit != null)
            {
                switch (index)
                {
                    case 0:
                        _axle_interface.SetAxleEnable(true);
                        break;
                    case 1:
                        _axle_interface.ResetError(true);
                        break;
                    case 3:
                        _axle_interface.BrakeOpen(true);
                        break;
                }
                
            }
        }

        /// <summary>
        /// Counterpart of the activate handler: the same three indices send the same calls with
        /// false.
        /// </summary>
        private void controlWordDeviceBits_onDeactivateEvent(int index)
        {
            ControlWordBits.ControlWordBit tUnit = controlWordDeviceBits.GetControlWordBit(index);
            if (tUnit != null)
            {
                switch (index)
                {
                    case 0:
                        _axle_interface.SetAxleEnable(false);
                        break;
                    case 1:
                        _axle_interface.ResetError(false);
                        break;
                    case 3:
                        _axle_interface.BrakeOpen(false);
                        break;
                }
            }
        }
    }
}
