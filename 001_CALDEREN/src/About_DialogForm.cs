using System;
using System.Windows.Forms;
using CALDEREN.Interfaces;

namespace CALDEREN
{
    /// <summary>
    /// Shows the programme version. "Check for update" closes it with DialogResult.Yes, which the
    /// caller turns into an update check; OK closes it with DialogResult.OK.
    /// </summary>
    public partial class About_DialogForm : Form, ILanguageChangable
    {
        private Languages.languages _lang = Languages.languages.GetInstance();
        private bool _newMessageAvailable = false;

        public About_DialogForm(string version, bool newMessageAvailable)
        {
            InitializeComponent();
            lblVersion.Text = version;
            _newMessageAvailable = newMessageAvailable;
        }

        public void ChangeFormLanguage()
        {
            btnOk.Text = _lang.GetLanguageText("localisetiontext_button_Ok");
            btnUpdate.Text = _lang.GetLanguageText("localisetiontext_button_Check_for_update");
            // The badge MainSelection draws on its About button stands for a new version.
            lblMessage.Text = _newMessageAvailable ? _lang.GetLanguageText("localisetiontext_New_version") + " " + _lang.GetLanguageText("localisetiontext_is_available") + "." : string.Empty;
        }

        private void About_DialogForm_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
