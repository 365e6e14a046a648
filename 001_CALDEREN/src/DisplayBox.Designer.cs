using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CALDEREN.Utility;

namespace CALDEREN
{
    public partial class DisplayBox : System.Windows.Forms.UserControl
    {
        public Color lblForeColor = Color.White;
        public Color backgroundHeaderColor = Color.FromArgb(92, 92, 94);
        public Color backgroundValueColor = Color.FromArgb(141, 141, 143);

        public class DisplayBoxUnit
        {
            public int index;
            public string header;
            public string value;

            public DisplayBoxUnit(int _index, string _header, string _value)
            {
                index = _index;
                header = _header;
                value = _value;
            }
        }

        private int _MaxHeaderLength = 0;
        private int _MaxValueLength = 0;

        public System.Drawing.ContentAlignment ValueTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        public System.Drawing.ContentAlignment CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        private List<DisplayBoxUnit> listBoxUnits = new List<DisplayBoxUnit>();

        private System.ComponentModel.IContainer components = null;

        public DisplayBox()
        {
            InitializeComponent();
        }

        public void ClearList()
        {
            listBoxUnits.Clear();
            this.Controls.Clear();
            _MaxHeaderLength = 0;
            _MaxValueLength = 0;
        }

        public void AddBoxUnitToList(DisplayBoxUnit unit)
        {
            if (unit.header.Length > _MaxHeaderLength)
            {
                _MaxHeaderLength = unit.header.Length;
            }
            if (unit.value.Length > _MaxValueLength)
            {
                _MaxValueLength = unit.value.Length;
            }
            listBoxUnits.Add(unit);
        }

        public void CreateListView()
        {
            if (listBoxUnits.Count > 0)
            {
                foreach (DisplayBoxUnit unit in listBoxUnits)
                {
                    System.Windows.Forms.Label lblHeader = new System.Windows.Forms.Label();
                    lblHeader.Name = "ctrl_lbl_header_" + unit.index.ToString();
                    lblHeader.AutoSize = false;
                    lblHeader.ForeColor = lblForeColor;
                    lblHeader.BackColor = backgroundHeaderColor;
                    lblHeader.TextAlign = CaptionTextAlignment;
                    lblHeader.Text = unit.header;
                    lblHeader.Dock = System.Windows.Forms.DockStyle.None;
                    this.Controls.Add(lblHeader);

                    System.Windows.Forms.Label lblValue = new System.Windows.Forms.Label();
                    lblValue.Name = "ctrl_lbl_value_" + unit.index.ToString();
                    lblValue.AutoSize = false;
                    lblValue.ForeColor = lblForeColor;
                    lblValue.BackColor = backgroundValueColor;
                    lblValue.TextAlign = ValueTextAlignment;
                    lblValue.Text = unit.value;
                    lblValue.Dock = System.Windows.Forms.DockStyle.None;
                    this.Controls.Add(lblValue);
                }
            }
            ResizeControls();
        }

        private void DisplayBox_Load(object sender, EventArgs e)
        {
            CreateListView();
        }

        public void UpdateList(string[] strValues)
        {
            for (int i = 0; i < strValues.Count(); i++)
            {
                String lbl_test_name = "ctrl_lbl_value_" + i.ToString();
                if (this.Controls[lbl_test_name] != null)
                {
                    (this.Controls[lbl_test_name] as System.Windows.Forms.Label).Text = strValues[i];
                     float newsize = ControlsUtilityFunktions.GetFontSize(this.Controls[lbl_test_name] as System.Windows.Forms.Label, strValues[i]);
                    if (newsize != (this.Controls[lbl_test_name] as System.Windows.Forms.Label).Font.Size)
                    {
                        (this.Controls[lbl_test_name] as System.Windows.Forms.Label).Font = ControlsUtilityFunktions.CreateNewFont(newsize, 1.0F,  System.Drawing.FontStyle.Regular);
                        (this.Controls[lbl_test_name] as System.Windows.Forms.Label).Invalidate();
                    }
                }
            }
        }

