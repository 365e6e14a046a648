/*
 * Shows the device picture in the left column and, on the right, a two-column table. Its first row
 * is the call of Z_WRITE_PDU, followed by one row per PDU item with its raw value from
 * Gripper_Interface. Load builds the table through the virtual CreateTableView, which derived
 * views may replace using InitRusultTable, AddItemToRow, SetTableRawSpan and TableFontResize in
 * that order. TableBorderWidth and ValueTextHorisontalAlignment are read each time a label is
 * made, so a derived view must set them in its constructor, before Load. Resize recomputes the
 * table font from the current row height.
 */
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    /// <summary>
    /// Summary view for a Siemens TIA controller: the device picture beside the call of the
    /// Z_WRITE_PDU block with the raw PDU values of the work piece as its arguments. Base of the
    /// other controller views, which set picture, the table style or their own CreateTableView.
    /// </summary>
    public class Wizard_Gripper_Summary_Tia : UserControl
    {
        private TableLayoutPanel tl_sumtabele;
        private PictureBox pictBox;
        private TableLayoutPanel tl_ResultsTable;
        private System.ComponentModel.IContainer components = null;

        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();

        /// <summary>
        /// Reads and writes the picture box directly; the base constructor sets the device image,
        /// and a derived constructor, which runs afterwards, can replace it.
        /// </summary>
        protected Image picture
        {
            get { return pictBox.Image; }
            set { pictBox.Image = value; }
        }

        /// <summary>
        /// Border width of the table labels (0: no frame).
        /// </summary>
        protected int TableBorderWidth = 1;

        protected StringAlignment ValueTextHorisontalAlignment = StringAlignment.Far;

        public Wizard_Gripper_Summary_Tia()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates pictBox.
            picture = _gripperInterface.imageDevice;
        }

        /// <summary>
        /// One row per entry of ListOfPduItems, in that order, with the raw stored values.
        /// </summary>
        public virtual void CreateTableView()
        {
            InitRusultTable();
            AddItemToRow("CALL \"Z_WRITE_PDU\"", "ctrl_call", "");
            // Items the switch does not name are skipped and add no row; all values are widened to
            // long for display.
            foreach (E_WP_ITEM_TYPES item in _gripperInterface.ListOfPduItems)
            {
                long value;
                switch (item)
                {
                    case E_WP_ITEM_TYPES.deviceMode: value = _gripperInterface.byteDeviceMode; break;
                    case E_WP_ITEM_TYPES.basePosition: value = _gripperInterface.i64BasePosition; break;
                    case E_WP_ITEM_TYPES.shiftPosition: value = _gripperInterface.i64ShiftPosition; break;
                    case E_WP_ITEM_TYPES.teachPosition: value = _gripperInterface.i64TeachPosition; break;
                    case E_WP_ITEM_TYPES.workPosition: value = _gripperInterface.i64WorkPosition; break;
                    case E_WP_ITEM_TYPES.driveVelocity: value = _gripperInterface.byteDriveVelocity; break;
                    case E_WP_ITEM_TYPES.gripForce: value = _gripperInterface.byteGrippingForce; break;
                    case E_WP_ITEM_TYPES.positionTolerance: value = _gripperInterface.bytePositionTolerance; break;
                    default: continue;
                }
                // The caption label is named ctrl_ plus the item name and its value label gets
                // _value appended, for example ctrl_gripForce and ctrl_gripForce_value.
                AddItemToRow("    " + item.ToString() + " :=", "ctrl_" + item.ToString(), value.ToString());
            }
            // The span depends on the final RowCount, so it is set after all rows exist; the font
            // uses the row count too, so it is set last.
            SetTableRawSpan();
            TableFontResize();
        }

        /// <summary>
        /// Empties the table. AddItemToRow uses RowCount as the index of the next row.
        /// </summary>
        protected void InitRusultTable()
        {
            tl_ResultsTable.Controls.Clear();
            tl_ResultsTable.RowStyles.Clear();
            tl_ResultsTable.ColumnStyles.Clear();
            tl_ResultsTable.RowCount = 0;
            tl_ResultsTable.ColumnCount = 2;
            tl_ResultsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70));
            tl_ResultsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
        }

        /// <summary>
        /// Adds one caption/value row at index RowCount and then increments RowCount; all rows
        /// share the height equally.
        /// </summary>
        protected void AddItemToRow(string strLabelCaption, string strLabelName, string strValue)
        {
            // Example: with two rows present the new size is 100 / 3 = 33.3 %, given to the two
            // old rows and the new one alike.
            float fSizepercent = 100.0f / (tl_ResultsTable.RowCount + 1);
            foreach (RowStyle rowStyle in tl_ResultsTable.RowStyles)
            {
                rowStyle.SizeType = SizeType.Percent;
                rowStyle.Height = fSizepercent;
            }
            tl_ResultsTable.RowStyles.Add(new RowStyle(SizeType.Percent, fSizepercent));

            tl_ResultsTable.Controls.Add(CreateLabel(strLabelName, strLabelCaption, StringAlignment.Near), 0, tl_ResultsTable.RowCount);
            tl_ResultsTable.Controls.Add(CreateLabel(strLabelName + "_value", strValue, ValueTextHorisontalAlignment), 1, tl_ResultsTable.RowCount);
            // The labels above are placed at the old RowCount, so incrementing it last makes it
            // both the row count and the next free index.
            tl_ResultsTable.RowCount++;
        }

        private LabelWithFrame CreateLabel(string name, string text, StringAlignment alignment)
        {
            LabelWithFrame lbl = new LabelWithFrame();
            lbl.Name = name;
            lbl.ForeColor = Color.FromArgb(246, 246, 246);
            lbl.TextAligmentHorisontal = alignment;
            lbl.TextAligmentVertical = StringAlignment.Center;
            // Read when the label is created; changing TableBorderWidth later leaves labels
            // already made unchanged.
            lbl.BorderWidth = TableBorderWidth;
            lbl.BorderColor = Color.FromArgb(246, 246, 246);
            lbl.Dock = DockStyle.Fill;
            lbl.Text = text;
            return lbl;
        }

        /// <summary>
        /// Fewer than 5 rows cover 2 of the outer table's four rows, 5 to 7 rows cover 3, more all 4.
        /// </summary>
        protected void SetTableRawSpan()
        {
            // The outer table has four 25 % rows. Example: the call row plus eight items gives 9
            // rows, which span all four; the call row with three items gives 4 rows, which span
            // two, half the height.
            if (tl_ResultsTable.RowCount < 5)
                tl_sumtabele.SetRowSpan(tl_ResultsTable, 2);
            else if (tl_ResultsTable.RowCount < 8)
                tl_sumtabele.SetRowSpan(tl_ResultsTable, 3);
            else
                tl_sumtabele.SetRowSpan(tl_ResultsTable, 4);
        }

        /// <summary>
        /// Font size is 30% of the row height.
        /// </summary>
        protected void TableFontResize()
        {
            // Skips the resize when there are no rows, which would divide by zero, or when the
            // table has no height, which would give a zero font size.
            if (tl_ResultsTable.RowCount > 0 && tl_ResultsTable.ClientSize.Height > 0)
            {
                // Example: a table 400 px high with 10 rows gives 0.3 * 400 / 10 = 12.
                float fonSize = 0.3f * tl_ResultsTable.ClientSize.Height / tl_ResultsTable.RowCount;
                Font newFont = ControlsUtilityFunktions.CreateNewFont(fonSize, 2, FontStyle.Regular);
                foreach (Control ctrl in tl_ResultsTable.Controls)
                {
                    if (ctrl is LabelWithFrame)
                        ctrl.Font = newFont;
                }
            }
        }

        private void Wizard_Gripper_Summary_Tia_Load(object sender, System.EventArgs e)
        {
            pictBox.BringToFront();
            CreateTableView();
        }

        private void Wizard_Gripper_Summary_Tia_Resize(object sender, System.EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0))
                return;
            TableFontResize();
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
        /// The picture fills the left 40 % column over all four rows; the results table starts in
        /// row 0 of the right 60 % column, and SetTableRawSpan sets its row span later.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_sumtabele = new TableLayoutPanel();
            this.pictBox = new PictureBox();
            this.tl_ResultsTable = new TableLayoutPanel();
            this.tl_sumtabele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_sumtabele
            // 
            this.tl_sumtabele.ColumnCount = 2;
            this.tl_sumtabele.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tl_sumtabele.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tl_sumtabele.Controls.Add(this.pictBox, 0, 0);
            this.tl_sumtabele.Controls.Add(this.tl_ResultsTable, 1, 0);
            this.tl_sumtabele.Dock = DockStyle.Fill;
            this.tl_sumtabele.Name = "tl_sumtabele";
            this.tl_sumtabele.RowCount = 4;
            this.tl_sumtabele.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tl_sumtabele.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tl_sumtabele.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tl_sumtabele.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tl_sumtabele.Size = new Size(719, 448);
            // 
            // pictBox
            // 
            this.pictBox.Dock = DockStyle.Fill;
            this.pictBox.Margin = new Padding(20);
            this.pictBox.Name = "pictBox";
            this.pictBox.Padding = new Padding(5);
            this.tl_sumtabele.SetRowSpan(this.pictBox, 4);
            this.pictBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictBox.TabStop = false;
            // 
            // tl_ResultsTable
            // 
            this.tl_ResultsTable.ColumnCount = 2;
            this.tl_ResultsTable.Dock = DockStyle.Fill;
            this.tl_ResultsTable.Margin = new Padding(10);
            this.tl_ResultsTable.Name = "tl_ResultsTable";
            // 
            // Wizard_Gripper_Summary_Tia
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_sumtabele);
            this.Name = "Wizard_Gripper_Summary_Tia";
            this.Size = new Size(719, 448);
            this.Load += new System.EventHandler(this.Wizard_Gripper_Summary_Tia_Load);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_Summary_Tia_Resize);
            this.tl_sumtabele.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
