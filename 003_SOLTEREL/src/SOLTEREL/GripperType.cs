using System;
using System.Drawing;
using System.Windows.Forms;
using SOLTEREL.Enums;

namespace SOLTEREL
{
    /// <summary>
    /// Set-up step for the current gripper: jaws or vacuum. Jaws go on to SelectSeries; vacuum
    /// gets the vacuum I/O layout with its default assignment and goes on to CommandConnections.
    /// </summary>
    public partial class GripperType : Form
    {
        private Glob _Glob = Glob.getInstance();

        /// <summary>
        /// NONE until one of the two buttons has been tapped.
        /// </summary>
        private E_GRPTYPE iGrpType = E_GRPTYPE.NONE;

        public GripperType()
        {
            InitializeComponent();
        }

        private void GripperType_Load(object sender, EventArgs e)
        {
            this.Text = _Glob.ver;
            // 15 while the first gripper is set up, 50 for the second.
            pb.Value = (_Glob.curGrpNo == 0) ? 15 : 50;
            pb.SendToBack();
            lblCaption.Text = "Gripper" + (_Glob.curGrpNo + 1).ToString() + ". Select gripper type";

            iGrpType = E_GRPTYPE.NONE;
            btnJaws.BackColor = Color.WhiteSmoke;
            btnVacuum.BackColor = Color.WhiteSmoke;
        }

        private void btnJaws_Click(object sender, EventArgs e)
        {
            iGrpType = E_GRPTYPE.JAWS;
            btnVacuum.BackColor = Color.WhiteSmoke;
            btnJaws.BackColor = Color.Silver;
        }

        private void btnVacuum_Click(object sender, EventArgs e)
        {
            iGrpType = E_GRPTYPE.VACUUM;
            btnJaws.BackColor = Color.WhiteSmoke;
            btnVacuum.BackColor = Color.Silver;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next does nothing until jaws or vacuum has been chosen.
            if (iGrpType == E_GRPTYPE.NONE)
                return;

            GripperInterface curgripper = _Glob.GetCurrentGripper();
            curgripper.grpType = iGrpType;

            if (iGrpType == E_GRPTYPE.JAWS)
            {
                SelectSeries frm = new SelectSeries();
                frm.Show();
            }
            else
            {
                // A vacuum gripper has no series; its I/O layout does not depend on a scenario.
                curgripper.Series = "";
                _Glob.ConfigVacuumDios(_Glob.curGrpNo);
                _Glob.SetDefaultDiosVacuum(_Glob.curGrpNo);

                CommandConnections frm = new CommandConnections();
                frm.Show();
            }
            Enabled = false;
            Hide();
        }

        /// <summary>
        /// The first gripper goes back to the number of grippers; the second back to the manual
        /// form of the first.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (_Glob.curGrpNo == 0)
            {
                GrippperQuontity frm = new GrippperQuontity();
                frm.Show();
            }
            else
            {
                _Glob.curGrpNo = 0;
                if (_Glob.GetCurrentGripper().grpType == E_GRPTYPE.JAWS)
                {
                    ManualGripperControl frm = new ManualGripperControl(false);
                    frm.Show();
                }
                else
                {
                    ManualVacuum frm = new ManualVacuum(false);
                    frm.Show();
                }
            }
            Enabled = false;
            Hide();
        }
    }
}
