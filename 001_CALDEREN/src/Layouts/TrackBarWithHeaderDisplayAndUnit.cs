/*
 * A composite control that shows a caption, a track bar, an editable value box and a unit label,
 * and keeps one clamped double value in sync between the track bar and the box. The box always
 * displays trackBar.Value multiplied by _valFaktor and formatted with _valueFormat, while typed
 * text is divided by _valFaktor before it reaches the track bar or the callback. Edits from the
 * box (Up/Down keys, Enter, leaving the control) go through TextBoxValueChanged or
 * SaveValueWithRunCallback, which update the track bar and call CallbackFunktion with the unscaled
 * value truncated to long. bChangingActive is raised while the track bar scrolls, and
 * _bValueNotAcquired marks an unconfirmed value until AcquireValue runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Utility;
using static CALDEREN.Themes.Theme;

namespace CALDEREN.Layouts
{
    public partial class TrackBarWithHeaderDisplayAndUnit : UserControl
    {
        /// <summary>
        /// Receives the committed value already divided by _valFaktor and truncated to long; the
        /// control passes only the first argument, so param2 keeps its default of 0.
        /// </summary>
        public delegate void SetValueCallback(long value, int param2 = 0);

        /// <summary>
        /// When null, both callback paths are skipped, and trackBar_ValueChanged then skips its
        /// UpdateView as well.
        /// </summary>
        public SetValueCallback CallbackFunktion = null;
        /// <summary>
        /// Becomes true on a track bar Scroll and false on the next KeyUp or MouseUp; while true,
        /// UpdateView leaves the box styling alone and TextBoxValueChanged does not write back to
        /// the track bar.
        /// </summary>
        private bool                   bChangingActive = false;
        private Keys                      keyCodeDown  = Keys.None;


        private          string _caption        = "caption";
        /// <summary>
        /// Composite format for string.Format with the scaled value as argument 0; with the default
        /// "{0:0.00}", a value of 2.5 and a factor of 1 show as 2.50 (separator per current
        /// culture).
        /// </summary>
        private          string _valueFormat;
        private          string _unit           = "unit";

        private ToolTip toolTip1 = new ToolTip();
        private E_Tacker_Style
                             _style = E_Tacker_Style.e_square;
        private float _valueLowLimit;
        private float _valueHighLimit;
        /// <summary>
        /// SetValue keeps this inside [_valueLowLimit, _valueHighLimit], testing the high limit
        /// first.
        /// </summary>
        private double _value;
        /// <summary>
        /// True once the box has been edited or SetValueNotAquired was called; UpdateView then uses
        /// ValueNotAcquiredBoarderColor for the border.
        /// </summary>
        private  bool _bValueNotAcquired = false;
        public TrackBarWithHeaderDisplayAndUnit()
        {
            InitializeComponent();
            // Must follow InitializeComponent because InitControl writes to the child controls
            // created there.
            InitControl();
            DoubleBuffered = true;
            // speed up the graphics rendering
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            // update the control style
            UpdateStyles();
        }

        public TrackBarWithHeaderDisplayAndUnit(SetValueCallback funct = null)
        {
            InitializeComponent();
            InitControl(funct);
            DoubleBuffered = true;
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            // update the control style
            UpdateStyles();
        }

        // Properties
        #region Properties

        #region Defaults
        protected void InitControl(SetValueCallback funct = null)
        {
            txbValue.Visible = false;
            CallbackFunktion = funct;
            CaptionBackColor = BackColor;
            // Format and factor are set before the limit setters below, because those setters call
            // UpdateView, and string.Format throws on a null format.
            _valueFormat     = "{0:0.00}";
            _valFaktor       = 1;

            CaptionFont      = Font;
            ValueFont        = Font;
            UnitFont         = Font;
            TrackBarFont     = Font;


            TrackbarBoarderWidth = 1;
            FontSizeRecalc       = true;
            ValueTextAlignment   = HorizontalAlignment.Right;
            ValueLowLimit        = 0;
            ValueHighLimit       = 10;
            ValueBoarderWidth    = 1;

            _bValueNotAcquired = false;
            // Assigned directly, so it is neither clamped nor pushed to the track bar; the box
            // text comes from trackBar.Value, not from this field.
            _value            = 1;


            ValueBackColor         = Color.FromArgb(56,  56,  56);
            ValueBoarderColor      = Color.FromArgb(140, 140, 140);
            ValueNotAcquiredBoarderColor = Color.FromArgb(223, 147, 49);

            ValueForeColor = Color.FromArgb(245, 245, 245);
            ValueForeColor = Color.White;
            Dock                 = DockStyle.Fill;

            _style = E_Tacker_Style.e_square;
        }

        #endregion Defaults
        public string   ValueFormat
        {
            get { return _valueFormat; }
            // Reformats the box text immediately through UpdateView.
            set { _valueFormat = value; UpdateView(); }
        }
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; UpdateCaption(); }
        }
        
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; UpdateCaption(); }
        }

        public Font CaptionFont
        {
            set { lblCaption.Font = value; lblCaption.Invalidate(); }
            get { return lblCaption.Font; }
        }

        public Color CaptionBackColor
        {
            set { lblCaption.BackColor = value; lblCaption.Invalidate(); }
            get { return lblCaption.BackColor; }
        }

        public Font ValueFont
        {
            set { txbValue.Font = value; txbValue.Invalidate(); }
            get { return txbValue.Font; }
        }

        public Font UnitFont
        {
            set { lblUnit.Font = value; lblUnit.Invalidate(); }
            get { return lblUnit.Font; }
        }

        /// <summary>
        /// A null value removes every tooltip of toolTip1; any other value goes on the box, the
        /// caption and the track bar, and the getter reads back the box's tooltip.
        /// </summary>
        public string ToolTipText
        {
            set
            {
                if (value != null)
                {
                    toolTip1.SetToolTip(txbValue, value);
                    toolTip1.SetToolTip(lblCaption, value);
                    toolTip1.SetToolTip(trackBar, value);
                }else
                    toolTip1.RemoveAll();
            }
            get
            {
                return toolTip1.GetToolTip(txbValue);
            }
        }

        public Font TrackBarFont { set; get; }

        public bool FontSizeRecalc { set; get; }

        /// <summary>
        /// Read only in the Resize handler, so a new width shows after the next resize.
        /// </summary>
        public int TrackbarBoarderWidth { set; get; }

        /// <summary>
        /// Applied by SetControlStyle or the Resize handler, not when set.
        /// </summary>
        public int ValueBoarderWidth { set; get; }

        public Color ValueForeColor { get; set; }
        public Color ValueBoarderColor { get; set; }

        public Color ValueNotAcquiredBoarderColor { get; set; }

        public Color ValueBackColor { get; set; }

        public HorizontalAlignment ValueTextAlignment { get; set; }
        public E_Tacker_Style        Style
        {
            get { return _style; }
            set
            {
                SetControlStyle(value);
                Invalidate();
            }
        }

        /// <summary>
        /// Round style drops the box border entirely; other styles use ValueBoarderWidth.
        /// </summary>
        private void SetControlStyle(E_Tacker_Style value)
        {
            _style = value;
            if (value == E_Tacker_Style.e_round) txbValue.BorderWidth = 0;
            else 
                txbValue.BorderWidth = ValueBoarderWidth;

            trackBar.TrackBarStyle = _style;
        }


        public Color TrackerColor
        {
            get { return trackBar.TrackerColor; }
            set { trackBar.TrackerColor = value; trackBar.Invalidate(); }
        }

        /// <summary>
        /// Display scale: with 10, a track bar value of 2.5 shows as 25.00, and typing 30 moves the
        /// track bar to 3.
        /// </summary>
        public float _valFaktor {get; set; }

        /// <summary>
        /// Changing a limit does not re-clamp the current _value.
        /// </summary>
        public float ValueLowLimit
        {
            get { return _valueLowLimit; }
            set { SetValueLowLimit(value); UpdateView(); }
        }

        public float ValueHighLimit
        {
            get { return _valueHighLimit; }
            set { SetValueHighLimit(value); UpdateView(); }
        }

        public double Value
        {
            get { return _value; }
            // Clamps first, then refreshes the box from the track bar.
            set { SetValue(value); UpdateView(); }
        }
        #endregion Properties

        /// <summary>
        /// Stores the value like Value but flags it as unconfirmed, so the border turns
        /// ValueNotAcquiredBoarderColor until AcquireValue.
        /// </summary>
        public void SetValueNotAquired(float value)
        {
            SetValue(value);
            _bValueNotAcquired = true;
            UpdateView();
        }

        #region Intern functions
        private void UpdateCaption()
        {
            lblCaption.Text = _caption;
            lblUnit.Text    = _unit;
            lblCaption.Invalidate();
            lblUnit.Invalidate();
        }

        /// <summary>
        /// With limits 0..10, an input of 12 becomes 10 and -3 becomes 0; the result is also pushed
        /// to the track bar.
        /// </summary>
        private void SetValue(double value)
        {
            if (value > ValueHighLimit) _value = ValueHighLimit;
            else
                if (value < ValueLowLimit) _value = ValueLowLimit;
            else
                _value = value;

            trackBar.Value = _value;
        }

        private void SetValueLowLimit(float value)
        {
            _valueLowLimit     = value;
            trackBar.MinValue = _valueLowLimit;
        }

        private void SetValueHighLimit(float value)
        {
            _valueHighLimit    = value;
            trackBar.MaxValue = _valueHighLimit;
        }
        #endregion Intern functions

        #region Control Implementation
        private void TrackBarWithHeaderDisplayAndUnit_Leave(object sender, System.EventArgs e)
        {
            // Leaving the control commits the box text just like pressing Enter.
            SaveValueWithRunCallback();
        }

        private void TrackBarWithHeaderDisplayAndUnit_Load(object sender, System.EventArgs e)
        {
            // Re-applies the limits to the track bar here, not only in the limit setters.
            trackBar.MinValue = ValueLowLimit;
            trackBar.MaxValue = ValueHighLimit;
            // Captiontext anzeigen
            lblCaption.Text = _caption;
            // Value Changed eintragen
            txbValue.onValueChangedEvent += new TexBoxEx.EventValueChanged(TextBoxValueChanged);
            txbValue.onKeyPressChangedEvent += new TexBoxEx.EventKeyPressed(TextBoxKeyPress);
            txbValue.onKeyDownEvent += new TexBoxEx.EventKeyDown(TextBoxKeyDown);
            // The box stays hidden from InitControl until its handlers are attached here.
            txbValue.Visible = true;


        }

        /// <summary>
        /// Up and Down step the value by 1 in unscaled units: with factor 10 and text 25, Up gives
        /// 2.5 + 1 = 3.5, which Value clamps and shows as 35.00, after which the track bar and the
        /// callback are updated.
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            bool keyUpDown = false;

            double value = txbValue.DoubleValue;

            // A factor of 0 counts as 1 in this handler only.
            double fkt = _valFaktor != 0 ? _valFaktor : 1;

            if (e.KeyCode == Keys.Down)
            {
                value = (value / fkt) - 1;
                Value = value;
                keyUpDown = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                value = (value / fkt) + 1;
                Value = value;
                keyUpDown = true;
            }
            keyCodeDown = e.KeyCode;

            if (keyUpDown)
            {
                // The text was just rewritten by the Value setter, so both calls read the stepped
                // value.
                TextBoxValueChanged();
                trackBar_ValueChanged();
            }
        }

        /// <summary>
        /// Accepts the text only if it is numeric and, after dividing by _valFaktor, lies within
        /// the limits; otherwise focus stays in the box. The value is flagged as unconfirmed either
        /// way.
        /// </summary>
        private void TextBoxValueChanged()
        {
            if (!bChangingActive)
            {
                if (txbValue.IsDigitalValue && 
                    (txbValue.DoubleValue / _valFaktor >= _valueLowLimit) &&
                    (txbValue.DoubleValue / _valFaktor <= _valueHighLimit))
                {
                    trackBar.Value = txbValue.DoubleValue / _valFaktor;
                    txbValue.DeSelectAll();
                }
                else
                {
                    txbValue.Focus();
                }
            }
            _bValueNotAcquired = true;
        }

        /// <summary>
        /// Enter commits and runs the callback; Escape reverts the box to its text before the last
        /// edit.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SaveValueWithRunCallback();

            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                // Undo
                // zurück auf alte Text setzen
                txbValue.Undo();
            }
        }

        /// <summary>
        /// Restyling is skipped while the track bar is being dragged, but the text is always
        /// rewritten from trackBar.Value times _valFaktor.
        /// </summary>
        private void UpdateView()
        {
            if (!bChangingActive)
            {
                txbValue.BorderColor     = _bValueNotAcquired ? ValueNotAcquiredBoarderColor : ValueBoarderColor; 
                txbValue.ForeColor          = ValueForeColor;
                txbValue.HorizontalAligment = ValueTextAlignment;
                txbValue.BackColor          = ValueBackColor;
            }

            txbValue.Text = string.Format(_valueFormat, trackBar.Value * _valFaktor);
            txbValue.Invalidate();
        }
        private void TrackBarWithHeaderDisplayAndUnit_Resize(object sender, System.EventArgs e)
        {
            // Nothing is recalculated while the control has no client area, such as when it is
            // minimized.
            if (ClientSize == new System.Drawing.Size(0, 0)) return;

            if (FontSizeRecalc)
            {
                // The result is floored at 2 pixels, and caption and unit share the one new font.
                var fontsize = ControlsUtilityFunktions.GetFontSize(lblCaption, lblCaption.Text, 0, 8f, 40f);
                var captionfont = new Font("Microsoft Sans Serif", fontsize < 2 ? 2 : fontsize, FontStyle.Regular, GraphicsUnit.Pixel);
                lblCaption.Font = captionfont;
                lblUnit.Font = captionfont;

            }
            else
            {
                // Without recalculation, the fonts set through CaptionFont and UnitFont are
                // re-applied.
                lblCaption.Font   = CaptionFont;
                lblUnit.Font      = UnitFont;
            }
            lblUnit.TextAlign     = System.Drawing.ContentAlignment.MiddleLeft;
            lblCaption.Invalidate();
            lblUnit.Invalidate();

                if (_style == E_Tacker_Style.e_round) txbValue.BorderWidth = 0;
                else
                    txbValue.BorderWidth = ValueBoarderWidth;

            trackBar.BorderWidth = TrackbarBoarderWidth;
            txbValue.Invalidate();
        }
        #endregion Control Implementation

        private void TrackBarWithHeaderDisplayAndUnit_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible && !Disposing)
            {
            }
            else { }
            if (Disposing)
            {
            }
        }
        #region Events of functionality
        private void trackBar_KeyUp(object sender, KeyEventArgs e)
        {
            bChangingActive = false;
        }

        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            bChangingActive = false;
        }

        /// <summary>
        /// Marks a drag in progress so UpdateView only refreshes the text until the mouse or key is
        /// released.
        /// </summary>
        private void trackBar_Scroll()
        {
            bChangingActive = true;
            UpdateView();
        }

        /// <summary>
        /// Uses the box text unless it is empty, dividing by _valFaktor and truncating: text 25.00
        /// with factor 10 sends 2.
        /// </summary>
        private void trackBar_ValueChanged()
        {
            if (CallbackFunktion != null)
            {
                long res = 0;
                long setres = 0;
                
                if (string.IsNullOrEmpty(txbValue.Text))
                {
                    res = (long)trackBar.Value;
                    setres = (long)(trackBar.Value/_valFaktor); 
                }
                else
                {
                    res = (long)txbValue.DoubleValue;
                    setres = (long)(txbValue.DoubleValue/_valFaktor);
                }
                CallbackFunktion(setres);

                UpdateView();
             }
        }
        #endregion Events of functionality

        /// <summary>
        /// Range check works in scaled units with one factor of slack: with limits 0..10 and factor
        /// 1, only text below -1 or above 11 is reset to the limit and re-selected; text such as
        /// 10.5 passes here and SetValue clamps it to 10.
        /// </summary>
        public void SaveValueWithRunCallback()
        {
            bool ok = true;

            txbValue.DeSelectAll();
            if (txbValue.IsDigitalValue)
            {
                if (txbValue.DoubleValue < _valueLowLimit * _valFaktor - _valFaktor)
                {
                    Value = _valueLowLimit;
                    ok    = false;
                }
                else if (txbValue.DoubleValue > _valueHighLimit * _valFaktor + _valFaktor)
                {
                    Value = _valueHighLimit;
                    ok    = false;
                }
            }
            if (!ok)
            {
                txbValue.SelectAll();
                txbValue.Focus();
            }

            if (CallbackFunktion != null)
            {
                // After a reset above, UpdateView has already rewritten the text, so this reads
                // the limit back.
                var setvalue = txbValue.DoubleValue /_valFaktor;

                SetValue(setvalue);
                // An exception from the callback is written to the console and does not propagate.
                try
                {
                    CallbackFunktion((long) setvalue);
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine("Exception in SaveValueWithRunCallback from TrackBarWithHeaderAndDisplay: " + e.Message);
                }
                UpdateView();
            }
        }

        /// <summary>
        /// Commits a pending edit if one exists, then clears the flag so the normal border colour
        /// returns.
        /// </summary>
        public void AcquireValue()
        {
            if (_bValueNotAcquired) SaveValueWithRunCallback();
            
            _bValueNotAcquired = false;
            txbValue.DeSelectAll();
            UpdateView();
        }
    }
}
