/*
 * A resizable table of workpiece items: each WorkPieceAdminViewItem becomes one
 * WorkPieceTabeleItem row in tl_WpItems, under a two-label header. FillTableGried always starts
 * from ClearContainer, then adds one fixed-height row per item and decides whether scrolling is
 * needed. The resize handler derives _heightScaleFactor from the control height and applies it to
 * existing row heights and the header font; FillTableGried reads the same factor for new rows.
 * Comment edits raised by rows are relayed outward through onCommentChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.WorkPieceAdmin
{
    public partial class WPTabeleGrid : UserControl, Interfaces.ILanguageChangable
    {

        public WPTabeleGrid()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            Utility.ControlExtensions.DoubleBuffered(tl_WpItems, true);
            // Until the first non-empty resize the factor stays 1.0, so rows filled before then
            // are 40 pixels high.
            _heightScaleFactor = (float)1.0;
        }

        private void WPTabeleGrid_Load(object sender, EventArgs e)
        {
            // Clearing on load removes the row and column styles the designer set, so the item
            // table starts empty with a single full-width column.
            ClearContainer();
        }

        //------------------------------------------------------------------------------------------
        private void WPTabeleGrid_Resize(object sender, EventArgs e)
        {
            // this is to prevent crash because there seems to be an resize-event where width/height is set to 0 - then a handler would divive by zero !!
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;
            // The factor scales from a 460-pixel reference height: a client height of 920 gives
            // 2.0, so rows become 80 pixels and the header font 32 points.
            _heightScaleFactor = (this.ClientSize.Height / (float)460.0);

            int rowHeight = (int)(_heightScaleFactor*40); 
            tl_WpItems.AutoScroll = false;
            // Every existing row, including those added by FillTableGried, is resized in place
            // rather than rebuilt.
            foreach (System.Windows.Forms.RowStyle RS in tl_WpItems.RowStyles)
            {
                RS.SizeType = System.Windows.Forms.SizeType.Absolute;
                RS.Height = rowHeight;
            }

            // Reserving the scrollbar width on both tables keeps the header columns aligned with
            // the item columns whether or not the scrollbar is showing.
            tl_WpItems.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            tl_TableHeader.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);

            SetScrollBar();

            float fontsize = 16*_heightScaleFactor;
            var font = Utility.ControlsUtilityFunktions.CreateNewFont(fontsize,1,FontStyle.Bold);
            lblInWorkPiece.Font = font;
            lblPduActuel.Font = font;

        }

        //--------------------------------------------------------------------------------------------------------
        private void WPTabeleGrid_VisibleChanged(object sender, EventArgs e)
        {
            // Work is done only while the control is being disposed; dropping the subscriber
            // afterwards stops rows from raising comment events to an outside handler.
            if (this.Disposing)
            {
                // Delete all items before leaving the sheet
                ClearContainer();
                onCommentChanged = null;
            }
       }

        public void ChangeFormLanguage()
        {
           lblInWorkPiece.Text = _lang.GetLanguageText("localisetiontext_In_work_piece");

            lblPduActuel.Text = _lang.GetLanguageText("localisetiontext_To_save");

            foreach (Control c in tl_WpItems.Controls)
            {
                if (c is Interfaces.ILanguageChangable)
                {
                    (c as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------
        public void FillTableGried(WorkPieceAdminViewItem[] wpItems = null, bool bInWpVisible = true)
        {
            ClearContainer();
            if (wpItems != null)
            {
                // A null argument keeps the previously stored array, so a call with only a new
                // visibility flag rebuilds the same items; Clone copies the array but shares the
                // item objects.
                _wpItems = (WorkPieceAdminViewItem[])wpItems.Clone();
            }
            _bInWpVisible = bInWpVisible;

            if (_wpItems != null)
            {
                foreach (WorkPieceAdminViewItem item in _wpItems)
                {
                    WorkPieceTabeleItem newItem = new WorkPieceTabeleItem(item, 30);
                    // Comment and app-specific-tag rows always show their in-workpiece column;
                    // other row types follow the flag.
                    if (item.itemType != Enums.E_WP_ITEM_TYPES.comments && item.itemType != Enums.E_WP_ITEM_TYPES.appSpecTag)
                        newItem.bInWpVieseble = _bInWpVisible;
                    else
                        newItem.bInWpVieseble = true;

                    if (item.itemType == Enums.E_WP_ITEM_TYPES.comments)
                        newItem.onValueChanged += OnCommentChanged;
                    newItem.Dock = DockStyle.Fill;
                    newItem.Margin = new Padding(3, 0, 3, 0);

                    int rowHeight = (int)(_heightScaleFactor*40);

                    // After ClearContainer RowCount is 1, so the first item lands in row 0 and
                    // each item then adds its row style and a new empty row; three items fill rows
                    // 0 to 2 and leave RowCount at 4.
                    tl_WpItems.Controls.Add(newItem, 0, tl_WpItems.RowCount - 1);
                    tl_WpItems.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
                    tl_WpItems.RowCount++;
                }
            }

            SetScrollBar();
        }

        private void SetScrollBar()
        {
            // Up to ten rows fit without scrolling; an eleventh row turns on auto scroll.
            if (tl_WpItems.Controls.Count > 10)
            {
                tl_WpItems.VerticalScroll.Visible = true;
                tl_WpItems.AutoScroll = true;
            }
            else
            {
                tl_WpItems.AutoScroll = false;
            }
            tl_WpItems.HorizontalScroll.Visible = false;

            tl_WpItems.Update();

        }
        /// <summary>
        /// Rows raise their change here; without a subscriber the change is ignored.
        /// </summary>
        private void OnCommentChanged(string name, string valToSave)
        {
            if (onCommentChanged != null)
                onCommentChanged(name, valToSave);
        }

        //--------------------------------------------------------------------------------------------------
        private void ClearContainer()
        {
            //Delete all existing items:
            for (int rc = tl_WpItems.Controls.Count - 1; rc >= 0; rc--)
                tl_WpItems.Controls[rc].Dispose();

            tl_WpItems.Controls.Clear();

            if (tl_WpItems.RowStyles != null)
                tl_WpItems.RowStyles.Clear();
            if (tl_WpItems.ColumnStyles != null)
                tl_WpItems.ColumnStyles.Clear();

            // Resetting to one row and one 100% column also discards the extra 20-pixel column
            // from the designer, so later fills place items in column 0 at row 0.
            tl_WpItems.RowCount = 1;
            tl_WpItems.ColumnCount = 1;
            tl_WpItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        }
    }
}
