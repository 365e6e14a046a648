/*
 * Lists the gripper settings named in ListOfPduItems as caption/value rows in the inherited
 * summary table. It uses fixed English captions and the raw numbers read from the
 * Gripper_Interface instance. Rows follow list order, with one AddItemToRow call per matched
 * entry. A repeated entry is therefore passed twice, and an entry type with no case here adds
 * nothing. No value is scaled or given a unit, and device mode is shown as its plain byte value.
 */
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Interfaces;

using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;


namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_Summary_URRobot : Wizard_Gripper_Summary_Tia
    {
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();

        public Wizard_Gripper_Summary_URRobot()
        {
            InitializeComponent();
            picture = Properties.Resources.URRobots_Job;
        }

        public override void CreateTableView()
        {
            InitRusultTable();

            // With an empty list no row is added, and the span and font steps are skipped too. The
            // table stays as InitRusultTable left it.
            if (_gripperInterface.ListOfPduItems.Count > 0)
            {
                foreach (E_WP_ITEM_TYPES item in _gripperInterface.ListOfPduItems)
                {
                    switch (item)
                    {
                        case E_WP_ITEM_TYPES.deviceMode:
                            // The device-mode row shows byteDeviceMode directly, whatever
                            // SearchDevModeInTheList returns.
                            Gripper_Interface.DevMode dm = _gripperInterface.SearchDevModeInTheList(_gripperInterface.byteDeviceMode);
                            AddItemToRow("Device mode", "dev_mode", _gripperInterface.byteDeviceMode.ToString());

                            break;
                        case E_WP_ITEM_TYPES.basePosition:
                            AddItemToRow("Base position", "ctrl_base_position", _gripperInterface.i64BasePosition.ToString());

                            break;
                        case E_WP_ITEM_TYPES.shiftPosition:
                            AddItemToRow("Shift position", "ctrl_shift_position", _gripperInterface.i64ShiftPosition.ToString());

                            break;
                        case E_WP_ITEM_TYPES.teachPosition:
                            AddItemToRow("Teach position", "ctrl_teach_position", _gripperInterface.i64TeachPosition.ToString());

                            break;
                        case E_WP_ITEM_TYPES.workPosition:
                            AddItemToRow("Work position", "ctrl_work_position", _gripperInterface.i64WorkPosition.ToString());

                           break;
                        case E_WP_ITEM_TYPES.driveVelocity:
                            AddItemToRow("Drive velocity", "ctrl_grasping_speed", _gripperInterface.byteDriveVelocity.ToString());

                            break;
                        case E_WP_ITEM_TYPES.gripForce:
                            AddItemToRow("Grip force", "ctrl_grasping_power", _gripperInterface.byteGrippingForce.ToString());


                            break;
                        case E_WP_ITEM_TYPES.positionTolerance:
                            AddItemToRow("Position tolerance", "ctrl_position_tolerance", _gripperInterface.bytePositionTolerance.ToString());

                            break;
                    }

                }
                // These run once after every row has been added, not once per row.
                SetTableRawSpan();
                TableFontResize();
            }

        }
    }
}
