using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.Layouts;

namespace CALDEREN
{
    /// <summary>
    /// a User control with a caption label on top and a Textbox field with the value and a trackbar
    /// External callback Funktion can be assigned
    /// </summary>
    /// 
    public partial class TrackBarWithHeaderAndDisplay : UserControl 
    {
 
        /// <summary>
        /// Callback for accepted values. Every caller shown passes 0 or nothing as the second
        /// argument, so handlers can ignore it.
        /// </summary>
        public delegate void SetValueCallback(long value, int param2 =0);
        //---------------Variablen----------------------------
        public SetValueCallback CallbackFunktion = null;   
        
        // format in the texbox 
        private string _valueFormat;
        // format of the value
        public string ValueFormat { get { return _valueFormat; } set { _valueFormat = value; UpdateView(); } }

        /// <summary>
        /// Display factor: the text box shows trackbar units times this factor. With 0.1 and
        /// trackbar 25, the box shows "2.50". TextBoxKeyDown substitutes 1 for 0; the other
        /// divisions use it as it stands.
        /// </summary>
        public float _valFaktor { get; set; }

        #region Properties

        /// <summary>
        /// Set while the trackbar is dragged and cleared on its MouseUp or KeyUp. While set,
        /// UpdateView keeps the current colours and TextBoxValueChanged does not write back to the
        /// trackbar.
        /// </summary>
        private bool bChangingActive = false;
        private Keys keyCodeDown = Keys.None;

        //-----------------------------------------

        private string _caption = "caption";
        // is shown in the Label in the control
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

        private string _unit = "unit";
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

        
        /// <summary>
        /// Fontsize of Caption
        /// </summary>
        public Font CaptionFont
        {
            get
            {
                return lblCaption.Font;              
            }
            set
            {
                lblCaption.Font = value;
                lblCaption.Invalidate();
            }
        }

        /// <summary>
        /// Backcolor of caption
        /// </summary>
        public Color CaptionBackColor
        {
            get
            {
                return lblCaption.BackColor;
            }
            set
            {
                lblCaption.BackColor = value;
                lblCaption.Invalidate();
            }
        }

        /// <summary>
        /// FontSize of Value
        /// </summary>
        public Font ValueFont
        {
            get
            {
                return txbValue.Font;
            }
            set
            {
                txbValue.Font = value;
                txbValue.Invalidate();
            }
        }

        public string ToolTipText
        {
            get
            {
                return toolTip1.GetToolTip(txbValue);
            }

            set
            {
                // A null text clears the tooltips of every control registered on toolTip1, not
                // only these three.
                if (value != null)
                {
                    toolTip1.SetToolTip(this.txbValue, value);
                    toolTip1.SetToolTip(lblCaption, value);
                    toolTip1.SetToolTip(this.trackBar, value);
                }
                else
                {
                    toolTip1.RemoveAll();
                }
            }
        }

        /// <summary>
        /// Font Size of Scale in the  Trackbar
        /// </summary>
        public Font TrackBarFont { get; set; }

        /// <summary>
        /// Resize Text in Caption and Value to the height of the Label and the Textbox
        /// </summary>
        public bool FontSizeRecalc { get; set; }

        /// <summary>
        /// Trackbar Boarder Width in Pixel
        /// </summary>
        public int TrackbarBoarderWidth { get; set; }

        /// <summary>
        /// Value Boarder Width in Pixel
        /// </summary>
        public int ValueBoarderWidth { get; set; }

        /// <summary>
        /// Forcolor of Value
        /// </summary>
        public Color ValueForeColor { get; set; }

        /// <summary>
        /// Border Color of Value
        /// </summary>
        public Color ValueBoarderColor { get; set; }

        /// <summary>
        /// Boarder Color of Value after Mouse Leaves  Control and data not saved
        /// </summary>
        public Color ValueNotAcquiredBoarderColor { get; set; }

        /// <summary>
        /// Backcolor of Value
        /// </summary>
        public Color ValueBackColor { get; set; }
        