        public void ChangeBitCaption(int index, string Caption)
        {
            if (listBoxUnits.Count > 0)
            {
                String lbl_test_name = "ctrl_lbl_header_" + index.ToString();
                if (this.Controls[lbl_test_name] != null)
                {
                    (this.Controls[lbl_test_name] as System.Windows.Forms.Label).Text = Caption;
                }

                _MaxHeaderLength = 0;
                foreach (System.Windows.Forms.Control ctrl in this.Controls)
                {
                    if (ctrl.Name.Contains("ctrl_lbl_header_"))
                    {
                        int localMaxHeaderLength = (ctrl as System.Windows.Forms.Label).Text.Length;
                        if (_MaxHeaderLength < localMaxHeaderLength) _MaxHeaderLength = localMaxHeaderLength;
                    }
                }
            }
        }


        private void DisplayBox_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
            ResizeControls();
        }

        public void ResizeControls()
        {
            if (listBoxUnits.Count > 0)
            {
                float _top = 0;
                float _boxHeight = (float)this.ClientSize.Height / (float)listBoxUnits.Count;
                float _space = _boxHeight * 0.05F;
                float _headerHeight = (_boxHeight - _space) * 0.4F;
                float _valueHeight = (_boxHeight - _space) * 0.6F;

                float rightmaxFontsize = 200;
                float leftmaxFontsize = 200;

                foreach (DisplayBoxUnit unit in listBoxUnits)
                {
                    String lbl_test_name = "ctrl_lbl_header_" + unit.index.ToString();
                    String lbl_val_name = "ctrl_lbl_value_" + unit.index.ToString();

                    if (this.Controls[lbl_test_name] != null)
                    {
                        this.Controls[lbl_test_name].Width = this.ClientSize.Width;
                        this.Controls[lbl_test_name].Top = (int) _top;
                        this.Controls[lbl_test_name].Left = 0;
                        this.Controls[lbl_test_name].Height = (int) _headerHeight;

                        float newsize = ControlsUtilityFunktions.GetFontSize(this.Controls[lbl_test_name] as System.Windows.Forms.Label, this.Controls[lbl_test_name].Text);
                        if (newsize < rightmaxFontsize) rightmaxFontsize = newsize;
                    }
                    _top += _headerHeight;
                    if (this.Controls[lbl_val_name] != null)
                    {
                        this.Controls[lbl_val_name].Width = this.ClientSize.Width;
                        this.Controls[lbl_val_name].Top = (int)_top;
                        this.Controls[lbl_val_name].Left = 0;
                        this.Controls[lbl_val_name].Height = (int)_valueHeight;

                        float newsize = ControlsUtilityFunktions.GetFontSize(this.Controls[lbl_val_name] as System.Windows.Forms.Label, this.Controls[lbl_val_name].Text);
                        if (newsize < leftmaxFontsize) leftmaxFontsize = newsize;
                    }

                    _top += _valueHeight + _space; 
                }

                // Font anpassen
                System.Drawing.Font headerFont = ControlsUtilityFunktions.CreateNewFont(rightmaxFontsize, 1.0F , System.Drawing.FontStyle.Regular);
                System.Drawing.Font valueFont = ControlsUtilityFunktions.CreateNewFont(leftmaxFontsize, 1.0F , System.Drawing.FontStyle.Regular);

                foreach (DisplayBoxUnit unit in listBoxUnits)
                {
                    String lbl_test_name = "ctrl_lbl_header_" + unit.index.ToString();
                    String lbl_val_name = "ctrl_lbl_value_" + unit.index.ToString();
                    if (this.Controls[lbl_test_name] != null)
                    {
                        this.Controls[lbl_test_name].Font = headerFont;
                    }
                    if (this.Controls[lbl_val_name] != null)
                    {
                        this.Controls[lbl_val_name].Font = valueFont;
                    }
                }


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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DisplayBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "DisplayBox";
            this.Size = new System.Drawing.Size(146, 39);
            this.Load += new System.EventHandler(this.DisplayBox_Load);
            this.Resize += new System.EventHandler(this.DisplayBox_Resize);
            this.ResumeLayout(false);
        }
    }
}
