/*
 * Shows a table of Modbus registers and fills in their live values. The Load handler builds the
 * seven columns. StartGetIsduTable then adds one row per item from the shared decapper interface
 * on the calling thread and starts a background thread. That thread, FillRegsTable, reads each
 * register through the Modbus master singleton and marshals every grid, progress-bar and layout
 * change back to the UI thread with Invoke. Rows and readings both come from the same modBusItems
 * list, so row index and item order must stay aligned, and _shouldStop is shared between the two
 * threads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDEREN.Connection;
using CALDEREN.Properties;
using CALDEREN.Themes;
using CALDEREN.Description;
using CALDEREN.Interfaces;


namespace CALDEREN.ModBus
{
    public partial class Modbus_RegsTableControl : UserControl, ILanguageChangable
    {
        /// <summary>
        /// The same singleton list feeds both LoadTableRows and FillRegsTable, which is what keeps
        /// row nRow matched to the nRow-th item.
        /// </summary>
        private Decapper_Interface_Modbus _decapperInterface = Decapper_Interface_Modbus.GetInstance();

        Thread thFillRegsTable = null;

        /// <summary>
        /// Index of "value" in the column names set up in the Load handler; it is the only column
        /// not marked read-only and the one the worker thread writes.
        /// </summary>
        private const int valueColumn = 2;

        public void ChangeFormLanguage()
        {
            // Only direct children are visited, so a control nested inside the layout panel is
            // reached only through a parent that forwards the call itself.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        public Modbus_RegsTableControl()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
            this.SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            //Initialize progress bar
            progressRegs.Minimum = 0;
            progressRegs.Maximum = 100;
            progressRegs.Value = 0;
            // Kept hidden until the first progress update, which also widens the bar's layout row.
            progressRegs.Visible = false;

            //Initialize Data Grid View
            dgv_regs.EnableHeadersVisualStyles = false;
            dgv_regs.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 84, 84);
            dgv_regs.DataSource = null;
            // Overrides the designer's grid-wide read-only setting so the per-column flags set in
            // the Load handler decide what can be edited.
            dgv_regs.ReadOnly = false;
            dgv_regs.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;

            // FillRegsTable hands its writes to cells, the progress bar and the layout rows to the
            // UI thread. This switch stops Windows Forms from throwing on cross-thread calls.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void Modbus_RegsTableControl_Load(object sender, EventArgs e)
        {
            //Column and Row configuration
            dgv_regs.Columns.Clear();
            // This order must match the argument order of Rows.Add in LoadTableRows.
            string[] columnNames = { "addr", "name", "value", "data type", "unit", "perm_read", "perm_write" };
            dgv_regs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgv_regs.ColumnCount = columnNames.Count();
            for (int i = 0; i < columnNames.Count(); i++)
            {
                dgv_regs.Columns[i].Name = columnNames[i];
                dgv_regs.Columns[i].Frozen = false;
                dgv_regs.Columns[i].ReadOnly = ((i == valueColumn) ? false : true);
            }

        }

        private void Modbus_RegsTableControl_Resize(object sender, EventArgs e)
        {

        }

        private void Modbus_RegsTableControl_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The argument is only tested against null; rows and readings come from the shared
        /// singletons.
        /// </summary>
        public void StartGetIsduTable(IDeviceInterface devInterface)
        {
            if (devInterface != null)
            {
                dgv_regs.Rows.Clear();

                // Rows are added before the thread starts, so the worker sees a complete row count
                // for its progress percentage.
                LoadTableRows();

                thFillRegsTable = new Thread(FillRegsTable);
                thFillRegsTable.IsBackground = true;
                _shouldStop = false;
                Console.WriteLine("----> Thread FillIsduTable Start");
                thFillRegsTable.Start();
                // Start returns at once, so this line prints while the thread is still reading.
                Console.WriteLine("<---- Thread FillIsduTable End");
            }
        }

        private void LoadTableRows()
        {
            // Loads the register table on first use; if it is still empty afterwards, no rows are
            // added.
            if (_decapperInterface.modBusItems.Count == 0)
            {
                _decapperInterface.LoadModBusRegsTable();
            }

            if (_decapperInterface.modBusItems.Count > 0)
            {
                foreach (ModBusItem item in _decapperInterface.modBusItems)
                {
                    if (_shouldStop)
                    {
                        break;
                    }
                    dgv_regs.Rows.Add(item.address, item.name, item.s_value, item.type, item.unit, item.permission_read, item.permission_write);
                    // Rows.Count - 1 is the index of the row just added.
                    SetDgvRowStyle(dgv_regs.Rows.Count - 1);
                }
            }
            else
            {
                Console.WriteLine("LoadTableRows param == null");
            }
        }

        private void SetDgvRowStyle(int rouNumber)
        {
            // Even rows get the dark background and odd rows the light one, so row 0 is dark and
            // row 1 is light.
            if (rouNumber % 2 == 0)
                dgv_regs.Rows[rouNumber].DefaultCellStyle.BackColor
                    = Theme.datagrideview_background_dark;
            else
                dgv_regs.Rows[rouNumber].DefaultCellStyle.BackColor
                    = Theme.datagrideview_background_light;
        }


        /// <summary>
        /// Volatile so the worker thread sees a value written from the UI thread without caching
        /// it.
        /// </summary>
        private volatile bool _shouldStop;

        private void FillRegsTable()
        {
            // Invoke blocks the worker until the UI thread has run the delegate. The grid stays
            // read-only during the reads so user edits do not overlap these writes; the finally
            // block makes it editable again.
            Invoke((MethodInvoker)(() =>
                {
                    dgv_regs.Enabled = true;
                    dgv_regs.ReadOnly = true;
                    dgv_regs.ScrollBars = ScrollBars.Both;
                }));
            try
            {
                ModbusMasterClass modbusConnection = ModbusMasterClass.GetInstance();
                // Taken once as the divisor for the progress percentage.
                int count1 = (int)Invoke((Func<int>)(() => dgv_regs.Rows.Count));
                int nRow = 0;
                foreach (ModBusItem m_BusItem in _decapperInterface.modBusItems)
                {
                    if (_shouldStop)
                    {
                        break;
                    }

                    string s_buffer = String.Empty;
                    // Without read permission or a connection the buffer stays empty, and the
                    // empty string is still written into the value cell.
                    if (m_BusItem.permission_read != null && modbusConnection.Connected)
                        s_buffer = modbusConnection.ReadHoldingRegistersAsString((ushort)m_BusItem.address, m_BusItem.type);

                    int rowsLeft = 0;
                    Invoke((MethodInvoker)(() =>
                    {
                        // Guards against the grid holding fewer rows than items, for example after
                        // the rows were cleared.
                        if (dgv_regs.Rows.Count > nRow)
                        {
                            dgv_regs.Rows[nRow].Cells[valueColumn].Value = s_buffer;
                        }
                        rowsLeft = dgv_regs.Rows.Count;
                    }));
                    nRow++;

                    // An empty grid ends the loop.
                    if (rowsLeft == 0)
                    {
                        break;
                    }

                    // Integer division: with count1 = 40, after the 10th item nRow = 10 and 10 *
                    // 100 / 40 gives 25 percent.
                    if (count1 > 0) Invoke((MethodInvoker)(() => TableProgressChange((nRow * 100 / count1))));

                    // Waits 100 ms between register reads.
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException ex)
            {
                Console.WriteLine("Exception message: {0}", ex.Message, "GetIsduTableThreadFunktion");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: {0}", ex.Message, "GetIsduTableThreadFunktion");
            }
            finally
            {
                // Invoke needs a window handle, so the final UI work is skipped when there is none
                // or the control is being disposed.
                if (!Disposing && IsHandleCreated)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        // Selects the first row and scrolls back to the top.
                        if (0 < dgv_regs.RowCount)
                        {
                            dgv_regs.ClearSelection();
                            dgv_regs.Rows[0].Selected = true;
                            dgv_regs.FirstDisplayedScrollingRowIndex = 0;
                            dgv_regs.PerformLayout();
                        }

                        ControlProgressBar(false);

                        if (dgv_regs != null) dgv_regs.ReadOnly = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Switches the second layout row between 20 px, with the bar visible, and 1 px.
        /// </summary>
        private void ControlProgressBar(bool show)
        {
            if (show)
            {
                progressRegs.Visible = true;
                tl_RegsLayout.RowStyles[0] = new RowStyle(SizeType.Percent, 100);
                tl_RegsLayout.RowStyles[1] = new RowStyle(SizeType.Absolute, 20);
            }
            else
            {
                progressRegs.Visible = false;
                tl_RegsLayout.RowStyles[0] = new RowStyle(SizeType.Percent, 100);
                tl_RegsLayout.RowStyles[1] = new RowStyle(SizeType.Absolute, 1);
            }
        }

        private void TableProgressChange(int param1, int param2 = 0)
        {
            ControlProgressBar(true);

            // ProgressBar.Value throws outside Minimum..Maximum, so the value is clamped to 0..100
            // first.
            if (param1 < 0) param1 = 0;
            else if (param1 > 100) param1 = 100;

            progressRegs.Value = param1;

            // Repaints the grid only at multiples of 5, for example at 25 but not at 26.
            if (param1 % 5 == 0) dgv_regs.Refresh();
        }
    }
}
