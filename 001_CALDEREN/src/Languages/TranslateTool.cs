/*
 * Shows a borderless dialog where the strings of one language are edited against a source
 * language, then saved, backed up or uploaded. The shared languages instance supplies the language
 * list and does all file loading and saving. The two index fields pick the source and target, and
 * PopulateDataGridView rebuilds the grid from that pair each time the target changes. The grid is
 * bound to a four-column DataTable, and the other handlers reach its columns by position. The form
 * subscribes to the error event of the shared instance on load and unsubscribes on closing, so the
 * two must stay paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using WebDav;

namespace CALDEREN.Languages
{
    public partial class TranslateTool : Form
    {
        //------------------------------------------------------------------------------
        private CALDEREN.Languages.languages _lang = languages.GetInstance();
        /// <summary>
        /// Language index given by the caller; it is read only on load, to pick the target flag
        /// image.
        /// </summary>
        private int _hmi_selected_language_index = 0;
        /// <summary>
        /// Source and target are indexes into GetLangugeList() and are passed together to
        /// LaodLngFileToTextItemList; the source defaults to the first language in the list.
        /// </summary>
        private int from_language_index = 0;
        private int to_language_index = 0;

        //-------------------------------------------

        public delegate void EventNewLanguageCreated();
        /// <summary>
        /// Raised only after a new language has been stored and the list reloaded, so listeners see
        /// the new entry; it is null-checked before raising.
        /// </summary>
        public event EventNewLanguageCreated onNewLanguageCreatedEvent;

        //-------------------------------------------

        public TranslateTool(int index)
        {
            InitializeComponent();
            _hmi_selected_language_index = index;
            from_language_index = 0;
            // Example: constructed with 3, the grid pairs the target 3 with the source 0.
            to_language_index = index;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TranslateTool_Load(object sender, EventArgs e)
        {
		    btnCountryFlageTo.Image = _lang.GetLangugeList()[_hmi_selected_language_index].image;
            // The shared instance holds this handler until TranslateTool_FormClosing removes it,
            // so errors are shown only while this form is open.
            _lang.onLanguageErrorEvent += OnLanguageError;
            SetupDataGridView();
            PopulateDataGridView();
        }

        //---------------------------------------------------------------------------------------

        private void SetupDataGridView()
        {
            // Customize the appearance of the header row
            dgView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(92, 92, 92);
            dgView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgView.ColumnHeadersDefaultCellStyle.Font = new Font(dgView.Font, FontStyle.Bold);

            // Customize the appearance of the cells
            dgView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgView.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgView.GridColor = Color.Black;
            dgView.RowHeadersVisible = false;
            // Hides the blank new-row line, so the bound table holds only rows that came from the
            // language file.
            dgView.AllowUserToAddRows = false;
        }
        private void PopulateDataGridView()
        {
            // The old binding is cleared before Rows.Clear and Columns.Clear, because a bound grid
            // does not allow those calls; this lets a reload after a target change or a sync start
            // empty.
            dgView.DataSource = null;
            dgView.Rows.Clear();
            dgView.Columns.Clear();
            dgView.Refresh();

            DataTable dt = new DataTable();

            // Column order is fixed here. The other handlers use Cells[1], [2] and [3] for
            // Comment, Edit text and Is translated, so inserting a column shifts all of them.
            dt.Columns.Add("Source text", typeof(string));
            dt.Columns.Add("Comment", typeof(string));
            dt.Columns.Add("Edit text", typeof(string));
            dt.Columns.Add("Is translated", typeof(bool));

            // Target index first, then source index.
            List<CALDEREN.Languages.languages.TextItemClass> toLang = _lang.LaodLngFileToTextItemList(to_language_index,from_language_index);

            // Each item becomes one row: its id as source text, its value in both Comment and Edit
            // text, and its to_translate flag as the checkbox.
            foreach (var item in toLang)
            {
                if (item.to_translate)
                {
                    dt.Rows.Add(item.id, item.value, item.value, item.to_translate);
                }
                else
                {
                    dt.Rows.Add(item.id, item.value, item.value, item.to_translate);
                }
            }
            dgView.DataSource = dt;
            // Only Edit text and the Is translated checkbox stay editable.
            dgView.Columns[0].ReadOnly = true;
            dgView.Columns[1].ReadOnly = true;

            // Set the column width
            dgView.Columns[0].Width = (int)(dgView.ClientSize.Width * 0.3f);
            // The four widths are 30, 30, 30 and 10 percent of the client width. For example, a
            // 900 px grid gives 270, 270, 270 and 90.
            dgView.Columns[1].Width = (int)(dgView.ClientSize.Width * 0.3f);
            dgView.Columns[2].Width = (int)(dgView.ClientSize.Width * 0.3f);
            dgView.Columns[3].Width = (int)(dgView.ClientSize.Width * 0.1f);

        }
        /// <summary>
        /// Fires for every committed cell change. Setting Cells[3] below raises it again with
        /// column 3, which this check ignores, so it does not recurse.
        /// </summary>
        private void dgView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //Automatick to not translated if user try translatae
            // Check if the edited cell had changes
            if (e.ColumnIndex == 2)
            {        
                // Compares the Comment and Edit text cell values with != and, when they differ,
                // clears the translated flag so an edited row counts as needing review.
                if (dgView.Rows[e.RowIndex].Cells[1].Value != dgView.Rows[e.RowIndex].Cells[2].Value)
                {
                    dgView.Rows[e.RowIndex].Cells[3].Value = false;
                }
            }
        }
        /// <summary>
        /// EndEdit commits a pending checkbox change during the click itself, so the bound bool
        /// column gets the new value without waiting for the cell to lose focus.
        /// </summary>
        private void dgView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {//Knowen Gridview bug with DataTableBool as a Checkbox, need a workaround to swhich cbx CellStateChanged in first Click(problem only hapen first time for first row) 
            if(dgView.CurrentCell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                if(dgView.CurrentCell.IsInEditMode)
                {
                    if(dgView.IsCurrentCellDirty)
                    {
                        dgView.EndEdit();
                    }
                }
            }
        }
        //---------------------------------------------------------------------------------------
        private void CreateLanguageListView(object sender)
        {

            // The picker is built once and found again by its name in the form's Controls. Later
            // calls only move it, toggle it and retag it.
            if (this.Controls["ControlLanguageListView"] == null)
            {
                //Bild container First time
                ImageView ctrImageView = new ImageView();
                ctrImageView.Name = "ControlLanguageListView";
                ctrImageView.BackColor = Color.FromArgb(56, 56, 56);
                ctrImageView.BorderWidth = 1;
                ctrImageView.ForeColor = Color.White;
                ctrImageView.Font = new Font("Microsoft Sans Serif", 11, FontStyle.Regular);
                // Each row is 10 pixels taller than the flag image.
                ctrImageView.ItemsHeight = ctrImageView.ImageSize.Height + 10;
                ctrImageView.AnimationRippleEnabled = true;
                for (int i = 0; i < _lang.GetLangugeList().Count; i++)
                {
                    ImageView.LstItem item = new ImageView.LstItem();
                    item.Text = _lang.GetLangugeList()[i].name;
                    item.image = _lang.GetLangugeList()[i].image;
                    // The stored list index lets OnLanguageSelected map the picked item straight
                    // back into GetLangugeList().
                    item.index = i;
                    ctrImageView.AddItem(item);
                }
                ctrImageView.Visible = false;
                ctrImageView.onImageViewItemSelected += OnLanguageSelected;
                ctrImageView.onImageViewListOutOfFocus += LanguageSelectOutOfFocus;
                this.Controls.Add(ctrImageView);
             }
            if (this.Controls["ControlLanguageListView"] != null)
            {
                // Places the picker under the anchor button. For btnTo at (213, 51) with height
                // 44, it lands at (213, 95).
                this.Controls["ControlLanguageListView"].Location = new System.Drawing.Point((sender as ButtonWithLable).Location.X, (sender as ButtonWithLable).Location.Y + (sender as ButtonWithLable).Size.Height);
                this.Controls["ControlLanguageListView"].BringToFront();
                // Toggles, so a second click on the same button hides the open picker.
                this.Controls["ControlLanguageListView"].Visible = !this.Controls["ControlLanguageListView"].Visible;
                // Tag records which button opened the picker; OnLanguageSelected compares it with
                // btnTo and btnFrom.
                this.Controls["ControlLanguageListView"].Tag = sender;
            }
        }
        /// <summary>
        /// Only a target change reloads the grid. A source change updates the flag and the index,
        /// and the grid shows the new source on the next reload.
        /// </summary>
        private void OnLanguageSelected()
        {
            if (this.Controls["ControlLanguageListView"] != null)
            {
                int index = (this.Controls["ControlLanguageListView"] as ImageView).SelectedItem.index;
                if ((this.Controls["ControlLanguageListView"] as ImageView).Tag == btnTo)
                {
                    btnCountryFlageTo.Image = ( _lang.GetLangugeList()[index]).image;
                    to_language_index = index;
                    PopulateDataGridView();
                }
                if ((this.Controls["ControlLanguageListView"] as ImageView).Tag == btnFrom)
                {
                    btnCountryFlageFrom.Image = (_lang.GetLangugeList()[index]).image;
                    from_language_index = index;
                }

                (this.Controls["ControlLanguageListView"] as ImageView).Visible = false;
            }
        }
        /// <summary>
        /// Hides the picker without changing either index when it loses focus.
        /// </summary>
        private void LanguageSelectOutOfFocus()
        {
            if (this.Controls["ControlLanguageListView"] != null) (this.Controls["ControlLanguageListView"] as ImageView).Visible = false;
        }
        //---------------------------------------------------------------------------------------
        private void btnTo_Click(object sender, EventArgs e)
        {
            // The designer also wires the flag buttons to these handlers. Because the anchor
            // passed is always btnTo or btnFrom, the Tag checks in OnLanguageSelected match.
            CreateLanguageListView(btnTo);
        }
        private void btnFrom_Click(object sender, EventArgs e)
        {
            CreateLanguageListView(btnFrom);
        }
        private void btnSync_Click(object sender, EventArgs e)
        {
            // Does nothing while the target is index 0, the default source. Otherwise it requests
            // a backup of the target before SaveLanguage writes the grid to it, then reloads the
            // grid from file.
            if (to_language_index != 0)
            {
                _lang.CreateLanguageBackup(to_language_index);
                SaveLanguage();
                PopulateDataGridView();
            }
        }

        //---------------------------------------------------------------------------------------
        private void btnNewLanguage_Click(object sender, EventArgs e)
        {
            // Modal; the dialog raises OnNewLanguageCreated while still open, and the handler
            // closes it afterwards.
            NewLanguageDialog fdlg = new NewLanguageDialog();
            fdlg.OnNewLanguageCreated += onNewLanguageCreated;
            fdlg.ShowDialog(this);
        }

        private void onNewLanguageCreated(languages.LanguageClass lng)
        {
            List<languages.LanguageClass> LanguageList = _lang.GetLangugeList();
            // Duplicate checks ignore case through ToUpper. Stored image and file names carry
            // ".png" and ".xml" and the dialog's names do not, so the extension is appended before
            // comparing; "german" matches a stored "German.xml".
            List<languages.LanguageClass> foundLang = LanguageList.FindAll(x => x.name.ToUpper() == lng.name.ToUpper());
            List<languages.LanguageClass> foundImage = LanguageList.FindAll(x => x.imageName.ToUpper() == (lng.imageName + ".png").ToUpper());
            List<languages.LanguageClass> foundFile = LanguageList.FindAll(x => x.fileName.ToUpper() == (lng.fileName + ".xml").ToUpper());
            String ErrorMS = String.Empty;

            // Only the first failing check is reported, in this order: name, image, file, missing
            // image.
            if (foundLang.Count > 0)
            {
                ErrorMS = "Languge with name " + lng.name + " ready exists.";
            }
            else if (foundImage.Count > 0)
            {
                ErrorMS = "ImageName with name " + lng.imageName + " ready exists.";
            }
            else if (foundFile.Count > 0)
            {
                ErrorMS = "Languge file with name " + lng.fileName + " ready exists.";
            }
            else if(lng.image == null)
            {
                ErrorMS = "Immage does not exists.";
            }
            if (!String.IsNullOrEmpty(ErrorMS))
            {
                ErrorMS += "\nLanguage will be not created.";
                MessageBox.Show(ErrorMS, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Extensions are appended only once every check has passed, just before the entry
                // is stored.
                lng.fileName = lng.fileName + ".xml";
                lng.imageName = lng.imageName + ".png";
                //Add to Languages file
                _lang.AddLanguageToLanguagesFile(lng);
                //Add country image to country list
                _lang.SaveImegeToFlags(lng);
                // reload country list
                _lang.UpdateLanguageList();
                LanguageList = _lang.GetLangugeList();
                //update user interface
                if (this.Controls["ControlLanguageListView"] != null) this.Controls.Remove(this.Controls["ControlLanguageListView"]);
                // The new language becomes the target; its flag and its grid replace the previous
                // ones.
                to_language_index = LanguageList.FindIndex(a => a.name == lng.name);
                btnCountryFlageTo.Image = lng.image;
                PopulateDataGridView();

                if (onNewLanguageCreatedEvent != null) { onNewLanguageCreatedEvent(); }
            }
            // Closes the dialog whether or not the language was created. The loop breaks at the
            // first match, so OpenForms is not enumerated further after Close changes it.
            foreach (Form MSform in Application.OpenForms)
            {
                if (MSform.GetType() == typeof(NewLanguageDialog)) { MSform.Close(); break; }
            }
        }
        //---------------------------------------------------------------------------------------
        private void OnLanguageError(String exception)
        {
            MessageBox.Show("Error: " + exception, "Language error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void TranslateTool_FormClosing(object sender, FormClosingEventArgs e)
        {
	        _lang.onLanguageErrorEvent -= OnLanguageError;
        }
        private void SaveLanguage()
        {
            // The grid's DataSource is the table built in PopulateDataGridView, so committed grid
            // edits are already in it; it is null only when nothing is bound.
            DataTable dt = new DataTable();
            dt = (DataTable)dgView.DataSource;
            if (dt != null)
            {
                _lang.SaveLanguageTableToFile(dt,to_language_index);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveLanguage();
        }
       
        private async void SendLanguageToCloud()
        {

            // Nothing is uploaded unless the host answers the ping; otherwise only a warning is
            // shown.
            if (FunctionUtilitys.PingNetwork("cloud.example"))
            
            {
                WebDavClientParams clientParams = new WebDavClientParams
                {
                    BaseAddress = new Uri("https://cloud.example/webdav/"),
                    Credentials = new NetworkCredential("<WEBDAV_USER>", "<WEBDAV_PASSWORD>")
                };
                using (var _client = new WebDavClient(clientParams))
                {

                    if (_client != null)
                    {
                        try
                        {
                            // The timestamp gives each export its own name: "Export_" followed by
                            // 14 digits and ".zip".
                            string fileNameZip = "Export_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".zip";

                            // The target language files are compressed in memory and wrapped in a
                            // stream for PutFile.
                            byte[] compressedBytes = _lang.CompressLanguageFiles(to_language_index);
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(compressedBytes);
                            var res = await _client.PutFile("https://cloud.example/webdav/My Files/languages exports/" + fileNameZip, stream);

                            // A null result shows no message. Otherwise IsSuccessful picks the
                            // message, and the catch below reports exceptions thrown during
                            // compression or upload.
                            if (res != null)
                            {
                                if (res.IsSuccessful)
                                {
                                    MessageBox.Show("The language data was sent out successfully.", "Language", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show($"Warning: The language data cann't be send.\n Server error.", "Language warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Exception: " + ex.Message + ". The language cann't be send.", "Language warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show($"Warning: no internet connection. The language cann't be send.", "Language warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        

        /// <summary>
        /// Grid edits are saved to the target file before the upload starts. SendLanguageToCloud is
        /// async void and is not awaited, so this handler returns at its first await and the result
        /// message appears later.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            SaveLanguage();
            SendLanguageToCloud();
        }

        //-----------------------------------------------------------------------------------------
    }
}
