using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.Service
{
    /// <summary>
    /// Sets the cycle time of the expert views' Auto mode (WizardInterface.iAutomaticTime, which
    /// keeps it within 300..10000 ms). The experts read it when Auto starts.
    /// </summary>
    public partial class UserAutomaticTime : UserControl, ILanguageChangable
    {
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        protected int normalControlHeight = 100;

        public UserAutomaticTime()
        {
            InitializeComponent();
            normalControlHeight = Size.Height;
        }

        private void UserAutomaticTime_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            tbAutomaticTime.ValueLowLimit = 300;
            tbAutomaticTime.ValueHighLimit = 10000;
            // 0 means not set yet; the experts then run Auto every 4000 ms.
            tbAutomaticTime.Value = _wInterface.iAutomaticTime > 0 ? _wInterface.iAutomaticTime : 4000;
            tbAutomaticTime.CallbackFunktion = callbackAutomaticTime;
        }

        private void callbackAutomaticTime(long value, int param2 = 0)
        {
            _wInterface.iAutomaticTime = (int)value;
            tbAutomaticTime.AcquireValue();
        }

        public void ChangeFormLanguage()
        {
            tbAutomaticTime.Caption = "Automatic time";
            tbAutomaticTime.Unit = "ms";
        }

        private void UserAutomaticTime_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;
            tbAutomaticTime.Font = ControlsUtilityFunktions.CreateNewFont(14f * ClientSize.Height / normalControlHeight, 1f, FontStyle.Regular);
        }
    }
}
