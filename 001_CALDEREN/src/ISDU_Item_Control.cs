/*
 * Shows one row of an ISDU parameter table, or the table's header row, with index, subindex, name,
 * value, rights, type and IO-Link type columns. SetItemValues stores an ISDU_Item, builds the
 * value cell from the item's rights and its dictSingleValues (an editable text box, a read-only
 * text box or a combo box), lays the columns out and fills them from the item. Committed edits
 * raise onItemValueChanged, and clicks on a cell raise onItemValuePleaseUpdate; both pass this
 * control so a handler can call SetValue or SetTextBoxForeColor on it. The collapse button raises
 * onItemCollapsStateChangedEvent on record rows and onHeaderRefreshClick on the header. Most
 * handlers read isduItem without a null check, so SetItemValues must run before user input reaches
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Layouts;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN
{
    public partial class ISDU_Item_Control : UserControl
    {
        /// <summary>
        /// Returns the shared static list itself, so a caller that changes it changes the header
        /// texts and dictionary keys of every instance.
        /// </summary>
        static public List<string> GetColumnNames()
        {
            return column_names;
        }
        /// <summary>
        /// The positions are fixed and used by index throughout: 0 idx, 1 sdx, 2 name, 3 value, 4
        /// rights, 5 type, 6 iol_type. Column 3 has no designer label, because the value cell is
        /// created at run time.
        /// </summary>
        static List<string> column_names = new List<string>() { "idx", "sdx", "name", "value", "rights", "type", "iol_type" };


        /// <summary>
        /// Data for one row. A non-null dictSingleValues maps stored keys to display texts, dark
        /// picks the darker of two row backgrounds, and record makes the collapse button visible.
        /// </summary>
        public class ISDU_Item
        {
            public int index = 0;
            public int subindex = 0;
            public string name = string.Empty;
            public string value = string.Empty;
            public _PARAMETERS.E_RIGHTS rights = _PARAMETERS.E_RIGHTS.NONE;
            public E_DATA_TYPE type = E_DATA_TYPE.UNKNOWN;
            public string iolink_type = string.Empty;
            public bool record = false;
            public List<_PARAMETERS.ST_ISDU_OBJ> recordItems = new List<_PARAMETERS.ST_ISDU_OBJ>();
            public bool dark = false;
            public Dictionary<string, string> dictSingleValues = null;
            public bool bRangesDefined = false;
            public bool bSubindexAccessSupported = true;
        }



        

        public event EventItemCollapsStateChanged onItemCollapsStateChangedEvent;
        public delegate void EventItemCollapsStateChanged(int index, int subindex, bool collapsed);
        public event EventItemValueChanged onItemValueChanged;
        public event EventItemValueChanged onItemValuePleaseUpdate;
        /// <summary>
        /// cl is the sending row control, so a listener can write back a read value or recolor the
        /// cell without looking the row up.
        /// </summary>
        public delegate void EventItemValueChanged(int index, int subindex, string value, E_DATA_TYPE type, Control cl);
        public event EventHeaderRefreshChanged onHeaderRefreshClick;
        public delegate void EventHeaderRefreshChanged();
        /// <summary>
        /// Set only by SetHeaderControl. It makes fonts bold on resize, turns the button into a
        /// refresh trigger and makes CollapsItem do nothing.
        /// </summary>
        private bool _isHeader = false;
        /// <summary>
        /// Text of the combo box when it gained focus, compared on Leave to find out whether typed
        /// text changed.
        /// </summary>
        private string strCmbEntryValue = string.Empty;

        /// <summary>
        /// Null until SetItemValues runs.
        /// </summary>
        private ISDU_Item isduItem = null;

        /// <summary>
        /// User painting with double buffering reduces flicker while rows are redrawn, and Dock
        /// Fill makes the row fill the area its parent gives it.
        /// </summary>
        public ISDU_Item_Control()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            _isHeader = false;
            Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Replaces the value cell on every call. With RW or WO rights a dictionary yields a combo
        /// box and no dictionary an editable text box; any other rights yield a read-only text box.
        /// ResizeItem runs before UpdateValues so the new cell is placed before it is filled.
        /// </summary>
        public void SetItemValues(ISDU_Item item)
        {
            isduItem = item;

            // Controls[name] returns the first match, so the old cell is removed to keep exactly
            // one control named value_control.
            if (Controls["value_control"] != null)
                Controls.Remove(Controls["value_control"]);
            if (item.rights == _PARAMETERS.E_RIGHTS.RW || item.rights == _PARAMETERS.E_RIGHTS.WO)
            {
                if(isduItem.dictSingleValues != null)
                {
                    this.Controls.Add(CreateNewComboBoxFild("value_control"));
                }
                else
                {
                    this.Controls.Add(CreateNewEditFild("value_control", StringAlignment.Near, 0, false));
                }
            }
            else
            {
                this.Controls.Add(CreateNewEditFild("value_control", StringAlignment.Near, 0, true));
            }
            ResizeItem();
            UpdateValues();
        }
        /// <summary>
        /// Turns the row into the header: the column names become the label texts, and the button
        /// shows an image instead of "+".
        /// </summary>
        public void SetHeaderControl()
        {
          
            lblIndex.Text = column_names[0];
            lblSIndex.Text = column_names[1];
            lblName.Text = column_names[2];
            lblRights.Text = column_names[4];
            lblType.Text = column_names[5];
            lblIoLinkType.Text = column_names[6];
            btnCollaps.Text = string.Empty;
            btnCollaps.BorderColor = Theme.background;
            btnCollaps.Image = Properties.Resources.Update;
            // Repeated calls replace the header's value label rather than stacking copies.
            if (Controls["header_value_control"] != null)
                Controls.Remove(Controls["header_value_control"]);
            
            LabelWithFrame lbl = new LabelWithFrame();
            lbl.Name = "header_value_control";
            lbl.Text = column_names[3];
            lbl.Dock = DockStyle.None;
            lbl.TextAligmentHorisontal = StringAlignment.Center;
            lbl.TextAligmentVertical = StringAlignment.Center;
            lbl.BorderWidth = 0;
            lbl.Font = lblRights.Font;
            Controls.Add(lbl);

            // Overrides the Near alignment that the name label gets from the designer, so every
            // header caption is centered.
            foreach (Control c in Controls)
            {
                if (c is LabelWithFrame)
                {
                    (c as LabelWithFrame).TextAligmentHorisontal = StringAlignment.Center;
                }
            }
            _isHeader = true;
        }

        /// <summary>
        /// Binds the dictionary as an array of key/value pairs, so the list shows display texts and
        /// SelectedValue holds the key. With ranges defined the DropDown style also accepts typed
        /// values outside the list; otherwise DropDownList allows only listed entries.
        /// </summary>
        private Control CreateNewComboBoxFild(string name)
        {
            ComboBox cmb = new ComboBox();
            cmb.Name = name;
            cmb.Dock = DockStyle.None;
            cmb.Margin = new Padding(0);
            cmb.Items.Clear();
            KeyValuePair<string, string>[] dctVaraiants = isduItem.dictSingleValues.ToArray();
            cmb.DataSource = dctVaraiants;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
            cmb.FlatStyle = FlatStyle.Popup;
            cmb.ForeColor = Theme.pelvetix_text_primary_independed;
            cmb.DropDownStyle = isduItem.bRangesDefined == true ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            cmb.BackColor = isduItem.dark ? Theme.datagrideview_background_dark : Theme.datagrideview_background_light;
            cmb.SelectedValue = isduItem.value;
            cmb.AutoSize = false;
            cmb.DropDown += cmb_Value_DropDown;
            cmb.DropDownClosed += cmb_Value_DropDownClosed;
            cmb.KeyPress += OnComboBoxKeyPress;
            cmb.Enter += OnComboBoxEnter;
            cmb.Leave += OnComboBoxLeave;
            cmb.DrawItem += cmb_Value_DrawItem;
            return cmb;
        }

        /// <summary>
        /// Fills the entry with the row's background shade and draws the item's ToString text,
        /// which for a KeyValuePair renders as "[key, value]".
        /// </summary>
        private void cmb_Value_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (!(cmb != null && e.Index >= 0 && e.Index < cmb.Items.Count)) return;
            // The guard above already rules out negative indexes, so index always equals e.Index.
            int index = e.Index >= 0 ? e.Index : 0;
            Brush br_normal = new SolidBrush(this.isduItem.dark ? Theme.datagrideview_background_dark : Theme.datagrideview_background_light);
            Brush foreColor = new SolidBrush(Theme.pelvetix_text_primary_independed);
            e.DrawBackground();
            using (br_normal) e.Graphics.FillRectangle(br_normal, e.Bounds);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (foreColor) e.Graphics.DrawString(cmb.Items[index].ToString(), e.Font,
            foreColor, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void cmb_Value_DropDown(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            cmb.ForeColor = Theme.pelvetix_text_primary_independed;
        }

        /// <summary>
        /// Commits a picked entry's key when the list closes. A null SelectedValue, meaning no
        /// entry matches, commits nothing.
        /// </summary>
        private void cmb_Value_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            if (cmb.SelectedValue == null)
                return;
            isduItem.value = cmb.SelectedValue.ToString();
            if (onItemValueChanged != null)
                onItemValueChanged(isduItem.index, isduItem.subindex, isduItem.value, isduItem.type, this);
        }

        /// <summary>
        /// Return commits the selected entry's key, or the typed text when nothing is selected,
        /// which only the DropDown style allows. Any other key recolors the cell with text_primary
        /// to mark an uncommitted edit, until UpdateItemValue restores the normal color.
        /// </summary>
        private void OnComboBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (cmb.SelectedIndex > -1) isduItem.value = cmb.SelectedValue.ToString();
                else isduItem.value = cmb.Text;

                if (onItemValueChanged != null)
                    onItemValueChanged(isduItem.index, isduItem.subindex, isduItem.value, isduItem.type, this);
            }
            else
            {
                SetTextBoxForeColor(Theme.text_primary);
            }
        }
        /// <summary>
        /// Commits typed text on focus loss, but only when no entry is selected and the text
        /// differs from the text at Enter; picked entries were already committed on DropDownClosed
        /// or Return.
        /// </summary>
        private void OnComboBoxLeave(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            if (cmb.SelectedValue != null)
                return;
            if (!strCmbEntryValue.Equals(cmb.Text))
            {
                isduItem.value = cmb.Text;
                if (onItemValueChanged != null)
                    onItemValueChanged(isduItem.index, isduItem.subindex, isduItem.value, isduItem.type, this);
            }
        }
        private void OnComboBoxEnter(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            strCmbEntryValue = cmb.Text;
        }
        /// <summary>
        /// Both callers pass a border width of 0. Clicks on the box go to OnValueClick like clicks
        /// on the labels, so clicking the value also asks listeners for a fresh read.
        /// </summary>
        private Control CreateNewEditFild(string name, StringAlignment stringAlignment, int brdWidth, bool ReadOnly)
        {
            TexBoxEx textBox = new TexBoxEx();
            textBox.Text = "";
            textBox.Name = name;
            textBox.Dock = DockStyle.None;
            textBox.Margin = new Padding(0);
            textBox.HorizontalAligment = HorizontalAlignment.Center;
            textBox.ForeColor = Theme.pelvetix_text_primary_independed;
            textBox.BorderWidth = brdWidth;
            textBox.Padding = new Padding(3);
            textBox.onKeyPressChangedEvent += TextBoxKeyPress;
            textBox.TextBoxClick += OnValueClick;
            textBox.AutoSize = false;
            textBox.ReadOnly = ReadOnly;
            return textBox;
        }

        /// <summary>
        /// Does not change the value itself; it only passes the stored value so listeners can fetch
        /// the current one and write it back through SetValue.
        /// </summary>
        private void OnValueClick(object sender, EventArgs e)
        {
            if (onItemValuePleaseUpdate != null)
                onItemValuePleaseUpdate(isduItem.index, isduItem.subindex, isduItem.value, isduItem.type, this);
        }

        /// <summary>
        /// Changes the color of every text box and combo box among the children; the color tells
        /// the user whether the shown value is committed or still being edited.
        /// </summary>
        public void SetTextBoxForeColor(Color clr)
        {
            foreach (Control c in Controls)
            {
                if(c is TexBoxEx)
                {
                    (c as TexBoxEx).ForeColor = clr;
                    (c as TexBoxEx).Invalidate();
                }
                else if(c is ComboBox)
                {
                    (c as ComboBox).ForeColor = clr;
                    (c as ComboBox).Invalidate();
                }
            }
        }

        /// <summary>
        /// Return commits the box text, Escape undoes the last edit in the box, and any other key
        /// marks the value as edited but uncommitted.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (Controls["value_control"] != null)
                {
                    isduItem.value = (Controls["value_control"] as TexBoxEx).Text;
                    if (onItemValueChanged != null)
                        onItemValueChanged(isduItem.index, isduItem.subindex, isduItem.value, isduItem.type, this);
                }
            }
            else if(e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                (Controls["value_control"] as TexBoxEx).Undo();
            }
            else
            {
                SetTextBoxForeColor(Theme.text_primary);
            }
        }

        /// <summary>
        /// Identifies a row by its index/subindex pair, e.g. so a listener can find the row a read
        /// result belongs to.
        /// </summary>
        public bool isItem(int index, int subindex)
        {
            return isduItem.index == index && isduItem.subindex == subindex;
        }

        public ISDU_Item GetIsduItem()
        {
            return isduItem;
        }

        /// <summary>
        /// Builds the row from the displayed texts, not from isduItem, so subrows give an empty idx
        /// and rights and type come out lower case. The value is the text box text, the combo box
        /// key, or the typed combo text when nothing is selected. The type check is exact, and
        /// iol_type is not added, so the dictionary has six keys.
        /// </summary>
        public Dictionary<string, string> GetIsduItemAsDict()
        {
            Dictionary<string,string> dict = new Dictionary<string, string>();
            dict.Add(column_names[0], lblIndex.Text);
            dict.Add(column_names[1], lblSIndex.Text);
            dict.Add(column_names[2], lblName.Text);
            if (Controls["value_control"] != null)
            {
                if (Controls["value_control"].GetType() == typeof(TexBoxEx))
                    dict.Add(column_names[3], (Controls["value_control"] as TexBoxEx).Text);
                else if (Controls["value_control"].GetType() == typeof(ComboBox ))
                    dict.Add(column_names[3], (Controls["value_control"] as ComboBox).SelectedValue != null ? (Controls["value_control"] as ComboBox).SelectedValue.ToString() : Controls["value_control"].Text);
                else
                    dict.Add(column_names[3], string.Empty);
            }
            else
                dict.Add(column_names[3], string.Empty);
            dict.Add(column_names[4], lblRights.Text);
            dict.Add(column_names[5], lblType.Text);
            return dict;
        }
        /// <summary>
        /// Updates model and display without raising any event, so a listener can write a read
        /// result back without a second change notification.
        /// </summary>
        public void SetValue(string value)
        {
            isduItem.value = value;
            UpdateItemValue();

        }
        /// <summary>
        /// idx is shown only on subindex 0 rows: index 16 subindex 0 shows "16" and "0", while
        /// index 16 subindex 2 shows an empty idx and "2". Rights and type show their enum names in
        /// lower case, and the row shade applies to every child as well as the row.
        /// </summary>
        private void UpdateValues()
        {
            if (isduItem != null)
            {
                lblIndex.Text = isduItem.subindex == 0 ? isduItem.index.ToString() : string.Empty;
                lblSIndex.Text = isduItem.subindex.ToString();
                lblName.Text = isduItem.name.ToString();
                lblRights.Text = isduItem.rights.ToString().ToLower();
                lblType.Text = isduItem.type.ToString().ToLower();
                lblIoLinkType.Text = isduItem.iolink_type.ToLower();
                btnCollaps.Visible = isduItem.record;
                foreach (Control c in Controls)
                {

                    c.BackColor = isduItem.dark ? Theme.datagrideview_background_dark : Theme.datagrideview_background_light;
                }
                BackColor = isduItem.dark ? Theme.datagrideview_background_dark : Theme.datagrideview_background_light;
                UpdateItemValue();
            }
        }

        /// <summary>
        /// For a text box the raw value is shown and the tooltip takes the dictionary text for that
        /// key; on a missing key TryGetValue sets val to null. For a combo box the key is selected.
        /// </summary>
        private void UpdateItemValue()
        {
            if (Controls["value_control"] != null)
            {
                if (Controls["value_control"].GetType() == typeof(TexBoxEx))
                {
                    string val = isduItem.value;
                    if (isduItem.dictSingleValues != null)
                        isduItem.dictSingleValues.TryGetValue(isduItem.value, out val);
                    (Controls["value_control"] as TexBoxEx).Text = isduItem.value;
                    (Controls["value_control"] as TexBoxEx).SetToolTipText(val);
                }
                else if (Controls["value_control"].GetType() == typeof(ComboBox))
                {
                    (Controls["value_control"] as ComboBox).SelectedValue = isduItem.value;
                    // In the editable style a value that matches no key leaves no selection, so
                    // the text is set directly to keep the value visible.
                    if((Controls["value_control"] as ComboBox).DropDownStyle == ComboBoxStyle.DropDown)
                        (Controls["value_control"] as ComboBox).Text = isduItem.value.ToString();
                }
                // Writing a value restores the normal color, which ends the edited marking set on
                // keypress.
                SetTextBoxForeColor(Theme.pelvetix_text_primary_independed);
            }
        }
        /// <summary>
        /// Columns take fixed shares of the width (5, 10, 7, 25, 25, 8, 10 and 10 percent), adding
        /// up to the full row. At width 880: button 0 to 44, idx at 44 with width 88, sdx at 132
        /// with width 61 (61.6 truncated), name at 193 with width 220, value at 413 with width 220.
        /// Truncation can leave one-pixel gaps.
        /// </summary>
        private void ResizeItem()
        {
            int brdWidth = (int)(ClientSize.Width * 0.05f);
            btnCollaps.Location = new Point(0, 0);
            btnCollaps.Size = new Size((int)(ClientSize.Width * 0.05f), ClientSize.Height);

            lblIndex.Location = new Point((int)(ClientSize.Width * 0.05f), 0);
            lblIndex.Size = new Size((int)(ClientSize.Width * 0.1f), ClientSize.Height);

            lblSIndex.Location = new Point((int)(ClientSize.Width * 0.15f), 0);
            lblSIndex.Size = new Size((int)(ClientSize.Width * 0.07f), ClientSize.Height);

            lblName.Location = new Point((int)(ClientSize.Width * 0.22f), 0);
            lblName.Size = new Size((int)(ClientSize.Width * 0.25f), ClientSize.Height);


            if (Controls["value_control"] != null)
            {
                if (Controls["value_control"].GetType() == typeof(TexBoxEx))
                {
                    (Controls["value_control"] as TexBoxEx).Location = new Point((int)(ClientSize.Width * 0.47f), 0);
                    (Controls["value_control"] as TexBoxEx).Size = new Size((int)(ClientSize.Width * 0.25f), ClientSize.Height);
                }
                else if (Controls["value_control"].GetType() == typeof(ComboBox))
                {
                    (Controls["value_control"] as ComboBox).Location = new Point((int)(ClientSize.Width * 0.47f), 0);
                    (Controls["value_control"] as ComboBox).Size = new Size((int)(ClientSize.Width * 0.25f), ClientSize.Height);
                }
            }

            lblRights.Location = new Point((int)(ClientSize.Width * 0.72f), 0);
            lblRights.Size = new Size((int)(ClientSize.Width * 0.08f), ClientSize.Height);

            lblType.Location = new Point((int)(ClientSize.Width * 0.8f), 0);
            lblType.Size = new Size((int)(ClientSize.Width * 0.1f), ClientSize.Height);

            lblIoLinkType.Location = new Point((int)(ClientSize.Width * 0.9f), 0);
            lblIoLinkType.Size = new Size((int)(ClientSize.Width * 0.1f), ClientSize.Height);
        }

        private void ISDU_Item_Control_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A zero client size is skipped. The font size scales with row height over 40, so a
        /// 35-pixel row gets 16 × 0.875 = 14; header rows get bold fonts.
        /// </summary>
        private void ISDU_Item_Control_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0,0))
                return;
            float i_frntfctr = ClientSize.Height / 40.0f;
            System.Drawing.FontStyle fstyle = _isHeader == true ? FontStyle.Bold : FontStyle.Regular;
            Font fnt_bu = ControlsUtilityFunktions.CreateNewFont(16.0f * i_frntfctr, 1.0f, fstyle);
            Font fnt_lbl = ControlsUtilityFunktions.CreateNewFont(16.0f * i_frntfctr, 1.0f, fstyle);
            Font fnt_cmb = ControlsUtilityFunktions.CreateNewFont(16.0f * i_frntfctr, 1.0f, fstyle);
            Font fnt_txt = ControlsUtilityFunktions.CreateNewFont(16.0f * i_frntfctr, 1.0f, fstyle);
            Font fnt_lblWF = ControlsUtilityFunktions.CreateNewFont(16.0f * i_frntfctr, 1.0f, fstyle);
            ResizeItem();
            foreach (Control c in Controls)
            {
                if (c is Label)
                    (c as Label).Font = fnt_lbl;
                else if (c is LabelWithFrame)
                    (c as LabelWithFrame).Font = fnt_lbl;
                else if (c is Button)
                    (c as Button).Font = fnt_bu;
                else if (c is TexBoxEx)
                {
                    (c as TexBoxEx).FontOverride = fnt_txt;
                    (c as TexBoxEx).Invalidate();
                }
                else if (c is ComboBox)
                { 
                    (c as ComboBox).Font = fnt_cmb;
                    (c as ComboBox).Margin = new Padding(0,(int)(fnt_cmb.Size * 0.3f),0,0);

                }

            }
        }

        private void ISDU_Item_Control_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only on visible buttons of non-header rows: true shows "-" and raises the event
        /// with collapsed true, false shows "+" and raises false. The event fires even when the
        /// state does not change.
        /// </summary>
        public void CollapsItem(bool collaps)
        {
            if (btnCollaps.Visible == true && !_isHeader)
            {
                    if (collaps)
                    {
                        btnCollaps.Text = "-";
                        if (onItemCollapsStateChangedEvent != null)
                            onItemCollapsStateChangedEvent(isduItem.index, isduItem.subindex, true);
                    }
                    else
                    {
                        btnCollaps.Text = "+";
                        if (onItemCollapsStateChangedEvent != null)
                            onItemCollapsStateChangedEvent(isduItem.index, isduItem.subindex, false);
                    }
            }

        }

        /// <summary>
        /// On the header the button requests a refresh. On other rows the current text decides the
        /// direction: "+" calls CollapsItem(true), anything else calls CollapsItem(false).
        /// </summary>
        private void btnCollaps_Click(object sender, EventArgs e)
        {
            if(btnCollaps.Visible == true)
            {
                if(this._isHeader)
                {
                    if(onHeaderRefreshClick != null)
                        onHeaderRefreshClick();
                }
                else
                {
                    if (btnCollaps.Text == "+")
                    {
                        CollapsItem(true);
                    }
                    else
                    {
                        CollapsItem(false);
                    }
                }

            }
            
        }

        /// <summary>
        /// The argument goes straight to Enabled, so passing true enables the value cell and false
        /// disables it.
        /// </summary>
        public void SetValueAccess(bool ReadOnly)
        {
            if (Controls["value_control"] != null)
            {
                this.Controls["value_control"].Enabled = ReadOnly;
            }

        }
    }
}