        /// <summary>
        /// Position of Value text
        /// </summary>
        public HorizontalAlignment ValueTextAlignment { get; set; }
        
        
        private CALDEREN.Themes.Theme.E_Tacker_Style _style = Theme.E_Tacker_Style.e_square;
        public Theme.E_Tacker_Style Style
        {
            get
            {
                return _style;
            }
            set
            {


                // Round style shows no value border, so the border width changes together with the
                // style.
                SetControlStyle(value);
                this.Invalidate();
            }
        }

        private void SetControlStyle(Theme.E_Tacker_Style value )
        {
            _style = value;

            if (value == Theme.E_Tacker_Style.e_round)
                this.txbValue.BorderWidth = 0;
            else
                this.txbValue.BorderWidth = ValueBoarderWidth;
            

            trackBar.TrackBarStyle = _style;
        }

        /// <summary>
        /// Color of the Trackbar
        /// </summary>
        public Color TrackerColor
        {
            get
            {
                return trackBar.TrackerColor;
            }
            set
            {
                trackBar.TrackerColor = value;
                trackBar.Invalidate();
            }
        }

        
        private double _valueLowLimit;
        public double ValueLowLimit
		{
			get
			{
				return _valueLowLimit;
			}
			// Only the limit and the trackbar range change here; _value keeps its old number until
			// the next SetValue.
			set
			{				
				SetValueLowLimit(value);
				UpdateView();
			}
		}

		private double _valueHighLimit;
		public double ValueHighLimit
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

		private double _value;
		public double Value
		{
			get
			{
				return _value;
			}
			// Clamped to the limits in trackbar units. With limits 0..10, setting 12 stores 10.
			set
			{
				SetValue(value);
				UpdateView();
			}
		}
		
		/// <summary>
		/// True selects ValueNotAcquiredBoarderColor. Set by SetValueNotAquired and any text
		/// change; cleared only by AcquireValue.
		/// </summary>
		private bool _bValueNotAcquired = false;
		#endregion // Properties

		#region Methoden
		/// <summary>
		/// Constructor
		/// </summary>
		public TrackBarWithHeaderAndDisplay()
        {
            InitializeComponent();
            InitControl();

            //enable reflection of backcolor in control

            this.DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer avoids flicker;
            // ResizeRedraw repaints the whole control on every resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw 
                | ControlStyles.AllPaintingInWmPaint| ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }


        /// <summary>
        /// Constructor mit callback funktion
        /// callback args 
        /// long valeue
        /// int param2 reservier not used
        /// </summary>
        /// <param name="funct"></param>
        public TrackBarWithHeaderAndDisplay(SetValueCallback  funct = null)
        {
            InitializeComponent();
            InitControl(funct);

            //enable reflection of backcolor in control
            
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Klassenvariablen initialisieren
        /// </summary>
        protected void InitControl(SetValueCallback funct = null)
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles
                .AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();


            // By default initially deactivate Textbox Numeric
            txbValue.Visible = false;

            //init callback funktion
            CallbackFunktion = funct;
            
            //init value for the defaults
            CaptionBackColor = this.BackColor;
            // Must be set before the limit properties below, because their setters call
            // UpdateView, which formats with this string.
            _valueFormat = "{0:0.00}";
            _valFaktor = 1;

            CaptionFont = this.Font;
            ValueFont = Font;
            TrackBarFont = Font;

            TrackbarBoarderWidth = 1;
         
            FontSizeRecalc = true;
            ValueTextAlignment = HorizontalAlignment.Right;

            // Property setters are used so the trackbar range follows. The limits are in trackbar
            // units.
            ValueLowLimit = 0;
            ValueHighLimit = 10;
            ValueBoarderWidth = 1;
            _bValueNotAcquired = false;

            // Assigned to the field only; trackBar.Value is not set here, so the text shows the
            // trackbar's own position.
            _value = 1;
            ValueBackColor = Color.FromArgb(56,56,56);
            
            ValueBoarderColor = Color.FromArgb(140, 140, 140);
            ValueNotAcquiredBoarderColor = Color.FromArgb(223, 147, 49); ;

            ValueForeColor = Color.FromArgb(245, 245, 245);
            ValueForeColor = Color.White;
            
            _style = Theme.E_Tacker_Style.e_square;
        }

