/*
 * Exports a service report for the device behind the wizard's active interface. The Create button
 * asks for a folder, and ExportIsduList then writes a keyword to the master port. LoadIsduIndexes
 * reads a fixed set of ISDU indices plus every subindex and extra block named in the JSON they
 * return. A second fixed value is then written to the port, and the data is wrapped with date and
 * time metadata, passed through ZgCrypt and saved as a timestamped .dat file. The progress bar is
 * visible only while LoadIsduIndexes runs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALDEREN.Crypt;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Permission;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.Service
{
    public partial class UserServiceReport : UserControl, ILanguageChangable
    {
        IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        PermissionClass UserPermission = PermissionClass.GetInstance();
        languages _lang = languages.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();

        /// <summary>
        /// Parsed form of a JSON reading. Only le, ri and rs are used here: le bounds the subindex
        /// loop, and ri/rs give an extra index/subindex pair to read.
        /// </summary>
        private class isduCaptureSettings
        {
            [JsonProperty("GT")]
            public string gt { get; set; }
            [JsonProperty("PV")]
            public string pv { get; set; }
            [JsonProperty("LE")]
            public int le { get; set; }
            [JsonProperty("NI")]
            public int ni { get; set; }
            [JsonProperty("NA")]
            public string na { get; set; }
            [JsonProperty("RI")]
            public int ri { get; set; }
            [JsonProperty("RS")]
            public int rs { get; set; }
            [JsonProperty("DI")]
            public string di { get; set; }
            [JsonProperty("SU")]
            public string su { get; set; }
            [JsonProperty("VY")]
            public string vy { get; set; }
            [JsonProperty("VN")]
            public string vn { get; set; }
            [JsonProperty("CU")]
            public string cu { get; set; }
            [JsonProperty("TU")]
            public string tu { get; set; }
            [JsonProperty("TT")]
            public string tt { get; set; }
            [JsonProperty("TY")]
            public string ty { get; set; }
            [JsonProperty("TN")]
            public string tn { get; set; }

        }
        /// <summary>
        /// One read result: ix is the index or subindex number, and value holds the raw bytes as
        /// base64, or an empty string when nothing was read.
        /// </summary>
        private class isduValue
        {
            [JsonProperty("ix")]
            public uint ix { get; set; }
            [JsonProperty("value")]
            public string value { get; set; }
        }
        private class isduCaptureValues
        {
            /// <summary>
            /// One entry of the exported list, serialized as idx plus subindexValues; Newtonsoft
            /// writes these public fields as they are.
            /// </summary>
            public class indexValues
            {
                public isduValue idx = new isduValue();
                public List<isduValue> subindexValues = new List<isduValue>();
            }
        }
        protected string KeyWord = "<SERVICE_PASSWORD>";
        /// <summary>
        /// Baseline height for font scaling; the constructor replaces it with the height
        /// InitializeComponent leaves.
        /// </summary>
        protected int normalControlHeight = 145;

        public UserServiceReport()
        {
            InitializeComponent();
            normalControlHeight = this.Size.Height;
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_create_service_report");
            btnCreateServiceReport.Text = _lang.GetText("localisetiontext_btn_create");

            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            foreach (Control ctrl in tl_UserReport.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        private void UserServiceReport_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            progBarLoadParam.Visible = false;
        }

        private void btnCreateServiceReport_Click(object sender, EventArgs e)
        {
            String destDir = "";
            // Create the Select Directory dialog object.
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();

            // Get the Message to be shown at operator
            folderBrowser.Description = "Select the directory that you want to use to save a service report.";

            // Get a new stile FolderApp shown
            folderBrowser.ShowNewFolderButton = true;

            // Only OK starts the export; cancelling writes nothing.
            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                destDir = folderBrowser.SelectedPath;
                ExportIsduList(destDir);
            }
        }

        void ExportIsduList(string DirName)
        {
            // Without an active device interface nothing is read and no file is written.
            if (_wInterface.actDevInterface != null)
            {
                int portNumber = _wInterface.actDevInterface.GetMasterPort();

                IoLinkMasterUtility ioLinkMasterFunctions = new IoLinkMasterUtility();

                // The keyword goes to the master port before any read. The second WritePassword
                // call, with a fixed value, comes only after LoadIsduIndexes returns, so every
                // read happens between the two.
                ioLinkMasterFunctions.WritePassword(KeyWord, portNumber);

                if (!Directory.Exists(DirName))
                    Directory.CreateDirectory(DirName);

                var now = DateTime.Now;
                string filename = now.ToString("yyyyMMdd_HHmmss") + ".dat";
                filename = filename.Replace(' ', '_');

                int[] IsduList = new int[] {
                    0x0FB9,
                    0x0FBE,
                    0x0FC6
                };

                string isduListJson = LoadIsduIndexes(IsduList);
                ioLinkMasterFunctions.WritePassword("0000", portNumber);

                // The data part is inserted as raw JSON text. Date and time use the current
                // culture's short formats.
                string jsonList = "{\"metadata\":[{\"date\":\"" + now.ToShortDateString() + "\"},{\"time\":\"" + now.ToShortTimeString() + "\"}], \"data\":" + isduListJson + "}";
                string encr;

                ZgCrypt zgCryptf = new ZgCrypt();
                encr = zgCryptf.encryptDecrypt(jsonList);

                // The file gets the _lgfile_cr_ prefix, and WriteAllText replaces any existing
                // file with the same name.
                File.WriteAllText(DirName + "\\_lgfile_cr_" + filename, encr);
            }

        }

        /// <summary>
        /// Reads one index/subindex from the active interface's master port. It returns the bytes
        /// as text decoded with Encoding.Default, for JSON parsing, and as base64, for export. With
        /// no interface or a null read, both outputs are empty strings, never null.
        /// </summary>
        void ReadIsduValue(int index, int subindex, out string asString, out string asBase64String)
        {
            IoLinkMasterUtility ioLinkMasterFunctions = new IoLinkMasterUtility();

            byte[] value = null;

            if (_wInterface.actDevInterface != null)
            {
                value = ioLinkMasterFunctions.IOLINK_ReadIsdu_asRAW(_wInterface.actDevInterface.GetMasterPort(), index, subindex);
            }

            if (value != null)
            {
                asString = Encoding.Default.GetString(value);
                asBase64String = Convert.ToBase64String(value);
            }
            else
            {
                asString = asBase64String = string.Empty;
            }
        }

        /// <summary>
        /// Only text that starts with { and ends with } is parsed, so an empty reading gives null.
        /// Unknown or null members are ignored, and any parse exception also yields null.
        /// </summary>
        private isduCaptureSettings TryToDeserialize(string input)
        {
            if (input.StartsWith("{") && input.EndsWith("}"))
            {
                try
                {
                    var jsonSettings = new JsonSerializerSettings();
                    jsonSettings.NullValueHandling = NullValueHandling.Ignore;
                    jsonSettings.MissingMemberHandling = MissingMemberHandling.Ignore;

                    var deserializedProduct = JsonConvert.DeserializeObject<isduCaptureSettings>(input, jsonSettings);
                    return deserializedProduct;
                }
                catch
                {

                }
            }
            return null;
        }

        /// <summary>
        /// Collects readings in three passes and returns them as a JSON array. The progress bar
        /// keeps its default range; its value starts at 1 and is clamped at 99 in the later passes.
        /// </summary>
        string LoadIsduIndexes(int[] indexes)
        {
            float stepValue = 1.0f;
            float actProgressValue = stepValue;

            progBarLoadParam.Value = (int)actProgressValue;
            progBarLoadParam.Visible = true;

            List<isduCaptureValues.indexValues> isduCaptureValues = new List<isduCaptureValues.indexValues>();

            List<Point> MenuBlockAdd = new List<Point> { };

            List<int> OrderDataBlockAddon = new List<int>    {
                0x0010,
                0x0011,
                0x0012,
                0x0013,
                0x0014,
                0x0015,
                0x0016,
                0x0017,
                0x0018,
                0x0046,
            };

            // First pass: each fixed order index is read at subindex 0 only and stored with an
            // empty idx value and one base64 subindex entry. Ten steps of 1 take the bar from 1 to
            // 11.
            foreach (int orderIsdu in OrderDataBlockAddon)
            {
                string orderIsdu_value, orderIsdu_base64;
                ReadIsduValue(orderIsdu, 0, out orderIsdu_value, out orderIsdu_base64);

                isduCaptureValues.indexValues isduCapture = new isduCaptureValues.indexValues();
                isduCapture.idx.ix = (uint)orderIsdu;
                isduCapture.idx.value = "";

                isduValue subindexValue = new isduValue();
                subindexValue.ix = 0;
                subindexValue.value = orderIsdu_base64;
                isduCapture.subindexValues.Add(subindexValue);

                isduCaptureValues.Add(isduCapture);

                actProgressValue += stepValue;
                progBarLoadParam.Value = (int)actProgressValue;
            }

            // Second pass: subindex 0 of each given index goes into idx.value. When that text has
            // no read-error marker and parses as JSON, subindices 0 through le are read as well.
            for (int i = 0; i < indexes.Count(); i++)
            {
                string t1value, t1base64;
                ReadIsduValue(indexes[i], 0, out t1value, out t1base64);

                isduCaptureValues.indexValues isduCaptureTypeOrderData = new isduCaptureValues.indexValues();
                isduCaptureTypeOrderData.idx.ix = (uint)indexes[i];
                isduCaptureTypeOrderData.idx.value = t1base64;

                stepValue = 1;
                if (!t1value.Contains("Read Error"))
                {
                    var parsedObject = TryToDeserialize(t1value);
                    if (parsedObject != null)
                    {
                        // Any exception inside the subindex loop ends it, and the subindices
                        // already added are kept.
                        try
                        {
                            // Spreads 90 points over the index count plus one, then over le reads.
                            // With three indices and le of 10, each read adds 90 / 4 / 10 = 2.25.
                            // An le of 0 makes the step infinite, and the clamp caps it at 99.
                            stepValue = (((90.0f / (indexes.Count() + 1)) / parsedObject.le));

                            // The loop is inclusive, so le + 1 subindices are read, including
                            // subindex 0 again.
                            for (int s = 0; s <= parsedObject.le; s++)
                            {
                                string t2value, t2base64;
                                ReadIsduValue(indexes[i], s, out t2value, out t2base64);

                                var parsedObject2 = TryToDeserialize(t2value);
                                if (parsedObject2 != null)
                                {
                                    // A reading that names an index above 0 and outside 0x10 to
                                    // 0x18, the range already read in the first pass, queues that
                                    // index/subindex pair for the third pass.
                                    if ((parsedObject2.ri > 0) && (((parsedObject2.ri < 0x10) || (parsedObject2.ri > 0x18))))
                                    {
                                        MenuBlockAdd.Add(new Point(parsedObject2.ri, parsedObject2.rs));
                                    }
                                }
                                isduValue subindexValue = new isduValue();
                                subindexValue.ix = (uint)s;
                                subindexValue.value = t2base64;
                                isduCaptureTypeOrderData.subindexValues.Add(subindexValue);

                                actProgressValue += stepValue;
                                if (actProgressValue > 99.0f) actProgressValue = 99.0f;
                                progBarLoadParam.Value = (int)actProgressValue;
                            }
                        }
                        catch
                        { }
                    }
                }
                // Added even when parsing failed; the entry then holds only subindex 0's base64 in
                // idx.value.
                isduCaptureValues.Add(isduCaptureTypeOrderData);

            }
            #region Capture additional data block in menu
            // Third pass: each queued pair is read. With no pairs the step is infinite, but the
            // loop body never runs.
            stepValue = ((90.0f / (indexes.Count() + 2)) / MenuBlockAdd.Count());
            foreach (Point isduIndexSubindexDataBlock in MenuBlockAdd)
            {
                string DataBlock_value, DataBlock_base64;
                ReadIsduValue(isduIndexSubindexDataBlock.X, isduIndexSubindexDataBlock.Y, out DataBlock_value, out DataBlock_base64);

                // If an entry for this index already exists, the subindex is appended to it;
                // otherwise a new entry with an empty idx value is created. A pair queued twice is
                // read and appended twice.
                var collectionValue = isduCaptureValues.Find(x => x.idx.ix == isduIndexSubindexDataBlock.X);
                if (collectionValue != null)
                {
                    isduValue subindexValue = new isduValue();
                    subindexValue.ix = (uint)isduIndexSubindexDataBlock.Y;
                    subindexValue.value = DataBlock_base64;

                    collectionValue.subindexValues.Add(subindexValue);
                }
                else
                {
                    collectionValue = new isduCaptureValues.indexValues();
                    collectionValue.idx.ix = (uint)isduIndexSubindexDataBlock.X;
                    collectionValue.idx.value = "";

                    isduValue subindexValue = new isduValue();
                    subindexValue.ix = (uint)isduIndexSubindexDataBlock.Y;
                    subindexValue.value = DataBlock_base64;

                    collectionValue.subindexValues.Add(subindexValue);

                    isduCaptureValues.Add(collectionValue);
                }

                actProgressValue += stepValue;
                if (actProgressValue > 99.0f) actProgressValue = 99.0f;
                progBarLoadParam.Value = (int)actProgressValue;
            }
            #endregion

            string jsonList = JsonConvert.SerializeObject(isduCaptureValues);

            progBarLoadParam.Visible = false;
            return jsonList;
        }
        
        private void UserServiceReport_Resize(object sender, EventArgs e)
        {
            #region CALC SCALING 
            if (this.ClientSize == new Size(0, 0)) return;

            // Both fonts scale with the height relative to normalControlHeight. At twice the
            // baseline height the 16-point base becomes 32.
            float scale_height = ((float)(this.ClientSize.Height) / normalControlHeight);

            float smallFont = 16f * scale_height;
            Font scaledSmallFont = ControlsUtilityFunktions.CreateNewFont(smallFont, 1f, FontStyle.Regular);

            float smallFont_header = 16f * scale_height;
            Font scaledSmallFont_header = ControlsUtilityFunktions.CreateNewFont(smallFont_header, 1f, FontStyle.Regular);

            lblCaption.Font = scaledSmallFont_header;
            btnCreateServiceReport.Font = scaledSmallFont;
            #endregion
        }
    }
}
