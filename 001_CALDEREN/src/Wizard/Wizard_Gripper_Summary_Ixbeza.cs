/*
 * Fills the inherited summary table with a fixed listing whose first caption is "CALL_JOB:
 * Z_WRITE_PDU (" and whose value column holds the current gripper settings, each followed by a
 * comma and the last closed by " )". The rows ignore ListOfPduItems, so every setting is always
 * shown in this order. Each setting is its raw number from the Gripper_Interface instance, with no
 * scaling or unit.
 */
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Interfaces;

using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_Summary_Ixbeza : Wizard_Gripper_Summary_Tia
    {
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();

        public Wizard_Gripper_Summary_Ixbeza()
        {
            InitializeComponent();
            picture = Properties.Resources.Ixbeza_Job;
            TableBorderWidth = 0;
            ValueTextHorisontalAlignment = StringAlignment.Near ;
        }

        public override void CreateTableView()
        {
            InitRusultTable();
            // Only the first row carries the call caption. Later rows use a single space as
            // caption, so down the value column the values read as one argument list.
            AddItemToRow("CALL_JOB: Z_WRITE_PDU (", "ctrl_call", _gripperInterface.i64BasePosition.ToString() + ",");
            AddItemToRow(" ", "ctrl_shift_position", _gripperInterface.i64ShiftPosition.ToString() + ",");
            AddItemToRow(" ", "ctrl_work_position", _gripperInterface.i64WorkPosition.ToString() + ",");
            AddItemToRow(" ", "ctrl_teach_position", _gripperInterface.i64TeachPosition.ToString() + ",");
            AddItemToRow(" ", "ctrl_device_mode", _gripperInterface.byteDeviceMode.ToString() + ",");
            AddItemToRow(" ", "ctrl_position_tolerance", _gripperInterface.bytePositionTolerance.ToString() + ",");
            AddItemToRow(" ", "ctrl_grasping_power", _gripperInterface.byteGrippingForce.ToString() + ",");
            AddItemToRow(" ", "ctrl_grasping_speed", _gripperInterface.byteDriveVelocity.ToString() + " )");

            SetTableRawSpan();
            TableFontResize();
        }
    }
}
