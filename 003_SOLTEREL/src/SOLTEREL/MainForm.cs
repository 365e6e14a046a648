/*
 * Lets the user choose between two grippers held in the shared Glob singleton and opens the
 * matching control or setup form. Loading fills the two captions from grippers 0 and 1. Each
 * button click writes curGrpNo. It then opens ManualMatch, ManualGripperControl or ManualVacuum
 * for a configured gripper, or GrippperQuontity for one not yet configured, and hides this form.
 * The opened form's close request comes back to OnCloseApplicationRequired, which passes it on
 * through this form's own event before closing and exiting.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using SOLTEREL.Enums;

namespace SOLTEREL
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 1-based choice from the buttons; 0 means none picked, and curGrpNo is derived from it as
        /// SelectedGripper - 1.
        /// </summary>
        int SelectedGripper = 0;

        /// <summary>
        /// Same instance returned to every Glob.getInstance() caller, so curGrpNo set here is what
        /// later GetCurrentGripper calls see.
        /// </summary>
        Glob _Glob = Glob.getInstance();

        #region Event 'CloseApplicationRequired'
        // Define a delegate for closing event.
        public delegate void CloseApplicationRequiredEvent();
        // Define an event based on the above delegate.
        public event CloseApplicationRequiredEvent onCloseApplicationRequired;
        #endregion

        public MainForm()
        {
            InitializeComponent();
            // Initialise runs on the shared Glob each time a MainForm is built, after the controls
            // exist and before Load reads the grippers.
            _Glob.Initialise();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The window title shows Glob.ver in place of the designer text.
            this.Text = _Glob.ver;
            // Indices 0 and 1 are read unconditionally, one for each of the two fixed gripper
            // buttons.
            GripperInterface gr = _Glob.GetGripper(0);
            
            LB1.Text = gr.Series;

            gr = _Glob.GetGripper(1);
            LB2.Text = gr.Series;

            SelectedGripper = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCloseApplicationRequired();
        }

        private void btnGripper1_Click(object sender, EventArgs e)
        {
            SelectedGripper = 1;
            // Button 1 maps to index 0; GetCurrentGripper below reads through curGrpNo, so this
            // assignment must come first.
            _Glob.curGrpNo = SelectedGripper - 1;

            // bConfigered decides between opening the gripper's control form and sending the user
            // to set the gripper up.
            if (_Glob.GetCurrentGripper().bConfigered == true)
            {
                GripperInterface gripper = _Glob.GetCurrentGripper();

                // A MATCH connection wins over grpType; only non-MATCH grippers are split into
                // JAWS and vacuum forms.
                if (gripper.connType == E_CONNTYPE.MATCH)
                {
                    ManualMatch grpform = new ManualMatch(true);

                    // Register for event.
                    grpform.onCloseApplicationRequired += new ManualMatch.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    grpform.Show();
                    // The child is shown modeless, and this form is disabled and hidden, not
                    // closed. When this form is the one given to Application.Run, closing it would
                    // end the message loop.
                    this.Enabled = false;
                    this.Hide();
                }
                else if (gripper.grpType == E_GRPTYPE.JAWS)
                {
                    ManualGripperControl grpform = new ManualGripperControl(true);

                    // Register for event.
                    grpform.onCloseApplicationRequired += new ManualGripperControl.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    grpform.Show();
                    this.Enabled = false;
                    this.Hide();
                }
                else
                {
                    ManualVacuum grpform = new ManualVacuum(true);

                    // Register for event.
                    grpform.onCloseApplicationRequired += new ManualVacuum.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    grpform.Show();
                    this.Enabled = false;
                    this.Hide();
                }
            }
            else
            {
                // An unconfigured gripper goes to GrippperQuontity, whose close request is routed
                // the same way as the control forms'.
                GrippperQuontity setchannels = new GrippperQuontity();

                // Register for event.
                setchannels.onCloseApplicationRequired += new GrippperQuontity.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                setchannels.Show();
                this.Enabled = false;
                this.Hide();
            }
        }

        /// <summary>
        /// Raises this form's own event first, so a subscriber such as Program's handler runs, then
        /// waits 500 ms before closing this form and calling Application.Exit.
        /// </summary>
        private void OnCloseApplicationRequired()
        {
            // handle event
            if (onCloseApplicationRequired != null)
            {
                onCloseApplicationRequired();
            }
            Thread.Sleep(500);

            this.Close();
            Application.Exit();
        }

        private void btnGripper2_Click(object sender, EventArgs e)
        {
            SelectedGripper = 2;
            // Button 2 maps to index 1; otherwise this follows btnGripper1_Click step for step.
            _Glob.curGrpNo = SelectedGripper - 1;

            if (_Glob.GetCurrentGripper().bConfigered == true)
            {
                GripperInterface gripper = _Glob.GetCurrentGripper();

                if (gripper.connType == E_CONNTYPE.MATCH)
                {
                    ManualMatch grpform = new ManualMatch(true);

                    // Register for event.
                    grpform.onCloseApplicationRequired += new ManualMatch.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    grpform.Show();
                    this.Enabled = false;
                    this.Hide();
                }
                else if (gripper.grpType == E_GRPTYPE.JAWS)
                {
                    ManualGripperControl grpform = new ManualGripperControl(true);

                    // Register for event.
                    grpform.onCloseApplicationRequired += new ManualGripperControl.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    grpform.Show();
                    this.Enabled = false;
                    this.Hide();
                }
                else
                {
                    ManualVacuum grpform = new ManualVacuum(true);

                    // Register for event.
                    grpform.onCloseApplicationRequired += new ManualVacuum.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    grpform.Show();
                    this.Enabled = false;
                    this.Hide();
                }
            }
            else
            {
                GrippperQuontity setchannels = new GrippperQuontity();

                // Register for event.
                setchannels.onCloseApplicationRequired += new GrippperQuontity.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                setchannels.Show();
                this.Enabled = false;
                this.Hide();
            }
        
        }
    }
}
