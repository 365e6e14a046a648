/*
 * Shows the magnet field sensor's live readings and lets the user store reference positions and
 * set the stroke. On Load the view fills a four-row DisplayBox, seeds the stroke slider from the
 * interface's last_mfs snapshot, hooks onMfsPdiChangeEvent and draws once. After that, each change
 * event, or the control becoming visible again, redraws the list from last_mfs through UpdateView.
 * Slider moves and the two save buttons call straight into the shared MagnetFieldSensor_Interface,
 * and Resize places the children as fixed fractions of the client area with a font scaled to its
 * height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Interfaces;
using CALDEREN.Languages;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Expert view of the magnet field sensor: the measured value, the stored opened and closed
    /// values and the stroke calculated from them. "Save opened" and "Save closed" store the
    /// present measurement as the reference; the stroke slider sets the stroke of the full range.
    /// </summary>
    public class Expert_MFS_PDU : UserControl, ILanguageChangable
    {
        private languages _lang = languages.GetInstance();
        private MagnetFieldSensor_Interface _mfsInterface = MagnetFieldSensor_Interface.GetInstance();

        private DisplayBox dBoxValues;
        private PictureBox pbDevice;
        private CALDEREN.Layouts.ButtonWithLable btnSaveOpened;
        private CALDEREN.Layouts.ButtonWithLable btnSaveClosed;
        private TrackBarWithHeaderAndDisplay tbStroke;

        private IContainer components = null;

        public Expert_MFS_PDU()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _mfsInterface.onMfsPdiChangeEvent -= onDeviceStateChanged;
        }

        public void ChangeFormLanguage()
        {
            tbStroke.Caption = "Stroke";
            btnSaveOpened.Text = "Save opened";
            btnSaveClosed.Text = "Save closed";
        }

        private void Expert_MFS_PDU_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            // Removed when the control is disposed.
            _mfsInterface.onMfsPdiChangeEvent += onDeviceStateChanged;

            dBoxValues.ClearList();
            dBoxValues.lblForeColor = Color.White;
            // The order must match the values in UpdateView.
            dBoxValues.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position [" + _mfsInterface.sMeasurmentUnit + "]", "0"));
            dBoxValues.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(1, "Measured value", "0"));
            dBoxValues.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(2, "Opened", "0"));
            dBoxValues.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(3, "Closed", "0"));
            dBoxValues.CreateListView();

            // The limits and the starting value all come from the same last_mfs snapshot, and the
            // limits are assigned before the value.
            tbStroke.ValueLowLimit = _mfsInterface.last_mfs.i8_stroke_min;
            tbStroke.ValueHighLimit = _mfsInterface.last_mfs.i8_stroke_max;
            tbStroke.Value = _mfsInterface.last_mfs.i8_stroke_value;
            tbStroke.Unit = " [" + _mfsInterface.sMeasurmentUnit + "]";
            // The stroke the slider shows after its limits is the one the calculation uses.
            _mfsInterface.SetStrokeValue((int)tbStroke.Value);
            // From here on each slider move is passed to the interface through
            // callbackStrokeFunktion.
            tbStroke.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackStrokeFunktion);

            pbDevice.Image = _mfsInterface.GetDeviceImage();
            UpdateView();
        }

        /// <summary>
        /// The slider reports a long, which is narrowed to int for SetStrokeValue; param2 is not
        /// used.
        /// </summary>
        private void callbackStrokeFunktion(long value, int param2 = 0)
        {
            _mfsInterface.SetStrokeValue((int)value);
        }

        /// <summary>
        /// iChanges is ignored: any change redraws all four rows. A hidden or disposing control
        /// skips the redraw, and becoming visible catches it up.
        /// </summary>
        private void onDeviceStateChanged(int iChanges)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// The four strings fill list rows 0 to 3 in the order they were added in Load. The
        /// position is shown with two decimals (12.345 gives "12.35"), and the raw measurements are
        /// shown as integers.
        /// </summary>
        private void UpdateView()
        {
            Description.MagnetFieldSensor mfs = _mfsInterface.last_mfs;
            dBoxValues.UpdateList(new string[] { string.Format("{0:0.00}", mfs.f16_calc_value), mfs.i16_meas_value.ToString(),
                                                 mfs.i16_meas_open_value.ToString(), mfs.i16_meas_closed_value.ToString() });
        }

        /// <summary>
        /// Stores the present measurement as the opened reference. The displayed "Opened" value
        /// changes only on the next UpdateView.
        /// </summary>
        private void btnSaveOpened_Click(object sender, EventArgs e)
        {
            _mfsInterface.SaveMeasurmentOpened();
        }

        private void btnSaveClosed_Click(object sender, EventArgs e)
        {
            _mfsInterface.SaveMeasurmentClosed();
        }

        /// <summary>
        /// Skips layout while there is no client area, so no font is built from a height of zero.
        /// </summary>
        private void Expert_MFS_PDU_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;

            int w = ClientSize.Width, h = ClientSize.Height;
            // At the design size 1100x530 this gives: values box 330x318 at the left, picture
            // 330x503 at x=385, slider 330x79 at x=770, and buttons 220x79 at (825,132) and
            // (825,238).
            dBoxValues.Bounds = new Rectangle(0, 0, (int)(w * 0.3f), (int)(h * 0.6f));
            pbDevice.Bounds = new Rectangle((int)(w * 0.35f), 0, (int)(w * 0.3f), (int)(h * 0.95f));
            tbStroke.Bounds = new Rectangle((int)(w * 0.7f), 0, (int)(w * 0.3f), (int)(h * 0.15f));
            btnSaveOpened.Bounds = new Rectangle((int)(w * 0.75f), (int)(h * 0.25f), (int)(w * 0.2f), (int)(h * 0.15f));
            btnSaveClosed.Bounds = new Rectangle((int)(w * 0.75f), (int)(h * 0.45f), (int)(w * 0.2f), (int)(h * 0.15f));

            // The font size scales linearly with height: 14 at the design height of 530 and 7 at
            // 265.
            Font font = Utility.ControlsUtilityFunktions.CreateNewFont(14.0f * h / 530.0f, 1, FontStyle.Regular);
            tbStroke.CaptionFont = font;
            btnSaveOpened.Font = font;
            btnSaveClosed.Font = font;
        }

        private void Expert_MFS_PDU_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }
            // Removing the handler a second time, after the Disposed handler, is harmless because
            // removing a delegate that is not subscribed does nothing.
            if (Disposing)
            {
                _mfsInterface.onMfsPdiChangeEvent -= onDeviceStateChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons and slider are styled as in Expert_Decapper_Grip_PDO.
        /// </summary>
        private void InitializeComponent()
        {
            this.dBoxValues = new DisplayBox();
            this.pbDevice = new PictureBox();
            this.tbStroke = Expert_Decapper_Grip_PDO.NewTrackBar("tbStroke", 0);
            this.btnSaveOpened = Expert_Decapper_Grip_PDO.NewButton("btnSaveOpened", "Save opened", 1, new EventHandler(this.btnSaveOpened_Click));
            this.btnSaveClosed = Expert_Decapper_Grip_PDO.NewButton("btnSaveClosed", "Save closed", 2, new EventHandler(this.btnSaveClosed_Click));
            ((ISupportInitialize)(this.pbDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // dBoxValues
            // 
            this.dBoxValues.BackColor = Color.FromArgb(56, 56, 56);
            this.dBoxValues.Name = "dBoxValues";
            this.dBoxValues.Size = new Size(300, 300);
            // 
            // pbDevice
            // 
            this.pbDevice.Name = "pbDevice";
            this.pbDevice.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbDevice.TabStop = false;
            // 
            // Expert_MFS_PDU
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.AddRange(new Control[] { this.dBoxValues, this.pbDevice, this.tbStroke, this.btnSaveOpened, this.btnSaveClosed });
            this.DoubleBuffered = true;
            this.Name = "Expert_MFS_PDU";
            this.Size = new Size(1100, 530);
            this.Load += new EventHandler(this.Expert_MFS_PDU_Load);
            this.VisibleChanged += new EventHandler(this.Expert_MFS_PDU_VisibleChanged);
            this.Resize += new EventHandler(this.Expert_MFS_PDU_Resize);
            ((ISupportInitialize)(this.pbDevice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
