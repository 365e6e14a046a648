/*
 * Shows and edits the programme settings. On load, the expert check boxes are filled from the
 * shared settings, the language list is built and the texts are localised. Picking a language
 * re-localises every open form that supports it. Closing copies the check boxes and the language
 * name back into the settings and writes them to a file. The combo box items and the owner-drawn
 * rows both index the same language list, so the two must stay in the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN
{
    /// <summary>
    /// Programme settings: the language (listed with its flag) and the expert options. A newly
    /// chosen language applies at once to every open screen; all settings are written to
    /// progsetting.json when the window closes. The translation tool is opened from here.
    /// </summary>
    public partial class GlobalProgrammSettings : Form, ILanguageChangable
    {
        /// <summary>
        /// Shared language instance. Its Index is the selection shown and changed here.
        /// </summary>
        private languages _lang = languages.GetInstance();
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        public GlobalProgrammSettings()
        {
            InitializeComponent();
        }

        private void GlobalProgrammSettings_Load(object sender, EventArgs e)
        {
            // Check boxes take the saved values. They are written back only in FormClosing, so an
            // edit counts only once the window closes.
            cbExpertStartMode.Checked = ProgrammSettingsUtil.ProgSettings.expertz_as_start_mode;
            cbExpertExtendedView.Checked = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            cbExpertFineTuning.Checked = ProgrammSettingsUtil.ProgSettings.expert_fine_tunung;
            FillLanguageList();
            ChangeFormLanguage();
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetLanguageText("localisetiontext_programm_settings");
            lblLanguage.Text = _lang.GetLanguageText("localisetiontext_language");
            cbExpertStartMode.Text = _lang.GetLanguageText("localisetiontext_expert_as_start_mode");
            cbExpertExtendedView.Text = _lang.GetLanguageText("localisetiontext_expert_extended_view");
            cbExpertFineTuning.Text = _lang.GetLanguageText("localisetiontext_expert_fine_tuning");
            btnTranslate.Text = _lang.GetLanguageText("localisetiontext_button_Translate");
            btnClose.Text = _lang.GetLanguageText("localisetiontext_button_Close");
        }

        private void FillLanguageList()
        {
            // Unhooked so that clearing and preselecting are not taken as a user choice, which
            // would re-localise every open form.
            cmbLanguage.SelectedIndexChanged -= cmbLanguage_SelectedIndexChanged;
            cmbLanguage.Items.Clear();
            foreach (languages.LanguageClass lng in _lang.GetLangugeList())
                cmbLanguage.Items.Add(lng.name);
            // An Index beyond the list leaves nothing selected instead of throwing.
            if (_lang.Index < cmbLanguage.Items.Count)
                cmbLanguage.SelectedIndex = _lang.Index;
            cmbLanguage.SelectedIndexChanged += cmbLanguage_SelectedIndexChanged;
        }

        private void cmbLanguage_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is drawn first so the selection highlight shows. Indexes outside the
            // list, such as -1 while nothing is selected, draw only that background.
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= _lang.GetLangugeList().Count)
                return;
            languages.LanguageClass lng = _lang.GetLangugeList()[e.Index];
            // The flag is drawn at 3:2 of the row height minus 2 pixels of margin on each side. A
            // 20-pixel row gives (20-4)*3/2 = 24 pixels, so the name starts at x+32.
            int imageWidth = (e.Bounds.Height - 4) * 3 / 2;
            if (lng.image != null)
                e.Graphics.DrawImage(lng.image, e.Bounds.X + 2, e.Bounds.Y + 2, imageWidth, e.Bounds.Height - 4);
            using (Brush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(lng.name, e.Font, brush, e.Bounds.X + imageWidth + 8, e.Bounds.Y + 4);
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index is set before the loop so that each ChangeFormLanguage call below reads the
            // new language.
            _lang.Index = cmbLanguage.SelectedIndex;
            // Every open screen (this one included) takes the texts of the new language.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is ILanguageChangable)
                {
                    (frm as ILanguageChangable).ChangeFormLanguage();
                    // true repaints child controls too, so owner-drawn items show the new texts.
                    frm.Invalidate(true);
                }
            }
        }

        private void btnTranslate_Click(object sender, EventArgs e)
        {
            // The using block disposes the tool once the modal dialog returns.
            using (TranslateTool translateTool = new TranslateTool(_lang.Index))
            {
                // A language added in the tool appears in the list at once.
                translateTool.onNewLanguageCreatedEvent += FillLanguageList;
                translateTool.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GlobalProgrammSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on any close, not only through btnClose, so the settings are saved however
            // the window is closed.
            ProgrammSettingsUtil.ProgSettings.expertz_as_start_mode = cbExpertStartMode.Checked;
            ProgrammSettingsUtil.ProgSettings.expert_extended_view = cbExpertExtendedView.Checked;
            ProgrammSettingsUtil.ProgSettings.expert_fine_tunung = cbExpertFineTuning.Checked;
            ProgrammSettingsUtil.ProgSettings.language_name = _lang.GetSelectetLangugeName();
            FileUtility.CheckDirOrCreate("c:\\Temp\\Pelvetix_Group");
            ProgrammSettingsUtil.WriteProgrammSettingsToFile("c:\\Temp\\Pelvetix_Group\\progsetting.json");
        }
    }
}
