/*
 * A WinForms user control for editing a range with a two-thumb slider, with editable low and high
 * boxes on either side under a caption. Values are stored unscaled; the boxes show them multiplied
 * by _valFaktor and formatted with ValueFormat, and text typed into a box is divided by the factor
 * on the way back. Changes arrive from the slider events, the boxes' Enter and arrow keys, and
 * leaving the control. They pass through the clamping setters and go out through the low and high
 * callbacks as whole numbers, and UpdateView refreshes the box text from the slider after each
 * change. bChangingActive is set during a slider drag and cleared on key or mouse release; while
 * set, box styling and box-to-slider writes are suppressed. _bValueNotAcquired switches both box
 * borders to a separate colour until AcquireValue is called, and the boxes are wired and shown
 * only in the Load handler.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CALDEREN.Themes;

namespace CALDEREN.Layouts
{
    public class TrackBarTwoTrackerWithHeaderAndDisplay : UserControl
    {
        /// <summary>
        /// Callbacks get the unscaled value rounded to a whole number. Calls in this class always
        /// leave param2 at its default of 0.
        /// </summary>
        public delegate void SetValueCallback(long value, int param2 = 0);
        /// <summary>
        /// Invoked with the unscaled, rounded value after the low thumb's LowValueChanged event,
        /// after an arrow-key step in the low box, and from SaveLowValueWithRunCallback; null turns
        /// reporting off.
        /// </summary>
        public SetValueCallback LowValueCallbackFunktion = null;
        /// <summary>
        /// Same as the low callback, for the high thumb and the high box.
        /// </summary>
        public SetValueCallback HighValueCallbackFunktion = null;
        /// <summary>
        /// True from a LowScroll or HighScroll event until the slider's KeyUp or MouseUp; while
        /// set, UpdateView leaves the box colours alone and typed box values are not written to the
        /// slider.
        /// </summary>
        bool bChangingActive = false;
        Keys keyCodeDown = Keys.None;
        string _valueFormat;
        /// <summary>
        /// The scaled value is argument {0} of this format string in both boxes; setting it
        /// re-renders them at once.
        /// </summary>
        public string ValueFormat
        {
            get
            {
                return _valueFormat;
            }
            set
            {
                _valueFormat = value;
                UpdateView();
            }
        }
        /// <summary>
        /// Display factor: a box shows the stored value times this factor, and box input is divided
        /// by it. With 0.001 a stored 35500 shows as "35.50" under the default format. The
        /// arrow-key handlers treat a factor of 0 as 1.
        /// </summary>
        public float _valFaktor { get; set; }
        string _caption = "caption";
        /// <summary>
        /// Setting Caption or Unit rebuilds the label text through UpdateCaption.
        /// </summary>
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
                UpdateCaption();
            }
        }
        string _unit = "unit";
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
                UpdateCaption();
            }
        }
        public Font CaptionFont
        {
            get { return lblCaption.Font; }
            set { lblCaption.Font = value; lblCaption.Invalidate(); }
        }

        public Color CaptionBackColor
        {
            get { return lblCaption.BackColor; }
            set { lblCaption.BackColor = value; lblCaption.Invalidate(); }
        }

        public Color CaptionForeColor
        {
            get { return lblCaption.ForeColor; }
            set { lblCaption.ForeColor = value; lblCaption.Invalidate(); }
        }
        public Font ValueFont
        {
            get { return txbValueLow.Font; }
            set { txbValueLow.Font = value; txbValueHigh.Font = value; txbValueLow.Invalidate(); txbValueHigh.Invalidate(); }
        }
        ToolTip toolTipLow = new ToolTip();
        /// <summary>
        /// The getter reads the tip from the low box; the setter puts the same text on the box, the
        /// caption and the slider, and null clears every tip held by this ToolTip.
        /// </summary>
        public string ToolTipLowText
        {
            get { return toolTipLow.GetToolTip(txbValueLow); }
            set
            {
                if (value != null)
                {
                    toolTipLow.SetToolTip(txbValueLow, value);
                    toolTipLow.SetToolTip(lblCaption, value);
                    toolTipLow.SetToolTip(trackBar, value);
                }
                else
                {
                    toolTipLow.RemoveAll();
                }
            }
        }
        ToolTip toolTipHigh = new ToolTip();
        /// <summary>
        /// Shares the caption and slider with the low tooltip, so both ToolTip instances attach
        /// tips to those two controls.
        /// </summary>
        public string ToolTipHighText
        {
            get { return toolTipHigh.GetToolTip(txbValueHigh); }
            set
            {
                if (value != null)
                {
                    toolTipHigh.SetToolTip(txbValueHigh, value);
                    toolTipHigh.SetToolTip(lblCaption, value);
                    toolTipHigh.SetToolTip(trackBar, value);
                }
                else
                {
                    toolTipHigh.RemoveAll();
                }
            }
        }
        public Font TrackBarFont
        {
            get;
            set;
        }
        public bool FontSizeRecalc
        {
            get;
            set;
        }
        /// <summary>
        /// Applied to the slider only in the Resize handler.
        /// </summary>
        public int TrackbarBoarderWidth
        {
            get;
            set;
        }
        /// <summary>
        /// Used for both box borders whenever the style is not e_round, in SetControlStyle and on
        /// Resize.
        /// </summary>
        public int ValueBoarderWidth
        {
            get;
            set;
        }
        /// <summary>
        /// These colours and the alignment are plain fields; they reach the boxes only when
        /// UpdateView runs with bChangingActive false.
        /// </summary>
        public Color ValueForeColor
        {
            get;
            set;
        }
        public Color ValueBoarderColor
        {
            get;
            set;
        }
        /// <summary>
        /// Border colour for both boxes while _bValueNotAcquired is true.
        /// </summary>
        public Color ValueNotAcquiredBoarderColor
        {
            get;
            set;
        }
        public Color ValueBackColor
        {
            get;
            set;
        }
        public HorizontalAlignment ValueTextAlignment
        {
            get;
            set;
        }

        Theme.E_Tacker_Style _style = Theme.E_Tacker_Style.e_square;

        public Theme.E_Tacker_Style Style
        {
            get
            {
                return _style;
            }
            set
            {
                SetControlStyle(value);
                this.Invalidate();
            }
        }
        /// <summary>
        /// e_round sets both box borders to 0, any other style uses ValueBoarderWidth; the slider
        /// is given the same style value.
        /// </summary>
        private void SetControlStyle(Theme.E_Tacker_Style value)
        {
            _style = value;
            if (value == Theme.E_Tacker_Style.e_round)
            {
                txbValueLow.BorderWidth = 0;
                txbValueHigh.BorderWidth = 0;
            }
            else
            {
                txbValueLow.BorderWidth = ValueBoarderWidth;
                txbValueHigh.BorderWidth = ValueBoarderWidth;
            }
            trackBar.TrackBarStyle = _style;
        }
        public Color LowTrackerColor
        {
            get
            {
                return trackBar.TrackerColorLow;
            }
            set
            {
                trackBar.TrackerColorLow = value;
                trackBar.Invalidate();
            }
        }
        public Color HighTrackerColor
        {
            get
            {
                return trackBar.TrackerColorHigh;
            }
            set
            {
                trackBar.TrackerColorHigh = value;
                trackBar.Invalidate();
            }
        }
        public Color LowTrackerBorderColor
        {
            get
            {
                return trackBar.TrackerBorderColorLow;
            }
            set
            {
                trackBar.TrackerBorderColorLow = value;
                trackBar.Invalidate();
            }
        }
        public Color HighTrackerBorderColor
        {
            get
            {
                return trackBar.TrackerBorderColorHigh;
            }
            set
            {
                trackBar.TrackerBorderColorHigh = value;
                trackBar.Invalidate();
            }
        }
        private float _valueLowLimit;
        /// <summary>
        /// Lower bound in unscaled units; the setter also moves the slider's MinValue and
        /// re-renders, but does not itself re-clamp the stored _valueLow and _valueHigh.
        /// </summary>
        public float ValueLowLimit
        {
            get
            {
                return _valueLowLimit;
            }
            set
            {
                SetValueLowLimit(value);
                UpdateView();
            }
        }
        private float _valueHighLimit;
        /// <summary>
        /// Upper bound in unscaled units, also the slider's MaxValue; like the lower limit it does
        /// not re-clamp the stored values.
        /// </summary>
        public float ValueHighLimit
        {
            get
            {
                return _valueHighLimit;
            }
            set
            {
                SetValueHighLimit(value);
                UpdateView();
            }
        }
        /// <summary>
        /// Set by any box edit and by the NotAquired setters, cleared only by AcquireValue and
        /// InitControl; while true both box borders use ValueNotAcquiredBoarderColor.
        /// </summary>
        private bool _bValueNotAcquired = false;
        private double _valueLow;
        /// <summary>
        /// Stored unscaled low end; the setter clamps through SetValueLow, which also moves the
        /// slider, and then refreshes the boxes.
        /// </summary>
        public double ValueLow
        {
            get
            {
                return _valueLow;
            }
            set
            {
                SetValueLow(value);
                UpdateView();
            }
        }
        private double _valueHigh;
        /// <summary>
        /// Stored unscaled high end, clamped through SetValueHigh before the boxes are refreshed.
        /// </summary>
        public double ValueHigh
        {
            get
            {
                return _valueHigh;
            }
            set
            {
                SetValueHigh(value);
                UpdateView();
            }
        }
        private System.Windows.Forms.TableLayoutPanel tl_TrackBar;
        private TexBoxEx txbValueHigh;
        private TexBoxEx txbValueLow;
        private TrackBarTwoTrackerWithLable trackBar;
        private LabelWithFrame lblCaption;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Callbacks passed here are stored by InitControl; the parameterless constructor leaves
        /// both null.
        /// </summary>
        public TrackBarTwoTrackerWithHeaderAndDisplay(SetValueCallback functLow = null, SetValueCallback functHigh = null)
        {
            InitializeComponent();
            InitControl(functLow, functHigh);
            this.DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints only in
            // WM_PAINT through an off-screen buffer; ResizeRedraw repaints the whole control on
            // every resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        public TrackBarTwoTrackerWithHeaderAndDisplay()
        {
            InitializeComponent();
            InitControl();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// Order matters: _valueFormat and _valFaktor are assigned before the first setter that
        /// calls UpdateView, because String.Format throws on a null format. Both boxes stay hidden
        /// until the Load handler wires their events.
        /// </summary>
        protected void InitControl(SetValueCallback functLow = null, SetValueCallback functHigh = null)
        {
            txbValueLow.Visible = false;
            txbValueHigh.Visible = false;
            LowValueCallbackFunktion = functLow;
            HighValueCallbackFunktion = functHigh;

            CaptionBackColor = BackColor;
            _valueFormat = "{0:0.00}";
            _valFaktor = 1.0f;
            CaptionFont = Font;
            ValueFont = Font;
            TrackBarFont = Font;
            TrackbarBoarderWidth = 1;
            FontSizeRecalc = true;
            ValueTextAlignment = HorizontalAlignment.Right;
            ValueLowLimit = 0.0f;
            ValueHighLimit = 10.0f;
            ValueBoarderWidth = 1;
            _bValueNotAcquired = false;
            ValueLow = 2;
            ValueHigh = 8;
            // The colours below are only stored here; UpdateView copies them onto the boxes.
            ValueBackColor = Color.FromArgb(56, 56, 56);
            ValueBoarderColor = Color.FromArgb(140, 140, 140);
            ValueNotAcquiredBoarderColor = Color.FromArgb(223, 147, 49);
            ValueForeColor = Color.FromArgb(245, 245, 245);
            ValueForeColor = Color.White;
            _style = Theme.E_Tacker_Style.e_square;
        }
        /// <summary>
        /// The unit is appended directly to the caption with no separator, so any spacing or
        /// brackets must be part of Unit; a null or empty unit leaves the caption as it is.
        /// </summary>
        private void UpdateCaption()
        {
            lblCaption.Text = _caption;
            if (!string.IsNullOrEmpty(_unit))
            {
                lblCaption.Text += _unit;
            }
            lblCaption.Invalidate();
        }
        /// <summary>
        /// Clamps into [ValueLowLimit, current _valueHigh], checking the high side first: with
        /// limits 0..10 and high 8, 9 becomes 8 and -3 becomes 0. Because the comparison uses the
        /// current _valueHigh, raising both ends at once needs ValueHigh set first.
        /// </summary>
        private void SetValueLow(double value)
        {

            if (value > _valueHigh)
                _valueLow = _valueHigh;
            else if (value < ValueLowLimit)
                _valueLow = ValueLowLimit;
            else
                _valueLow = value;
            trackBar.ValueLow = (double)_valueLow;
        }
        /// <summary>
        /// Clamps into [current _valueLow, ValueHighLimit], checking the upper limit first: with
        /// low 2 and limit 10, 12 becomes 10 and 1 becomes 2. Lowering both ends at once needs
        /// ValueLow set first.
        /// </summary>
        private void SetValueHigh(double value)
        {
            if (value > ValueHighLimit)
                _valueHigh = ValueHighLimit;
            else if (value < _valueLow)
                _valueHigh = _valueLow;
            else
                _valueHigh = value;
            trackBar.ValueHigh = (double)_valueHigh;
        }
        /// <summary>
        /// Sets the low end as not yet confirmed, so both box borders use
        /// ValueNotAcquiredBoarderColor until AcquireValue runs.
        /// </summary>
        public void SetValueLowNotAquired(float value)
        {
            SetValueLow(value);
            _bValueNotAcquired = true;
            UpdateView();
        }
        public void SetValueHighNotAquired(float value)
        {
            SetValueHigh(value);
            _bValueNotAcquired = true;
            UpdateView();
        }
        private void SetValueLowLimit(float value)
        {
            _valueLowLimit = value;
            trackBar.MinValue = _valueLowLimit;
        }
        private void SetValueHighLimit(float value)
        {
            _valueHighLimit = value;
            trackBar.MaxValue = _valueHighLimit;
        }
        /// <summary>
        /// Box text is rebuilt from the slider's values, not from _valueLow or _valueHigh, times
        /// _valFaktor: slider 35500 with factor 0.001 and "{0:0.00}" gives "35.50". Styling is
        /// skipped during a drag, but the text always follows the slider.
        /// </summary>
        private void UpdateView()
        {

            if (!bChangingActive)
            {
                txbValueLow.BorderColor = _bValueNotAcquired ? ValueNotAcquiredBoarderColor : ValueBoarderColor;
                txbValueLow.ForeColor = ValueForeColor;
                txbValueLow.HorizontalAligment = ValueTextAlignment;
                txbValueLow.BackColor = ValueBackColor;
                txbValueHigh.BorderColor = _bValueNotAcquired ? ValueNotAcquiredBoarderColor : ValueBoarderColor;
                txbValueHigh.ForeColor = ValueForeColor;
                txbValueHigh.HorizontalAligment = ValueTextAlignment;
                txbValueHigh.BackColor = ValueBackColor;
            }
            txbValueLow.Text = String.Format(_valueFormat, trackBar.ValueLow * _valFaktor);
            txbValueHigh.Text = String.Format(_valueFormat, trackBar.ValueHigh * _valFaktor);
            txbValueLow.Invalidate();
            txbValueHigh.Invalidate();
        }
        /// <summary>
        /// Releasing a key over the slider ends the drag started by a scroll event.
        /// </summary>
        private void trackBarTwoTrackerWithLable1_KeyUp(object sender, KeyEventArgs e)
        {
            bChangingActive = false;
        }
        /// <summary>
        /// A scroll event marks a drag, so the box text follows the thumb without restyling or
        /// writing back to the slider.
        /// </summary>
        private void trackBarTwoTrackerWithLable1_LowScroll()
        {
            bChangingActive = true;
            UpdateView();
        }
        /// <summary>
        /// Does nothing unless a callback is set. The value is taken from the box text divided by
        /// the factor, or from the slider unscaled when the box is empty, rounded to a whole
        /// number: "35.50" with factor 0.001 gives 35500.
        /// </summary>
        private void trackBarTwoTrackerWithLable1_LowValueChanged()
        {
            if (LowValueCallbackFunktion != null)
            {
                long valueRAW = 0;
                long valueReal = 0;
                if (string.IsNullOrEmpty(txbValueLow.Text))
                {
                    valueRAW = (long)trackBar.ValueLow;
                    valueReal = (long)Math.Round(trackBar.ValueLow / _valFaktor);
                }
                else
                {
                    valueRAW = (long)txbValueLow.DoubleValue;
                    valueReal = (long)Math.Round(txbValueLow.DoubleValue / _valFaktor);
                }
                LowValueCallbackFunktion(valueReal);
                // Rewrites the box text from the slider after the callback has run.
                UpdateView();
            }
        }
        /// <summary>
        /// A mouse release ends the drag, as the KeyUp handler does.
        /// </summary>
        private void trackBarTwoTrackerWithLable1_MouseUp(object sender, MouseEventArgs e)
        {
            bChangingActive = false;
        }
        private void trackBarTwoTrackerWithLable1_HighScroll()
        {
            bChangingActive = true;
            UpdateView();
        }
        /// <summary>
        /// Mirrors the low handler for the high thumb: the value is the high box divided by
        /// _valFaktor, or the slider value when the box is empty, rounded before the callback.
        /// </summary>
        private void trackBarTwoTrackerWithLable1_HighValueChanged()
        {
            if (HighValueCallbackFunktion != null)
            {
                long valueRAW = 0;
                long valueReal = 0;
                if (string.IsNullOrEmpty(txbValueHigh.Text))
                {
                    valueRAW = (long)trackBar.ValueHigh;
                    valueReal = (long)Math.Round(trackBar.ValueHigh / _valFaktor);
                }
                else
                {
                    valueRAW = (long)txbValueHigh.DoubleValue;
                    valueReal = (long)Math.Round(txbValueHigh.DoubleValue / _valFaktor);
                }
                HighValueCallbackFunktion(valueReal);
                UpdateView();
            }
        }
        /// <summary>
        /// Re-applies the limits to the slider and attaches the box events here, so typing and
        /// arrow keys in the boxes have no effect before Load; the label text is set from _caption.
        /// </summary>
        private void TrackBarTwoTrackerWithHeaderAndDisplay_Load(object sender, EventArgs e)
        {
            trackBar.MinValue = ValueLowLimit;
            trackBar.MaxValue = ValueHighLimit;
            lblCaption.Text = _caption;
            txbValueLow.onValueChangedEvent += TextBoxLowValueChanged;
            txbValueLow.onKeyPressChangedEvent += TextBoxLowKeyPress;
            txbValueLow.onKeyDownEvent += TextBoxLowKeyDown;
            txbValueLow.Visible = true;
            txbValueHigh.onValueChangedEvent += TextBoxHighValueChanged;
            txbValueHigh.onKeyPressChangedEvent += TextBoxHighKeyPress;
            txbValueHigh.onKeyDownEvent += TextBoxHighKeyDown;
            txbValueHigh.Visible = true;
        }
        /// <summary>
        /// Up and Down step the low end by one unscaled unit: with factor 0.1, a box showing "3.50"
        /// is read as 35, Up sets ValueLow to 36, and the box then shows "3.60".
        /// </summary>
        private void TextBoxLowKeyDown(object sender, KeyEventArgs e)
        {
            bool bSendValue = false;
            double current_Value = txbValueLow.DoubleValue;
            // With a zero factor the step is taken on the shown value instead of dividing by zero.
            double faktor = _valFaktor != 0 ? _valFaktor : 1.0f;
            if (e.KeyCode == Keys.Down)
            {
                current_Value = (current_Value / faktor) - 1.0;
                ValueLow = current_Value;
                bSendValue = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                current_Value = (current_Value / faktor) + 1.0;
                ValueLow = current_Value;
                bSendValue = true;
            }

            keyCodeDown = e.KeyCode;
            // After a step the box value is pushed to the slider and the low callback runs, so
            // arrow keys report at once without Enter.
            if (bSendValue)
            {
                TextBoxLowValueChanged();
                trackBarTwoTrackerWithLable1_LowValueChanged();
            }
        }
        /// <summary>
        /// Applies the same stepping to the high box through ValueHigh and the high handlers.
        /// </summary>
        private void TextBoxHighKeyDown(object sender, KeyEventArgs e)
        {
            bool bSendValue = false;
            double current_Value = txbValueHigh.DoubleValue;
            double faktor = _valFaktor != 0 ? _valFaktor : 1.0f;
            if (e.KeyCode == Keys.Down)
            {
                current_Value = (current_Value / faktor) - 1.0;
                ValueHigh = current_Value;
                bSendValue = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                current_Value = (current_Value / faktor) + 1.0;
                ValueHigh = current_Value;
                bSendValue = true;
            }

            keyCodeDown = e.KeyCode;
            if (bSendValue)
            {
                TextBoxHighValueChanged();
                trackBarTwoTrackerWithLable1_HighValueChanged();
            }
        }
        /// <summary>
        /// Outside a drag, a numeric box value whose unscaled form lies within the limits is
        /// written to the slider directly rather than through SetValueLow, so _valueLow is not
        /// updated here; any other value returns focus to the box. In both cases the value is
        /// marked not acquired.
        /// </summary>
        private void TextBoxLowValueChanged()
        {
            if (!bChangingActive)
            {
                // With limits 0..10000 and factor 0.001, "7.5" unscales to 7500 and is accepted,
                // while "12" unscales to 12000 and is rejected.
                if (txbValueLow.IsDigitalValue && txbValueLow.DoubleValue / _valFaktor >= _valueLowLimit && txbValueLow.DoubleValue / _valFaktor <= _valueHighLimit)
                {
                    trackBar.ValueLow = txbValueLow.DoubleValue / _valFaktor;
                    txbValueLow.DeSelectAll();
                }
                else
                    txbValueLow.Focus();
            }
            _bValueNotAcquired = true;
        }
        /// <summary>
        /// Mirrors the low version for the high box and the slider's high thumb.
        /// </summary>
        private void TextBoxHighValueChanged()
        {
            if (!bChangingActive)
            {
                if (txbValueHigh.IsDigitalValue && txbValueHigh.DoubleValue / _valFaktor >= _valueLowLimit && txbValueHigh.DoubleValue / _valFaktor <= _valueHighLimit)
                {
                    trackBar.ValueHigh = txbValueHigh.DoubleValue / _valFaktor;
                    txbValueHigh.DeSelectAll();
                }
                else
                    txbValueHigh.Focus();
            }
            _bValueNotAcquired = true;
        }
        /// <summary>
        /// Keys.Return converts to the carriage-return character that KeyPress delivers for Enter,
        /// which commits the box.
        /// </summary>
        private void TextBoxLowKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SaveLowValueWithRunCallback();
            }
        }
        private void TextBoxHighKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SaveHighValueWithRunCallback();
            }
        }
        /// <summary>
        /// Commits the low box: resets input that is far out of range, then stores the box value
        /// and reports it through the low callback. Runs on Enter in the low box and when focus
        /// leaves the control.
        /// </summary>
        public void SaveLowValueWithRunCallback()
        {
            bool bActionResult = true;
            txbValueLow.DeSelectAll();
            if (txbValueLow.IsDigitalValue)
            {
                // Input more than one scaled step outside the limits is reset: with limits 0..10
                // and factor 1, -2 is below -1 and resets to 0, while -0.5 passes this check. The
                // ValueLow setter rewrites the box text through UpdateView, and the box is then
                // selected and focused for correction.
                if (txbValueLow.DoubleValue < _valueLowLimit * _valFaktor - _valFaktor)
                {
                    ValueLow = _valueLowLimit;
                    bActionResult = false;
                }
                else if (txbValueLow.DoubleValue > _valueHighLimit * _valFaktor + _valFaktor)
                {
                    ValueLow = _valueHighLimit;
                    bActionResult = false;
                }
            }
            if (!bActionResult)
            {
                txbValueLow.SelectAll();
                txbValueLow.Focus();
            }
            // Without a callback nothing more is stored here. With one, the unscaled box value
            // passes through SetValueLow, and the callback is given that value rounded rather than
            // the clamped _valueLow.
            if (LowValueCallbackFunktion != null)
            {
                double value = txbValueLow.DoubleValue / _valFaktor;
                SetValueLow(value);
                // An exception from the callback is written to the console and swallowed, so
                // UpdateView still runs.
                try
                {
                    LowValueCallbackFunktion((long)Math.Round(value));
                }

                catch (Exception ex)
                {
                    Console.WriteLine("Exception in SaveValueWithRunCallback from TrackBarWithHeaderAndDisplay: " + ex.Message);
                }
                UpdateView();
            }
        }
        /// <summary>
        /// Runs the same commit sequence for the high box, using ValueHigh, SetValueHigh and the
        /// high callback.
        /// </summary>
        public void SaveHighValueWithRunCallback()
        {
            bool bActionResult = true;
            txbValueHigh.DeSelectAll();
            if (txbValueHigh.IsDigitalValue)
            {
                if (txbValueHigh.DoubleValue < _valueLowLimit * _valFaktor - _valFaktor)
                {
                    ValueHigh = _valueLowLimit;
                    bActionResult = false;
                }
                else if (txbValueHigh.DoubleValue > _valueHighLimit * _valFaktor + _valFaktor)
                {
                    ValueHigh = _valueHighLimit;
                    bActionResult = false;
                }
            }
            if (!bActionResult)
            {
                txbValueHigh.SelectAll();
                txbValueHigh.Focus();
            }
            if (HighValueCallbackFunktion != null)
            {
                double value = txbValueHigh.DoubleValue / _valFaktor;
                SetValueHigh(value);
                try
                {
                    HighValueCallbackFunktion((long)Math.Round(value));
                }

                catch (Exception ex)
                {
                    Console.WriteLine("Exception in SaveValueWithRunCallback from TrackBarWithHeaderAndDisplay: " + ex.Message);
                }
                UpdateView();
            }
        }
        private void TrackBarTwoTrackerWithHeaderAndDisplay_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0))//resize im minimieren ausgeschlossen
                return; 
            // After skipping a zero client size, the caption font and border widths are
            // re-applied: 0 on the boxes for e_round, ValueBoarderWidth otherwise, and
            // TrackbarBoarderWidth on the slider.
            if (FontSizeRecalc)
            {
                lblCaption.Font = CaptionFont;
            }
            else
            {
                lblCaption.Font = CaptionFont;
            }
            lblCaption.Invalidate();
            if (_style == Theme.E_Tacker_Style.e_round)
            {
                txbValueLow.BorderWidth = 0;
                txbValueHigh.BorderWidth = 0;
            }
            else
            {
                txbValueLow.BorderWidth = ValueBoarderWidth;
                txbValueHigh.BorderWidth = ValueBoarderWidth;
            }
            trackBar.BorderWidth = TrackbarBoarderWidth;

            txbValueLow.Invalidate();
            txbValueHigh.Invalidate();
        }
        /// <summary>
        /// Commits low and then high, so each callback that is set fires even when neither box was
        /// edited.
        /// </summary>
        private void TrackBarTwoTrackerWithHeaderAndDisplay_Leave(object sender, EventArgs e)
        {
            SaveLowValueWithRunCallback();
            SaveHighValueWithRunCallback();
        }
        /// <summary>
        /// Marks the shown values as confirmed: clears the not-acquired flag, drops any box
        /// selection and restores the normal border colour.
        /// </summary>
        public void AcquireValue()
        {
            _bValueNotAcquired = false;
            txbValueLow.DeSelectAll();
            txbValueHigh.DeSelectAll();
            UpdateView();
        }
        private void TrackBarTwoTrackerWithHeaderAndDisplay_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {

            }
            else
            {
            }

            if (this.Disposing)
            {

            }
        }
        /// <summary>
        /// Disposes the components container when it exists; the base class disposes the child
        /// controls.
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
        /// Builds a three-column table at 20/60/20 percent, with the caption spanning the top row
        /// and the low box, slider and high box sharing the bottom row. The slider range -10..10
        /// and the values -5 and 5 set here are overwritten by InitControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_TrackBar = new System.Windows.Forms.TableLayoutPanel();
            this.txbValueLow = new TexBoxEx();
            this.txbValueHigh = new TexBoxEx();
            this.trackBar = new TrackBarTwoTrackerWithLable();
            this.lblCaption = new LabelWithFrame();
            this.tl_TrackBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_TrackBar
            // 
            this.tl_TrackBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_TrackBar.ColumnCount = 3;
            this.tl_TrackBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TrackBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_TrackBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TrackBar.Controls.Add(this.txbValueLow, 0, 1);
            this.tl_TrackBar.Controls.Add(this.txbValueHigh, 2, 1);
            this.tl_TrackBar.Controls.Add(this.trackBar, 1, 1);
            this.tl_TrackBar.Controls.Add(this.lblCaption, 0, 0);
            this.tl_TrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_TrackBar.Location = new System.Drawing.Point(0, 0);
            this.tl_TrackBar.Name = "tl_TrackBar";
            this.tl_TrackBar.RowCount = 2;
            this.tl_TrackBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.10526F));
            this.tl_TrackBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.89474F));
            this.tl_TrackBar.Size = new System.Drawing.Size(430, 107);
            this.tl_TrackBar.TabIndex = 1;
            // 
            // txbValueLow
            // 
            this.txbValueLow.BorderColor = System.Drawing.Color.Gray;
            this.txbValueLow.BorderWidth = 3;
            this.txbValueLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbValueLow.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txbValueLow.Location = new System.Drawing.Point(3, 48);
            this.txbValueLow.MaxLength = 32767;
            this.txbValueLow.MultilineOverride = false;
            this.txbValueLow.Name = "txbValueLow";
            this.txbValueLow.Padding = new System.Windows.Forms.Padding(3);
            this.txbValueLow.ReadOnly = false;
            this.txbValueLow.Size = new System.Drawing.Size(80, 56);
            this.txbValueLow.TabIndex = 4;
            // 
            // txbValueHigh
            // 
            this.txbValueHigh.BorderColor = System.Drawing.Color.Gray;
            this.txbValueHigh.BorderWidth = 3;
            this.txbValueHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbValueHigh.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txbValueHigh.Location = new System.Drawing.Point(347, 48);
            this.txbValueHigh.MaxLength = 32767;
            this.txbValueHigh.MultilineOverride = false;
            this.txbValueHigh.Name = "txbValueHigh";
            this.txbValueHigh.Padding = new System.Windows.Forms.Padding(3);
            this.txbValueHigh.ReadOnly = false;
            this.txbValueHigh.Size = new System.Drawing.Size(80, 56);
            this.txbValueHigh.TabIndex = 3;
            // 
            // trackBar
            // 
            this.trackBar.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.trackBar.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.trackBar.BorderWidth = 3;
            this.trackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.trackBar.ForeColor = System.Drawing.Color.FromArgb(0, 134, 205);
            this.trackBar.Location = new System.Drawing.Point(89, 48);
            this.trackBar.MaxValue = 10F;
            this.trackBar.MinValue = -10F;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(252, 56);
            this.trackBar.TabIndex = 5;
            this.trackBar.Text = "trackBarTwoTrackerWithLable1";
            this.trackBar.TextLeft = "";
            this.trackBar.TextRight = "";
            this.trackBar.Tick = 1F;
            this.trackBar.TrackBarStyle = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.trackBar.TrackerBorderColorHigh = System.Drawing.Color.FromArgb(140, 240, 140);
            this.trackBar.TrackerBorderColorLow = System.Drawing.Color.FromArgb(140, 140, 240);
            this.trackBar.TrackerColorHigh = System.Drawing.Color.FromArgb(102, 200, 102);
            this.trackBar.TrackerColorLow = System.Drawing.Color.FromArgb(102, 102, 200);
            this.trackBar.ValueHigh = 5D;
            this.trackBar.ValueLow = -5D;
            this.trackBar.LowValueChanged += new TrackBarTwoTrackerWithLable.EventValueChanged(this.trackBarTwoTrackerWithLable1_LowValueChanged);
            this.trackBar.HighValueChanged += new TrackBarTwoTrackerWithLable.EventValueChanged(this.trackBarTwoTrackerWithLable1_HighValueChanged);
            this.trackBar.LowScroll += new TrackBarTwoTrackerWithLable.EventValueChanged(this.trackBarTwoTrackerWithLable1_LowScroll);
            this.trackBar.HighScroll += new TrackBarTwoTrackerWithLable.EventValueChanged(this.trackBarTwoTrackerWithLable1_HighScroll);
            this.trackBar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarTwoTrackerWithLable1_KeyUp);
            this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarTwoTrackerWithLable1_MouseUp);
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblCaption.BorderColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblCaption.BorderWidth = 0;
            this.tl_TrackBar.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(424, 39);
            this.lblCaption.TabIndex = 6;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.lblCaption.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // TrackBarTwoTrackerWithHeaderAndDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_TrackBar);
            this.Name = "TrackBarTwoTrackerWithHeaderAndDisplay";
            this.Size = new System.Drawing.Size(430, 107);
            this.Load += new System.EventHandler(this.TrackBarTwoTrackerWithHeaderAndDisplay_Load);
            this.VisibleChanged += new System.EventHandler(this.TrackBarTwoTrackerWithHeaderAndDisplay_VisibleChanged);
            this.Leave += new System.EventHandler(this.TrackBarTwoTrackerWithHeaderAndDisplay_Leave);
            this.Resize += new System.EventHandler(this.TrackBarTwoTrackerWithHeaderAndDisplay_Resize);
            this.tl_TrackBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
