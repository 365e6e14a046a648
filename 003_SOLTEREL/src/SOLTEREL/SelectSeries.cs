using System;
using System.Windows.Forms;
using SOLTEREL.Enums;

namespace SOLTEREL
{
    /// <summary>
    /// Set-up step for a gripper with jaws: family, series, type and grip direction. The type
    /// gives the gripper's Series text and decides its control scenario (IL types SCM_Advanced,
    /// the others SCM_Basic); next builds the I/O layout with its default assignment and opens
    /// CommandConnections.
    /// </summary>
    public partial class SelectSeries : Form
    {
        private Glob _Glob = Glob.getInstance();

        /// <summary>
        /// Series name prefix of each E_GRIPPER_FAMILY member from 1 on; the series and family
        /// enums list their members in the same order.
        /// </summary>
        private static readonly string[] familySeriesPrefix = { "GEP", "GEH", "GED" };

        private E_GRIPPER_DIRECTION direction = E_GRIPPER_DIRECTION.NONE;

        public SelectSeries()
        {
            InitializeComponent();
        }

        private void SelectSeries_Load(object sender, EventArgs e)
        {
            this.Text = _Glob.ver;
            pb.Value = (_Glob.curGrpNo == 0) ? 20 : 55;
            pb.SendToBack();
            lblCaption.Text = "Gripper" + (_Glob.curGrpNo + 1).ToString() + ". Select gripper series";

            cbxFamily.Items.Clear();
            foreach (E_GRIPPER_FAMILY family in Enum.GetValues(typeof(E_GRIPPER_FAMILY)))
            {
                if (family != E_GRIPPER_FAMILY.NONE)
                    cbxFamily.Items.Add(family.ToString().TrimStart('_').Replace('_', ' '));
            }
            // Raises SelectedIndexChanged, which fills the series and the types.
            cbxFamily.SelectedIndex = 0;
            SetDirection(E_GRIPPER_DIRECTION.GRIP_FROM_OUTSIDE);
        }

        private void cbxFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxSeries.Items.Clear();
            foreach (E_GRIPPER_SERIES series in Enum.GetValues(typeof(E_GRIPPER_SERIES)))
            {
                if (series.ToString().StartsWith(familySeriesPrefix[cbxFamily.SelectedIndex]))
                    cbxSeries.Items.Add(series.ToString());
            }
            cbxSeries.SelectedIndex = 0;
        }

        private void cbxSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The types of a series share its first four characters, e.g. GEP5000: GEP5XXXIO_00_X
            // and GEP5XXXIL_00_X.
            string prefix = cbxSeries.SelectedItem.ToString().Substring(0, 4);
            cbxType.Items.Clear();
            foreach (E_GRIPPER_TYPE type in Enum.GetValues(typeof(E_GRIPPER_TYPE)))
            {
                if (type.ToString().StartsWith(prefix))
                    cbxType.Items.Add(type.ToString());
            }
            cbxType.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen direction shows its silver picture, the other one its white-smoke picture.
        /// </summary>
        private void SetDirection(E_GRIPPER_DIRECTION dir)
        {
            direction = dir;
            btnInside.Image = (dir == E_GRIPPER_DIRECTION.GRIP_FROM_INSIDE) ? Properties.Resources.grip_from_inside_s : Properties.Resources.grip_from_inside_ws;
            btnOutside.Image = (dir == E_GRIPPER_DIRECTION.GRIP_FROM_OUTSIDE) ? Properties.Resources.grip_from_outside_s : Properties.Resources.grip_from_outside_ws;
        }

        private void btnInside_Click(object sender, EventArgs e)
        {
            SetDirection(E_GRIPPER_DIRECTION.GRIP_FROM_INSIDE);
        }

        private void btnOutside_Click(object sender, EventArgs e)
        {
            SetDirection(E_GRIPPER_DIRECTION.GRIP_FROM_OUTSIDE);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GripperInterface curgripper = _Glob.GetCurrentGripper();
            string type = cbxType.SelectedItem.ToString();

            // Series is appended to the captions of the following forms and shown in MainForm's
            // gripper labels (sized for e.g. GEP5XXXIL): the type up to its first '_'.
            curgripper.Series = " " + type.Split('_')[0];
            curgripper.ControlScenarios = type.Contains("IL") ? E_SCENARIOS.SCM_Advanced : E_SCENARIOS.SCM_Basic;

            // ConfigDios runs before SetDefaultDios for the same gripper number.
            _Glob.ConfigDios(_Glob.curGrpNo);
            _Glob.SetDefaultDios(_Glob.curGrpNo);

            CommandConnections frm = new CommandConnections();
            frm.Show();
            Enabled = false;
            Hide();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            GripperType frm = new GripperType();
            frm.Show();
            Enabled = false;
            Hide();
        }
    }
}
