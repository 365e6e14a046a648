/*
 * Shows a device's parameters in a grid whose only editable column holds values read from and
 * written to the device. StartGetIsduTable takes the port, parameter array, description table and
 * device name from a device interface, adds a row for each parameter and each of its record items
 * with an empty value, then starts a background thread that reads the values through io_util and
 * posts them to the grid on the UI thread while a progress bar advances. Each fill thread compares
 * itself with thFillIsduTable and checks _shouldStop, so starting a newer fill or disposing the
 * control ends it. Once that thread has stopped, an edited value is converted to bytes by its data
 * type and written back to the row's index and subindex, and the cell is colored by the result.
 * SaveTableToFile exports every row as XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CALDEREN.Constants;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN
{
    public partial class ISDU_TableGridControl : UserControl
    {
        /// <summary>
        /// Single helper for all device traffic: FillIsduTable reads through it, and the edit
        /// handlers write through it, always on devPort.
        /// </summary>
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        /// <summary>
        /// devPort, param, devIodd and sDeviceName are replaced together by StartGetIsduTable and
        /// describe the current device. The order of param also fixes the row order, and
        /// FillIsduTable depends on that order to find rows by counting.
        /// </summary>
        private int devPort = 0;
        private _PARAMETERS.ST_ISDU_OBJ[] param;
        private _IODD devIodd = null;
        private string sDeviceName = string.Empty;

        /// <summary>
        /// Value of the value cell when editing began. CellBeginEdit stores it, CellValueChanged
        /// compares the new value against it and puts it back when a write fails, and CellEndEdit
        /// clears it.
        /// </summary>
        private object FormatedInputObject = null;

        /// <summary>
        /// Column positions follow the order of names set in the Load handler: idx, sidx, name,
        /// value, rights, data type, iolink type. Columns 2 and 6 have no constant because no code
        /// reads them by position.
        /// </summary>
        const int indexColumn = 0;
        const int subindexColumn = 1;
        const int valueColumn = 3;
        const int rightColumn = 4;
        const int datatypeColumn = 5;

        /// <summary>
        /// Identifies the current fill. A running fill thread keeps going only while this field
        /// still points to it, and the edit handlers accept input only once this thread has reached
        /// ThreadState.Stopped.
        /// </summary>
        private Thread thFillIsduTable = null;
        /// <summary>
        /// volatile, so the worker sees a stop requested on the UI thread without using a cached
        /// value. It is set by Disposed and VisibleChanged and reset when a fill starts.
        /// </summary>
        private volatile bool _shouldStop;

        public ISDU_TableGridControl()
        {
            InitializeComponent();

            // The bar works in percent (0 to 100) and stays hidden until TableProgressChange shows
            // it during a fill.
            progressISDU.Minimum = 0;
            progressISDU.Maximum = 100;
            progressISDU.Value = 0;
            progressISDU.Visible = false;

            // With header visual styles on, the header BackColor set on the next line would be
            // ignored.
            dgv_para.EnableHeadersVisualStyles = false;
            dgv_para.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 84, 84);
            dgv_para.DataSource = null;
            // Overrides the designer's ReadOnly = true. Which cells can be edited is then set per
            // column in the Load handler and per fill in FillIsduTable.
            dgv_para.ReadOnly = false;

            dgv_para.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;

            //INFO disable invokeError from all control ha
            Control.CheckForIllegalCrossThreadCalls = false;
            // Mono raises no VisibleChanged while a control is disposed: the background read stops with it.
            Disposed += (s, e) => _shouldStop = true;
        }

        /// <summary>
        /// Builds the seven columns by name. Rows.Add in LoadTableRows passes seven values, so this
        /// must have run before StartGetIsduTable is called.
        /// </summary>
        private void ISDU_TableGridControl_Load(object sender, EventArgs e)
        {
            string[] dgv_column_Names = {
                "idx",
                "sidx",
                "name",
                "value",
                "rights",
                "data type",
                "iolink type"};

            // Replaces the designer's Fill mode, so column widths follow their content instead of
            // sharing the control width.
            dgv_para.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgv_para.ColumnCount = dgv_column_Names.Count();

            for (int colNumber = 0; colNumber < dgv_column_Names.Count(); colNumber++)
            {
                dgv_para.Columns[colNumber].Name = dgv_column_Names[colNumber];
                dgv_para.Columns[colNumber].Frozen = false;

                //INFO set all but one columns as read only
                dgv_para.Columns[colNumber].ReadOnly = colNumber != valueColumn ? true : false;
            }
        }

        /// <summary>
        /// A null interface leaves the table unchanged. Otherwise the rows are rebuilt empty and a
        /// new fill thread takes over from any previous one.
        /// </summary>
        public void StartGetIsduTable(CALDEREN.Interfaces.IDeviceInterface devInterface)
        {
            if (devInterface != null)
            {
                devPort = devInterface.GetMasterPort();

                param = (devInterface.GetIsduArray());
                devIodd = devInterface.GetIoddTable();
                sDeviceName = devInterface.GetDeviceName();

                // A fill still running for a previous device stops at its next check, since it is
                // no longer the current fill thread, and it no longer writes into the rows.
                dgv_para.Rows.Clear();

                // Adds every row synchronously on the UI thread, before the worker starts, so the
                // worker's row indexes already exist.
                LoadTableRows();    // rows without data values

                // loaded Parameter from device , now ask for values separate from ui thread
                thFillIsduTable = new Thread(new ThreadStart(FillIsduTable));
                // A background thread does not keep the process alive when the application exits.
                thFillIsduTable.IsBackground = true;
                // Reset only after thFillIsduTable points to the new thread. An older thread then
                // sees a false stop flag but fails its identity check.
                _shouldStop = false;
                Console.WriteLine("----> Thread FillIsduTable Start");
                thFillIsduTable.Start();
                // Printed as soon as Start returns, while the fill is still running.
                Console.WriteLine("<---- Thread FillIsduTable End");
            }
        }

        /// <summary>
        /// Writes each parameter followed directly by its record items. FillIsduTable walks param
        /// with the same nesting, so its running row count lands on matching rows. A null param
        /// adds no rows.
        /// </summary>
        private void LoadTableRows()
        {
            //Add rows with ISDU_param values
            if (param != null)
            {
                foreach (_PARAMETERS.ST_ISDU_OBJ p in param)
                {
                    // The value cell starts empty and is filled later. Rights and data type are
                    // stored as enum values: CellBeginEdit compares the rights by name, and
                    // InputValidating casts the data type back to E_DATA_TYPE.
                    dgv_para.Rows.Add(p.i_index, p.i_subindex, p.s_name, "", p.e_rights, p.e_data_type, p.s_datatypeId);
                    SetDgvRowStyle(dgv_para.Rows.Count - 1);

                    if (p.RecodrItems != null)
                    {
                        foreach (_PARAMETERS.ST_ISDU_OBJ RecodrItem in p.RecodrItems)
                        {
                            dgv_para.Rows.Add(RecodrItem.i_index, RecodrItem.i_subindex, RecodrItem.s_name, "", RecodrItem.e_rights, RecodrItem.e_data_type, RecodrItem.s_datatypeId);
                            SetDgvRowStyle(dgv_para.Rows.Count - 1);
                        }
                    }
                }
            }
            else
            {
                Console.WriteLine("LoadTableRows param == null");
            }
        }

        /// <summary>
        /// Alternates on the absolute row index, so record items keep alternating with their
        /// parent: row 0 is dark, row 1 light, row 2 dark.
        /// </summary>
        private void SetDgvRowStyle(int rouNumber)
        {
            if (rouNumber % 2 == 0)
                dgv_para.Rows[rouNumber].DefaultCellStyle.BackColor = Themes.Theme.datagrideview_background_dark;
            else
                dgv_para.Rows[rouNumber].DefaultCellStyle.BackColor = Themes.Theme.datagrideview_background_light;
        }

        /// <summary>
        /// Runs on the worker thread. Every grid change goes through Invoke, which waits for the UI
        /// thread, and self is kept so later steps can tell whether this fill is still the current
        /// one.
        /// </summary>
        private void FillIsduTable()
        {
            Thread self = Thread.CurrentThread;

            Invoke(new MethodInvoker(() =>
            {
                dgv_para.Enabled = true;
                // The grid is read-only while values arrive, so the user cannot edit rows that are
                // still being filled.
                dgv_para.ReadOnly = true;
                dgv_para.ScrollBars = ScrollBars.Both;
            }));

            try
            {
                // Counts parent and record-item rows together, so the progress reaches 100 only
                // after the last record item.
                int maxCount = dgv_para.Rows.Count;
                int currentCount = 0;
                // currentCount is the row index of the object being handled. It rises once for
                // each parent and once for each record item, matching LoadTableRows.
                foreach (_PARAMETERS.ST_ISDU_OBJ isdu_object in param)
                {
                    // Stops when disposal is requested or when a newer StartGetIsduTable has
                    // replaced this thread.
                    if (_shouldStop || thFillIsduTable != self)
                    {
                        break;
                    }

                    string sReadValue = string.Empty;

                    // Write-only parameters are not read, so their cells stay empty.
                    if (isdu_object.e_rights != _PARAMETERS.E_RIGHTS.WO)
                        sReadValue = io_util.IOLINK_ReadIsdu(devPort, isdu_object.i_index, isdu_object.i_subindex
                            , DatatypeConverter.RevertEnumDataType(isdu_object.e_data_type.ToString()));

                    if (isdu_object.RecodrItems == null)
                    {
                        string sShowValue = sReadValue;

                        if (isdu_object.single_values != null)
                        {
                            sShowValue = sReadValue.ToString();
                        }

                        // Invoke runs the lambda before returning, so it reads currentCount before
                        // the increment below. The guard skips the write if a newer fill has
                        // cleared or rebuilt the rows since the read.
                        Invoke(new MethodInvoker(() =>
                        {
                            if (thFillIsduTable == self && dgv_para.Rows.Count > currentCount)
                                SetCellValue(isdu_object, sShowValue, dgv_para.Rows[currentCount]);
                        }));
                    }
                    else
                    {
                        // INFO write empty string on record iso head 

                        Invoke(new MethodInvoker(() =>
                        {
                            if (thFillIsduTable == self && dgv_para.Rows.Count > currentCount)
                                dgv_para.Rows[currentCount].Cells[valueColumn].Value = "";
                        }));
                    }
                    currentCount++;

                    if (isdu_object.RecodrItems != null)
                    {
                        foreach (_PARAMETERS.ST_ISDU_OBJ RecodrItem in isdu_object.RecodrItems)
                        {
                            if (_shouldStop || thFillIsduTable != self)
                            {
                                break;
                            }

                            string RecordReadValue = string.Empty;

                            if (RecodrItem.e_data_type == E_DATA_TYPE.BOOL)
                            {
                                // BOOL record items are not read one by one. Each takes one bit of
                                // the parent's value; one that does not parse as a 64-bit integer
                                // leaves the cell empty. Subindex 1 is bit 0. For example, a parent
                                // value of 5 gives subindex 1 True, 2 False and 3 True.
                                long dWorkValue;
                                if (Int64.TryParse(sReadValue, out dWorkValue))
                                {
                                    // On a little-endian machine the eight bytes put bit 0 first.
                                    // Subindex must be 1 to 64; any other value makes the indexer
                                    // throw, and the outer catch then ends the whole fill.
                                    System.Collections.BitArray ba1 = new System.Collections.BitArray(BitConverter.GetBytes(dWorkValue));
                                    RecordReadValue = ba1[RecodrItem.i_subindex - 1].ToString();
                                }
                            }
                            else if (RecodrItem.e_rights != _PARAMETERS.E_RIGHTS.WO)
                                RecordReadValue = io_util.IOLINK_ReadIsdu(devPort, RecodrItem.i_index, RecodrItem.i_subindex
                                    , DatatypeConverter.RevertEnumDataType(RecodrItem.e_data_type.ToString()));

                            // Same guard as for plain parameters. A BOOL item is written even when
                            // its cell stays empty.
                            Invoke(new MethodInvoker(() =>
                            {
                                if (thFillIsduTable == self && dgv_para.Rows.Count > currentCount)
                                    SetCellValue(RecodrItem, RecordReadValue, dgv_para.Rows[currentCount]);
                            }));

                            currentCount++;
                        }
                    }

                    if (dgv_para.Rows.Count == 0)
                    {
                        // to break thread if user change port in the middle of reading isdu
                        break;
                    }

                    // Integer percent of rows done. For example, after 7 of 40 rows it is 700 / 40
                    // = 17. The maxCount check avoids dividing by zero on an empty table.
                    if (maxCount > 0)
                        Invoke(new MethodInvoker(() => TableProgressChange((currentCount * 100) / maxCount)));
                    // Pauses 100 ms after each top-level parameter and its items, so 50 parameters
                    // take at least 5 s on top of the read time.
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException e)
            {
                // The fill simply ends; the finally block below still restores the grid.
                Console.WriteLine("Exception message: {0}", e.Message, "GetIsduTableThreadFunktion");
            }
            catch (Exception ex)
            {

                Console.WriteLine("Exception: {0}", ex.Message, "GetIsduTableThreadFunktion");
            }
            finally
            {
                //INFO prevent error when thread.invoke is called while disposing (when switching tabs during reading)
                if (!this.Disposing)
                {
                    // Disposing is not checked inside the lambda, so a handle that is already gone
                    // can still make Invoke throw InvalidOperationException, which is dropped
                    // here.
                    try
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            // A superseded thread returns here, so it does not hide the progress
                            // bar or unlock editing during the newer fill.
                            if (thFillIsduTable != self)
                                return;
                            if (dgv_para.RowCount > 0)
                            {
                                dgv_para.ClearSelection();
                                // Selects the first row and scrolls back to the top once filling
                                // ends.
                                dgv_para.Rows[0].Selected = true;
                                dgv_para.FirstDisplayedScrollingRowIndex = 0;
                                dgv_para.PerformLayout();  //without this line, selection is not visible when control returns visible
                            }
                            ControlProgressBar(false);
                  
                            // Unlocks the grid. The edit handlers also wait until the thread
                            // reaches Stopped, which happens only after this method returns.
                            if (dgv_para != null)
                                dgv_para.ReadOnly = false;
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// A read result containing the converter's error marker shows as "Error". A parameter that
        /// has single values and is not read-only becomes a drop-down built from devIodd. All other
        /// cases show the plain text.
        /// </summary>
        private void SetCellValue(_PARAMETERS.ST_ISDU_OBJ isdu_object, string sShowValue,
                                  DataGridViewRow dataGridViewRow)
        {
            if (sShowValue.Contains("Converting Error - "))
            {
                dataGridViewRow.Cells[valueColumn].Value = "Error";
                return;
            }

            if (isdu_object.single_values != null && isdu_object.e_rights != _PARAMETERS.E_RIGHTS.RO)
            {
                Dictionary<string, string> Dict = devIodd.GetSingleValueDict(isdu_object);

                // Dictionary keys are the raw device values and its values are the display texts.
                // An empty dictionary falls back to plain text.
                if (Dict.Count > 0)
                {
                    // The old text cell is disposed before the combo box cell takes its place in
                    // the row.
                    dataGridViewRow.Cells[valueColumn].Dispose();

                    DataTable myDataTable = new DataTable();
                    myDataTable.Columns.Add("Keys");
                    myDataTable.Columns.Add("Values");

                    KeyValuePair<string, string>[] data = Dict.ToArray();

                    foreach (KeyValuePair<string, string> kv in data)
                    {
                        myDataTable.Rows.Add(kv.Key, kv.Value);
                    }

                    DataGridViewComboBoxCell c1 = new DataGridViewComboBoxCell();
                    c1.DataSource = myDataTable;
                    c1.DisplayMember = "Values";
                    c1.ValueMember = "Keys";

                    string lookUp = string.Empty;
                    // Matches the read value against the keys. For example, a read "1" with the
                    // entry "1" → "On" displays "On". A value not found leaves the combo box with
                    // nothing selected and is only logged.
                    if (Dict.TryGetValue(sShowValue, out lookUp))
                    {
                        //value found in dict
                        c1.Value = sShowValue;
                    }
                    else
                    {
                        //value not found in dict
                        Console.WriteLine("Exception:  Key in Dictionary is not found", "SetCellValue");
                    }
                    dataGridViewRow.Cells[valueColumn] = c1;
                }
                else
                {
                    dataGridViewRow.Cells[valueColumn].Value = sShowValue;
                }
            }
            else
            {
                dataGridViewRow.Cells[valueColumn].Value = sShowValue;
            }
        }

        /// <summary>
        /// Only the disposing case does anything: it asks a running fill to stop.
        /// </summary>
        private void ISDU_TableGridControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
            }
            if (this.Disposing)
            {
                _shouldStop = true;
            }
        }

        private string GetDataFilter()
        {
            string filter = string.Empty;

            return filter;
        }

        private void UpdateView()
        {
            dgv_para.Refresh();
        }

        /// <summary>
        /// The bar's row is 20 px while shown and 1 px while hidden; row 0 takes the rest of the
        /// height. The row styles are replaced rather than changed in place.
        /// </summary>
        private void ControlProgressBar(bool show)
        {
            if (show)
            {
                progressISDU.Visible = true;
                tl_IsduLayout.RowStyles[0] = new RowStyle(SizeType.Percent, 100);
                tl_IsduLayout.RowStyles[1] = new RowStyle(SizeType.Absolute, 20);
            }
            else
            {
                progressISDU.Visible = false;
                tl_IsduLayout.RowStyles[0] = new RowStyle(SizeType.Percent, 100);
                tl_IsduLayout.RowStyles[1] = new RowStyle(SizeType.Absolute, 1);
            }
        }

        /// <summary>
        /// Clamps to 0 to 100 before setting Value, because a ProgressBar throws outside its
        /// Minimum and Maximum. The grid is repainted only at multiples of 5: 15 repaints it, 17
        /// does not.
        /// </summary>
        private void TableProgressChange(int param1, int param2 = 0)
        {
            ControlProgressBar(true);
            if (param1 < 0)
                param1 = 0;
            else
            if (param1 > 100)
                param1 = 100;

            progressISDU.Value = param1;

            if (param1 % 5 == 0)
                dgv_para.Refresh();
        }

        /// <summary>
        /// Scales both fonts with the control height, with 584 px giving 16. For example, a height
        /// of 292 px gives 16 × 0.5 = 8. A zero client size returns early, so no zero-size font is
        /// ever requested.
        /// </summary>
        private void ISDU_TableGridControl_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;
            float factor = this.ClientSize.Height / 584f;
            float standardFontsize = 16 * factor;
            Font fontStandard = ControlsUtilityFunktions.CreateNewFont(standardFontsize, 1f, FontStyle.Regular);
            float HeaderFontsize = 16 * factor;
            Font fontHeader = ControlsUtilityFunktions.CreateNewFont(HeaderFontsize, 1f, FontStyle.Bold);

            dgv_para.Font = fontStandard;
            dgv_para.ColumnHeadersDefaultCellStyle.Font = fontHeader;
        }

        /// <summary>
        /// Writes a time-stamped XML report of the grid as it stands, including values still empty
        /// during a fill. Any exception is shown in a message box instead of being passed on.
        /// </summary>
        public void SaveTableToFile()
        {
            try
            {
                string filepath = @"C:\Temp\Pelvetix_Group\Reports\";
                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath);
                }

                //Save time
                string sFileTime = string.Format("{0}{1:00}{2:00}_{3:00}{4:00}{5:00}",
                                                  System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day,
                                                  System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
                // Name pattern: year, then month, day, hour, minute and second as two digits each,
                // then the device name and "_Parameters.xml". Two saves within the same second
                // build the same name.
                string sFileName = sFileTime + "_" + sDeviceName + "_Parameters.xml";

                //Remove existing file
                if (System.IO.File.Exists(sFileName))
                    System.IO.File.Delete(sFileName);

                XDocument myDoc = new XDocument();
                XElement rootElement = new XElement("ISDU_Report");

                // Column names are collected once and become the element names of each row. For
                // example, "data type" becomes data_type.
                List<string> columnNames = new List<string>();  //only to get column names
                foreach (DataGridViewColumn column in dgv_para.Columns)
                {
                    columnNames.Add(column.Name.Replace(' ', '_')); //INFO spaces are not allowed in xml tags
                }

                // Adds one table element under ISDU_Report for each grid row, in display order.
                foreach (DataGridViewRow row in dgv_para.Rows)
                {
                    XElement itemElements = GetISDUItem(row, columnNames);
                    rootElement.Add(itemElements);
                }

                myDoc.Add(rootElement);
                myDoc.Save(filepath + sFileName);  //Save xml file    

                CALDEREN.Languages.languages lang = languages.GetInstance();
                string message = "Report saved successfully into ";
                string title = "Save report";

                MessageBox.Show(message + " " + filepath, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception:\n" + e.Message, "SaveTableToFile");
            }
        }

        /// <summary>
        /// Adds one child element for each column, in column order and at the same cell index. A
        /// null cell becomes an empty string through Convert.ToString.
        /// </summary>
        private XElement GetISDUItem(DataGridViewRow row, List<string> column_names)
        {
            XElement itemElement = new XElement("table");

            int counter = 0; //to differentiate the cells
            foreach (var column in column_names)
            {
                // NUL characters cannot appear in XML text, so they are stripped from both ends of
                // the cell text.
                string celldata = Convert.ToString(row.Cells[counter].Value).Trim('\0'); //removes zero characters at start and end
                itemElement.Add(new XElement(column_names[counter], celldata));
                counter++;
            }
            return itemElement;
        }

        private void dgv_para_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == valueColumn)
            {
            }
        }

        private void dgv_para_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancels the edit while a fill thread has not stopped, on read-only rows and outside the
        /// value column. The starting value is stored even when the edit is cancelled.
        /// </summary>
        private void dgv_para_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (thFillIsduTable.ThreadState != ThreadState.Stopped || dgv_para.Rows[e.RowIndex].Cells[rightColumn].Value.ToString().Equals(_PARAMETERS.E_RIGHTS.RO.ToString()) || e.ColumnIndex != valueColumn)
            {
                e.Cancel = true;
            }

            FormatedInputObject = dgv_para.Rows[e.RowIndex].Cells[valueColumn].Value;
        }

        /// <summary>
        /// Changes made while the fill is running are ignored, so values that FillIsduTable posts
        /// never trigger a write to the device.
        /// </summary>
        private void dgv_para_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (thFillIsduTable.ThreadState != ThreadState.Stopped)
                return;

            if (e.ColumnIndex == valueColumn)
            {
                bool success = false;
                string combobox_diconary_error_string = string.Empty;

                string formatedInput = $"{dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Value}";

                //check if textbox is cleared by user
                if (string.IsNullOrEmpty(formatedInput) || dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    byte[] arrayToWrite = new byte[1];
                    arrayToWrite[0] = 0;
                    int errorCode = io_util.IOLINK_WritePortIsdu(devPort, dgv_para.Rows[e.RowIndex].Cells[0].Value, dgv_para.Rows[e.RowIndex].Cells[1].Value, ref arrayToWrite);
                    if (errorCode == 0)
                    {
                        success = true;
                    }
                    else
                    {
                        combobox_diconary_error_string = "error: no valid data for device";
                    }
                }
                else
                {
                    // Writes only when the text differs from the value stored at CellBeginEdit;
                    // InputValidating returns an empty string on success.
                    if (dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != $"{FormatedInputObject}")
                    {
                        combobox_diconary_error_string = InputValidating(e.RowIndex, dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        success = String.IsNullOrEmpty(combobox_diconary_error_string);
                    }
                }

                if (!success)
                {

                    // On failure the previous value is put back, and the row shows the message as
                    // its error text.
                    dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = FormatedInputObject;
                    dgv_para.Rows[e.RowIndex].ErrorText = combobox_diconary_error_string;
                    dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = LayoutConstants.clrWrong;
                }
                else
                {
                    dgv_para.Rows[e.RowIndex].ErrorText = string.Empty;
                    dgv_para.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = LayoutConstants.clrOK;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the conversion and the write both succeed, and otherwise an
        /// error message.
        /// </summary>
        private string InputValidating(int RowIndex, object FormattedValue)
        {
            string combobox_dictionary_error_string = string.Empty;

            // The cast works because LoadTableRows stored an E_DATA_TYPE value in this cell.
            E_DATA_TYPE dataType = (CALDEREN.E_DATA_TYPE)dgv_para.Rows[RowIndex].Cells[datatypeColumn].Value;

            if (dgv_para.Rows[RowIndex].Cells[valueColumn].GetType() == typeof(DataGridViewComboBoxCell))
            {
                DataGridViewComboBoxCell Dict_Cell = dgv_para.Rows[RowIndex].Cells[valueColumn] as DataGridViewComboBoxCell;
                // For a combo box cell, the cell's Value (the dictionary key) is written, not the
                // display text the grid passed in.
                FormattedValue = Dict_Cell.Value; //INFO WORKAROUND because FormattedValue is only string
            }

            byte[] arrayToWrite = DatatypeConverter.ConvertToByteArray(FormattedValue.ToString(), dataType);

            // A null result from ConvertToByteArray means the text could not be converted for this
            // data type, and nothing is sent to the device.
            if (arrayToWrite == null)
            {
                combobox_dictionary_error_string = "error: wrong data format for device";
            }
            else
            {
                if (!(dataType == E_DATA_TYPE.STRING || dataType == E_DATA_TYPE.OCTATE_STRING || dataType == E_DATA_TYPE.BASE64STRING) && BitConverter.IsLittleEndian) // we use little endian so we have to revert
                {
                    // Puts numeric bytes in reverse order, so 34 12 becomes 12 34. The three
                    // string types keep their byte order.
                    Array.Reverse(arrayToWrite);
                }


                int errorCode = io_util.IOLINK_WritePortIsdu(devPort, dgv_para.Rows[RowIndex].Cells[indexColumn].Value, dgv_para.Rows[RowIndex].Cells[subindexColumn].Value, ref arrayToWrite);
                // Any nonzero code from the device write counts as a failure.
                if (errorCode != 0)
                    combobox_dictionary_error_string = "error: no valid data for device";
            }

            return combobox_dictionary_error_string;
        }

        private void dgv_para_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Shows the error context in a message box, then a second box for the Commit,
        /// CurrentCellChange, Parsing and LeaveControl contexts. Only a ConstraintException marks
        /// the row and cell and stops the grid from throwing.
        /// </summary>
        private void dgv_para_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {

            MessageBox.Show("Error happened " + anError.Context.ToString());

            if (anError.Context == DataGridViewDataErrorContexts.Commit)
            {
                MessageBox.Show("Commit error");
            }
            if (anError.Context == DataGridViewDataErrorContexts.CurrentCellChange)
            {
                MessageBox.Show("Cell change");
            }
            if (anError.Context == DataGridViewDataErrorContexts.Parsing)
            {
                MessageBox.Show("parsing error");
            }
            if (anError.Context == DataGridViewDataErrorContexts.LeaveControl)
            {
                MessageBox.Show("leave control error");
            }

            if ((anError.Exception) is ConstraintException)
            {
                DataGridView view = (DataGridView)sender;
                view.Rows[anError.RowIndex].ErrorText = "an error";
                view.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ErrorText = "an error";

                anError.ThrowException = false;
            }
        }

        /// <summary>
        /// Runs after the value has been committed. The stored start value is cleared so the next
        /// edit begins without a leftover comparison value.
        /// </summary>
        private void dgv_para_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgv_para.Rows[e.RowIndex].ErrorText = string.Empty;
            FormatedInputObject = null;
        }
    }
}
