/*
 * Builds a vertical column of clickable bit rows from a list of ControlWordBit entries. Each row
 * is a square flat button, an optional index label and a caption label, and the suffix of each
 * control's name ties it back to its entry. Callers fill the list with ClearList and AddBitToList,
 * then call CreateListView, which also runs on Load, to make the controls; ResizeControls runs
 * again on every resize and splits the client height evenly over the rows, with one font for all
 * labels sized from the longest caption. Pressing a button changes its colour and the entry's
 * bActive flag and raises onActivateEvent or onDeactivateEvent with the bit index: toggle entries
 * flip on press, others stay active only while held. SetBitAsActive sets the same state from code
 * without raising either event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

 
using CALDEREN.Utility;

namespace CALDEREN
{
    public partial class ControlWordBits : UserControl
    {
        /// <summary>
        /// One row's settings. The index is both the lookup key for GetControlWordBit and the
        /// numeric suffix of the row's control names, so it should be unique within one list,
        /// because List.Find and Controls[name] both return the first match.
        /// </summary>
        public class ControlWordBit
        {
            public readonly int _SetBitValue = 0;
            public readonly int _ResetBitValue = 0;
            /// <summary>
            /// Current state of the bit. AddBitToList resets it to false, and the mouse handlers,
            /// ToggleBit and SetBitAsActive keep it in step with the button colour.
            /// </summary>
            public bool bActive = false;

            /// <summary>
            /// When true, a press flips the state and release is ignored; when false, the bit is
            /// active only between press and release.
            /// </summary>
            private bool _bIsToggleBit = false;
            public bool IsToggle { get => _bIsToggleBit; set => _bIsToggleBit = value; }
            public int _index = 0;
            public string _Caption = "not definded";
            /// <summary>
            /// Colour shown while the bit is active; _MouseUpColor is shown while inactive and is
            /// also the button's starting colour.
            /// </summary>
            public readonly Color _MouseDownColor = Color.Gold;
            public readonly Color _MouseUpColor = Color.FromArgb(0, 134, 205);

            public ControlWordBit (int index, string Caption, Color MouseDownColor, Color MouseUpColor,int SetBitValue, int ResetBitValue, bool IsTogglebit)
            {
                _index = index;
                _Caption = Caption;
                _MouseDownColor = MouseDownColor;
                _MouseUpColor = MouseUpColor;
                _SetBitValue = SetBitValue;
                _ResetBitValue = ResetBitValue;
                _bIsToggleBit = IsTogglebit;
            }
        }
        
        /// <summary>
        /// Both events pass the entry's _index, not its position in the list.
        /// </summary>
        public delegate void MouseEvent(int index);
        public event MouseEvent onActivateEvent = null;
        public event MouseEvent onDeactivateEvent = null;

        /// <summary>
        /// CreateListView reads this to decide whether number labels exist at all, so it must be
        /// set before that call.
        /// </summary>
        public bool indexLabelVisible = true;
        public Color _lblForeColor = Color.White;
        /// <summary>
        /// Length and text of the longest caption so far; ResizeControls sizes the shared font so
        /// that this text fits.
        /// </summary>
        private int _MaxTextLength = 0;
        private string _MaxLegthText = string.Empty;
        private List<ControlWordBit> listBits = new List<ControlWordBit>();

        /// <summary>
        /// Number of entries in the list; assignments are ignored.
        /// </summary>
        public int BitsCounter
        {
            get => listBits.Count;
            set { }
        }
        public ControlWordBits()
        {
            InitializeComponent();
            // Double buffering and the user-paint styles reduce flicker while rows are laid out
            // again on resize.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

      

        /// <summary>
        /// Drops both the entries and every child control, so a new list shows nothing until
        /// CreateListView runs again.
        /// </summary>
        public void ClearList()
        {
            _MaxTextLength = 0;
            _MaxLegthText = string.Empty;
            listBits.Clear();
            this.Controls.Clear();
        }
        /// <summary>
        /// Tracks the longest caption for font sizing and starts each entry inactive; the controls
        /// themselves are created later by CreateListView.
        /// </summary>
        public void AddBitToList(ControlWordBit bit)
        {
            int el = bit._Caption.Length;
            if (_MaxTextLength < el)
            {
                _MaxTextLength = el;
                _MaxLegthText = bit._Caption;
            }
            bit.bActive = false;
           listBits.Add(bit);
        }
        /// <summary>
        /// Creates the controls for each entry in list order, named ctrl_btn_N, ctrl_lblNum_N and
        /// ctrl_lbCapture_N, where N is the entry's index; every later lookup finds controls by
        /// these names. Existing controls are not removed here, so ClearList belongs before a
        /// rebuild.
        /// </summary>
        public void CreateListView()
        {
            if (listBits.Count > 0)
            {
                foreach (ControlWordBit item in listBits)
                {
                    Button bt = new Button();
                    bt.BackColor = item._MouseUpColor;
                    bt.Name = "ctrl_btn_" + item._index.ToString();
                    bt.FlatStyle = FlatStyle.Flat;
                    bt.FlatAppearance.BorderSize = 0;
                    // Both handlers are shared by all buttons and recover the bit from the
                    // button's name.
                    bt.MouseDown += btnMouseDown;
                    bt.MouseUp += btnMouseUp;
                    this.Controls.Add(bt);
                    if (indexLabelVisible == true)
                    {
                        Label _numlbl = new Label();
                        _numlbl.Text = item._index.ToString();
                        _numlbl.AutoSize = false;
                        _numlbl.ForeColor = _lblForeColor;
                        _numlbl.TextAlign = ContentAlignment.MiddleCenter;
                        _numlbl.Name = "ctrl_lblNum_" + item._index.ToString();
                        this.Controls.Add(_numlbl);
                    }
                    
                    Label lbl = new Label();
                    lbl.Text = item._Caption;
                    lbl.AutoSize = false;
                    lbl.Top = this.Top;
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    lbl.ForeColor = _lblForeColor;
                    lbl.Name = "ctrl_lbCapture_" + item._index.ToString();
                    this.Controls.Add(lbl);
                }
                
            }
           
            // Runs even when the list is empty, in which case ResizeControls does nothing.
            ResizeControls();
        }
        /// <summary>
        /// Returns the first entry with this index, or null when none matches.
        /// </summary>
        public ControlWordBit GetControlWordBit(int index)
        {
            return listBits.Find(x => x._index == index);
           
        }
        /// <summary>
        /// Updates the caption label if it exists, then rescans all caption labels for the longest
        /// text. The new font size only takes effect on the next ResizeControls.
        /// </summary>
        public void ChangeBitCaption(int index, string Caption)
        {
            string CtrlName = "ctrl_lbCapture_" + index.ToString();
            if (this.Controls[CtrlName] != null)
            {
                (this.Controls[CtrlName] as Label).Text = Caption;
            }

            // Restarting the maximum at zero lets a shortened caption shrink it.
            _MaxTextLength = 0;
            foreach (Control item in this.Controls )
            {
                if ( item.Name.Contains( "ctrl_lbCapture_"))
                {
                    int el = (item as Label).Text.Length;
                    if (_MaxTextLength < el)
                    {
                        _MaxTextLength = el;
                        _MaxLegthText = (item as Label).Text;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the state and colour from code. Unlike a mouse press it raises neither event, and
        /// an index with no entry is ignored.
        /// </summary>
        public void SetBitAsActive( bool bActive, int index)
        {
            ControlWordBit bit = GetControlWordBit(index);
            
            if (bit != null)
            {
                string CtrlName = "ctrl_btn_" + bit._index.ToString();
                bit.bActive = bActive;
                if (this.Controls[CtrlName] != null)
                {
                    if (bit.bActive )
                    {
                        
                        (this.Controls[CtrlName] as Button).BackColor = bit._MouseDownColor;
                    }
                    else
                    {
                        (this.Controls[CtrlName] as Button).BackColor = bit._MouseUpColor;
                    }

                    (this.Controls[CtrlName] as Button).Invalidate();
                }
 
            }
        }
        /// <summary>
        /// Called only from btnMouseDown after the entry was found, so bit is not null here. The
        /// event is raised before the colour changes.
        /// </summary>
        private void ToggleBit( object sender, int index )
        {
            ControlWordBit bit = GetControlWordBit(index);
            bit.bActive = !bit.bActive;
            if ( bit.bActive )
            {
                if (this.onActivateEvent != null)
                {
                    this.onActivateEvent(index);
                }
                ((Button)sender).BackColor = bit._MouseDownColor;
            }
            else
            {
                if (this.onDeactivateEvent != null)
                {
                    this.onDeactivateEvent(index);
                }
                    ((Button)sender).BackColor = bit._MouseUpColor;
            }
            (sender as Button).Invalidate();
        }
        /// <summary>
        /// Parses the index from the button name, so ctrl_btn_7 yields 7. Convert.ToByte accepts
        /// only 0 to 255, so any other suffix throws and ends in the message box.
        /// </summary>
        private void btnMouseDown(object sender, MouseEventArgs e )
        {
           if ( sender.GetType() == typeof( Button))
            {
                try
                {
                    int _strToByte = 0;
                    string _testname = (sender as Button).Name;
                    _strToByte = System.Convert.ToByte(_testname.Replace("ctrl_btn_", ""));

                    ControlWordBit _bit = GetControlWordBit(_strToByte);
                    
                    if ( _bit != null )
                    {
                        if (_bit.IsToggle)
                        {
                            ToggleBit(sender, _strToByte);
                        }
                        else 
                        { 
                            (sender as Button).BackColor = _bit._MouseDownColor;
                            (sender as Button).Invalidate();
                            // A non-toggle bit is active only while held; btnMouseUp reverses
                            // these steps on release.
                            _bit.bActive = true;
                            if (this.onActivateEvent != null)
                            {
                                this.onActivateEvent(_strToByte);
                            }
                        }
                    }
                }
                catch (Exception z)
                {
                    MessageBox.Show("Convert error in btnMouseDown.\n" + z.Message, "hier");
                }
            }
        }
        /// <summary>
        /// Release only matters for non-toggle bits: it restores the inactive colour, clears
        /// bActive and raises onDeactivateEvent. Toggle bits keep the state they were given on
        /// press.
        /// </summary>
        private void btnMouseUp(object sender, MouseEventArgs e)
        {
            if (sender.GetType() == typeof(Button))
            {
                try
                {
                    int _strToByte = 0;
                    string _testname = (sender as Button).Name;
                    _strToByte = System.Convert.ToByte(_testname.Replace("ctrl_btn_", ""));

                    ControlWordBit _bit = GetControlWordBit(_strToByte);
                    if (_bit != null)
                    {
                        if ( _bit.IsToggle == false)
                        {
                            (sender as Button).BackColor = _bit._MouseUpColor;
                        (sender as Button).Invalidate();
                            _bit.bActive = false;
                            if (this.onDeactivateEvent != null )
                            {
                                this.onDeactivateEvent(_strToByte);
                            }
                        }
                    }
                }
                catch (Exception z)
                {
                    MessageBox.Show("Convert error in btnMouseDown.\n" + z.Message, "hier");
                }
            }
        }

        /// <summary>
        /// Lays rows out top to bottom in list order. Each row is ClientSize.Height / count tall,
        /// with a gap YSpace of 7% of that and a square button of row height minus twice the
        /// whole-pixel gap. Example: a height of 40 with 2 bits gives 20 per row; YSpace is 1.4,
        /// truncated to 1, so the buttons are 18x18 at y = 1 and y = 20, each row advancing by 18 +
        /// 1 = 19.
        /// </summary>
        public void ResizeControls()
        {
            if (listBits.Count >  0)
            {
                float anfangsY = 0;

                float height = (float)this.ClientSize.Height / listBits.Count;
                int Zeile = 0;
                int _numPosX = 0;
                int _bitlabelX = 0;
                int _bitlabelPosX = 0;
                float YSpace = height * 0.07f;
                int _btBitHeightWidth = (int)(height - ( 2 * (int)YSpace));
                // A throwaway label with the caption area's size, used only as the measure for the
                // font size.
                Label lbl = new Label();
                lbl.Width = this.ClientSize.Width - _btBitHeightWidth;
                lbl.Height = _btBitHeightWidth ;
                

                // The sample text adds one space, plus "99" when number labels are shown, so the
                // chosen font also leaves room for a two-digit index.
                string _text = _MaxLegthText + " ";
                if (indexLabelVisible) _text = _text + "99";
                float _fontsize = ControlsUtilityFunktions.GetFontSize(lbl, _text, 0, 10f, 40f);
                // This single font is assigned below to every number and caption label.
                Font _font_new = ControlsUtilityFunktions.CreateNewFont(_fontsize, 1, FontStyle.Regular); ;
                // _xtmp is half the font size in points and serves as horizontal padding; the
                // number label is two font sizes wide, or three when number labels are shown.
                int _xtmp = (int)((float)_font_new.SizeInPoints * 0.5f);
                int _lbNoWidth = (int)((float)_font_new.SizeInPoints * 2f);
                if (indexLabelVisible == true)
                {
                    _numPosX = Zeile + _btBitHeightWidth + _xtmp;
                    _lbNoWidth = (int)((float)_font_new.SizeInPoints * 3f);
                    // With number labels, the row reads: button at x 0, then the number label
                    // after the button width plus padding, then the caption after the number label
                    // plus padding.
                    _bitlabelX = this.ClientSize.Width - (2 * _xtmp) - (2 * _btBitHeightWidth);
                    _bitlabelPosX = _numPosX + _lbNoWidth +  _xtmp ;
                }
                else
                {
                    _bitlabelX = this.ClientSize.Width - _xtmp - _btBitHeightWidth;
                    _bitlabelPosX = Zeile + _btBitHeightWidth + _xtmp;
                }
                anfangsY = (int)YSpace;
                int _btPosX = _btBitHeightWidth + (int)YSpace;
                foreach (ControlWordBit item in listBits)
                {
                    string ctrl_btn_name = "ctrl_btn_" + item._index.ToString();
                    string ctrl_lblNum_name = "ctrl_lblNum_" + item._index.ToString();
                    string ctrl_lbCapture_name = "ctrl_lbCapture_" + item._index.ToString();
                  
                    if (this.Controls[ctrl_btn_name] != null)
                    {
                        this.Controls[ctrl_btn_name].Size = new System.Drawing.Size(_btBitHeightWidth, _btBitHeightWidth);
                        this.Controls[ctrl_btn_name].Location = new System.Drawing.Point(Zeile, (int)anfangsY);
                    }
                    if (this.Controls[ctrl_lblNum_name] != null)
                    {
                        this.Controls[ctrl_lblNum_name].Font = _font_new;
                        this.Controls[ctrl_lblNum_name].Size = new System.Drawing.Size(_lbNoWidth, _btBitHeightWidth);
                        this.Controls[ctrl_lblNum_name].Top = (int)anfangsY;
                        // Single-digit index labels move right by half the font size, for example
                        // 6 px at a 12 pt font.
                        if (item._index < 10)
                            this.Controls[ctrl_lblNum_name].Location = new System.Drawing.Point((int)(_numPosX + ((float)_font_new.SizeInPoints * 0.5f)), (int)anfangsY);
                        else
                            this.Controls[ctrl_lblNum_name].Location = new System.Drawing.Point(_numPosX, (int)anfangsY);
                    }
                    if (this.Controls[ctrl_lbCapture_name] != null)
                    {
                        (this.Controls[ctrl_lbCapture_name] as Label).Font = _font_new;
                        this.Controls[ctrl_lbCapture_name].Size = new System.Drawing.Size(_bitlabelX, _btBitHeightWidth);
                        this.Controls[ctrl_lbCapture_name].Location = new System.Drawing.Point(_bitlabelPosX, (int)anfangsY);
                    }
                        // Rows advance by button size plus one gap, so the gap appears once above
                        // the first row and then between rows.
                        anfangsY = anfangsY + _btPosX;
                }
            }
        }

        /// <summary>
        /// Builds the controls from whatever entries were added before the control loaded.
        /// </summary>
        private void userControl_ControlWordBits_Load(object sender, EventArgs e)
        {
            CreateListView();
            
        }

        /// <summary>
        /// Skips layout when the client area is 0x0, where every row height would be zero.
        /// </summary>
        private void userControl_ControlWordBits_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;
            ResizeControls();
        }
    }
}
