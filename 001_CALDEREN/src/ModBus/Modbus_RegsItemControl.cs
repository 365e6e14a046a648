/*
 * Renders one row of a Modbus register table. Labels show the address, name, type, unit and
 * read/write permissions, and the value column is either an editable text box or, once the row
 * becomes the table header, a caption label. A caller either passes a ModBusItem to SetItemValues,
 * which rebuilds the value box, lays out the columns and copies the item's fields into the labels,
 * or calls SetHeaderControl to show column titles instead. Edits leave through events: pressing
 * Return stores the text in the item and raises onItemValueChanged, and clicking the value raises
 * onItemValuePleaseUpdate. New values come back through SetValue, which writes the item and
 * refreshes the box, marshalling to the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using CALDEREN.Description;
using CALDEREN.Layouts;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.ModBus
{
    public partial class Modbus_RegsItemControl : UserControl
    {

        /// <summary>
        /// Column titles shared by every instance; SetHeaderControl reads them by index, and index
        /// 2 ("value") goes to the header_value_control label rather than to a designer label.
        /// </summary>
        static List<string> column_names = new List<string>
        {
            "addr",
            "name",
            "value",
            "type",
            "unit",
            "perm_read",
            "perm_write"
        };

        /// <summary>
        /// Set only by SetHeaderControl; ResizeItemFonts reads it to pick bold, larger label fonts
        /// for the header row.
        /// </summary>
        private bool _isHeader = false;

        private string strCmbEntryValue = string.Empty;
        /// <summary>
        /// Stays null until SetItemValues runs; OnValueClick, TextBoxKeyPress, SetValue and isItem
        /// dereference it without a check, so they need an item assigned first.
        /// </summary>
        ModBusItem modbusItem = null;

        /// <summary>
        /// Shared signature for both item events: register address, value text, type text, and this
        /// row as the sending control.
        /// </summary>
        public delegate void EventItemValueChanged(UInt64 address, string value, string type, Control cl);
        public event EventItemValueChanged onItemValueChanged;
        /// <summary>
        /// Raised when the value box is clicked and carries the currently stored value, so a
        /// listener can answer with SetValue.
        /// </summary>
        public event EventItemValueChanged onItemValuePleaseUpdate;

        public delegate void EventHeaderRefreshChanged();
        public event EventHeaderRefreshChanged onHeaderRefreshClick;

        public Modbus_RegsItemControl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // Set styles to reduce flickering
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            _isHeader = false;
            // Fill docking makes the row take its parent's client area, and ResizeItem derives
            // every column from that size.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Order matters: the value box must exist before ResizeItem positions it and before
        /// UpdateValues colors it and writes its text.
        /// </summary>
        public void SetItemValues(ModBusItem item)
        {
            modbusItem = item;

            // Removing the previous box by name keeps at most one "value_control" when the same
            // row is given a new item.
            if (this.Controls["value_control"] != null)
                this.Controls.Remove(this.Controls["value_control"]);

            // create a texbox for showing modbus value
            if (item.permission_read != null)
            {
                // A non-null read permission yields an editable box; a null one makes the box
                // read-only.
                this.Controls.Add(CreateNewEditFild("value_control", StringAlignment.Near, 0,false));
            }
            else
            {
                this.Controls.Add(CreateNewEditFild("value_control", StringAlignment.Near, 0, true));
            }
            // trigger ui to relocate
            ResizeItem();

            // set current values of modbus item to ctrl client
            UpdateValues();
        }
        /// <summary>
        /// Turns the row into the column header. It does not lay the columns out itself, so the new
        /// value caption is only placed by the next ResizeItem call.
        /// </summary>
        public void SetHeaderControl()
        {
            // set column headers to ctrl client
            lblAddress.Text = column_names[0];

            lblName.Text = column_names[1];

            lblType.Text = column_names[3];

            lblUnit.Text = column_names[4];

            lblPermRead.Text = column_names[5];

            lblPermWrite.Text = column_names[6];


            // create lbl control for listing header ctrl client value title
            if (this.Controls["header_value_control"] != null)
                this.Controls.Remove(this.Controls["header_value_control"]);

            LabelWithFrame ctrl = new LabelWithFrame();
            ctrl.Name = "header_value_control";
            ctrl.Text = column_names[2];
            ctrl.Dock = DockStyle.None;
            ctrl.TextAligmentHorisontal = StringAlignment.Center;
            ctrl.TextAligmentVertical = StringAlignment.Center;
            ctrl.BorderWidth = 0;
            ctrl.Font = lblPermRead.Font;

            this.Controls.Add(ctrl);   
            // Forces centered text on every framed label, including lblName, which the designer
            // aligns to Near.
            foreach (Control c in this.Controls)
            {
                if (c is LabelWithFrame)
                {
                    (c as LabelWithFrame).TextAligmentHorisontal = StringAlignment.Center;
                    (c as LabelWithFrame).Invalidate();
                }
            }
            // Takes effect on fonts only at the next ResizeItemFonts call.
            _isHeader = true;

        }
        /// <summary>
        /// The name given here is what every Controls["value_control"] lookup relies on. The key
        /// and click handlers bind the box to this row's item.
        /// </summary>
        private Control CreateNewEditFild(string name, StringAlignment stringAlignment, int brdWidth, bool ReadOnly)
        {
            TexBoxEx texBox = new TexBoxEx();
            texBox.Text = "";
            texBox.Name = name;
            texBox.Dock = DockStyle.None;
            texBox.Margin = new Padding(0);
            texBox.HorizontalAligment = HorizontalAlignment.Center;
            texBox.ForeColor = Theme.pelvetix_text_primary_independed;
            texBox.BorderWidth= brdWidth;
            texBox.Padding = new Padding(3);
            texBox.onKeyPressChangedEvent += TextBoxKeyPress;
            texBox.TextBoxClick += OnValueClick;
            texBox.AutoSize = false;
            texBox.ReadOnly = ReadOnly;

            return texBox;
        }

        private void OnValueClick(object sender, EventArgs e)
        {
            if (onItemValuePleaseUpdate != null)
                onItemValuePleaseUpdate.Invoke(modbusItem.address, modbusItem.s_value, modbusItem.type, this);
        }

        /// <summary>
        /// Recolors every text box and combo box child. Typing switches to Theme.text_primary to
        /// mark an uncommitted edit, and UpdateItemValue switches back after a value is applied.
        /// </summary>
        public void SetTextBoxForeColor(Color clr)
        {
            foreach (Control c in this.Controls)
            {
                if(c is TexBoxEx)
                {
                    (c as TexBoxEx).ForeColor = clr;
                    (c as TexBoxEx).Invalidate();
                }else if(c is ComboBox)
                {
                    (c as ComboBox).ForeColor = clr;
                    (c as ComboBox).Invalidate();
                }

            }
        }
        /// <summary>
        /// Return commits, Escape undoes the box's last edit, and any other key only marks the
        /// value as being edited.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (this.Controls["value_control"] != null)
                {
                    // The item is updated before the event fires, so a listener reading
                    // GetModbusItem sees the new text.
                    modbusItem.s_value = (this.Controls["value_control"] as TexBoxEx).Text;

                    // write back the new value to the desperate modbus controller
                    if (onItemValueChanged != null)
                        onItemValueChanged.Invoke(modbusItem.address, modbusItem.s_value, modbusItem.type, this);
                }
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                (this.Controls["value_control"] as TexBoxEx).Undo();
            }
            else
            {
                // user looks to change the value of rhe control
                SetTextBoxForeColor(Theme.text_primary);
            }
        }

        /// <summary>
        /// Entry point for values coming back from the device side; it overwrites any pending text
        /// in the box.
        /// </summary>
        public void SetValue(string value)
        {
            modbusItem.s_value = value;
            UpdateItemValue();
        }

        /// <summary>
        /// Returns the shared list itself, so changing it changes the titles for every row.
        /// </summary>
        static public List<string> GetColumnNames() { return column_names; }
        public ModBusItem GetModbusItem()
        {
            return modbusItem;
        }
        /// <summary>
        /// Rows are matched by register address alone.
        /// </summary>
        public bool isItem(UInt64 address)
        {
            return (modbusItem.address == address) ? true : false;
        }
        /// <summary>
        /// Does nothing when no item is set. The color loop reaches every child, including the
        /// value box, so all columns share the item's dark or light background.
        /// </summary>
        private void UpdateValues()
        {
            if (modbusItem != null)
            {
                lblAddress.Text = modbusItem.address.ToString();

                lblName.Text = modbusItem.name;

                lblType.Text = modbusItem.type;

                lblUnit.Text = modbusItem.unit;

                lblPermRead.Text = modbusItem.permission_read;

                lblPermWrite.Text = modbusItem.permission_write;


                foreach(Control c in this.Controls)
                {
                    c.BackColor = (modbusItem.dark) ? Theme.datagrideview_background_dark : Theme.datagrideview_background_light;
                }
                // set current item background color
                this.BackColor = (modbusItem.dark) ? Theme.datagrideview_background_dark : Theme.datagrideview_background_light;

                // set the Writable value to ctrl
                UpdateItemValue();
            }
        }
        /// <summary>
        /// Exact-type checks pick the branch. Text is set through Invoke when called from a non-UI
        /// thread. Any exception is only written to the console, leaving the previous text shown.
        /// </summary>
        private void UpdateItemValue()
        {
            try
            {
                Control ctrl = this.Controls["value_control"];
                if (ctrl != null)
                {
                    if (ctrl.GetType() == typeof(TexBoxEx)) 
                    {
                        string toolTip = modbusItem.s_value;
                        if ((ctrl as TexBoxEx).InvokeRequired)
                        {
                            ((TexBoxEx)ctrl).Invoke((MethodInvoker)(() =>
                            {
                                ((TexBoxEx)ctrl).Text = modbusItem.s_value;
                            }));
                        }
                        else
                        {
                            ((TexBoxEx)ctrl).Text = modbusItem.s_value;
                        }
                        (ctrl as TexBoxEx).SetToolTipText(toolTip);
                    }
                    else if (ctrl.GetType() == typeof(ComboBox))
                    {
                        (ctrl as ComboBox).SelectedValue = modbusItem.s_value;
                        // An editable drop-down also gets its Text set, because SelectedValue
                        // alone does not change the shown text.
                        if((ctrl as ComboBox).DropDownStyle == ComboBoxStyle.DropDown)
                            (ctrl as ComboBox).Text = modbusItem.s_value;
                    }

                    // Clears the edit-pending color set by TextBoxKeyPress once the stored value
                    // is displayed.
                    SetTextBoxForeColor(Theme.pelvetix_text_primary_independed);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine("UpdateItemValue Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Every column is a fraction of the client width, and every height is the full client
        /// height. For a width of 1000: address 0–80, name 80–330, value 350–600, type 600–650,
        /// unit 650–700, read 700–840, write 850–990.
        /// </summary>
        private void ResizeItem()
        {
            int width_time = (int)((float)this.ClientSize.Width * 0.05f);
            int width_adr = (int)((float)this.ClientSize.Width * 0.08f);
            int widthP = (int)((float)this.ClientSize.Width * 0.14f);
            int width_val = (int)((float)this.ClientSize.Width * 0.25f);
            int pos_div = (int)((float)this.ClientSize.Width * 0.35f);

   
            lblAddress.Location = new System.Drawing.Point(0, 0);
            lblAddress.Size = new System.Drawing.Size(width_adr, this.ClientSize.Height);

            lblName.Location = new System.Drawing.Point(width_adr, 0);
            lblName.Size = new System.Drawing.Size(width_val, this.ClientSize.Height);

            Control ctrl = this.Controls["value_control"];
            if (ctrl != null)
            {
                if (ctrl.GetType() == typeof(TexBoxEx))
                {
                    (ctrl as TexBoxEx).Location = new System.Drawing.Point(pos_div, 0);
                    (ctrl as TexBoxEx).Size = new System.Drawing.Size(width_val, this.ClientSize.Height);
                }
                else if (ctrl.GetType() == typeof(ComboBox))
                {
                    (ctrl as ComboBox).Location = new System.Drawing.Point(pos_div, 0);
                    (ctrl as ComboBox).Size = new System.Drawing.Size(width_val, this.ClientSize.Height);
                }
            }
            ctrl = this.Controls["header_value_control"];
            if (ctrl != null)
            {
                if (ctrl.GetType() == typeof(LabelWithFrame))
                {
                    (ctrl as LabelWithFrame).Location = new System.Drawing.Point(pos_div, 0);
                    (ctrl as LabelWithFrame).Size = new System.Drawing.Size(width_val, this.ClientSize.Height);
                }
            }

            lblType.Location = new System.Drawing.Point((int)((float)this.ClientSize.Width * 0.6f), 0);
            lblType.Size = new System.Drawing.Size(width_time, this.ClientSize.Height);

            lblUnit.Location = new System.Drawing.Point((int)((float)this.ClientSize.Width * 0.65f), 0);
            lblUnit.Size = new System.Drawing.Size(width_time, this.ClientSize.Height);

            lblPermRead.Location = new System.Drawing.Point((int)((float)this.ClientSize.Width * 0.70f), 0);
            lblPermRead.Size = new System.Drawing.Size(widthP, this.ClientSize.Height);

            lblPermWrite.Location = new System.Drawing.Point((int)((float)this.ClientSize.Width * 0.85f), 0);
            lblPermWrite.Size = new System.Drawing.Size(widthP, this.ClientSize.Height);


            

        }

        private void Modbus_RegsItemControl_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A zero size is skipped, since it would give a font scale of 0. Item rows are laid out
        /// only when a caller invokes this, because the Resize handler acts only for the header.
        /// </summary>
        public void OnMyResize()
        {
            if (this.ClientSize == new Size(0, 0)) return;

            ResizeItem();
            ResizeItemFonts();
        }
        private void Modbus_RegsItemControl_Resize(object sender, EventArgs e)
        {
            // Only the control named "ctrl_header" relays its own resize; other rows rely on
            // OnMyResize being called for them.
            if (this.ClientSize == new Size(0, 0)) return;

            if (this.Name.Equals("ctrl_header"))
            {
                OnMyResize();
            }
        }
        /// <summary>
        /// Font sizes scale with row height against a base of 40. For a height of 52 the scale is
        /// 1.3, header labels get 20.8, item labels 15.6, and the value box 20.8.
        /// </summary>
        private void ResizeItemFonts()
        {
            if (this.ClientSize == new Size(0, 0)) return;

            float scale = (float)this.ClientSize.Height / 40f;
            FontStyle currFontStyle = (_isHeader) ? FontStyle.Bold : FontStyle.Regular;
            float lbltextUnitSizePx = (_isHeader) ? 16 * scale : 12 * scale;

            Font textLable = ControlsUtilityFunktions.CreateNewFont(lbltextUnitSizePx, 1.0f, currFontStyle);

            float textBoxSizePx = 16f * scale;
            Font textbox = ControlsUtilityFunktions.CreateNewFont(textBoxSizePx, 1.0f, currFontStyle);

            foreach (Control c in this.Controls)
            {
                if(c is Label)
                {
                    (c as Label).Font = textLable;
                }
                else if(c is LabelWithFrame)
                {
                    (c as LabelWithFrame).Font = textLable;
                }
                else if(c is TexBoxEx)
                {
                    (c as TexBoxEx).FontOverride = textbox;
                    (c as TexBoxEx).Invalidate();
                }
            }
        }
        private void Modbus_RegsItemControl_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only when a value box exists, so header rows are left unchanged.
        /// </summary>
        public void SetValueAccess(bool ReadOnly)
        {
            Control ctrl = this.Controls["value_control"];
            if (ctrl != null)
            {
                ctrl.Enabled = ReadOnly;
            }
        }
    }
}
