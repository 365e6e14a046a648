/*
 * Shows the ISDU parameter table of a device in a scrolling one-column table, one item control per
 * parameter, and reads the values over the master port in batches. StartGetIsduTable takes the
 * port, parameter array, IODD and data types from the device interface, then clears the table,
 * builds all rows and reads the first batch. Scrolling, the mouse wheel and the header's refresh
 * button read further batches, and each finished batch raises onReadyEvent. Item controls report
 * edits, refresh requests and record expand or collapse back here, which write values, re-read
 * them, or insert and remove the record's sub-item rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using System.Threading;
using CALDEREN.Utility;
using System.IO;
using CALDEREN.Languages;

namespace CALDEREN
{
    public partial class ISDU_Container : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Signature of onReadyEvent, which is raised after each value-reading batch and when the
        /// control is disposed.
        /// </summary>
        public delegate void EventSomethigChanged();
        public event EventSomethigChanged onReadyEvent;

        private IoLinkMasterUtility            io_util          = new IoLinkMasterUtility();
        private SmartComModulInterface         scm_interface    = SmartComModulInterface.GetInstance();
        private ControlsUtilityFunktions       cufUtility       = new ControlsUtilityFunktions();
        private languages                      _lang            = languages.GetInstance();
        private Wizard.WizardInterface         _wInterface      = Wizard.WizardInterface.GetInstance();

        /// <summary>
        /// Master port given to every read and write; set by StartGetIsduTable.
        /// </summary>
        private int                       devPort     = 0;
        /// <summary>
        /// IODD of the device; CreateISDU_Item builds single-value lists from it, so it must be set
        /// before rows are built.
        /// </summary>
        private _IODD                     devIodd     = null;
        private List<Description.Datatypes> devDataTypes = new List<Description.Datatypes>();
        /// <summary>
        /// ISDU objects of the device, one table row each, in array order.
        /// </summary>
        private _PARAMETERS.ST_ISDU_OBJ[] param;
        /// <summary>
        /// Shared by the UI thread and the fill thread; once true, row building, value reads and
        /// item loops stop.
        /// </summary>
        private volatile bool             _shouldStop;
        private System.Threading.Thread   thFillIsduContainer = null;

        /// <summary>
        /// Index of the last item read; FillTableValues only reads items with a larger index, so
        /// reads resume where the last batch stopped.
        /// </summary>
        private int                       _startReadIndex = 0;
        /// <summary>
        /// Largest ISDU index among the loaded rows; reading stops once _startReadIndex reaches it.
        /// </summary>
        private int                       _maxReadIndex   = 0;
        /// <summary>
        /// Read limit per fill run, raised by 15 on each StartFillThread call and capped at
        /// _maxReadIndex.
        /// </summary>
        private int                       _readToIndex    = 0;

        public ISDU_Container()
        {
            InitializeComponent();

            // Double buffering and user painting cut flicker while many rows are added or moved.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            
            _shouldStop = false;
            // Mono raises no VisibleChanged while a control is disposed: its handler and reads end with it.
            Disposed += (s, e) =>
            {
                _shouldStop = true;
                scm_interface.onHMIStateChanged -= new SmartComModulInterface.EventHMIStateChanged(onHMIState);
            };
        }

        public void ChangeFormLanguage()
        {
        }

        /// <summary>
        /// Resets the read counters and leaves a single empty full-width row, so every rebuild
        /// starts from the same state.
        /// </summary>
        private void ClearContainer()
        {
            _startReadIndex = 0;
            _maxReadIndex   = 0;
            _readToIndex    = 0;

            tl_Isdu_container.Controls.Clear();
            tl_Isdu_container.RowStyles.Clear();
            tl_Isdu_container.ColumnStyles.Clear();

            tl_Isdu_container.RowCount    = 1;
            tl_Isdu_container.ColumnCount = 1;

            tl_Isdu_container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Example: a client height of 670 gives 670 / 584 ≈ 1.147 for the row style value.
            float height = (float)ClientSize.Height / 584f;

            tl_Isdu_container.RowStyles.Add(new RowStyle(SizeType.AutoSize, height));
        }

        /// <summary>
        /// The header goes into row 0 of the outer table, which takes 7 percent of the height,
        /// above the scrolling table.
        /// </summary>
        private void CreateHeader()
        {
            ISDU_Item_Control ctrl_header = new ISDU_Item_Control();
            ctrl_header.Name = "ctrl_header";
            ctrl_header.SetHeaderControl();
            ctrl_header.Dock = DockStyle.Fill;
            ctrl_header.onHeaderRefreshClick += OnValuesRefresh;
            tl_main_Isdu_container.Controls.Add(ctrl_header, 0, 0);
        }

        /// <summary>
        /// Resetting the start index makes the next batch read again from the first item;
        /// _readToIndex is not reset, so the batch limit grows on each refresh.
        /// </summary>
        private void OnValuesRefresh()
        {
            _startReadIndex = 0;
            StartFillThread();
        }

        /// <summary>
        /// A USB master always allows value editing; any other master type allows it only while the
        /// HMI master flag is set.
        /// </summary>
        private bool checkHmiMasterState()
        {
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_usb) return true;
            else return scm_interface.HMI_Master;
        }

        /// <summary>
        /// Appends one item control per ISDU object in array order, alternating the dark flag so
        /// rows shade in turn. RowCount is raised with each row, so it stays one above the number
        /// of filled rows and the last row stays empty; the collapse code relies on this.
        /// </summary>
        private void LoadTableRows()
        {
            float height      = (float)ClientSize.Height / 584f;
            int   row_pos     = 0;

            // Scrolling is off while rows are added, so the scroll bar is not recalculated for
            // each row.
            tl_Isdu_container.AutoScroll = false;
            if (param != null)
            {
                Utility.UIHelper.BeginUpdate(tl_Isdu_container);

                bool dark = false;
                foreach (_PARAMETERS.ST_ISDU_OBJ isdu_object in param)
                {
                    // Stops building at once when the control is being disposed.
                    if (_shouldStop) return;

                    ISDU_Item_Control.ISDU_Item element = CreateISDU_Item(isdu_object, dark);
                    // Tracks the highest index, which bounds later batch reads.
                    if (_maxReadIndex < isdu_object.i_index) _maxReadIndex = isdu_object.i_index;

                    ISDU_Item_Control ctrl_values = new ISDU_Item_Control();
                    ctrl_values.SetItemValues(element);
                    ctrl_values.onItemCollapsStateChangedEvent  += onItemCollapsStateChanged;
                    ctrl_values.onItemValueChanged              += onItemValueChanged;
                    ctrl_values.onItemValuePleaseUpdate         += onUpdateValue;

                    tl_Isdu_container.RowStyles.Add(new RowStyle(SizeType.AutoSize, height));
                    tl_Isdu_container.RowCount += 1;
                    ctrl_values.Name     = $"Item_{element.index}";
                    ctrl_values.Padding  = new Padding(0);
                    ctrl_values.Margin   = new Padding(0);
                    
                    // Items are editable only when the master state allows it; onHMIState updates
                    // this later.
                    ctrl_values.SetValueAccess( checkHmiMasterState() );

                    tl_Isdu_container.Controls.Add(ctrl_values, 0, row_pos);
                    row_pos++;
                    dark = !dark;
                }

                Utility.UIHelper.EndUpdate(tl_Isdu_container);
            }
            else
            {
                System.Console.WriteLine("LoadTableRows param == null");
            }
            tl_Isdu_container.AutoScroll = true;
        }

        /// <summary>
        /// Writes an edited value to the device. A null byte array from the converter means the
        /// text did not fit the data type, and nothing is written; the text turns the error color.
        /// </summary>
        private void onItemValueChanged(int index, int subindex, string value, E_DATA_TYPE Datatype, Control ctrl)
        {
            byte[] rawVAlBytes = DatatypeConverter.ConvertToByteArray(value, Datatype);

            if (rawVAlBytes == null)
            {
                (ctrl as ISDU_Item_Control).SetTextBoxForeColor(LayoutConstants.clrWrong);
            }
            else
            {
                // String types are written as given; numeric bytes are flipped on a little-endian
                // host, so for example [0x34, 0x12] becomes [0x12, 0x34] and the most significant
                // byte goes first.
                if ((Datatype != E_DATA_TYPE.STRING) && (Datatype != E_DATA_TYPE.OCTATE_STRING) && (Datatype != E_DATA_TYPE.BASE64STRING))
                {
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(rawVAlBytes);
                    }
                }

                // A return of 0 means the write succeeded; any other value shows the error color.
                int iRet = io_util.IOLINK_WritePortIsdu(devPort, index, subindex, ref rawVAlBytes);
                if (iRet != 0) (ctrl as ISDU_Item_Control).SetTextBoxForeColor(LayoutConstants.clrWrong);
                else           (ctrl as ISDU_Item_Control).SetTextBoxForeColor(LayoutConstants.clrOK);
            }
        }

        /// <summary>
        /// Copies one ISDU object into an item for display. The value starts empty and is filled by
        /// a later read.
        /// </summary>
        private ISDU_Item_Control.ISDU_Item CreateISDU_Item(_PARAMETERS.ST_ISDU_OBJ isdu_object, bool dark)
        {
            ISDU_Item_Control.ISDU_Item item = new ISDU_Item_Control.ISDU_Item();
            item.index          = isdu_object.i_index;
            item.subindex       = isdu_object.i_subindex;
            item.name           = isdu_object.s_name;
            item.value          = string.Empty;
            item.rights         = isdu_object.e_rights;
            item.iolink_type    = isdu_object.s_datatypeId;

            if (isdu_object.single_values != null)
            {
                // The single-value dictionary comes from the IODD, and ranges are flagged only
                // when single values also exist.
                item.dictSingleValues = devIodd.GetSingleValueDict(isdu_object);
                if (isdu_object.values_ranges != null) item.bRangesDefined = true;
            }
            item.type       = isdu_object.e_data_type;
            // A non-null record item list makes the object a record; only records carry the
            // subindex access flag.
            item.record     = isdu_object.RecodrItems != null;
            if (item.record)
            {
                item.bSubindexAccessSupported = isdu_object.b_subindexAccessSupported;
            }
            item.dark       = dark;
            item.recordItems = isdu_object.RecodrItems;
            return item;            
        }

        /// <summary>
        /// Finds the first row whose item has the given index and record items. When collapsed is
        /// true, the record's sub-items are inserted below that row; otherwise they are removed.
        /// The HMI busy flag is set for the whole operation.
        /// </summary>
        private void onItemCollapsStateChanged(int index, int subindex, bool collapsed)
        {
            int row_index = -1;
            ISDU_Item_Control.ISDU_Item item = null;
            float height = (float)ClientSize.Height / 584f;

            _wInterface.SetHMIBusy(true, 50);
            for(int r=0; r<tl_Isdu_container.RowCount; r++)
            {
                Control ctrl = tl_Isdu_container.GetControlFromPosition(0, r);
                if (_shouldStop)
                {
                    break;
                }
                if (ctrl is ISDU_Item_Control)
                {
                    item = (ctrl as ISDU_Item_Control).GetIsduItem();
                    if (item != null)
                    {
                        if ((item.index == index) && (item.recordItems != null))
                        {
                            row_index = r;
                            break;
                        }
                    }
                }
            }

            if (row_index > -1)
            {
                // Inserting sub-items: the rows below the record are first moved down by the
                // number of sub-items.
                if (collapsed)
                {
                    tl_Isdu_container.SuspendLayout();
                    bool dark = item.dark;
                    int rowCount = tl_Isdu_container.RowCount;

                    tl_Isdu_container.RowCount += item.recordItems.Count;
                    int oldRow = rowCount;
                    int newRow = tl_Isdu_container.RowCount;
                    // Moves run bottom up, so no control lands on a row still in use. Example:
                    // row_index 2, RowCount 6 (rows 0 to 4 filled), 3 sub-items: RowCount becomes
                    // 9 and rows 4 and 3 move to 7 and 6, leaving rows 3 to 5 free.
                    for (int r = 0; r < (rowCount - row_index); r++)
                    {
                        Control ctrl = tl_Isdu_container.GetControlFromPosition(0, oldRow);
                        if (ctrl != null) tl_Isdu_container.SetRow(ctrl, newRow);
                        oldRow--;
                        newRow--;
                    }

                    int row_pos = 1;
                    byte[] rawArray = null;
                    // Without subindex access the whole record is read once with subindex 0, and
                    // each sub-item is cut from it below.
                    if (!item.bSubindexAccessSupported)
                    {
                        rawArray = io_util.IOLINK_ReadIsdu_asRAW(devPort, item.index, 0);
                    }
                    foreach (_PARAMETERS.ST_ISDU_OBJ si in item.recordItems)
                    {
                        // Shading continues to alternate from the parent row's shade.
                        dark = !dark;
                        ISDU_Item_Control.ISDU_Item val = CreateISDU_Item(si, dark);
                      
                        ISDU_Item_Control ctrl_values = new ISDU_Item_Control();
                        ctrl_values.SetItemValues(val);
                        if (item.bSubindexAccessSupported)
                        {
                            // Write-only sub-items are not read and keep an empty value.
                            if (val.rights != _PARAMETERS.E_RIGHTS.WO)
                            {
                                string sValue = io_util.IOLINK_ReadIsdu(devPort, val.index, val.subindex, DatatypeConverter.RevertEnumDataType(val.type.ToString()));
                                ctrl_values.SetValue(sValue);
                            }
                        }
                        else
                        {
                            // The sub-item's data type is looked up by its text id, and its value
                            // is taken from the raw record at its bit offset and length.
                            Description.Datatypes dd = devDataTypes.Find(x => x.s_textid == val.iolink_type);
                            string sValue = DatatypeConverter.GetValueOfTypeFromRaw(rawArray, val.iolink_type, si.i_bitoffset, si.i_length, dd, devIodd);
                            ctrl_values.SetValue(sValue);
                        }    
                        ctrl_values.Dock = DockStyle.Fill;
                        ctrl_values.onItemCollapsStateChangedEvent += onItemCollapsStateChanged;
                        ctrl_values.onItemValueChanged             += onItemValueChanged;
                        ctrl_values.onItemValuePleaseUpdate        += onUpdateValue;

                        tl_Isdu_container.RowStyles.Add(new RowStyle(SizeType.AutoSize, height));
                        ctrl_values.Name = $"Item_{val.index}_{val.subindex}";
                        ctrl_values.Padding = new Padding(0);
                        ctrl_values.Margin = new Padding(0);
                        // Sub-items fill the rows just below the record, starting at row_index +
                        // 1.
                        tl_Isdu_container.Controls.Add(ctrl_values, 0, row_index + row_pos);
                        row_pos++;
                    }

                    tl_Isdu_container.ResumeLayout();
                }
                else
                {
                    // The scroll position is saved and scrolling turned off, so removing rows does
                    // not make the view jump.
                    int saveScrollPos = tl_Isdu_container.VerticalScroll.Value;
                    tl_Isdu_container.AutoScroll = false;

                    tl_Isdu_container.SuspendLayout();

                    int subItemCount = item.recordItems.Count;

                    // Removes the sub-item controls that sit directly below the record row.
                    for (int r = row_index + 1; r < (row_index + 1 + subItemCount); r++)
                    {
                        Control ctrl = tl_Isdu_container.GetControlFromPosition(0, r);
                        tl_Isdu_container.Controls.Remove(ctrl);
                    }

                    // Moves the remaining rows up by the sub-item count; the bound skips the empty
                    // last row. Example: row_index 2, 3 sub-items, RowCount 9: rows 6 and 7 move
                    // to 3 and 4.
                    for (int r = row_index + 1; r < (tl_Isdu_container.RowCount - subItemCount - 1); r++)
                    {
                        Control ctrl = tl_Isdu_container.GetControlFromPosition(0, r + subItemCount);
                        if (ctrl != null) tl_Isdu_container.SetRow(ctrl, r);
                    }

                    // Drops one row and its style from the end for each removed sub-item, so
                    // RowCount again stays one above the filled rows.
                    for (int r = 0; r < subItemCount; r++)
                    {
                        int rowIndex = tl_Isdu_container.RowCount - 1;
                        if (tl_Isdu_container.RowStyles.Count > rowIndex) tl_Isdu_container.RowStyles.RemoveAt(rowIndex);
                        tl_Isdu_container.RowCount--;
                    }

                    tl_Isdu_container.VerticalScroll.Value = saveScrollPos;
                    tl_Isdu_container.AutoScroll = true;

                    tl_Isdu_container.ResumeLayout();
                    tl_Isdu_container.Update();
                }
            }
            _wInterface.SetHMIBusy(false, 100);
        }

        /// <summary>
        /// Re-reads a value when an item asks for it; only read-only items are read, and requests
        /// from other items are ignored.
        /// </summary>
        private void onUpdateValue(int index, int subindex, string value, E_DATA_TYPE type, Control cl)
        {
            if (cl is ISDU_Item_Control)
            {
                ISDU_Item_Control.ISDU_Item itm = (cl as ISDU_Item_Control).GetIsduItem();
                if (itm != null)
                {
                    if (itm.rights == _PARAMETERS.E_RIGHTS.RO)
                    {
                        string sValue = io_util.IOLINK_ReadIsdu(devPort, itm.index, itm.subindex, DatatypeConverter.RevertEnumDataType(itm.type.ToString()));
                        (cl as ISDU_Item_Control).SetValue(sValue);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the single-value list of the second ISDU object: null removes all its values and
        /// drops the list, so CreateISDU_Item builds no dictionary for it; otherwise each listed
        /// value is removed. Errors, such as too few objects or another list type, are only logged.
        /// </summary>
        private void RemoveFromSystemCommand(uint[] values)
        {
            try
            {
                if (values == null)
                {
                    (param[1].single_values as List<UIntegerValueT>).Clear();
                    param[1].single_values = null;
                }
                else
                {
                    foreach (uint val in values)
                    {
                        (param[1].single_values as List<UIntegerValueT>).RemoveAll(item => item.value == val);
                    }
                }
            }
            catch (Exception EX)
            {
                Console.WriteLine("RemoveFromSystemCommand exception: " + EX.Message);
            }
        }

        /// <summary>
        /// Does nothing for a null interface or while a fill run is active. Order matters: the
        /// parameters and IODD must be loaded before the rows are built, and the rows before the
        /// values are read.
        /// </summary>
        public void StartGetIsduTable(IDeviceInterface devInterface)
        {
            if (devInterface != null)
            {
                if (thFillIsduContainer == null)
                {
                    devPort = devInterface.GetMasterPort();
                    param = devInterface.GetIsduArray();

                    Enums.E_DEVICE_TYPES devType = devInterface.GetDeviceType();
                
                    // For these two device types every value of the second object's single-value
                    // list is removed before the rows are built.
                    if ((devType == Enums.E_DEVICE_TYPES.RECB) || (devType == Enums.E_DEVICE_TYPES.PUMP))
                    {
                        uint[] rmValues = null;
                        RemoveFromSystemCommand(rmValues);
                    }

                    devIodd = devInterface.GetIoddTable();
                    devDataTypes = devInterface.GetDataTypes();

                    ClearContainer();
                    LoadTableRows();
                    StartFillThread();
                }
            }
        }

        /// <summary>
        /// Extends the read limit by 15, capped at the highest index, then reads one batch.
        /// Example: with _maxReadIndex 10 the first call gives 15, capped to 10.
        /// </summary>
        private void StartFillThread()
        {
            _readToIndex += 15;
            if (_readToIndex > _maxReadIndex) _readToIndex = _maxReadIndex;

            // A second call while a run is active only raises the limit and the event.
            if (thFillIsduContainer == null)
            {
                thFillIsduContainer = new System.Threading.Thread(FillTableValues);
                thFillIsduContainer.IsBackground = true;
                _shouldStop = false;
                System.Console.WriteLine("----> Thread FillIsduContainer Start");
                thFillIsduContainer.Start();
                // The caller waits here until the batch is read, so thFillIsduContainer is back to
                // null when this returns and onReadyEvent fires after the values are read.
                thFillIsduContainer.Join();
                thFillIsduContainer = null;
                System.Console.WriteLine("<---- Thread FillIsduContainer End");
            }

            // Listeners hear about each finished batch, including a call that started no run.
            if (onReadyEvent != null)
            {
                onReadyEvent();
            }
        }

        /// <summary>
        /// Runs on the fill thread. It walks the item controls in order and reads every readable,
        /// non-record item whose index is above _startReadIndex. Read values go to each control on
        /// its UI thread through BeginInvoke.
        /// </summary>
        private void FillTableValues()
        {
            int prog = 0;
            _wInterface.SetHMIBusy(true, prog);

            int count = 0;
            foreach (Control ctrl in tl_Isdu_container.Controls)
            {
                if (_shouldStop)
                {
                    break;
                }
                if (ctrl is ISDU_Item_Control)
                {
                    ISDU_Item_Control.ISDU_Item itm = (ctrl as ISDU_Item_Control).GetIsduItem();
                    if (itm != null)
                    {
                        // Items at or below the last read index were read in an earlier batch and
                        // are skipped.
                        if (itm.index > _startReadIndex)
                        {
                            if ((itm.rights != _PARAMETERS.E_RIGHTS.WO) && (!itm.record))
                            {
                                string sValue = io_util.IOLINK_ReadIsdu(devPort, itm.index, itm.subindex, DatatypeConverter.RevertEnumDataType(itm.type.ToString()));
                                ISDU_Item_Control itemCtrl = ctrl as ISDU_Item_Control;
                                if (itemCtrl.InvokeRequired) itemCtrl.BeginInvoke((MethodInvoker)(() => itemCtrl.SetValue(sValue)));
                                else itemCtrl.SetValue(sValue);
                                count += 1;
                            }
                            // Progress is reads done against the limit, capped at 100; for example
                            // 6 reads with a limit of 15 show 40.
                            _startReadIndex = itm.index;
                            prog = (100 * count) / _readToIndex;
                            if (prog > 100) prog = 100;
                            _wInterface.SetHMIBusy(true, prog);
                        }

                        // The count restarts at 0 each run, so a run stops after the limit plus
                        // one reads; with a limit of 15 that is 16 reads.
                        if (count > _readToIndex)
                        {
                            break;
                        }
                    }
                }
            }
            _wInterface.SetHMIBusy(false, 100);
        }

        private void ISDU_Container_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each resize redoes the table layout, padding and scroll bar.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeTableRows();
        }

        /// <summary>
        /// Skips a zero-sized control or an empty table. The table is hidden while the layout is
        /// redone and shown again at the end.
        /// </summary>
        private void ResizeTableRows()
        {
            if (this.ClientSize == new Size(0, 0)) return;
            if (tl_Isdu_container.RowCount == 0) return;

            tl_Isdu_container.Visible                   = false;
            tl_Isdu_container.AutoScroll                = false;
            tl_Isdu_container.VerticalScroll.Visible    = true;

            Utility.UIHelper.BeginUpdate(tl_Isdu_container);
            
            tl_Isdu_container.SuspendLayout();

            tl_Isdu_container.AutoSize = true;
            tl_Isdu_container.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Control ctrl_header = tl_main_Isdu_container.Controls["ctrl_header"];

            if (ctrl_header != null)
            {
                // The header gets twice the scroll bar width as right padding and the table gets
                // it once; with a 17-pixel bar that is 34 and 17.
                ctrl_header.Padding = new Padding(0, 0, 2 * SystemInformation.VerticalScrollBarWidth, 0);
            }

            tl_Isdu_container.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth,0);
            tl_Isdu_container.ResumeLayout();

            Utility.UIHelper.EndUpdate(tl_Isdu_container);
            tl_Isdu_container.AutoScroll = true;

            tl_Isdu_container.Update();
            tl_Isdu_container.Visible = true;
        }

        /// <summary>
        /// Runs once on load: the header is built, the mouse wheel reads more values, and HMI state
        /// changes reach the items; the constructor's Disposed handler removes that subscription.
        /// </summary>
        private void ISDU_Container_Load(object sender, EventArgs e)
        {
            CreateHeader();
            tl_Isdu_container.MouseWheel += new MouseEventHandler(OnMouseWheelEvent);
            scm_interface.onHMIStateChanged += new SmartComModulInterface.EventHMIStateChanged(onHMIState);
        }

        /// <summary>
        /// Turns value editing on or off in every item when the HMI master state changes.
        /// </summary>
        private void onHMIState(bool value)
        {
            foreach (Control ctrl in tl_Isdu_container.Controls)
            {
                if (_shouldStop)
                {
                    break;
                }
                if (ctrl is ISDU_Item_Control)
                {
                    (ctrl as ISDU_Item_Control).SetValueAccess(value);
                }
            }
        }

        /// <summary>
        /// Acts only while the control is being disposed: it stops all loops, then removes, unhooks
        /// and disposes every row control.
        /// </summary>
        private void ISDU_Container_VisibleChanged(object sender, EventArgs e)
        {
            if (Disposing)
            {
                _shouldStop = true;
                // The loop runs over a copy, because removing controls while enumerating the live
                // collection would throw.
                foreach (Control ctrl in tl_Isdu_container.Controls.Cast<Control>().ToArray())
                {
                    tl_Isdu_container.Controls.Remove(ctrl);
                    if (ctrl is ISDU_Item_Control) (ctrl as ISDU_Item_Control).onItemCollapsStateChangedEvent -= onItemCollapsStateChanged;
                    ctrl.Dispose();
                }
                tl_Isdu_container.Controls.Clear();

                tl_Isdu_container.MouseWheel -= new MouseEventHandler(OnMouseWheelEvent);
                scm_interface.onHMIStateChanged -= new SmartComModulInterface.EventHMIStateChanged(onHMIState);

                // Listeners are told the table is gone, as they would be after a batch.
                if (onReadyEvent != null)
                {
                    onReadyEvent();
                }
            }
        }

        /// <summary>
        /// Writes every table row as a "table" element with one child element per key/value pair of
        /// the item into an XML report, creating the report folder first if needed. The file name
        /// is a timestamp of year, two-digit month, day, hour, minute and second, then the device
        /// name when a device is active. Errors are shown in a message box.
        /// </summary>
        public void SaveTableToFile()
        {
            try
            {
                string path = FileUtility.PortablePath(@"C:\Temp\Pelvetix_Group\Reports\");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                string currDt = $"{DateTime.Now.Year}{DateTime.Now.Month:00}{DateTime.Now.Day:00}_{DateTime.Now.Hour:00}{DateTime.Now.Minute:00}{DateTime.Now.Second:00}";
                string DName = string.Empty;
                if (_wInterface.actDevInterface != null) DName = _wInterface.actDevInterface.GetDeviceName();

                string fname = currDt + "_" + DName + "_Parameters.xml";

                if (File.Exists(fname)) File.Delete(fname);

                XDocument println = new XDocument();
                XElement xml_root = new XElement("ISDU_Report");
                List<string> Keys = ISDU_Item_Control.GetColumnNames();
                
                for (int r = 0; r < tl_Isdu_container.RowCount; r++)
                {
                    Control ctrl = tl_Isdu_container.GetControlFromPosition(0, r);
                    if (ctrl is ISDU_Item_Control)
                    {
                        (ctrl as ISDU_Item_Control).CollapsItem(true);
                        Dictionary<string, string> dictItem = (ctrl as ISDU_Item_Control).GetIsduItemAsDict();
                        XElement element = new XElement("table");
                        foreach (KeyValuePair<string, string> wd in dictItem)
                        {
                            element.Add(new XElement(wd.Key, wd.Value));
                        }
                        xml_root.Add(element);
                    }
                }
                println.Add(xml_root);
                println.Save(path + fname);

                languages _l = languages.GetInstance();
                string msg = "Report saved successfully into ";
                string caption = "Save report";
                MessageBox.Show(msg + " C:\\Temp\\Pelvetix_Group\\Reports\\", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception:\n" + ex.Message, "SaveTableToFile");
            }
        }

        /// <summary>
        /// Scrolling reads the next batch only while items with a higher index remain unread.
        /// </summary>
        private void tl_Isdu_container_Scroll(object sender, ScrollEventArgs e)
        {
            if (_startReadIndex < _maxReadIndex)
            {
                StartFillThread();
            }
        }

        /// <summary>
        /// The mouse wheel follows the same rule as the scroll bar.
        /// </summary>
        private void OnMouseWheelEvent(object sender, MouseEventArgs e)
        {
            if (_startReadIndex < _maxReadIndex)
            {
                StartFillThread();
            }
        }
    }
}
