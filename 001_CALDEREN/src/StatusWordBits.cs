/*
 * Shows a read-only column of status bits. Each entry gets a coloured square PictureBox, an
 * optional index label and a caption label, named ctrl_pb_N, ctrl_lblNum_N and ctrl_lbCapture_N
 * after its index. Callers fill the list with ClearList and AddBitToList, then call
 * CreateListView, which creates the controls and lays them out; the Load handler builds nothing
 * here. UpdateList then recolours every square from one 32-bit value, with bit N driving the entry
 * whose index is N. Row layout and font sizing follow the same arithmetic as ControlWordBits and
 * rerun on every resize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Utility;

namespace CALDEREN
{
    public partial class StatusWordBits : UserControl
    {
        /// <summary>
        /// One row. _index is both the bit position tested in UpdateList and the suffix of the
        /// row's control names.
        /// </summary>
        public class StatusWordBit
        {
            public int _index = 0;
            public string _Caption = "not definded";
            public Color _OnColor = Color.Green;
            public Color _OffColor = Color.Gray;
            /// <summary>
            /// Set to false by the constructor; UpdateList changes only colours and leaves this
            /// field as it is.
            /// </summary>
            public bool _bValue = false;

            public StatusWordBit( int index, string Caption, Color OnColor, Color OffColor )
            {
                _index = index;
                _Caption = Caption;
                _OnColor = OnColor; 
                _OffColor = OffColor;
                _bValue = false;
            }
        }
        /// <summary>
        /// Both fields are read when the controls are created, so set them before CreateListView.
        /// </summary>
        public Color _lblForeColor = Color.White;
        public bool indexLabelVisible = true;
        /// <summary>
        /// Longest caption seen so far, used as the sample text for font sizing.
        /// </summary>
        private int _MaxTextLength = 0;
        private string _MaxLegthText = string.Empty;
        private List<StatusWordBit> listBits = new List<StatusWordBit>();
        public StatusWordBits()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Removes all child controls and entries and resets the longest caption, so the next
        /// AddBitToList calls start fresh.
        /// </summary>
        public void ClearList()
        {
            this.Controls.Clear();
            listBits.Clear();
            _MaxTextLength = 0;
            _MaxLegthText = string.Empty;
        }

        /// <summary>
        /// Number of entries; assignments are ignored.
        /// </summary>
        public int BitsCounter
        {
            get => listBits.Count;
            set { }
        }
        /// <summary>
        /// Only records the entry and tracks the longest caption; its controls appear after
        /// CreateListView.
        /// </summary>
        public void AddBitToList(StatusWordBit bit )
        {
            int el = bit._Caption.Length;
            if (_MaxTextLength < el)
            {
                _MaxTextLength = el;
                _MaxLegthText = bit._Caption;
            }
            listBits.Add(bit);
        }
        /// <summary>
        /// Does nothing for an empty list. Each square starts at 1x1 and gets its real size from
        /// ResizeControls at the end.
        /// </summary>
        public void CreateListView()
        {
            if (listBits.Count > 0)
            {
                foreach ( StatusWordBit item in listBits)
                {
                    PictureBox _bt = new PictureBox();
                    _bt.BackColor = item._OffColor;
                    _bt.Name = "ctrl_pb_" + item._index.ToString();
                    _bt.Size = new Size(1, 1);
                    this.Controls.Add(_bt);
                    if ( indexLabelVisible)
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

                ResizeControls();
            }
        }
        /// <summary>
        /// Changes the caption label's text and rescans all caption labels for the new longest
        /// text; the font is recalculated at the next ResizeControls.
        /// </summary>
        public void ChangeBitCaption(int index, string Caption)
        {
            string CtrlName = "ctrl_lbCapture_" + index.ToString();
            if (this.Controls[CtrlName] != null)
            {
                (this.Controls[CtrlName] as Label).Text = Caption;
            }

            _MaxTextLength = 0;
            foreach (Control item in this.Controls )
            {
                if (item.Name.Contains("ctrl_lbCapture_"))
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

        private void StatusWordBits_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sets each square to its entry's on or off colour from the matching bit of value.
        /// Example: value 5 (binary 101) turns indexes 0 and 2 on and index 1 off. C# uses only the
        /// low five bits of a shift count on a 32-bit value, so indexes 0 to 31 address distinct
        /// bits.
        /// </summary>
        public void UpdateList(UInt32 value)
        {
            foreach (Control ctrl in this.Controls)
            {
                string name =ctrl.Name;
                if (name.StartsWith("ctrl_pb_"))
                {
                    // The index is read back from the control name; Convert.ToInt16 throws if the
                    // suffix is not a number within short range.
                    int index = Convert.ToInt16(name.Replace("ctrl_pb_", string.Empty));
                    if (listBits.Count > 0)
                    {
                        // A square whose index has no entry keeps its current colour.
                        StatusWordBit sbit = listBits.Find(x => x._index == index);
                        if (sbit != null)
                        {
                            if (((value >> index) & 1) == 1)
                            {
                                ctrl.BackColor = sbit._OnColor;
                            }
                            else
                            {
                                ctrl.BackColor = sbit._OffColor;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Skips layout for a 0x0 client area, where every row height would be zero.
        /// </summary>
        private void StatusWordBits_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;
            ResizeControls();
        }
        /// <summary>
        /// Splits the client height evenly over the rows. Each row is height / count tall, with a
        /// 7% gap and a square of row height minus twice the truncated gap. Example: 33 px and 3
        /// bits give 11 per row; YSpace is 0.77, truncated to 0, so the squares are 11x11 at y = 0,
        /// 11 and 22.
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
                int _bitHeightWidth = (int)(height - ( 2 * (int)YSpace));
                Label lbl = new Label();
                lbl.Width = this.ClientSize.Width - _bitHeightWidth;
                lbl.Height = _bitHeightWidth;
                // The sample text is the longest caption plus a space, plus "99" when number
                // labels are shown, and is sized against a throwaway label of the caption area.
                string _text = _MaxLegthText + " ";
                if (indexLabelVisible) _text = _text + "99";
                float _fontsize = ControlsUtilityFunktions.GetFontSize(lbl, _text, 0, 10f, 40f);
                Font _font_new = ControlsUtilityFunktions.CreateNewFont(_fontsize, 1, FontStyle.Regular); ;
                // Half the font size in points serves as padding; the number label is two font
                // sizes wide, or three when number labels are shown.
                int _xtmp = (int)((float)_font_new.SizeInPoints * 0.5f);
                int _lbNoWidth = (int)(((float)_font_new.SizeInPoints * 2f));
                if (indexLabelVisible == true)
                {
                    _numPosX = Zeile + _bitHeightWidth + _xtmp;
                    _lbNoWidth = (int)((float)_font_new.SizeInPoints * 3f);
                    // With number labels the caption starts after the square, the number label and
                    // two paddings; without them it follows the square and one padding.
                    _bitlabelX = this.ClientSize.Width - (2 * _xtmp) - (2 * _bitHeightWidth);
                    _bitlabelPosX = _numPosX + _lbNoWidth + _xtmp;
                }
                else
                {
                    _bitlabelX = this.ClientSize.Width - _xtmp - _bitHeightWidth;
                    _bitlabelPosX = Zeile + _bitHeightWidth + _xtmp;
                }
                anfangsY = (int)YSpace;
                int _btPosX =  _bitHeightWidth + (int)YSpace;
                foreach (StatusWordBit item in listBits)
                {
                    string ctrl_pb_name = "ctrl_pb_" + item._index.ToString();
                    string ctrl_lblNum_name = "ctrl_lblNum_" + item._index.ToString();
                    string ctrl_lbCapture_name = "ctrl_lbCapture_" + item._index.ToString();


                    if (this.Controls[ctrl_pb_name] != null)
                    {
                        this.Controls[ctrl_pb_name].Size = new System.Drawing.Size(_bitHeightWidth, _bitHeightWidth);
                        this.Controls[ctrl_pb_name].Location = new System.Drawing.Point(Zeile, (int)anfangsY);
                    }
                    if (this.Controls[ctrl_lblNum_name] != null)
                    {
                        this.Controls[ctrl_lblNum_name].Font = _font_new;
                        this.Controls[ctrl_lblNum_name].Size = new System.Drawing.Size(_lbNoWidth, _bitHeightWidth);
                        // Single-digit index labels move right by half the font size, for example
                        // 6 px at a 12 pt font.
                        if (item._index < 10)
                            this.Controls[ctrl_lblNum_name].Location = new System.Drawing.Point((int)(_numPosX + ((float)_font_new.SizeInPoints * 0.5f)), (int)anfangsY);
                        else
                            this.Controls[ctrl_lblNum_name].Location = new System.Drawing.Point(_numPosX, (int)anfangsY);
                    }
                    if (this.Controls[ctrl_lbCapture_name] != null)
                    {
                        this.Controls[ctrl_lbCapture_name].Font = _font_new;
                        this.Controls[ctrl_lbCapture_name].Size = new System.Drawing.Size(_bitlabelX, _bitHeightWidth);
                        this.Controls[ctrl_lbCapture_name].Location = new System.Drawing.Point(_bitlabelPosX, (int)anfangsY);
                    }
                        // Each row advances by square size plus one gap.
                        anfangsY = anfangsY + _btPosX;
                }
            }
        }
    }
}
