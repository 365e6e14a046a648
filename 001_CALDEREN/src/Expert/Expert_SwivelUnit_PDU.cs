/*
 * A WinForms user control that shows live process data for the rotary axis of a swivel unit: the
 * raw position, the position modulo 360, the status word bits, diagnosis text and a device state
 * machine. On Load it subscribes to the PDI change event of the shared SwivelUnit_Interface
 * singleton, builds each display list once, adds a PDO panel created at run time, and then draws a
 * first refresh. Each later event calls UpdateView, but only while the control is visible and not
 * disposing. Resize places every child as a fraction of ClientSize, so the designer positions only
 * hold until the first resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;

using static CALDEREN.Description.SwivelUnit;

namespace CALDEREN.Expert
{
    /// <summary>
    /// ILanguageChangable lets a parent push language changes, which ChangeFormLanguage then
    /// forwards to the direct children.
    /// </summary>
    public class Expert_SwivelUnit_PDU : UserControl, ILanguageChangable
    {

        /// <summary>
        /// Both are process-wide singletons; because the interface outlives this control, its event
        /// delegate keeps the control reachable until the handler is removed again.
        /// </summary>
        private languages _lang = languages.GetInstance();
        private SwivelUnit_Interface _swivelUnitInterface = SwivelUnit_Interface.GetInstance();

        private StatusWordBits statusRotateBits;
        private DiagnosisControl diagnosisControlDisplayRotate;
        private Z_DevStateMachine devStMachineRotate;
        private PictureBox pbDecapper;
        private PictureBox pbRotate;
        private DisplayBox dBoxActPosR_Modulo;
        private DisplayBox dBoxActPositionRorate;

        private IContainer components = null;

        public Expert_SwivelUnit_PDU()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints through an
            // off-screen buffer, which cuts flicker when Resize moves many children; UpdateStyles
            // applies the new styles to the control.
            SetStyle(
                   ControlStyles.UserPaint |
                   ControlStyles.ResizeRedraw |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.OptimizedDoubleBuffer,
                   true);

            UpdateStyles();
            // Zoom keeps the image aspect ratio while Resize changes the box sizes.
            pbDecapper.SizeMode = PictureBoxSizeMode.Zoom;
            pbRotate.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _swivelUnitInterface.onDevicePdiChangeEvent -= new SwivelUnit_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);
        }

        public void ChangeFormLanguage()
        {
            // Only direct children are visited, so nested controls get the change only if their
            // parent forwards it.
            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    // Invalidate forces a repaint so the new text shows at once.
                    ctrl.Invalidate();
                }
            }
        }

        private void Expert_SwivelUnit_PDU_Load(object sender, EventArgs e)
        {
            // The status bit captions below are read through GetLanguageText here, so they use the
            // language that is active at Load time.
            ChangeFormLanguage();
            _swivelUnitInterface.onDevicePdiChangeEvent += new SwivelUnit_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);

            // Clearing first leaves exactly one unit with index 0, which matches the one-element
            // string array that UpdateView passes to UpdateList.
            dBoxActPositionRorate.ClearList();
            dBoxActPositionRorate.lblForeColor = Color.White;
            dBoxActPositionRorate.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position [" + _swivelUnitInterface.Rotate_positionUnit + "]", "0"));
            dBoxActPositionRorate.CreateListView();

            dBoxActPosR_Modulo.ClearList();
            dBoxActPosR_Modulo.lblForeColor = Color.White;
            dBoxActPosR_Modulo.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position modulo 360 [" + _swivelUnitInterface.Rotate_positionUnit + "]", "0"));
            dBoxActPosR_Modulo.CreateListView();
            // The modulo box stays hidden until UpdateView sees a position below 0 or above 360;
            // nothing in this control hides it again after that.
            dBoxActPosR_Modulo.Visible = false;

            Color actColor = Color.FromArgb(01, 255, 19);
            Color deactColor = Color.FromArgb(141, 141, 143);
            Color warnColor = Color.FromArgb(0xdf, 147, 49);
            Color errorColor = Color.FromArgb(0xdf, 49, 49);
            Color attentionColor = Color.Gold;
            Color modbuscolor = Color.FromArgb(0x00, 0x86, 0xcd);

            statusRotateBits.ClearList();
            statusRotateBits._lblForeColor = Color.White;
            // The first number is the bit position in the status word; bit 4 and the bits above 10
            // get no row. Bit 2 lights in errorColor and bits 3, 9 and 10 in warnColor.
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_state_control_active"), actColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_state_enabled"), actColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_state_error"), errorColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_state_warning"), warnColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_state_busy"), actColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_state_done"), actColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(7, _lang.GetLanguageText("localisetiontext_state_inTarget"), actColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_state_new_order"), actColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(9, _lang.GetLanguageText("localisetiontext_state_order_rejected"), warnColor, deactColor));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_state_in_motion"), warnColor, deactColor));
            statusRotateBits.CreateListView();

            // The PDO panel is added before the first refresh; if ClientSize is still zero, it
            // stays hidden until the next Resize.
            AddPdoControls();
            UpdateView();
        }

        private void AddPdoControls()
        {
            // The lookup by Name creates the panel only once, even if this method runs again.
            if (Controls["dcp_rotate"] == null)
            {
                Expert_Decapper_Rotary_PDO dcp_rotate = new Expert_Decapper_Rotary_PDO();
                dcp_rotate.deviceType = E_DEVICE_TYPES.SWIVEL_UNIT;
                dcp_rotate.Name = "dcp_rotate";
                dcp_rotate.Visible = false;
                dcp_rotate.Dock = DockStyle.None;
                Controls.Add(dcp_rotate);
            }

            ResizePdoControls();
        }

        private void ResizePdoControls()
        {
            // ClientSize is zero when the control is minimized or not yet laid out, so the layout
            // is skipped rather than giving children a zero size.
            if (ClientSize == new Size(0, 0)) return;

            if (Controls["dcp_rotate"] != null)
            {
                // The panel takes the right 37% of the width and the top half of the height; for
                // example, a 1100x618 client area gives x=693, a width of 407 and a height of 309.
                Controls["dcp_rotate"].Location = new Point((int)(ClientSize.Width * 0.63f), 0);
                Controls["dcp_rotate"].Size = new Size((int)(ClientSize.Width * 0.37f), (int)(ClientSize.Height * 0.5f));
                Controls["dcp_rotate"].Visible = true;
            }
        }

        /// <summary>
        /// iChanges holds the SwivelUnitPDIeventFlags bits from the event; the value 0, passed from
        /// Load and VisibleChanged, refreshes everything except the diagnose flag branch.
        /// </summary>
        private void UpdateView(int iChanges = 0)
        {
            // The raw position is divided by Rotate_positionKoef as a double, so there is no
            // integer truncation; for example, 90000 with a koef of 1000 gives 90. A koef of 0
            // gives infinity or NaN rather than an exception.
            double nomPosition = (double)(_swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.actualPosition / (double)_swivelUnitInterface.Rotate_positionKoef);
            string posText = string.Format(_swivelUnitInterface.Rotate_ValueOutputFormat, nomPosition);
            dBoxActPositionRorate.UpdateList(new string[] { posText });

            // In C# the result of % takes the sign of the dividend: -450 % 360 gives -90, and
            // adding 360 makes it 270. An input of -360 yields 360 because -0 + 360 is 360.
            double moduloPosition = (nomPosition % 360);
            if (nomPosition < 0)
            {
                moduloPosition += 360;
            }
            string posText_Modulo = string.Format(_swivelUnitInterface.Rotate_ValueOutputFormat, moduloPosition);
            dBoxActPosR_Modulo.UpdateList(new string[] { posText_Modulo });

            // A position of exactly 360 does not show the box, because the test is strictly
            // greater than 360.
            if (nomPosition < 0 || nomPosition > 360)
            {
                dBoxActPosR_Modulo.Visible = true;
            }

            uint swStatus = 0;
            swStatus = (uint)_swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord;
            statusRotateBits.UpdateList(swStatus);

            // error and warning are both ushort, so their sum cannot overflow an int, and it is
            // non-zero exactly when either code is set. When both are zero, an empty text is
            // passed.
            int iDiagnosevalue = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.error + _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.warning;
            string diagnosisText = string.Empty;
            if (_swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.error > 0 || _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.warning > 0)
            {
                diagnosisText = MakeDiagnosticText(_swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.error, _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.warning);
            }
            diagnosisControlDisplayRotate.SetDirectDiagnosisText(iDiagnosevalue, diagnosisText);

            // UpdateDiadnose runs only when the event reports DiagnoseChanged or WarnigChanged.
            if ((iChanges & (int)SwivelUnitPDIeventFlags.DiagnoseChanged) > 0
                    || (iChanges & (int)SwivelUnitPDIeventFlags.WarnigChanged) > 0)
            {
                UpdateDiadnose();
            }

            // These four status bits feed the state machine display, while the status list above
            // shows the full word.
            bool controlActive = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord.HasFlag(E_STATUS_WORD_BITS_ROTARY.controlActive);
            bool enabled = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord.HasFlag(E_STATUS_WORD_BITS_ROTARY.enabled);
            bool error_pdi = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord.HasFlag(E_STATUS_WORD_BITS_ROTARY.error);
            bool busy = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord.HasFlag(E_STATUS_WORD_BITS_ROTARY.busy);
            devStMachineRotate.onDeviceStateChanged(controlActive, enabled, error_pdi, busy);
        }

        private void onDeviceStateChanged(int iChanges)
        {
            // Events that arrive while the control is hidden or being disposed are dropped; the
            // next VisibleChanged to true redraws from last_swivelUnit.
            if (Visible && !Disposing)
            {
                UpdateView(iChanges);
            }
        }

        /// <summary>
        /// Each code is formatted as four uppercase hex digits, and the same digits form the
        /// language key. For example, error 0x1a2b gives "error: (0x1A2B) " plus the text for
        /// "localisetiontext_axis_error_0x1A2B" if that key exists; otherwise only the prefix is
        /// shown. A warning goes on a new line after any error text.
        /// </summary>
        private string MakeDiagnosticText(ushort _error, ushort _warning)
        {
            string returnString = string.Empty;

            if (_error > 0)
            {
                returnString = "error: (0x" + _error.ToString("x4").ToUpper() + ") ";
                string languageKey = "localisetiontext_axis_error_0x" + _error.ToString("x4").ToUpper();
                if (_lang.ContainsKey(languageKey))
                {
                    returnString += _lang.GetLanguageText(languageKey);
                }
            }

            if (_warning > 0)
            {
                if (!string.IsNullOrEmpty(returnString)) returnString += "\n";
                returnString += "warning: (0x" + _warning.ToString("x4").ToUpper() + ") ";
                string languageKey = "localisetiontext_axis_warning_0x" + _warning.ToString("x4").ToUpper();
                if (_lang.ContainsKey(languageKey))
                {
                    returnString += _lang.GetLanguageText(languageKey);
                }
            }
            return returnString;
        }

        private async void UpdateDiadnose()
        {
            await UpdateDiadnoseTask();
        }

        private async Task UpdateDiadnoseTask()
        {
        }

        private void Expert_SwivelUnit_PDU_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;

            // Hiding the control during layout avoids repainting every move; setting Visible back
            // to true at the end raises VisibleChanged, which calls UpdateView, so every resize
            // also refreshes the data.
            Visible = false;

            // With a 1100x618 client area, the left column is 187 wide, pbRotate is 61 high and
            // the state machine starts at y=61.
            int iControlWidth = (int)(ClientSize.Width * 0.17f);
            int iScaleWidth = (int)(ClientSize.Width * (1.0f - 0.25f));
            int iControlHeight = (int)(ClientSize.Height * 0.10f);
            int iControlHeight15p = (int)(ClientSize.Height * 0.175f);
            int iControlHeight50p = (int)(ClientSize.Height * 0.50f);

            this.pbDecapper.Size = new Size((int)(ClientSize.Width * 0.20f), (int)(ClientSize.Height * 0.95f));
            this.pbDecapper.Location = new Point((int)(ClientSize.Width * (1.0f - 0.57f)), 0);

            this.pbRotate.Size = new Size(iControlWidth, iControlHeight);
            this.pbRotate.Location = new Point(0, 0);

            devStMachineRotate.Size = new Size(iControlWidth, (int)(ClientSize.Height * 0.15f));
            this.devStMachineRotate.Location = new Point(0, iControlHeight);

            diagnosisControlDisplayRotate.Size = new Size(iControlWidth, (int)(ClientSize.Height * 0.155f));
            diagnosisControlDisplayRotate.Location = new Point(0, (int)(ClientSize.Height * 0.325f));

            // The position box takes 17.5% of the height, and the modulo box starts directly below
            // it at that same offset.
            this.dBoxActPositionRorate.Size = new Size((int)(ClientSize.Width * 0.13f), (int)(iControlHeight15p));
            this.dBoxActPositionRorate.Location = new Point((int)(ClientSize.Width * (1.0f - 0.825f)), 0);

            this.dBoxActPosR_Modulo.Size = new Size((int)(ClientSize.Width * 0.13f), (int)(iControlHeight));
            this.dBoxActPosR_Modulo.Location = new Point((int)(ClientSize.Width * (1.0f - 0.825f)), (int)(iControlHeight15p));

            statusRotateBits.Size = new Size((int)(ClientSize.Width * 0.12f), (int)(ClientSize.Height * 0.40f));
            statusRotateBits.Location = new Point((int)(ClientSize.Width * (1.0f - 0.69f)), 0);

            // This runs after the fixed children are placed so that the PDO panel follows the new
            // ClientSize as well.
            ResizePdoControls();

            Visible = true;
        }

        private void Expert_SwivelUnit_PDU_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }

            // Disposing is true only while Dispose runs; removing a handler that is not subscribed
            // has no effect, so running this together with the Disposed handler is harmless.
            if (Disposing)
            {
                _swivelUnitInterface.onDevicePdiChangeEvent -= new SwivelUnit_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);
            }

        }

        public void HotKeyPressed(Keys presstKey)
        {
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so only the base disposal of child
        /// controls takes place here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions set here are 96 DPI pixel values that Resize replaces. The Load,
        /// VisibleChanged and Resize handlers are attached last, after all the children have been
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.dBoxActPosR_Modulo = new DisplayBox();
            this.dBoxActPositionRorate = new DisplayBox();
            this.statusRotateBits = new StatusWordBits();
            this.diagnosisControlDisplayRotate = new DiagnosisControl();
            this.devStMachineRotate = new Z_DevStateMachine();
            this.pbDecapper = new PictureBox();
            this.pbRotate = new PictureBox();
            ((ISupportInitialize)(this.pbDecapper)).BeginInit();
            ((ISupportInitialize)(this.pbRotate)).BeginInit();
            this.SuspendLayout();
            // 
            // dBoxActPosR_Modulo
            // 
            this.dBoxActPosR_Modulo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dBoxActPosR_Modulo.BackColor = Color.FromArgb(56, 56, 56);
            this.dBoxActPosR_Modulo.Location = new Point(190, 110);
            this.dBoxActPosR_Modulo.Name = "dBoxActPosR_Modulo";
            this.dBoxActPosR_Modulo.Size = new Size(148, 40);
            this.dBoxActPosR_Modulo.TabIndex = 23;
            // 
            // dBoxActPositionRorate
            // 
            this.dBoxActPositionRorate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dBoxActPositionRorate.BackColor = Color.FromArgb(56, 56, 56);
            this.dBoxActPositionRorate.Location = new Point(190, 3);
            this.dBoxActPositionRorate.Name = "dBoxActPositionRorate";
            this.dBoxActPositionRorate.Size = new Size(148, 101);
            this.dBoxActPositionRorate.TabIndex = 22;
            // 
            // statusRotateBits
            // 
            this.statusRotateBits.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.statusRotateBits.BackColor = Color.FromArgb(56, 56, 56);
            this.statusRotateBits.BitsCounter = 0;
            this.statusRotateBits.Location = new Point(344, 3);
            this.statusRotateBits.Name = "statusRotateBits";
            this.statusRotateBits.Padding = new Padding(3);
            this.statusRotateBits.Size = new Size(126, 239);
            this.statusRotateBits.TabIndex = 21;
            // 
            // diagnosisControlDisplayRotate
            // 
            this.diagnosisControlDisplayRotate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.diagnosisControlDisplayRotate.BackColor = Color.FromArgb(56, 56, 56);
            this.diagnosisControlDisplayRotate.Location = new Point(3, 202);
            this.diagnosisControlDisplayRotate.Name = "diagnosisControlDisplayRotate";
            this.diagnosisControlDisplayRotate.Size = new Size(181, 89);
            this.diagnosisControlDisplayRotate.TabIndex = 20;
            // 
            // devStMachineRotate
            // 
            this.devStMachineRotate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.devStMachineRotate.BackColor = Color.FromArgb(56, 56, 56);
            this.devStMachineRotate.Location = new Point(3, 64);
            this.devStMachineRotate.Name = "devStMachineRotate";
            this.devStMachineRotate.Size = new Size(181, 86);
            this.devStMachineRotate.TabIndex = 18;
            // 
            // pbDecapper
            // 
            this.pbDecapper.Image = Properties.Resources.REH2000;
            this.pbDecapper.InitialImage = Properties.Resources.GRE000xxx;
            this.pbDecapper.Location = new Point(476, 3);
            this.pbDecapper.Name = "pbDecapper";
            this.pbDecapper.Size = new Size(214, 612);
            this.pbDecapper.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbDecapper.TabIndex = 17;
            this.pbDecapper.TabStop = false;
            // 
            // pbRotate
            // 
            this.pbRotate.Image = Properties.Resources.Rotate_Symbol;
            this.pbRotate.Location = new Point(3, 3);
            this.pbRotate.Name = "pbRotate";
            this.pbRotate.Size = new Size(181, 55);
            this.pbRotate.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbRotate.TabIndex = 19;
            this.pbRotate.TabStop = false;
            // 
            // Expert_SwivelUnit_PDU
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.dBoxActPosR_Modulo);
            this.Controls.Add(this.dBoxActPositionRorate);
            this.Controls.Add(this.statusRotateBits);
            this.Controls.Add(this.diagnosisControlDisplayRotate);
            this.Controls.Add(this.devStMachineRotate);
            this.Controls.Add(this.pbDecapper);
            this.Controls.Add(this.pbRotate);
            this.Name = "Expert_SwivelUnit_PDU";
            this.Size = new Size(1100, 618);
            this.Load += new EventHandler(this.Expert_SwivelUnit_PDU_Load);
            this.VisibleChanged += new EventHandler(this.Expert_SwivelUnit_PDU_VisibleChanged);
            this.Resize += new EventHandler(this.Expert_SwivelUnit_PDU_Resize);
            ((ISupportInitialize)(this.pbDecapper)).EndInit();
            ((ISupportInitialize)(this.pbRotate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
