/*
 * Wraps a borderless single-line TextBox in a UserControl that draws a solid border around it.
 * Text, colours, alignment, MaxLength, ReadOnly and Multiline pass straight to the inner box, and
 * its TextChanged, KeyPress, KeyDown and KeyUp are raised again through this control's own events,
 * with the inner box as sender. SetTextBoxWidth places the box; it runs at creation, when the
 * border width changes and when the inner box resizes. OnPaint picks the font from the control
 * height unless FontOverride is set. The numeric getters parse the current text and fall back to
 * zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Utility;

namespace CALDEREN.Layouts
{
    public partial class TexBoxEx : UserControl
    {
        /// <summary>
        /// Created with the control and added in the constructor; the text and colour properties
        /// below keep their values here, not in the UserControl.
        /// </summary>
        TextBox textBox = new TextBox();
        Color borderColor = Color.Gray;
        string _toolTipText = string.Empty;
        /// <summary>
        /// Created on the first hover that has tooltip text, and disposed together with the
        /// control.
        /// </summary>
        ToolTip _toolTip;

        /// <summary>
        /// Raised with no arguments whenever the inner text changes, including when Text is set
        /// from code.
        /// </summary>
        public event EventValueChanged onValueChangedEvent;
        public event EventKeyPressed onKeyPressChangedEvent;

        public event EventKeyDown onKeyDownEvent;

        private int _borderWidth = 3;

        public int MaxLength
        {
            get
            {
                return textBox.MaxLength;
            }
            set
            {
                textBox.MaxLength = value;
            }
        }

        /// <summary>
        /// When null, OnPaint sizes the font from the height; any font assigned here is applied
        /// unchanged on the next paint.
        /// </summary>
        public Font FontOverride = null;

        public delegate void EventValueChanged();        
        public delegate void EventKeyPressed(object sender, KeyPressEventArgs e);
        public delegate void EventKeyDown(object sender, KeyEventArgs e);
        public delegate void EventKeyUp(object sender, KeyEventArgs e);
        public delegate void EventClick(object sender, EventArgs e);
        
        public event EventKeyDown OnKeyUpEvent;

        public TexBoxEx()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            _borderWidth = 3;
            textBox.Multiline = false;
            // Initial size only; SetTextBoxWidth sets the real bounds once the control is created.
            textBox.Size = this.Size;
            textBox.Margin = new Padding(_borderWidth);
            textBox.BorderStyle = BorderStyle.None;
            textBox.AutoSize = true;
            textBox.TextChanged += new EventHandler(OnTextChanged);
            textBox.KeyPress += new KeyPressEventHandler(OnKeyPressChanged);
            textBox.Resize += new EventHandler(OnTextBoxResize);
            textBox.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
            textBox.KeyUp += new KeyEventHandler(OnTextBoxKeyUp);
            textBox.MouseHover += new EventHandler(OnMouseHover);
            textBox.MouseLeave += new EventHandler(OnMouseLeave);
            textBox.ReadOnly = false;
            // Set, not inherited: under Mono an unset colour is asked from this control, whose
            // ForeColor asks the text box again (endless recursion).
            textBox.ForeColor = SystemColors.WindowText;
            // Anchored, not docked: SetTextBoxWidth places the box, and Mono's docking resized it
            // again after each placement, endlessly.
            textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Controls.Add(textBox);
        }

        private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (OnKeyUpEvent != null)
                OnKeyUpEvent(sender, e);
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (onKeyDownEvent != null)            
                    onKeyDownEvent(sender, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // First placement of the inner box, using the size the control has when it is created.
            SetTextBoxWidth();
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            if (onValueChangedEvent != null)            
                onValueChangedEvent();
        }
        
        private void OnKeyPressChanged(object sender, KeyPressEventArgs e)
        {
            if (onKeyPressChangedEvent != null)
            {
                onKeyPressChangedEvent(sender, e);
            }
        }

        public int BorderWidth
        {
            get
            {
                return _borderWidth;
            }
            set
            {
                SetBoarderWidth(value);
            }
        }

        private void SetBoarderWidth(int value)
        {
            // The new width moves and narrows the inner box at once, then the border is repainted.
            _borderWidth = value;
            SetTextBoxWidth();
            this.Invalidate();
        }

        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
                textBox.Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }

        public override Color ForeColor
        {
            get
            {
                return textBox.ForeColor;
            }
            set
            {
                // Empty would make it unset again (see the constructor): the TextBox default, as on .NET.
                textBox.ForeColor = value.IsEmpty ? SystemColors.WindowText : value;
                textBox.Invalidate();
            }
        }
       
        public HorizontalAlignment HorizontalAligment
        {
            get
            {
                return textBox.TextAlign;
            }
            set
            {
                textBox.TextAlign = value;
                textBox.Invalidate();
            }
        }

        public override Color BackColor
        {
            get
            {
                return textBox.BackColor;
            }
            set
            {
                // Because this override writes to the inner box, the BackColor set in
                // InitializeComponent lands on the TextBox.
                textBox.BackColor = value;
                textBox.Invalidate();
            }
        }
        
        public bool ReadOnly
        {
            get
            {
                return textBox.ReadOnly;
            }
            set
            {
                textBox.ReadOnly = value;
            }
        }

        public bool MultilineOverride
        {
            get
            {
                return textBox.Multiline;
            }
            set
            {
                textBox.Multiline = value;
            }
        }

        /// <summary>
        /// Handlers are attached to the inner box, so the TextBox is the sender, and clicks on the
        /// border area outside it do not raise this event.
        /// </summary>
        public event EventHandler TextBoxClick
        {
            add
            {
                textBox.Click += value;
            }
            remove
            {
                textBox.Click -= value;
            }
        }

        public event KeyPressEventHandler TextBoxKeyPress
        {
            add
            {
                textBox.KeyPress += value;
            }
            remove
            {
                textBox.KeyPress -= value;
            }
        }

        [Browsable(false)]
        public bool IsDigitalValue
        {
            get
            {
                // True only when the text, after FunctionUtilitys.IlliminateDecimalSeparator,
                // parses as a double in the current culture. This is how to tell a real zero from
                // the zero the getters below return for empty or unparsable text.
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    string value = FunctionUtilitys.IlliminateDecimalSeparator(textBox.Text);
                    double o;
                    if (double.TryParse(value, out o))                    
                        return true;
                }
                return false;
            }
        }

        [Browsable(false)]
        public int IntValue
        {
            get
            {
                // Parses the raw text without IlliminateDecimalSeparator, so text such as 12.5
                // yields 0, not 12.
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    int o;
                    if (int.TryParse(textBox.Text, out o))
                        return o;
                }
                return 0;
            }
        }

        [Browsable(false)]
        public double DoubleValue
        {
            get
            {
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                        string value = FunctionUtilitys.IlliminateDecimalSeparator(textBox.Text);
                        double o;
                        if (double.TryParse(value, out o))
                            return o;
                }
                return 0;
            }
        }
        
        [Browsable(false)]
        public Decimal DecimalValue
        {
            get
            {
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    string value = FunctionUtilitys.IlliminateDecimalSeparator(textBox.Text);
                    Decimal o;
                    if (Decimal.TryParse(value, out o))                    
                        return o;
                }
                return Decimal.Zero;
            }
        }

        [Browsable(false)]
        public float FloatValue
        {
            get
            {
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    string value = FunctionUtilitys.IlliminateDecimalSeparator(textBox.Text);
                    float o;
                    if (float.TryParse(value, out o))                    
                        return o;
                }
                return 0F;
            }
        }
        
        public void SelectAll()
        {
            textBox.SelectAll();
        }

        public void DeSelectAll()
        {
            textBox.DeselectAll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FontOverride == null)
            {          
                // The font size in pixels follows the height: 67 gives 46.9, 20 gives 14, and any
                // height under about 2.9 is raised to the 2-pixel minimum. The font is rebuilt on
                // every paint.
                float font = (float)((float)this.Height * 0.7f);
                textBox.Font = new Font("Microsoft Sans Serif", font < 2? 2 : font, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            else
                textBox.Font = FontOverride;

            //BorderStyle ButtonBorderStyle
            ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid;
            // The same colour, width and solid style on all four sides, inside ClientRectangle, so
            // the border's inner edge meets the inner box placed _borderWidth from the left.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, borderColor, _borderWidth, borderStyle, borderColor, _borderWidth, borderStyle, borderColor, _borderWidth, borderStyle, borderColor, _borderWidth, borderStyle);
        }

        private void SetTextBoxWidth()
        {
            // Centers one line height vertically: Height 30 with a font 21 pixels high gives y =
            // (30 - 21) / 2 = 4. The width leaves _borderWidth on each side, e.g. 150 - 6 = 144.
            textBox.Location = new Point(_borderWidth, (this.Height - (int)textBox.Font.GetHeight()) / 2);
            textBox.Size = new Size(this.Width - 2 * _borderWidth, (int)textBox.Font.GetHeight());
            textBox.Refresh();
        }

        private void OnTextBoxResize(object sender, EventArgs e)
        {
            // Under Mono the docking answers the new size at once with another resize; the nested
            // one is left out, or the two go on without end.
            if (_inTextBoxResize) return;
            _inTextBoxResize = true;
            SetTextBoxWidth();
            _inTextBoxResize = false;
            this.Invalidate();
        }
        /// <summary>
        /// True only while SetTextBoxWidth runs from OnTextBoxResize; it is cleared before the
        /// repaint, so later resizes are handled again.
        /// </summary>
        private bool _inTextBoxResize = false;

        private void TexBoxEx_VisibleChanged(object sender, EventArgs e)
        {
            // The inner box is hidden whenever this control is hidden or being disposed, and shown
            // again when it becomes visible.
            if (this.Visible && !this.Disposing)
            {
                textBox.Visible = true;
            }
            else
                textBox.Visible = false;
        }

        public void SetToolTipText(string text)
        {
            // Only stores the text; it is attached to the inner box on the next hover.
            _toolTipText = text;
        }
        
        private void OnMouseLeave(object sender, EventArgs e)
        {
            
        }

        private void OnMouseHover(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_toolTipText))
            {
                // The tooltip is created once, and its timings and text are set again on every
                // hover; with empty text nothing is attached.
                if (_toolTip == null)
                    _toolTip = new ToolTip();
                ToolTip t = _toolTip;
                t.AutomaticDelay = 100;
                t.AutoPopDelay = 5000;
                t.InitialDelay = 10;
                t.ReshowDelay = 10;
                t.ShowAlways = true;
                t.Active = true;
                t.SetToolTip(textBox, _toolTipText);
            }

        }

        public void Undo()
        {
            if (textBox.CanUndo)
            {
                textBox.Undo();
                // Clearing the buffer after undoing means a second Undo does nothing until the
                // text is edited again.
                textBox.ClearUndo();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The tooltip is disposed and the field cleared only on disposing, together with the
            // designer components.
            if (disposing && _toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