        private void UpdateCaption()
        {
            lblCaption.Text = _caption;
            // The unit is appended with no separator, so the caller supplies any spacing in the
            // caption or unit.
            if (!string.IsNullOrEmpty(_unit))
            {
                lblCaption.Text += _unit;
            }


            lblCaption.Invalidate();
        }

        /// <summary>
        /// Does not refresh the text; callers run UpdateView afterwards.
        /// </summary>
        private void SetValue(double value)
        {
            if (value > ValueHighLimit)
                _value = ValueHighLimit;
            else if (value < ValueLowLimit)
                _value = ValueLowLimit;
            else
                _value = value;

            trackBar.Value = _value;
        }

        /// <summary>
        /// Shows a value that has not been saved yet; the border keeps the highlight colour until
        /// AcquireValue.
        /// </summary>
        public void SetValueNotAquired(float value)
        {

            SetValue(value);
            _bValueNotAcquired = true;

            UpdateView();
        }

        private void SetValueLowLimit(double value)
        {
            _valueLowLimit = value;
            trackBar.MinValue = _valueLowLimit;
        }

        private void SetValueHighLimit(double value)
        {
            _valueHighLimit = value;
            trackBar.MaxValue = _valueHighLimit;
        }

        /// <summary>
        /// The limits are set first so that the clamp uses the new range. With old limits 0..10,
        /// calling (0, 50, 100) keeps 50 instead of cutting it to 10.
        /// </summary>
        public void SetValueAndLimits(double low, double value, double high)
        {
            SetValueLowLimit(low);
            SetValueHighLimit(high);                
            
            SetValue(value);
            UpdateView();

        }
        #endregion // Methoden

        #region Eventhandling
        /// <summary>
        /// Fensterklasse erstellt Konstruktor
        /// </summary>

        private void TrackBarWithHeaderAndDisplay_Load(object sender, EventArgs e)
        {

            trackBar.MinValue = ValueLowLimit;
            trackBar.MaxValue = ValueHighLimit;
            lblCaption.Text = _caption;


            txbValue.onValueChangedEvent += new TexBoxEx.EventValueChanged(TextBoxValueChanged);
            txbValue.onKeyPressChangedEvent += new TexBoxEx.EventKeyPressed(TextBoxKeyPress);
            txbValue.OnKeyUpEvent += TextBoxKeyUp;
            txbValue.onKeyDownEvent += TextBoxKeyDown;

            txbValue.Visible = true;
        }

        /// <summary>
        /// Counts repeated KeyDown events while an arrow is held; KeyUp resets the counter and the
        /// step.
        /// </summary>
        private ulong uiKeyDownCounter = 0;
        private float fScaleKeyDown = 1;
        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            uiKeyDownCounter = 0;
            fScaleKeyDown = 1;
        }
        
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            bool bUpDown = false;
            double d = txbValue.DoubleValue;
            float fValFaktor = _valFaktor != 0 ? _valFaktor : 1;

            uiKeyDownCounter++;
            // Step in trackbar units: presses 1-10 step 1, 11-30 step 10, 31-50 step 100, 51-70
            // step 1000, then 10000. With factor 0.1, the first ten presses move the display by
            // 0.1 each.
            if (uiKeyDownCounter <= 10)
            {
                fScaleKeyDown = 1;
            }
            else if (uiKeyDownCounter > 10 && uiKeyDownCounter <= 30)
            {
                fScaleKeyDown = 10;
            }
            else if (uiKeyDownCounter > 30 && uiKeyDownCounter <= 50)
            {
                fScaleKeyDown = 100;
            }
            else if (uiKeyDownCounter > 50 && uiKeyDownCounter <= 70)
            {
                fScaleKeyDown = 1000;
            }
            else if (uiKeyDownCounter > 70 )
            {
                fScaleKeyDown = 10000;
            }


