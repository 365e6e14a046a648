/*
 * A user control that shows a caption and a Load button, sets their texts when loaded, scales both
 * fonts with the control's height on resize, and hands the button click to the shared wizard
 * interface.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Utility;

namespace CALDEREN.Service
{
    public partial class LoadAlternativeIodd : UserControl, Interfaces.ILanguageChangable
    {
        private Languages.languages _lang = Languages.languages.GetInstance();
        private Wizard.WizardInterface _wInterface = Wizard.WizardInterface.GetInstance();
        /// <summary>
        /// Reference height, where the rate used for font scaling on resize is 1.
        /// </summary>
        protected int normalControlHeight = 100;
        public LoadAlternativeIodd()
        {
            InitializeComponent();
        }

        private void LoadAlternativeIodd_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
        }

        private void LoadAlternativeIodd_Resize(object sender, EventArgs e)
        {
            // A zero client size, such as when minimized, skips rescaling, so fonts never shrink
            // to size zero.
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
            // With the designer height of 73, the rate is 0.73, so both fonts get size 16 × 0.73 =
            // 11.68.
            float rate = (float)this.ClientSize.Height / normalControlHeight;
            float smallLabelSize = 16 * rate;
            System.Drawing.Font smallNormFont = ControlsUtilityFunktions.CreateNewFont(smallLabelSize, 1, System.Drawing.FontStyle.Regular);

            float smallBoldLabelSize = 16 * rate;
            System.Drawing.Font smallBoldFont = ControlsUtilityFunktions.CreateNewFont(smallBoldLabelSize, 1, System.Drawing.FontStyle.Regular);

            lblCaption.Font = smallBoldFont;
            btnLoadIodd.Font = smallNormFont;
        }

        private void LoadAlternativeIodd_VisibleChanged(object sender, EventArgs e)
        {
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = "Load alternative IODD";
            btnLoadIodd.Text = "Load";
            // Makes the custom button repaint with its new text.
            btnLoadIodd.Invalidate();
        }

        private void btnLoadIodd_Click(object sender, EventArgs e)
        {
            // The exchange itself is done by the wizard interface singleton.
            _wInterface.ExchangeIodd();
        }
    }
}
