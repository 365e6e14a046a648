/*
 * Shows a borderless dialog announcing a newer version, with both version strings placed in
 * localized text when the form loads. The choice is reported in two places: the form's
 * DialogResult and the public result field. Readme does not close the dialog; it only raises
 * onOpenFileReadmeEvent for whoever subscribed.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Interfaces;

namespace CALDEREN
{
    public partial class NewVersionDialog : Form, ILanguageChangable
    {
        #region new datatypes

        public delegate void EventOpenFileReadme();

        #endregion

        #region events

        public event EventOpenFileReadme onOpenFileReadmeEvent;

        #endregion

        #region member vars

        private Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// Stays Abort unless Skip or Install is clicked, so callers can tell a dialog closed any
        /// other way from an explicit choice.
        /// </summary>
        public DialogResult result = DialogResult.Abort;
        private string _NewVersion = String.Empty;
        private string _AppVersion = String.Empty;

        #endregion

        #region contructors

        /// <summary>
        /// The version strings are only stored here; they reach the label when Load calls
        /// ChangeFormLanguage.
        /// </summary>
        public NewVersionDialog(string newVers, string appVers)
        {
            InitializeComponent();
            _NewVersion = newVers;
            _AppVersion = appVers;
        }

        #endregion

        #region ISupportLanguageChange

        public void ChangeFormLanguage()
        {
            btnInstall.Text = _lang.GetLanguageText("localisetiontext_button_Install");
            btnSkip.Text = _lang.GetLanguageText("localisetiontext_button_Skip");
            btnReadme.Text = _lang.GetLanguageText("localisetiontext_button_Readme");
            // Builds three lines; for example, with new "2.1" and running "2.0", the first reads
            // "<New version> 2.1 <is available>." and the second ends with "2.0.".
            lblText.Text = _lang.GetLanguageText("localisetiontext_New_version") + " "
                         + _NewVersion + " "
                         + _lang.GetLanguageText("localisetiontext_is_available") + ".\n"
                         + _lang.GetLanguageText("localisetiontext_Runinng_version_is") + " "
                         + _AppVersion + ".\n"
                         + _lang.GetLanguageText("localisetiontext_Download_and_install");
        }

        #endregion

        #region events handlers

        private void btnSkip_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            result = DialogResult.Cancel;
            this.Close();
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            result = DialogResult.OK;
            this.Close();
        }

        private void NewVersionDialog_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
        }

        private void btnReadme_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, and the dialog stays open either way.
            if (onOpenFileReadmeEvent != null) onOpenFileReadmeEvent();
        }

        #endregion

    }
}
