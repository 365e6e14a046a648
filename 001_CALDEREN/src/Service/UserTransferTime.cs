using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Utility;

namespace CALDEREN.Service
{
    /// <summary>
    /// Shows the gripper's last data transfer time (Gripper_Interface.dTransferTime), which the
    /// main window's cycle measures from a transfer request to the device's acknowledgement.
    /// </summary>
    public partial class UserTransferTime : UserControl, ILanguageChangable
    {
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        protected int normalControlHeight = 80;

        public UserTransferTime()
        {
            InitializeComponent();
            normalControlHeight = Size.Height;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onTransferTimeChangedEvent -= OnTransferTimeChanged;
        }

        private void UserTransferTime_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            // The singleton outlives this panel, so the handler is removed again while disposing.
            _gripperInterface.onTransferTimeChangedEvent += OnTransferTimeChanged;
            OnTransferTimeChanged(0);
        }

        private void OnTransferTimeChanged(int param1, int param2 = 0)
        {
            lblTransferTimeValue.Text = string.Format("{0:0.000} s", _gripperInterface.dTransferTime);
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = "Transfer time";
        }

        private void UserTransferTime_VisibleChanged(object sender, EventArgs e)
        {
            if (Disposing)
                _gripperInterface.onTransferTimeChangedEvent -= OnTransferTimeChanged;
        }

        private void UserTransferTime_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;
            Font font = ControlsUtilityFunktions.CreateNewFont(16f * ClientSize.Height / normalControlHeight, 1f, FontStyle.Regular);
            lblCaption.Font = font;
            lblTransferTimeValue.Font = font;
        }
    }
}