            if (e.KeyCode == Keys.Down)
            {
                // The displayed number is converted back to trackbar units before stepping; the
                // Value setter then clamps the result.
                d = d/ fValFaktor  - fScaleKeyDown;
                this.Value = d;
                bUpDown = true;
            }
            else if (e.KeyCode == Keys.Up )
            {
                // Inc value by one  step in valuedecremtn           
                d = d/ fValFaktor + fScaleKeyDown;
                this.Value = d;
                bUpDown = true;
            }

            keyCodeDown = e.KeyCode;

            if (bUpDown)
            {
                // An arrow step counts as an edit: it marks the value as not acquired and runs the
                // callback path.
                TextBoxValueChanged();
                trackBar_ValueChanged();
            }
        }

        private void TextBoxValueChanged()
        {
            if(!bChangingActive)
            {
                //validate the text in the textbox
                if (txbValue.IsDigitalValue && 
                    txbValue.DoubleValue / _valFaktor >= _valueLowLimit && txbValue.DoubleValue / _valFaktor <= _valueHighLimit)
                {
                    trackBar.Value = txbValue.DoubleValue / _valFaktor;

                    txbValue.DeSelectAll();
                }
                else
                {
                    //set focus back 
                    txbValue.Focus();
                }
            }
            // Set on every text change, including while the trackbar is being dragged.
            _bValueNotAcquired = true;

        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the value and runs the callback; Escape reverts the last edit in the
            // box.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SaveValueWithRunCallback();
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                txbValue.Undo();
            }
        }
        #endregion // Eventhadling

        private void UpdateView()
        {
            if (!bChangingActive)
            {                
                txbValue.BorderColor = _bValueNotAcquired ? ValueNotAcquiredBoarderColor : ValueBoarderColor;
                txbValue.ForeColor = ValueForeColor;
                txbValue.HorizontalAligment = ValueTextAlignment;
                txbValue.BackColor = ValueBackColor;
            }

            // The text is always derived from the trackbar position, not from _value.
            txbValue.Text = string.Format(_valueFormat, (trackBar.Value * _valFaktor));

            txbValue.Invalidate();
        }

        /// <summary>
        /// if position of controll is changed 
        /// all inner controlls are set into good position
        /// </summary>
        private void TrackBarWithHeaderAndDisplay_Resize(object sender, EventArgs e)
        {
            // just in case during form closing event , this event is called again - so return
            if (this.ClientSize == new Size(0, 0)) return;
            //----------------
            // Set Rectangles in Control 
            int h = this.ClientSize.Height / 2;
          

            // Lable Over TrackBar
            lblCaption.Location = new Point(0, 0);
            // The caption takes the top half. The trackbar takes 65% and the value box 34% of the
            // lower half. At 436 px width: trackbar 283 px, box at x=283 with 148 px.
            lblCaption.Size = new Size(this.ClientSize.Width, h);

            // Trackbar Under Lable
            trackBar.Location = new Point(0, h);
            trackBar.Size = new Size((int)(this.ClientSize.Width * 0.65f), h );

            // Value Field right Side under Lable
            // TrackBar left of Value Field
            txbValue.Location = new Point((int)(this.ClientSize.Width * 0.65f), h);
            txbValue.Size = new Size((int)(this.ClientSize.Width * 0.34f), h );
            
            //recalc Fonts

            if (FontSizeRecalc)
            {
                float newSize = ControlsUtilityFunktions.GetFontSize(lblCaption, lblCaption.Text, 0, 8, 40);

                // Font size in pixels, never below 2.
                this.lblCaption.Font = new Font("Microsoft Sans Serif", (newSize < 2 ? 2 : newSize), lblCaption.Font.Style, GraphicsUnit.Pixel);

            }
            else
            {
                this.lblCaption.Font = CaptionFont;
            }
            lblCaption.Invalidate();

            // Re-applied here because the border width properties may have changed since the style
            // was set.
            if (_style == Theme.E_Tacker_Style.e_round)
                this.txbValue.BorderWidth = 0;
            else
                txbValue.BorderWidth = ValueBoarderWidth;  
            trackBar.BorderWidth = TrackbarBoarderWidth;

            txbValue.Invalidate();
        }

        /// <summary>
        /// The flag stays set until the trackbar reports MouseUp or KeyUp.
        /// </summary>
        private void trackBar_Scroll()
        {
            bChangingActive = true;
            UpdateView();
        }
        /// <summary>
        /// Does nothing without a callback. The callback gets the value divided by the factor and
        /// rounded to a whole number: text 2.57 with factor 0.1 gives 26.
        /// </summary>
        private void trackBar_ValueChanged()
        {

            if (CallbackFunktion != null)
            {
                long value=0, param = 0;

                // With an empty box, the trackbar position is used instead of the text.
                if (string.IsNullOrEmpty(txbValue.Text))
                {
                    value = (long) trackBar.Value;
                    param = (long)Math.Round(trackBar.Value  / _valFaktor );
                }
                else
                {
                    value = (long)(txbValue.DoubleValue);
                    param = (long)Math.Round(txbValue.DoubleValue / _valFaktor );
                }

                CallbackFunktion(param, 0);

                UpdateView();
            }
        }

        private void trackBar_KeyUp(object sender, KeyEventArgs e)
        {
            bChangingActive = false;
        }
        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            bChangingActive = false;
        }

        private bool bLeaveActive = false;
        private void TrackBarWithHeaderAndDisplay_Leave(object sender, EventArgs e)
        {
            // Leaving the control commits the value the same way as Enter, once: under Mono, a
            // callback that moves the focus (the gripper's device mode list) raises Leave again
            // before the active control changes.
            if (bLeaveActive) return;
            bLeaveActive = true;
            try { SaveValueWithRunCallback(); }
            finally { bLeaveActive = false; }
        }

        /// <summary>
        /// Perform the Textbox Callback and do action for wrong vslues
        /// </summary>
        public void SaveValueWithRunCallback()
        {
            // Entries up to one factor step beyond the limits (in display units) are tolerated.
            // With limits 0..10 and factor 0.1, -0.1..1.1 passes; 1.5 sets Value to 10 and keeps
            // the text selected for overwriting.
            bool InLimitRange = true;   // Flag for endtered to be ind the limits
                                        // or one step to the left or riht


            // edit is finnisched so deselect all
            txbValue.DeSelectAll();

            if (txbValue.IsDigitalValue)
            {
                //check if the value is equal the max or min limit
                if (txbValue.DoubleValue < (_valueLowLimit * _valFaktor) - _valFaktor)
                {
                    Value = _valueLowLimit;

                    InLimitRange = false;
                }
                else if (txbValue.DoubleValue > (_valueHighLimit * _valFaktor) + _valFaktor)
                {
                    Value = _valueHighLimit;

                    InLimitRange = false;
                }
            }

            // check if value is in valid range
            // if not select text in textbox to allow overwrite

            if (!InLimitRange)
            {
                txbValue.SelectAll();
                txbValue.Focus();
            }




            if (CallbackFunktion != null)
            {
                // After an out-of-range entry, the Value assignment above has already rewritten
                // the text to the limit, so this reads that limit.
                double value1 = txbValue.DoubleValue / _valFaktor;
                SetValue(value1);
                // Exceptions from the callback are only logged, so Enter and Leave handlers never
                // throw.
                try
                {
                    CallbackFunktion((long)Math.Round(value1));
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception in SaveValueWithRunCallback from TrackBarWithHeaderAndDisplay: " + e.Message);
                }
                UpdateView();
            }
        }

        /// <summary>
        /// Called once the value is saved; restores the normal border colour.
        /// </summary>
        public void AcquireValue()
        {
            _bValueNotAcquired = false;
            txbValue.DeSelectAll();
            UpdateView();
        }

        private void TrackBarWithHeaderAndDisplay_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Used to set the keyboard focus on textbox
        /// </summary>
        public void ActivateControl()
        {
            this.txbValue.Focus();      // set keyboard focus to control
                    
        }
    }
}
