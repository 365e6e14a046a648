/*
 * Shows two LUT section selectors, live filtered and measured values, and an on-demand grid for
 * editing the entries of one section. On load both combo boxes are filled from the interface's
 * section types, the sections in use are selected, and a timer starts polling the two values. An
 * Edit button toggles a DataGridView placed at column 2, row 11 of the table layout. The grid is
 * created on the UI thread, its data is fetched on a thread-pool thread with interface calls
 * marshalled back through Invoke, and then it is bound and styled. Edited cells are written back
 * item by item, and every step finds the grid by its name "dataGridLut_control".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using static CALDEREN.Interfaces.DMS_Interface;

namespace CALDEREN.Wizard
{
    public partial class Wizard_DMS_LUTs : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Both fields hold the shared instances returned by GetInstance, so section changes and
        /// LUT writes go to the same interface used elsewhere.
        /// </summary>
        private languages _lang = languages.GetInstance();
        private DMS_Interface _dms_interface = DMS_Interface.GetInstance();
        /// <summary>
        /// The event is raised with true when an edit grid starts loading and with false once it is
        /// bound and styled; callers check it for null because it may have no subscribers.
        /// </summary>
        public delegate void EventSetHmiInProgeress(Boolean set);
        public event EventSetHmiInProgeress onSetHmiInProgress;

        /// <summary>
        /// This is the layout cell where CreateDataGrid adds the grid and where RemoveDgvControl
        /// destroys it, so both must use it; the grid spans 3 columns and 3 rows from here,
        /// covering columns 2–4 and rows 11–13.
        /// </summary>
        private const int iLutGridColumn = 2;
        private const int iLutGridRow = 11;


        /// <summary>
        /// 0 means no grid is open; 1 or 2 names the Edit button whose section is shown, and
        /// UpdateView highlights that button's border.
        /// </summary>
        private int iSectionOnEdit = 0;
        /// <summary>
        /// A flat list of items from the interface, shown two per grid row; the index formula in
        /// CellEndEdit depends on that packing.
        /// </summary>
        List<DMS_Interface.LutItemProperties> LutTableItems = null;
        /// <summary>
        /// Indexed by SourceTabeleIndex and reloaded in FillDataSet before the items of a table are
        /// read.
        /// </summary>
        List<DMS_Interface.LutProperties> LutTableAccessRights = new List<DMS_Interface.LutProperties>();
        /// <summary>
        /// One DataTable is reused: FillDataSet clears and refills it, and FillData binds it as the
        /// grid's DataSource.
        /// </summary>
        DataTable dtTable = new DataTable();

        /// <summary>
        /// Zero-based index into LutTableAccessRights, equal to the combo's SelectedIndex minus
        /// one, or -1 when no section is chosen.
        /// </summary>
        int SourceTabeleIndex = 0;
        /// <summary>
        /// The last accepted selected cell; it starts at row 0, column 1, the first value column,
        /// and is restored when a text column is clicked.
        /// </summary>
        int selectedCellRow = 0;
        int selectedCellColumn = 1;



        public Wizard_DMS_LUTs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each section type becomes the item "key: description" in both combo boxes;
        /// UpdateLutSectionsSelection looks items up by that "key: " prefix, so the format must
        /// stay.
        /// </summary>
        private void InitializeLutControl()
        {
            //Load thr LUT section type into Combobox
            // key = section type index value = description
            Dictionary<int, string> section_types = this._dms_interface.GetLutSectionTypes();
            if (section_types.Count > 0)
            {
                foreach (KeyValuePair<int, string> type in section_types)
                {
                    string type_and_desc = type.Key.ToString() + ": " + type.Value;
                    cmbSection1.Items.Add(type_and_desc);
                    cmbSection2.Items.Add(type_and_desc);
                }
            }

            // Setting SelectedIndex below fires the SelectedIndexChanged handlers, which write the
            // section back to the interface and close any open grid.
            iSectionOnEdit = 0;
            UpdateLutSectionsSelection();

        }
        private void Wizard_DMS_LUTs_Load(object sender, EventArgs e)
        {
            // The order is: localised texts first, then the combo contents, then the polling
            // timer, so the first tick finds the labels ready.
            ChangeFormLanguage();
            InitializeLutControl();
            timerValueUpdate.Enabled = true;
            // A single space clears the designer's "Text" placeholder until the first timer tick
            // fills in real values.
            lblFiltredValue.Text = lblMeasurmentValue.Text = " "; 

            // The section labels and combos are hidden in the designer and only shown once they
            // have been filled.
            lblLutSection1.Visible = cmbSection1.Visible = lblLutSection2.Visible = cmbSection2.Visible = true;
            UpdateView();
        }


        /// <summary>
        /// Sets this control's own texts, then asks each localisable child to update itself. Direct
        /// children and the table layout's children are visited in separate loops, because controls
        /// inside tl_Luts are not in this.Controls.
        /// </summary>
        public void ChangeFormLanguage()
        {
            stepState.Text = _lang.GetLanguageText("localisetiontext_step_state");
            lblFiltredValueCaption.Text = _lang.GetLanguageText("localisetiontext_filtered_measurement_value");
            lblMeasurmentValueCaption.Text = _lang.GetLanguageText("localisetiontext_measurement_value");
            btnEdit1.Text = btnEdit2.Text = _lang.GetLanguageText("localisetiontext_edit");
            lblLutSection1.Text = _lang.GetLanguageText("localisetiontext_section") + " 1";
            lblLutSection2.Text = _lang.GetLanguageText("localisetiontext_section") + " 2";

            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            foreach (Control ctrl in tl_Luts.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Scales fonts to the control height against a 519 px reference. For example, a height of
        /// 561 gives a ratio of about 1.081, so value frames get 36 × 1.081 ≈ 38.9 pt, and buttons
        /// and labels get about 17.3 pt.
        /// </summary>
        private void Wizard_DMS_LUTs_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when the window is minimised, would give a zero ratio and
            // zero-sized fonts, so resizing is skipped.
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;

            float height_ratio = ((this.ClientSize.Height) / 519f);
            float font_scale_mediumbutton = 16 * (height_ratio);
            Font button_font_Describtion_mediumbutton =
                ControlsUtilityFunktions.CreateNewFont(font_scale_mediumbutton, 1, FontStyle.Regular);
            float font_scale_mediumlabel = 16 * (height_ratio);
            Font label_font_Describtion_mediumlabel =
                ControlsUtilityFunktions.CreateNewFont(font_scale_mediumlabel, 1, FontStyle.Regular);
            float font_scale_mediumcombobox = 12 * (height_ratio);
            Font button_font_Describtion_mediumcombobox =
                ControlsUtilityFunktions.CreateNewFont(font_scale_mediumcombobox, 1, FontStyle.Regular);

            float font_scale_value = 14 * (height_ratio);
            Font label_font_Describtion_value =
                ControlsUtilityFunktions.CreateNewFont(font_scale_value, 1, FontStyle.Regular);
            float font_scale_valueframelabel = 36 * (height_ratio);
            Font label_font_Describtion_valueframelabel =
                ControlsUtilityFunktions.CreateNewFont(font_scale_valueframelabel, 1, FontStyle.Regular);

            // Each branch ends with continue, so a control gets only the font of the first type
            // test it matches. Combo boxes get the 14 × ratio font.
            foreach (Control ctrl in tl_Luts.Controls)
            {
                if (ctrl is ButtonWithLable)
                {
                    (ctrl as ButtonWithLable).Font = button_font_Describtion_mediumbutton;
                    continue;
                }
                if (ctrl is LabelWithFrame)
                {
                    (ctrl as LabelWithFrame).Font = label_font_Describtion_valueframelabel;
                    continue;
                }
                if (ctrl is Label)
                {
                    (ctrl as Label).Font = label_font_Describtion_mediumlabel;
                    continue;
                }
                if (ctrl is ComboBox)
                {
                    (ctrl as ComboBox).Font = label_font_Describtion_value;
                    continue;
                }

            }

        }

        /// <summary>
        /// On showing, the current sections are read back from the interface and the view is
        /// refreshed. When disposing, every layout child is removed and disposed, and the timer is
        /// stopped.
        /// </summary>
        private void Wizard_DMS_LUTs_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateLutSectionsSelection();
                UpdateView();
            }

            if (this.Disposing)
            {
                // The ToList copy is needed because removing controls while enumerating the live
                // Controls collection would invalidate the enumerator.
                foreach (var element in tl_Luts.Controls.Cast<Control>().ToList())
                {
                    tl_Luts.Controls.Remove((Control)element);
                    ((Control)element).Dispose();
                }
                timerValueUpdate.Enabled = false;
            }
        }

        /// <summary>
        /// Edit buttons appear only when their combo selection is above index 0, because
        /// CreateDataGrid treats item 0 as no table.
        /// </summary>
        private void UpdateView()
        {
            stepState.StatusColor = LayoutConstants.clrOn;
            btnEdit1.BorderColor = iSectionOnEdit == 1 ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnEdit2.BorderColor = iSectionOnEdit == 2 ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            btnEdit1.Visible = cmbSection1.SelectedIndex > 0;
            btnEdit2.Visible = cmbSection2.SelectedIndex > 0;
        }

        /// <summary>
        /// Runs every 250 ms. The filtered ADC value is shown as a number. The measurement value's
        /// string form is looked up in PdiMeasSingleValues and replaced by the mapped text when a
        /// match exists.
        /// </summary>
        private void timerValueUpdate_Tick(object sender, EventArgs e)
        {
            _PARAMETERS.ST_ISDU_OBJ value = this._dms_interface.GetAmplifierADCFiltered();
            lblFiltredValue.Text = value.value.ToString();
            string spresent_value = _dms_interface.last_dms.i32_meas_subs_value.ToString();
            if (_dms_interface.PdiMeasSingleValues.ContainsKey(spresent_value))
            {
                spresent_value = _dms_interface.PdiMeasSingleValues[spresent_value];
            }
            lblMeasurmentValue.Text = spresent_value;
        }

        /// <summary>
        /// GetLutSections returns the section numbers for slots 1 and 2. FindString matches the
        /// item prefix, and the trailing ": " keeps "1" from matching an item like "11: ...". A
        /// number with no item gives -1, which clears that selection.
        /// </summary>
        private void UpdateLutSectionsSelection()
        {
            //Update teh Combobox for the LUT section
            uint[] sections_in_use = _dms_interface.GetLutSections();
            // If the array has fewer than two entries, the exception is raised before either
            // assignment, is swallowed, and both selections stay as they were.
            try
            {
                int selectionIndex1 = cmbSection1.FindString(sections_in_use[0].ToString() + ": ");
                int selectionIndex2 = cmbSection2.FindString(sections_in_use[1].ToString() + ": ");
                cmbSection1.SelectedIndex = selectionIndex1;
                cmbSection2.SelectedIndex = selectionIndex2;
            }
            catch
            {

            }

        }


        /// <summary>
        /// Unhooks the grid's handlers, destroys whatever sits at the grid's layout cell, and
        /// resets iSectionOnEdit so UpdateView draws both Edit borders in the standard colour.
        /// </summary>
        private void RemoveDgvControl()
        {
            // Check if the control exists
            if (this.tl_Luts.Controls["dataGridLut_control"] is DataGridView)
            {
                // Detach event handlers
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).CellStateChanged -= new DataGridViewCellStateChangedEventHandler(dtGridViewLut_CellStateChanged);
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).CellEndEdit -= new DataGridViewCellEventHandler(dtGridViewLut_CellEndEdit);
            }

            // Remove and dispose the control
            ControlsUtilityFunktions controlsUtilityFunktions = new ControlsUtilityFunktions();
            controlsUtilityFunktions.RemoveAndDestroyControlFromTablelayoutPanel(tl_Luts, iLutGridColumn, iLutGridRow);

            // Update state
            this.iSectionOnEdit = 0; // Mark that no section is being edited
        }

        /// <summary>
        /// This acts as a toggle: if any grid is open, including one opened for section 2, it is
        /// closed; otherwise a grid for section 1 is opened.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {

            if (this.tl_Luts.Controls["dataGridLut_control"] != null)
            {
                RemoveDgvControl();
            }
            else
            {
                if (this.onSetHmiInProgress != null)
                    this.onSetHmiInProgress(true);
                CreateDataGrid(1);
                // The Edit buttons and combos stay disabled until FillData re-enables them at the
                // end of loading, which blocks a second open or a section change mid-load.
                EnableControls(false);
                // The data load runs off the UI thread; FillData and FillDataSet return to the UI
                // thread through Invoke for interface calls and grid access.
                ThreadPool.QueueUserWorkItem(FillData);
            }
            UpdateView();
        }

        /// <summary>
        /// Works like btnEdit1_Click, for section 2.
        /// </summary>
        private void btnEdit2_Click(object sender, EventArgs e)
        {
            if (this.tl_Luts.Controls["dataGridLut_control"] != null)
            {
                RemoveDgvControl();
            }
            else
            {

                if (this.onSetHmiInProgress != null)
                    this.onSetHmiInProgress(true);
                EnableControls(false);
                CreateDataGrid(2);
                ThreadPool.QueueUserWorkItem(FillData);
            }
            UpdateView();
        }

        private void EnableControls(Boolean bEnable)
        {
            btnEdit1.Enabled = bEnable;
            btnEdit2.Enabled = bEnable;
            cmbSection1.Enabled = bEnable;
            cmbSection2.Enabled = bEnable;
        }


        /// <summary>
        /// Parameter is 1 or 2 for the Edit button that was clicked. The table index is the combo's
        /// SelectedIndex minus one, so item 0 means no table; for example, selecting item 3 gives
        /// SourceTabeleIndex 2.
        /// </summary>
        private void CreateDataGrid(object Parameter)
        {
            int Controll = (int)Parameter;
            DataGridView dgvTable = new DataGridView();
            {
                dgvTable.Name = "dataGridLut_control";
                dgvTable.AllowUserToResizeColumns = false;
                dgvTable.AllowUserToResizeRows = false;
                dgvTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvTable.BorderStyle = BorderStyle.None;
                dgvTable.ColumnHeadersVisible = false;
                dgvTable.Dock = DockStyle.Fill;
                dgvTable.RowHeadersVisible = false;

                dgvTable.Columns.Clear();
                dgvTable.Rows.Clear();

                dgvTable.AllowUserToResizeColumns = false;
                dgvTable.AllowUserToResizeRows = false;
                dgvTable.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                dgvTable.CellStateChanged += new DataGridViewCellStateChangedEventHandler(dtGridViewLut_CellStateChanged);
                dgvTable.CellEndEdit += new DataGridViewCellEventHandler(dtGridViewLut_CellEndEdit);

                dgvTable.DefaultCellStyle.BackColor = Color.FromArgb(56, 56, 56);
                dgvTable.DefaultCellStyle.ForeColor = Color.FromArgb(254, 254, 254);

                dgvTable.DataSource = null;

                int uiLutSection = -1;
                if (Controll == 1)
                {
                    if (cmbSection1.SelectedIndex >= 1)
                        uiLutSection = cmbSection1.SelectedIndex - 1;
                }
                else
                {
                    if (cmbSection2.SelectedIndex >= 1)
                        uiLutSection = cmbSection2.SelectedIndex - 1;
                }

                dgvTable.Visible = false;
                // With no table, the grid is never added to the layout, SourceTabeleIndex becomes
                // -1, and FillDataSet then leaves dtTable empty.
                if (uiLutSection < 0)
                {
                    this.iSectionOnEdit = 0;
                    SourceTabeleIndex = -1;
                }
                else
                {
                    this.SourceTabeleIndex = uiLutSection;
                    dgvTable.Visible = true;
                    // Each new grid restarts the remembered selection at the first value cell.
                    this.selectedCellRow = 0;
                    this.selectedCellColumn = 1;
                    {
                        // prepare row and multi column cell
                        tl_Luts.Controls.Add(dgvTable, iLutGridColumn, iLutGridRow);
                        tl_Luts.SetColumnSpan(tl_Luts.Controls["dataGridLut_control"], 3);
                        tl_Luts.SetRowSpan(tl_Luts.Controls["dataGridLut_control"], 3);
                    }
                    this.iSectionOnEdit = Controll;

                }

            }
        }

        /// <summary>
        /// Styles the four columns built by FillDataSet: text, value, text, value. Text columns are
        /// read-only, bold and get fill weight 10; value columns get weight 40 and are editable
        /// only when the section's access rights are RW.
        /// </summary>
        private void StyleDataGridView()
        {
            //style all columns same alignment
            foreach (DataGridViewColumn column in (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if ((this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns.Count <= 4)
            {
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[0].ReadOnly = true;
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[2].ReadOnly = true;
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[0].DefaultCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[2].DefaultCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[0].FillWeight = 10;
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[2].FillWeight = 10;
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[1].FillWeight = 40;
                (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[3].FillWeight = 40;
                if (this.SourceTabeleIndex > -1)
                {
                    bool value = (this.LutTableAccessRights[this.SourceTabeleIndex].e_rights == _PARAMETERS.E_RIGHTS.RW) ? false : true;
                    (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[1].ReadOnly = value;
                    (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).Columns[3].ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Called on a pool thread. It rebuilds dtTable with four columns and fetches access rights
        /// and items on the UI thread via Invoke. Items are packed two per row: for example, five
        /// items give rows [0,1], [2,3] and [4], with cells 2–3 of the last row left null.
        /// </summary>
        private void FillDataSet()
        {
            dtTable.Columns.Clear();
            dtTable.Rows.Clear();
            if (this.SourceTabeleIndex != -1)
            {
                dtTable.Columns.Add();
                dtTable.Columns.Add();
                dtTable.Columns.Add();
                dtTable.Columns.Add();
                dtTable.Columns[0].ReadOnly = true;
                dtTable.Columns[2].ReadOnly = true;

                this.Invoke(new MethodInvoker(delegate ()
                {

                    LutTableAccessRights = this._dms_interface.GetLutTableAccessRights();

                    LutTableItems = this._dms_interface.GetLutTabele(LutTableAccessRights[this.SourceTabeleIndex]);
                }));

                if (LutTableItems.Count > 0)
                {
                    int size = 0;
                    string[] ItemCell = new string[dtTable.Columns.Count];
                    for (int i = 0; i < LutTableItems.Count; i++)
                    {
                        // A row is flushed only once all four cells are filled, just before the
                        // next item is written, so rows never carry a partial item pair.
                        if (size >= dtTable.Columns.Count)
                        {
                            dtTable.Rows.Add(ItemCell);
                            ItemCell = new string[dtTable.Columns.Count];
                            size = 0;
                        }
                        ItemCell[size] = LutTableItems[i].s_text;
                        size++;
                        ItemCell[size] = LutTableItems[i].fValue.ToString();
                        size++;
                    }
                    // size never goes below zero, so the last row is added after the loop whether
                    // it is full or only half full.
                    if (size >= 0) dtTable.Rows.Add(ItemCell);
                }
            }
        }

        /// <summary>
        /// Loads data, then binds and styles in two Invoke calls; each call blocks this pool thread
        /// until the UI thread has run it. Binding happens only if a grid is still present under
        /// its name.
        /// </summary>
        private void FillData(object state)
        {
            FillDataSet();

            this.Invoke(new MethodInvoker(delegate ()
            {
                if (dtTable != null)
                {
                    if (this.tl_Luts.Controls["dataGridLut_control"] != null)
                        (this.tl_Luts.Controls["dataGridLut_control"] as DataGridView).DataSource = dtTable;
                }
            }));

            this.Invoke(new MethodInvoker(delegate ()
            {
                //now style it
                StyleDataGridView();

                // Ends the progress state and re-enables the controls disabled by the Edit click.
                if (this.onSetHmiInProgress != null)
                    this.onSetHmiInProgress(false);
                EnableControls(true);
            }));
        }

        /// <summary>
        /// Keeps the selection on value columns 1 and 3. Selecting a text column undoes that
        /// selection and reselects the remembered cell; that reselection raises this event again,
        /// and the same-cell check below returns early.
        /// </summary>
        private void dtGridViewLut_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            //make sure is your column, if not exit, columns 0 2 not selectable
            if (e.Cell == null || e.StateChanged != DataGridViewElementStates.Selected) return;
            if (e.Cell.RowIndex == selectedCellRow && e.Cell.ColumnIndex == selectedCellColumn) return;

            if (!e.Cell.Selected) return;

            if (e.Cell.ColumnIndex == 0 || e.Cell.ColumnIndex == 2)
            {
                e.Cell.Selected = false;
                (sender as DataGridView).Rows[selectedCellRow].Cells[selectedCellColumn].Selected = true;
            }
            else
            {
                this.selectedCellRow = e.Cell.RowIndex;
                this.selectedCellColumn = e.Cell.ColumnIndex;
            }
        }

        /// <summary>
        /// Maps the edited cell to the flat list with row × 2 + column / 2. For example, row 2,
        /// column 3 gives item 5, and row 2, column 1 gives item 4. A parsed float is written
        /// through SetLutTabeleValue, and the cached item is updated only when that call returns 0.
        /// </summary>
        private void dtGridViewLut_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int? rowIndex = e.RowIndex;
            int? columnIndex = e.ColumnIndex;
            if (rowIndex.HasValue && columnIndex.HasValue)
            {
                DataGridView sendingTable = ((DataGridView)sender);
                object sNewValue = sendingTable.Rows[rowIndex.Value].Cells[columnIndex.Value].Value;
                if (!string.IsNullOrEmpty(sNewValue.ToString()))
                {
                    if (LutTableItems != null)
                    {
                        int iIndexInLutList = rowIndex.Value * 2 + columnIndex.Value / 2;
                        float fNewValue = 0;
                        if (iIndexInLutList < LutTableItems.Count && float.TryParse(sNewValue.ToString(), out fNewValue))
                        {
                            int iIndex = LutTableItems[iIndexInLutList].i_index;
                            int iSubIndex = LutTableItems[iIndexInLutList].i_subindex;
                            if (0 == this._dms_interface.SetLutTabeleValue(iIndex, iSubIndex, fNewValue))
                            {
                                LutTableItems[iIndexInLutList].fValue = fNewValue;
                            }

                        }
                        else
                        {
                            sendingTable.Rows[rowIndex.Value].Cells[columnIndex.Value].Value = "";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Only the first character of the item text is parsed as the section number, so "3: ..."
        /// gives 3, and a failed parse gives 0. The number is sent for slot 2. Any open grid is
        /// closed because the section it showed may have changed.
        /// </summary>
        private void cmbSection2_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint uiSelectedSectionIndex = 0;
            if (cmbSection2.SelectedIndex > -1)
            {
                uint.TryParse(cmbSection2.SelectedItem.ToString().Substring(0, 1), out uiSelectedSectionIndex);
                _dms_interface.SetLutSection(2, uiSelectedSectionIndex);
            }

            if (this.tl_Luts.Controls["dataGridLut_control"] != null)
            {
                RemoveDgvControl();
            }

            UpdateView();
        }
        /// <summary>
        /// Same as cmbSection2_SelectedIndexChanged, for slot 1; it also fires when
        /// UpdateLutSectionsSelection sets SelectedIndex.
        /// </summary>
        private void cmbSection1_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint uiSelectedSectionIndex = 0;
            if (cmbSection1.SelectedIndex > -1)
            {
                uint.TryParse(cmbSection1.SelectedItem.ToString().Substring(0, 1), out uiSelectedSectionIndex);
                _dms_interface.SetLutSection(1, uiSelectedSectionIndex);
            }

            if (this.tl_Luts.Controls["dataGridLut_control"] != null)
            {
                RemoveDgvControl();
            }

            UpdateView();
        }

    }

}
