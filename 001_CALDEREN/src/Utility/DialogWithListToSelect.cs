/*
 * Shows a DataTable in a details list view and reports the row picked. SetDataSource fills the
 * columns and items. SetSelectButtonDisableBeforNotSelected can make the OK button follow the
 * selection. OK, or a double click on a selected item, sets DialogResult to OK and raises
 * onEndOfSelection with the list's selected items. Cancel or Esc ends the dialog as Cancel without
 * raising the event. Callers set the caption, button texts and data before showing it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Themes;

namespace CALDEREN.Utility
{
    /// <summary>
    /// Shows the rows of a table in a list to pick one from. OK (or a double click) sets
    /// DialogResult OK and hands the selected items to onEndOfSelection, whose handlers close the
    /// dialog.
    /// </summary>
    public class DialogWithListToSelect : Form
    {
        /// <summary>
        /// Handlers get the list view's own SelectedItems collection. With MultiSelect off it holds
        /// at most one item, or none when OK may be pressed without a selection.
        /// </summary>
        public delegate void EventEndOfSelection(ListView.SelectedListViewItemCollection lvSelectedColection);
        public event EventEndOfSelection onEndOfSelection;

        private ListView listView = new ListView();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();
        /// <summary>
        /// False by default, so OK starts enabled and can be pressed with nothing selected.
        /// </summary>
        private bool bSelectButtonDisableBeforNotSelected = false;

        public DialogWithListToSelect()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 360);
            BackColor = Theme.background_independed;
            ForeColor = Theme.pelvetix_text_primary_independed;

            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.MultiSelect = false;
            // Keeps the chosen row highlighted while the focus is on the buttons.
            listView.HideSelection = false;
            listView.SetBounds(10, 10, 620, 290);
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView.SelectedIndexChanged += (s, e) => UpdateOkButton();
            // A double click on empty space leaves nothing selected and is ignored.
            listView.DoubleClick += (s, e) => { if (listView.SelectedItems.Count > 0) EndOfSelection(); };

            btnOk.Text = "OK";
            btnOk.SetBounds(360, 312, 130, 36);
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Click += (s, e) => EndOfSelection();

            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(500, 312, 130, 36);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // With CancelButton set below, Esc clicks this button, and its DialogResult ends a
            // modal dialog as Cancel.
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { listView, btnOk, btnCancel });
            CancelButton = btnCancel;
        }

        public void SetCaption(string caption)
        {
            Text = caption;
        }

        public void SetButtonsText(string ok, string cancel)
        {
            btnOk.Text = ok;
            btnCancel.Text = cancel;
        }

        /// <summary>
        /// One column per table column, one item per row; the first column is the item text.
        /// </summary>
        public void SetDataSource(DataTable table)
        {
            listView.Columns.Clear();
            listView.Items.Clear();
            foreach (DataColumn column in table.Columns)
                listView.Columns.Add(column.ColumnName, -2);
            foreach (DataRow row in table.Rows)
            {
                // Rows map to items by position: column 0 gives the item text and the others give
                // subitems in column order. Convert.ToString turns DBNull into an empty string. A
                // table without columns makes row[0] throw.
                ListViewItem item = new ListViewItem(Convert.ToString(row[0]));
                for (int i = 1; i < table.Columns.Count; i++)
                    item.SubItems.Add(Convert.ToString(row[i]));
                listView.Items.Add(item);
            }
            foreach (ColumnHeader header in listView.Columns)
                header.Width = -2;
        }

        public void SetGridLines(bool gridLines)
        {
            listView.GridLines = gridLines;
        }

        public void SetSelectButtonDisableBeforNotSelected(bool disable)
        {
            bSelectButtonDisableBeforNotSelected = disable;
            UpdateOkButton();
        }

        private void UpdateOkButton()
        {
            // With the flag false, OK is always enabled. With it true, OK is enabled only while a
            // row is selected.
            btnOk.Enabled = !bSelectButtonDisableBeforNotSelected || listView.SelectedItems.Count > 0;
        }

        private void EndOfSelection()
        {
            // DialogResult is set before the event, so a handler that closes or checks the form
            // already sees OK.
            DialogResult = DialogResult.OK;
            if (onEndOfSelection != null)
                onEndOfSelection(listView.SelectedItems);
        }
    }
}
