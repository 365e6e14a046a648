/*
 * Shows the live state of an HSC device in a WinForms user control: a value box for position and
 * speed, a list of status-word bits and a device picture, laid out in a six-row table. On Load the
 * control builds both lists from localised texts and from the device's relevant-bits mask, and
 * sizes the bit list's row span. It then subscribes to the shared HSC_Interface state event and
 * draws a first view. Later state events refresh the values through UpdateView. ChangeFormLanguage
 * re-captions entries by the indexes Load assigned.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Languages;

namespace CALDEREN.Expert
{
    public class Expert_HSC_Monitor : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_GripperMonitor;
        private StatusWordBits statusWordDeviceBits;
        private PictureBox pbDeviceImage;
        private DisplayBox displayBoxDevice;

        /// <summary>
        /// Shared singleton that supplies position, speed, status word, device image and the
        /// state-changed event this control listens to.
        /// </summary>
        HSC_Interface _hscInterfase = HSC_Interface.GetInstance();

        private languages _lang = languages.GetInstance();

        private IContainer components = null;

        public Expert_HSC_Monitor()
        {
            InitializeComponent();
        
            // Zoom scales the device image to fit the cell while keeping its aspect ratio.
            pbDeviceImage.SizeMode	= PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _hscInterfase.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }
        /// <summary>
        /// Entries are addressed by the indexes given in Load: 0 and 1 in the value box, 0 to 7 in
        /// the bit list. Load calls this before it rebuilds both lists, and the rebuilt lists take
        /// their captions from the same texts.
        /// </summary>
        public void ChangeFormLanguage()
        {
            string unitInc  = " [" + _lang.GetLanguageText("localisetiontext_Collets_position_unit_inc") + "]";
            string unitTmin = " [" + _lang.GetLanguageText("localisetiontext_Spindle_speed_unit") + "]";

            displayBoxDevice.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_Collets_position")+ unitInc);
            displayBoxDevice.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_Spindle_speed")  + unitTmin);

            displayBoxDevice.ResizeControls();

            statusWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_piston_back"));
            statusWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_heat_sensor_closed"));
            statusWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_fan_is_rotating"));
            statusWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_no_tool"));
            statusWordDeviceBits.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_tool_holder_inserted"));
            statusWordDeviceBits.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_collet_open"));
            statusWordDeviceBits.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_customer_input_bit"));
            statusWordDeviceBits.ChangeBitCaption(7, _lang.GetLanguageText("localisetiontext_ERROR_BIT"));
            statusWordDeviceBits.ResizeControls();

            // Child controls sit at two levels, directly on this control and inside the table, so
            // both collections are walked. Each match is invalidated so it repaints with the new
            // text.
            foreach (Control ctr in this.Controls)
            {
                if (ctr is ILanguageChangable) 
                {
                    (ctr as ILanguageChangable).ChangeFormLanguage();
                    ctr.Invalidate();
                }
            }

            foreach (Control ctr in tl_GripperMonitor.Controls)
            {
                if (ctr is ILanguageChangable)
                {
                    (ctr as ILanguageChangable).ChangeFormLanguage();
                    ctr.Invalidate();
                }
            }
        }
        private void Expert_HSC_Monitor_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // The unit text is appended in square brackets, giving captions of the form "caption
            // [unit]".
            string unitInc  = " [" + _lang.GetLanguageText("localisetiontext_Collets_position_unit_inc") + "]";
            string unitTmin = " [" + _lang.GetLanguageText("localisetiontext_Spindle_speed_unit") + "]";

            displayBoxDevice.ClearList();
            displayBoxDevice.lblForeColor   = Color.White;
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, _lang.GetLanguageText("localisetiontext_Collets_position") + unitInc,   "0"));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(1, _lang.GetLanguageText("localisetiontext_Spindle_speed")  + unitTmin, "0"));
            displayBoxDevice.CreateListView();

            statusWordDeviceBits.ClearList();
            statusWordDeviceBits._lblForeColor  = Color.White;
            // BitArray over an int maps bit 0 to the least significant bit. For a mask of 133
            // (binary 10000101), bits 0, 2 and 7 are set, so only piston back, fan rotating and
            // the error bit are listed.
            BitArray bits   = new BitArray(new int[]{_hscInterfase.GetRelevateStatusBits()}); //convert int to bits

            if(bits[0]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_piston_back"),            LayoutConstants.clrOn, LayoutConstants.clrOff));
            if(bits[1]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_heat_sensor_closed"),     LayoutConstants.clrOn, LayoutConstants.clrOff));
            if(bits[2]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_fan_is_rotating"),        LayoutConstants.clrOn, LayoutConstants.clrOff));
            if(bits[3]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_no_tool"),               LayoutConstants.clrOn, LayoutConstants.clrOff));
            if(bits[4]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(4, _lang.GetLanguageText("localisetiontext_tool_holder_inserted"), LayoutConstants.clrOn, LayoutConstants.clrOff));
            if(bits[5]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_collet_open"),            LayoutConstants.clrOn, LayoutConstants.clrOff));
            if(bits[6]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_customer_input_bit"),     LayoutConstants.clrOn, LayoutConstants.clrOff));
            // The error bit alone uses clrWrong as its "on" colour, so it stands out from the
            // normal clrOn entries.
            if(bits[7]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(7, _lang.GetLanguageText("localisetiontext_ERROR_BIT"),            LayoutConstants.clrWrong, LayoutConstants.clrOff));

            statusWordDeviceBits.CreateListView();

            // The row span follows the bit count: below 6 gives 2 rows, 6 to 9 gives 3, and 10 or
            // more gives 5. With the three bits from the example above, the span is 2.
            int iDevImgSize = 5;
            if (statusWordDeviceBits.BitsCounter  < 6)  iDevImgSize = 2;
            else if (statusWordDeviceBits.BitsCounter  < 10)  iDevImgSize = 3;

            // The control is looked up by its Name, which InitializeComponent sets to
            // "statusWordDeviceBits".
            tl_GripperMonitor.SetRowSpan(tl_GripperMonitor.Controls["statusWordDeviceBits"],  iDevImgSize);

            pbDeviceImage.Image = _hscInterfase.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();

            // This is removed when the control is disposed.
            _hscInterfase.onDeviceStateChangedEvent += onDeviceStateChanged;

            // Draws current values at once, without waiting for the first state event.
            UpdateView();
        }
        /// <summary>
        /// Repeats the image steps from Load so callers can show a new device image without
        /// rebuilding the lists.
        /// </summary>
        public void RedrawDeviceImage()
        {
            pbDeviceImage.Image = _hscInterfase.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();
        }
        void onDeviceStateChanged()
        {
            // Skips updates while hidden or being torn down, so a disposing control's children are
            // not touched.
            if (this.Visible && !this.Disposing) {
                UpdateView();
            }
        }
        void UpdateView()
        {
            // Values are given in the order of the value box entries: index 0 is position and
            // index 1 is speed.
            displayBoxDevice.UpdateList(new [] {_hscInterfase.i64ActPosition.ToString(), _hscInterfase.uiSpeed.ToString()});
            // The whole status word is passed, so the bit list itself must select the bits it
            // shows.
            statusWordDeviceBits.UpdateList(_hscInterfase.uiStatusWord);
        }
        private void Expert_HSC_Monitor_VisibleChanged(object sender, EventArgs e)
        {
            // Removing a handler that is not subscribed does nothing, so this can run alongside
            // the Disposed handler without harm.
            if (this.Disposing)
            {
                _hscInterfase.onDeviceStateChangedEvent -= onDeviceStateChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns split 43/2/55 percent and rows 15/20/10/10/20/25 percent, both summing to 100.
        /// The value box fills rows 0 and 1, the bit list starts at row 2 spanning 3, and the
        /// picture takes row 5. All three span every column.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_GripperMonitor      = new TableLayoutPanel();
            this.statusWordDeviceBits   = new StatusWordBits();
            this.pbDeviceImage          = new PictureBox();
            this.displayBoxDevice       = new DisplayBox();
            this.tl_GripperMonitor.SuspendLayout();
            ((ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_GripperMonitor
            // 
            this.tl_GripperMonitor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_GripperMonitor.ColumnCount  = 3;
            this.tl_GripperMonitor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43F));
            this.tl_GripperMonitor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tl_GripperMonitor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tl_GripperMonitor.Controls.Add(this.statusWordDeviceBits, 0, 2);
            this.tl_GripperMonitor.Controls.Add(this.pbDeviceImage, 0, 5);
            this.tl_GripperMonitor.Controls.Add(this.displayBoxDevice, 0, 0);
            this.tl_GripperMonitor.Dock     = DockStyle.Fill;
            this.tl_GripperMonitor.Location = new Point(0, 0);
            this.tl_GripperMonitor.Name     = "tl_GripperMonitor";
            this.tl_GripperMonitor.RowCount = 6;
            this.tl_GripperMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tl_GripperMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_GripperMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_GripperMonitor.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tl_GripperMonitor.Size     = new Size(442, 630);
            this.tl_GripperMonitor.TabIndex = 1;
            // 
            // statusWordDeviceBits
            // 
            this.statusWordDeviceBits.AutoSizeMode  = AutoSizeMode.GrowAndShrink;
            this.statusWordDeviceBits.BackColor     = Color.FromArgb(56, 56, 56);
            this.statusWordDeviceBits.BitsCounter   = 0;
            this.tl_GripperMonitor.SetColumnSpan(this.statusWordDeviceBits, 3);
            this.statusWordDeviceBits.Dock          = DockStyle.Fill;
            this.statusWordDeviceBits.Location      = new Point(3, 223);
            this.statusWordDeviceBits.Name          = "statusWordDeviceBits";
            this.tl_GripperMonitor.SetRowSpan(this.statusWordDeviceBits, 3);
            this.statusWordDeviceBits.Size          = new Size(436, 246);
            this.statusWordDeviceBits.TabIndex      = 6;
            // 
            // pbDeviceImage
            // 
            this.tl_GripperMonitor.SetColumnSpan(this.pbDeviceImage, 3);
            this.pbDeviceImage.Dock     = DockStyle.Fill;
            this.pbDeviceImage.Location = new Point(3, 475);
            this.pbDeviceImage.Name     = "pbDeviceImage";
            this.pbDeviceImage.Size     = new Size(436, 152);
            this.pbDeviceImage.TabIndex = 4;
            this.pbDeviceImage.TabStop  = false;
            // 
            // displayBoxDevice
            // 
            this.displayBoxDevice.AutoSize      = true;
            this.displayBoxDevice.AutoSizeMode  = AutoSizeMode.GrowAndShrink;
            this.displayBoxDevice.BackColor     = Color.FromArgb(56, 56, 56);
            this.tl_GripperMonitor.SetColumnSpan(this.displayBoxDevice, 3);
            this.displayBoxDevice.Dock          = DockStyle.Fill;
            this.displayBoxDevice.Location      = new Point(3, 3);
            this.displayBoxDevice.Name          = "displayBoxDevice";
            this.tl_GripperMonitor.SetRowSpan(this.displayBoxDevice, 2);
            this.displayBoxDevice.Size          = new Size(436, 214);
            this.displayBoxDevice.TabIndex      = 1;
            // 
            // Expert_HSC_Monitor
            // 
            this.AutoScaleDimensions    = new SizeF(96F, 96F);
            this.AutoScaleMode          = AutoScaleMode.Dpi;
            this.AutoSizeMode           = AutoSizeMode.GrowAndShrink;
            this.BackColor              = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_GripperMonitor);
            this.Name                   = "Expert_HSC_Monitor";
            this.Size                   = new Size(442, 630);
            this.Load           += new EventHandler(this.Expert_HSC_Monitor_Load);
            this.VisibleChanged += new EventHandler(this.Expert_HSC_Monitor_VisibleChanged);
            this.tl_GripperMonitor.ResumeLayout(false);
            this.tl_GripperMonitor.PerformLayout();
            ((ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
