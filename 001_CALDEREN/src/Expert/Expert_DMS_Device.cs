/*
 * A WinForms user control that shows the live state of a DMS device, read from the shared
 * DMS_Interface singleton. It shows the raw measurement, its scale exponent and the scaled
 * physical value, a seven-bit PDI status panel, an error-register panel and a device image. The
 * Load handler builds the rows of each panel, subscribes to four interface events and draws once.
 * Each event handler redraws through UpdateView only while the control is visible and not
 * disposing. UpdateView packs last_dms flags into bit masks whose indexes must match the rows
 * built in Load, and Dispose removes the subscriptions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

using CALDEREN.Interfaces;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Implements ILanguageChangable so a parent can re-caption this control and, through it, its
    /// child panels.
    /// </summary>
    public class Expert_DMS_Device : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_DmsMonitor;
        private StatusWordBits swbErrorRegister;
        private PictureBox pbDeviceImage;
        private DisplayBox displayBoxDevice;
        private StatusWordBits swbPDI;

        #region "Singleton"
        /// <summary>
        /// These instances are shared, so handlers added to _dms_interface keep a reference to this
        /// control until they are removed in Dispose or VisibleChanged.
        /// </summary>
        private DMS_Interface _dms_interface = DMS_Interface.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        #endregion

        private IContainer components = null;

        public Expert_DMS_Device()
        {
            InitializeComponent();
            // Zoom fits the device image into the picture box while keeping its aspect ratio.
            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void Expert_DMS_Device_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // Also called each time the control becomes visible, in the VisibleChanged handler.
            _dms_interface.GetSscMode();

            displayBoxDevice.ClearList();
            displayBoxDevice.lblForeColor = Color.White;
            // Rows 0, 1 and 2 are the positions that UpdateView fills with its three-element array
            // and that ChangeBitCaption and OnChangeUnitCode address; row 2 carries the unit in
            // brackets, as "caption, [unit]".
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, _lang.GetLanguageText("localisetiontext_measurement_value"), _lang.GetLanguageText("localisetiontext_no_measurement_data")));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(1, _lang.GetLanguageText("localisetiontext_scale"), "0"));
            string unit = _dms_interface.Unit;
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(2, (_lang.GetLanguageText("localisetiontext_measurement_value")) + ", [" + unit +"]", _lang.GetLanguageText("localisetiontext_no_measurement_data")));
            displayBoxDevice.CreateListView();

            Color clrGreen = Color.FromArgb(0x01, 0xff, 0x13);
            Color clrGray = Color.FromArgb(0x8d, 0x8d, 0x8f);
            Color cdlOrange= Color.FromArgb(0xdf, 0x93, 0x31);
            Color clrRed = Color.FromArgb(0xdf, 0x31, 0x31);

            swbPDI.ClearList();
            swbPDI.indexLabelVisible = false;
            swbPDI._lblForeColor = Color.White;
            // Indexes 0 to 6 must equal the shifts UpdateView uses when building pdi; the six SSC
            // rows get green as first colour, the error row red, and all get gray as second
            // colour.
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(0, "SSC1.1"                                                          , clrGreen, clrGray));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(1, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_underrun"), clrGreen, clrGray));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(2, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_overrun"), clrGreen, clrGray));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(3, "SSC1.2"                                                          , clrGreen, clrGray));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(4, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_underrun"), clrGreen, clrGray));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(5, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_overrun"), clrGreen, clrGray));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_output_Error"), clrRed, clrGray));
            swbPDI.CreateListView();

            swbErrorRegister.ClearList();
            swbErrorRegister.indexLabelVisible = false;
            swbErrorRegister._lblForeColor = Color.White;
            // Only non-null legend entries get a row, but each keeps its array index as bit
            // number, so a null at index 2 gives rows for bits 0, 1, 3 and onward without
            // renumbering.
            for (int i = 0; i < _dms_interface.ErrorRegister_legend.Count(); i++)
            {
                if (_dms_interface.ErrorRegister_legend[i] != null)
                    swbErrorRegister.AddBitToList(new StatusWordBits.StatusWordBit(i, _dms_interface.ErrorRegister_legend[i], clrRed, clrGray));
            }
            swbErrorRegister.CreateListView();

            pbDeviceImage.Image = _dms_interface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();

            // Subscriptions follow the panel setup, and each handler ends in UpdateView, which
            // addresses the rows built above.
            _dms_interface.onDmsPdiChangeEvent += onDmsPdiChange;
            _dms_interface.onDeviceModeChangeEvent += OnDeviceModeChange;
            _dms_interface.onDmsErrorChangeEvent += OnErrorChangeEvent;
            _dms_interface.onChangedUnitCodeEvent += OnChangeUnitCode;

            // First draw, so the panels show the current last_dms without waiting for an event.
            UpdateView();
        }

        /// <summary>
        /// Only row 2 carries the unit, so only its caption changes; ResizeControls re-lays the box
        /// because the caption length may change.
        /// </summary>
        void OnChangeUnitCode(string param)
        {
            displayBoxDevice.ChangeBitCaption(2, (_lang.GetLanguageText("localisetiontext_measurement_value") + ", [" + param + "]"));
            displayBoxDevice.ResizeControls();
        }
        private void OnErrorChangeEvent()
        {
            // Redraws are skipped while the control is hidden or being disposed.
            if (this.Visible && this.Disposing == false)
            {
                UpdateView();
            }
        }
        private void OnDeviceModeChange()
        {
            if (this.Visible && this.Disposing == false)
            {
                UpdateView();
            }
        }
        private void onDmsPdiChange()
        {
            if (this.Visible && this.Disposing == false)
            {
                UpdateView();
            }
        }
        private void UpdateView()
        {
            // The raw integer text is both the first displayed column and the lookup key into
            // PdiMeasSingleValues.
            string val = _dms_interface.last_dms.i32_meas_subs_value.ToString();

            string physical_value = "";
            if (_dms_interface.PdiMeasSingleValues.ContainsKey(val))
            {
                // A raw value with an entry in PdiMeasSingleValues shows that text in both the raw
                // and the physical column, and no scaling is done.
                physical_value = val = _dms_interface.PdiMeasSingleValues[val];
            }
            else
            {
                // Physical value is raw × 10^scale: raw 12345 with scale -2 gives "123.450", and
                // raw 7 with scale 3 gives "7000" with no decimals; the float cast keeps about
                // seven significant digits.
                float result = (float)(_dms_interface.last_dms.i32_meas_subs_value * Math.Pow(10, _dms_interface.last_dms.scale));
                if(_dms_interface.last_dms.scale < 0)
                    physical_value = string.Format("{0:0.000}", result);
                else
                    physical_value = string.Format("{0:0}", result);
            }

            // Array order matches rows 0, 1 and 2 created in Load.
            displayBoxDevice.UpdateList(new string[] {val, _dms_interface.last_dms.scale.ToString(), physical_value});

            // Each flag sets the bit index given to its row in Load; for example SSC11 and
            // SSC12_window_overrun together give pdi = 1 + 32 = 33.
            uint pdi = 0;
            if (_dms_interface.last_dms.SSC11)
                pdi |= (1 << 0);
            if (_dms_interface.last_dms.SSC11_window_underrun)
                pdi |= (1 << 1);
            if (_dms_interface.last_dms.SSC11_window_overrun)
                pdi |= (1 << 2);
            if (_dms_interface.last_dms.SSC12)
                pdi |= (1 << 3);
            if (_dms_interface.last_dms.SSC12_window_underrun)
                pdi |= (1 << 4);
            if (_dms_interface.last_dms.SSC12_window_overrun)
                pdi |= (1 << 5);
            if (_dms_interface.last_dms.error)
                pdi |= (1 << 6);

            swbPDI.UpdateList(pdi);

            // The error-register panel is refreshed and shown only while the error flag is set,
            // and hidden otherwise.
            if (_dms_interface.last_dms.error)
            {
                // Bits are copied from ErrorRegister only at indexes with a non-null legend entry;
                // ErrorRegister 0b1011 with a null legend at index 1 gives 0b1001.
                uint reg_error = 0;
                for (int i = 0; i < _dms_interface.ErrorRegister_legend.Count(); i++)
                {
                    if (_dms_interface.ErrorRegister_legend[i] != null)
                    {
                        bool val_bit = ((_dms_interface.last_dms.ErrorRegister & (1 << i)) != 0);

                        if(val_bit)
                            reg_error |= (uint)(1 << i);
                        else
                            reg_error &= ~((uint)(1 << i));
                    }
                }

                swbErrorRegister.UpdateList(reg_error);
                swbErrorRegister.Visible = true;
            }
            else
                swbErrorRegister.Visible = false;
        }
        /// <summary>
        /// Captions are rewritten by row index; PDI rows 0 and 3 keep their fixed "SSC1.1" and
        /// "SSC1.2" text, so they are not touched.
        /// </summary>
        public void ChangeFormLanguage()
        {
            swbPDI.ChangeBitCaption(1, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_underrun"));
            swbPDI.ChangeBitCaption(2, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_overrun"));
            swbPDI.ChangeBitCaption(4, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_underrun"));
            swbPDI.ChangeBitCaption(5, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_overrun"));
            swbPDI.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_output_Error"));

            displayBoxDevice.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_measurement_value"));
            displayBoxDevice.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_scale"));
            string unit = _dms_interface.Unit;
            displayBoxDevice.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_measurement_value") + ", [" + unit + "]");

            // The status panels and the display box sit inside tl_DmsMonitor, so the second loop
            // is what reaches them; the first covers direct children.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
            foreach (Control c in tl_DmsMonitor.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Becoming visible asks for the SSC mode again; while disposing, three handlers are
        /// dropped, and onChangedUnitCodeEvent is removed only in Dispose, where removing an
        /// already removed handler has no effect.
        /// </summary>
        private void Expert_DMS_Device_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && this.Disposing == false)
            {
                _dms_interface.GetSscMode();
            }
            if (this.Disposing)
            {
                _dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;
                _dms_interface.onDeviceModeChangeEvent -= OnDeviceModeChange;
                _dms_interface.onDmsErrorChangeEvent -= OnErrorChangeEvent;
            }
        }

        private void Expert_DMS_Device_Resize(object sender, EventArgs e)
        {
            // A zero client size returns at once, so nothing runs for that size.
            if(this.ClientSize == new Size(0,0))
                return;

            if (this.Visible && this.Disposing == false)
            {
            }
        }

        /// <summary>
        /// All four handlers are removed so the shared interface stops calling into a disposed
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _dms_interface.onChangedUnitCodeEvent -= OnChangeUnitCode;
                _dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;
                _dms_interface.onDeviceModeChangeEvent -= OnDeviceModeChange;
                _dms_interface.onDmsErrorChangeEvent -= OnErrorChangeEvent;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three columns are the display box and image on the left, a narrow spacer, and the
        /// PDI and error-register panels on the right; row spans stack the display box over the
        /// image and the PDI panel over the error register.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_DmsMonitor = new TableLayoutPanel();
            this.pbDeviceImage = new PictureBox();
            this.swbErrorRegister = new StatusWordBits();
            this.displayBoxDevice = new DisplayBox();
            this.swbPDI = new StatusWordBits();
            this.tl_DmsMonitor.SuspendLayout();
            ((ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            //
            // tl_DmsMonitor
            //
            this.tl_DmsMonitor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_DmsMonitor.BackColor = Color.FromArgb(56, 56, 56);
            this.tl_DmsMonitor.ColumnCount = 3;
            this.tl_DmsMonitor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.44445F));
            this.tl_DmsMonitor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.222222F));
            this.tl_DmsMonitor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.33333F));
            this.tl_DmsMonitor.Controls.Add(this.swbErrorRegister, 2, 3);
            this.tl_DmsMonitor.Controls.Add(this.pbDeviceImage, 0, 5);
            this.tl_DmsMonitor.Controls.Add(this.displayBoxDevice, 0, 0);
            this.tl_DmsMonitor.Controls.Add(this.swbPDI, 2, 0);
            this.tl_DmsMonitor.Dock = DockStyle.Fill;
            this.tl_DmsMonitor.Location = new Point(0, 0);
            this.tl_DmsMonitor.Name = "tl_DmsMonitor";
            this.tl_DmsMonitor.RowCount = 8;
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_DmsMonitor.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tl_DmsMonitor.Size = new Size(563, 590);
            this.tl_DmsMonitor.TabIndex = 2;
            //
            // pbDeviceImage
            //
            this.pbDeviceImage.BackColor = Color.FromArgb(56, 56, 56);
            this.pbDeviceImage.Dock = DockStyle.Fill;
            this.pbDeviceImage.Location = new Point(3, 298);
            this.pbDeviceImage.Name = "pbDeviceImage";
            this.tl_DmsMonitor.SetRowSpan(this.pbDeviceImage, 2);
            this.pbDeviceImage.Size = new Size(244, 171);
            this.pbDeviceImage.TabIndex = 4;
            this.pbDeviceImage.TabStop = false;
            //
            // swbErrorRegister
            //
            this.swbErrorRegister.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.swbErrorRegister.BackColor = Color.FromArgb(56, 56, 56);
            this.swbErrorRegister.BitsCounter = 0;
            this.swbErrorRegister.Dock = DockStyle.Fill;
            this.swbErrorRegister.Location = new Point(265, 180);
            this.swbErrorRegister.Name = "swbErrorRegister";
            this.tl_DmsMonitor.SetRowSpan(this.swbErrorRegister, 5);
            this.swbErrorRegister.Size = new Size(295, 407);
            this.swbErrorRegister.TabIndex = 6;
            //
            // displayBoxDevice
            //
            this.displayBoxDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.displayBoxDevice.BackColor = Color.FromArgb(56, 56, 56);
            this.displayBoxDevice.Dock = DockStyle.Fill;
            this.displayBoxDevice.Location = new Point(3, 3);
            this.displayBoxDevice.Name = "displayBoxDevice";
            this.tl_DmsMonitor.SetRowSpan(this.displayBoxDevice, 5);
            this.displayBoxDevice.Size = new Size(244, 289);
            this.displayBoxDevice.TabIndex = 1;
            //
            // swbPDI
            //
            this.swbPDI.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.swbPDI.BackColor = Color.FromArgb(56, 56, 56);
            this.swbPDI.BitsCounter = 0;
            this.swbPDI.Dock = DockStyle.Fill;
            this.swbPDI.Location = new Point(265, 3);
            this.swbPDI.Name = "swbPDI";
            this.tl_DmsMonitor.SetRowSpan(this.swbPDI, 3);
            this.swbPDI.Size = new Size(295, 171);
            this.swbPDI.TabIndex = 7;
            //
            // Expert_DMS_Device
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_DmsMonitor);
            this.Name = "Expert_DMS_Device";
            this.Size = new Size(563, 590);
            this.Load += new EventHandler(this.Expert_DMS_Device_Load);
            this.VisibleChanged += new EventHandler(this.Expert_DMS_Device_VisibleChanged);
            this.Resize += new EventHandler(this.Expert_DMS_Device_Resize);
            this.tl_DmsMonitor.ResumeLayout(false);
            ((ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
