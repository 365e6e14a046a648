using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace SOLTEREL
{
    /// <summary>
    /// Set-up step after ConnType (Gripper) or MainForm (gripper not configured): one or two
    /// grippers on the robot. Next sets Glob.nGrippers, starts with the first gripper and opens
    /// GripperType.
    /// </summary>
    public partial class GrippperQuontity : Form
    {
        #region Event 'CloseApplicationRequired'
        // Define a delegate for closing event.
        public delegate void CloseApplicationRequiredEvent();
        // Define an event based on the above delegate.
        public event CloseApplicationRequiredEvent onCloseApplicationRequired;
        #endregion

        private Glob _Glob = Glob.getInstance();

        /// <summary>
        /// 0 until one of the two buttons has been tapped.
        /// </summary>
        private int iQuantity = 0;

        public GrippperQuontity()
        {
            InitializeComponent();
        }

        private void GrippperQuontity_Load(object sender, EventArgs e)
        {
            this.Text = _Glob.ver;
            pb.Value = 10;
            pb.SendToBack();

            iQuantity = 0;
            btnOneGripper.BackColor = Color.WhiteSmoke;
            btnTwoGrippers.BackColor = Color.WhiteSmoke;
        }

        private void btnOneGripper_Click(object sender, EventArgs e)
        {
            // Silver marks the chosen button, as in ConnType.
            iQuantity = 1;
            btnTwoGrippers.BackColor = Color.WhiteSmoke;
            btnOneGripper.BackColor = Color.Silver;
        }

        private void btnTwoGrippers_Click(object sender, EventArgs e)
        {
            iQuantity = 2;
            btnOneGripper.BackColor = Color.WhiteSmoke;
            btnTwoGrippers.BackColor = Color.Silver;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next does nothing until a quantity has been chosen.
            if (iQuantity == 0)
                return;

            // The I/O layouts (ConfigDios) depend on nGrippers, so it is set before the gripper
            // type and series are chosen.
            _Glob.nGrippers = iQuantity;
            _Glob.curGrpNo = 0;

            GripperType frm = new GripperType();
            frm.Show();
            Enabled = false;
            Hide();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ConnType frm = new ConnType();
            frm.onCloseApplicationRequired += new ConnType.CloseApplicationRequiredEvent(OnCloseApplicationRequired);
            frm.Show();
            Enabled = false;
            Hide();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCloseApplicationRequired();
        }

        /// <summary>
        /// Subscribers are told first; then the application exits after a half-second pause.
        /// </summary>
        private void OnCloseApplicationRequired()
        {
            if (onCloseApplicationRequired != null) onCloseApplicationRequired();
            Thread.Sleep(500);
            Application.Exit();
        }
    }
}
