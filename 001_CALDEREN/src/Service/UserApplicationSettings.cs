using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.Service
{
    /// <summary>
    /// The program settings the open device views follow while they run (expert extended view,
    /// expert fine tuning). A change asks the main window to rebuild its view
    /// (WizardInterface.UpdeteExpertRequest); the settings are saved when the program closes.
    /// </summary>
    public partial class UserApplicationSettings : UserControl, ILanguageChangable
    {
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        protected int normalControlHeight = 100;

        public UserApplicationSettings()
        {
            InitializeComponent();
            normalControlHeight = Size.Height;
        }

        private void UserApplicationSettings_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            // Set before the handlers are attached, so showing the panel requests no rebuild.
            cbExtendedView.Checked = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            cbFineTuning.Checked = ProgrammSettingsUtil.ProgSettings.expert_fine_tunung;
            cbExtendedView.CheckedChanged += cbSetting_CheckedChanged;
            cbFineTuning.CheckedChanged += cbSetting_CheckedChanged;
        }

        private void cbSetting_CheckedChanged(object sender, EventArgs e)
        {
            ProgrammSettingsUtil.ProgSettings.expert_extended_view = cbExtendedView.Checked;
            ProgrammSettingsUtil.ProgSettings.expert_fine_tunung = cbFineTuning.Checked;
            _wInterface.UpdeteExpertRequest();
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = "Application settings";
            cbExtendedView.Text = "Expert extended view";
            cbFineTuning.Text = "Expert fine tuning";
        }

        private void UserApplicationSettings_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;
            Font font = ControlsUtilityFunktions.CreateNewFont(14f * ClientSize.Height / normalControlHeight, 1f, FontStyle.Regular);
            foreach (Control ctrl in tl_ApplicationSettings.Controls) ctrl.Font = font;
        }
    }
}
