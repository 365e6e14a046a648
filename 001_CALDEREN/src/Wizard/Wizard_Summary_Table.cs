/*
 * Shows a device picture beside a two-column table of the current settings of either a pump or a
 * gripper, read from the Pump_Interface and Gripper_Interface instances. devType picks the branch:
 * the two GALDELIA values get the pump picture and pump rows, and any other value gets the gripper
 * ones. CreateTableView always rebuilds the table from empty, and the pump or gripper builder then
 * appends rows through AddItemToRow. SetTableRawSpan and TableFontResize finish by fitting the
 * table's height and text to the row count. Load and language changes both go through a full
 * rebuild, while Resize only recomputes the font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;

using static CALDEREN.Description.GaldeliaPump;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Summary_Table : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Read during each rebuild, so the table shows the gripper settings held at that moment.
        /// </summary>
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        /// <summary>
        /// Source of every localised caption. Captions are looked up again on each rebuild, not
        /// stored.
        /// </summary>
        private languages lang = languages.GetInstance();
        /// <summary>
        /// Source of the pump picture and profile, used only for the two GALDELIA device types.
        /// </summary>
        private Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        /// <summary>
        /// Must be set before Load. Only GALDELIA_ECBPi and GALDELIA_ECBPMi select the pump picture
        /// and pump table; every other value, NONE included, selects the gripper ones.
        /// </summary>
        public E_DEVICE devType = E_DEVICE.NONE;

        /// <summary>
        /// Rebuilds the table first, so every caption is fetched again through lang.GetText in the
        /// current language. Afterwards only child controls that implement ILanguageChangable are
        /// told to update and are repainted.
        /// </summary>
        public void ChangeFormLanguage()
        {
            CreateTableView();
            foreach (Control ctrl in tl_ResultsTable.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        public Wizard_Summary_Table()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// The table is built twice here: once inside ChangeFormLanguage, and again at the end
        /// after the picture matching devType has been set.
        /// </summary>
        private void Wizard_Gripper_Summury_Table_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // Same device test as CreateTableView, so the picture and the rows come from the same
            // interface.
            if ((devType == E_DEVICE.GALDELIA_ECBPi) || (devType == E_DEVICE.GALDELIA_ECBPMi))
            {
                pictBox.Image = _pumpInterface.imageDevice;
            }
            else
            {
                pictBox.Image = _gripperInterface.imageDevice;
            }
            // Raises the picture above the other controls in the outer panel and repaints it with
            // the new image.
            pictBox.BringToFront();
            pictBox.Invalidate();
            CreateTableView();
         }

        private void CreateTableView()
        {

            // Old labels and styles are removed so a rebuild, such as after a language change or
            // the second pass of Load, never adds rows on top of the previous ones.
            tl_ResultsTable.Controls.Clear();
            tl_ResultsTable.RowStyles.Clear();
            tl_ResultsTable.ColumnStyles.Clear();
            // AddItemToRow uses RowCount as the index of the next row. Resetting it to zero makes
            // the first new row land at index 0 instead of after the old, now empty rows.
            tl_ResultsTable.RowCount = 0;
            tl_ResultsTable.ColumnCount = 2;
            tl_ResultsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70));
            tl_ResultsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));


            if ((devType == E_DEVICE.GALDELIA_ECBPi) || (devType == E_DEVICE.GALDELIA_ECBPMi))
            {
                CreatePumpTableView();
            }
            else
            {
                CreateGripperTableView();
            }

            // Runs even when the builder added no rows. With RowCount 0 the table spans two outer
            // rows and TableFontResize does nothing.
            SetTableRawSpan();
            TableFontResize();
        }

        /// <summary>
        /// Appends eight rows for GALDELIA_ECBPi and six for GALDELIA_ECBPMi, which has no
        /// control-mode or SPE-speed row. Each caption is the localised text plus a unit: ",
        /// [mbar]" for setpoints and hysteresis, ", [ms]" for the two times, and ", [mbar/sec]" for
        /// the leakage rate. Values use the "{0:0}" format, so no decimals are shown.
        /// </summary>
        private void CreatePumpTableView()
        {
            string strLabelName = "";
            string strLabelValue = "";
            string strLabelUnit = ", [mbar]";
            string strLabelUnitTPM = ", [ms]";
            string strLabelUnitMSITE = ", [mbar/sec]";

            object profiled = _pumpInterface.GetPreProfile();

            // No profile means no rows. The table has still been reset, and CreateTableView still
            // applies span and font afterwards.
            if (profiled == null ) return;



            if (devType == E_DEVICE.GALDELIA_ECBPi)
            {
                // GetPreProfile must return a GaldeliaPump Profile for this device type; any other
                // object makes pro null here.
                Profile pro = profiled as Profile;

                strLabelName = lang.GetText("localisetiontext_Control_Mode");
                strLabelValue = string.Format("{0:0}", pro.ctr);
                AddItemToRow(strLabelName, "ctrl_control_mode", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Setpoint_for_Partpresent_H2") + strLabelUnit;
                strLabelValue = string.Format("{0:0}", pro.SetPointH2);
                AddItemToRow(strLabelName, "ctrl_setpoint_h2", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Setpoint_for_Energysaving_H1") + strLabelUnit;
                strLabelValue = string.Format("{0:0}", pro.SetPointH1);
                AddItemToRow(strLabelName, "ctrl_setpoint_h1", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_HystereseH2") + strLabelUnit;
                strLabelValue = string.Format("{0:0}", pro.HystereseH2);
                AddItemToRow(strLabelName, "ctrl_hysterese_h2", strLabelValue);

                // The speed unit is written inline as a percentage instead of using one of the
                // unit strings above.
                strLabelName = lang.GetText("localisetiontext_Profile_Speed_SPE_in_Proc") + ", [%]";
                strLabelValue = string.Format("{0:0}", pro.SpeedSPE);
                AddItemToRow(strLabelName, "ctrl_speed_spe", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_Duration_automatic_drop_off") + strLabelUnitTPM;
                strLabelValue = string.Format("{0:0}", pro.DurationDropOff);
                AddItemToRow(strLabelName, "ctrl_duration_drop", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_Permissible_evacuation_time") + strLabelUnitTPM;
                strLabelValue = string.Format("{0:0}", pro.PermissibleEvacTime);
                AddItemToRow(strLabelName, "ctrl_perm_evac_time", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_Permissible_leakage_rate") + strLabelUnitMSITE;
                strLabelValue = string.Format("{0:0}", pro.PermissibleLeakageRate);
                AddItemToRow(strLabelName, "ctrl_perm_leak_rate", strLabelValue);
            }
            else
            {
                // Same rule with the GaldeliaPumpMini Profile. Only GALDELIA_ECBPMi reaches this
                // branch.
                CALDEREN.Description.GaldeliaPumpMini.Profile pro = profiled as CALDEREN.Description.GaldeliaPumpMini.Profile;
                strLabelName = lang.GetText("localisetiontext_Setpoint_for_Partpresent_H2") + strLabelUnit;
                strLabelValue = string.Format("{0:0}", pro.SetPointH2);
                AddItemToRow(strLabelName, "ctrl_setpoint_h2", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Setpoint_for_Energysaving_H1") + strLabelUnit;
                strLabelValue = string.Format("{0:0}", pro.SetPointH1);
                AddItemToRow(strLabelName, "ctrl_setpoint_h1", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_HystereseH2") + strLabelUnit;
                strLabelValue = string.Format("{0:0}", pro.HystereseH2);
                AddItemToRow(strLabelName, "ctrl_hysterese_h2", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_Duration_automatic_drop_off") + strLabelUnitTPM;
                strLabelValue = string.Format("{0:0}", pro.DurationDropOff);
                AddItemToRow(strLabelName, "ctrl_duration_drop", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_Permissible_evacuation_time") + strLabelUnitTPM;
                strLabelValue = string.Format("{0:0}", pro.PermissibleEvacTime);
                AddItemToRow(strLabelName, "ctrl_perm_evac_time", strLabelValue);

                strLabelName = lang.GetText("localisetiontext_Profile_Permissible_leakage_rate") + strLabelUnitMSITE;
                strLabelValue = string.Format("{0:0}", pro.PermissibleLeakageRate);
                AddItemToRow(strLabelName, "ctrl_perm_leak_rate", strLabelValue);

            }
        }

        /// <summary>
        /// Adds rows in the order entries appear in ListOfPduItems. An empty list adds nothing, and
        /// enum values without a case are skipped. Unit suffixes are built once before the loop, so
        /// every position row and the tolerance row share the unit text from
        /// GetstrActPositionUnit().
        /// </summary>
        private void CreateGripperTableView()
        {

            if (_gripperInterface.ListOfPduItems.Count > 0)
            {
                    string strLabelName = "";
                    string strLabelValue = "";
                    string strLabelUnitPos = " [" + _gripperInterface.GetstrActPositionUnit() + "]";
                    string strLabelUnitForce = " [" + _gripperInterface.strGrippingForceUnit + "]";
                    string strLabelUnitVel = " [" + _gripperInterface.strGrippingVelocityeUnit + "]";
                    foreach (E_WP_ITEM_TYPES item in _gripperInterface.ListOfPduItems)
                    {
                        switch (item)
                        {
                            // Device mode can add up to three rows. Gripping direction and
                            // workpiece type are added only when SearchDevModeInTheList finds an
                            // entry and its values match one of those tested. The raw mode byte
                            // row is always added. If no entry is found, only the raw byte row
                            // appears.
                            case E_WP_ITEM_TYPES.deviceMode:
                                Gripper_Interface.DevMode dm = _gripperInterface.SearchDevModeInTheList(_gripperInterface.byteDeviceMode);
                                if (dm != null)
                                {
                                    if (dm.iGripping == Gripper_Interface.DevMode.EGrippingDir.INWARD)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_mode"), "ctrl_gripping_mode", lang.GetText("localisetiontext_grasping_mode_inward"));
                                    else if (dm.iGripping == Gripper_Interface.DevMode.EGrippingDir.OUTWARD)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_mode"), "ctrl_gripping_mode", lang.GetText("localisetiontext_grasping_mode_outward"));

                                    if (dm.iWorkpieceType == Gripper_Interface.DevMode.EWorkpieceType.ELASTIC)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_typ"), "ctrl_gripping_typ", lang.GetText("localisetiontext_grasping_typ_elastic"));
                                    else if (dm.iWorkpieceType == Gripper_Interface.DevMode.EWorkpieceType.HARD)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_typ"), "ctrl_gripping_typ", lang.GetText("localisetiontext_grasping_typ_hard"));
                                    else if (dm.iWorkpieceType == Gripper_Interface.DevMode.EWorkpieceType.POSITION)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_typ"), "ctrl_gripping_typ", lang.GetText("localisetiontext_grasping_typ_position"));
                                    else if (dm.iWorkpieceType == Gripper_Interface.DevMode.EWorkpieceType.PREPOSITION)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_typ"), "ctrl_gripping_typ", lang.GetText("localisetiontext_grasping_typ_preposition"));
                                    else if (dm.iWorkpieceType == Gripper_Interface.DevMode.EWorkpieceType.PREPOSITION_HOLDING)
                                        AddItemToRow(lang.GetText("localisetiontext_grasping_typ"), "ctrl_gripping_typ", lang.GetText("localisetiontext_grasping_typ_preposition_holding"));

                                }
                                AddItemToRow(lang.GetText("localisetiontext_device_mode"), "ctrl_device_mode", _gripperInterface.byteDeviceMode.ToString());

                                break;
                            case E_WP_ITEM_TYPES.basePosition:
                                strLabelName = lang.GetText("localisetiontext_base_position") + " " + lang.GetText("localisetiontext_in") + strLabelUnitPos;
                                // Positions are held in hundredths and shown with two decimals: an
                                // i64BasePosition of 1234 is shown as 12.34.
                                strLabelValue = string.Format("{0:0.00}", _gripperInterface.i64BasePosition * 0.01f);
                                AddItemToRow(strLabelName, "ctrl_base_position", strLabelValue);

                                break;
                            case E_WP_ITEM_TYPES.shiftPosition:
                                strLabelName = lang.GetText("localisetiontext_shift_position") + " " + lang.GetText("localisetiontext_in") + strLabelUnitPos;
                                strLabelValue = string.Format("{0:0.00}", _gripperInterface.i64ShiftPosition * 0.01f);
                                AddItemToRow(strLabelName, "ctrl_shift_position", strLabelValue);

                                break;
                            case E_WP_ITEM_TYPES.teachPosition:
                                strLabelName = lang.GetText("localisetiontext_teach_position") + " " + lang.GetText("localisetiontext_in") + strLabelUnitPos;
                                strLabelValue = string.Format("{0:0.00}", _gripperInterface.i64TeachPosition * 0.01f);
                                AddItemToRow(strLabelName, "ctrl_teach_position", strLabelValue);

                                break;
                            case E_WP_ITEM_TYPES.workPosition:
                                strLabelName = lang.GetText("localisetiontext_work_position") + " " + lang.GetText("localisetiontext_in") + strLabelUnitPos;
                                strLabelValue = string.Format("{0:0.00}", _gripperInterface.i64WorkPosition * 0.01f);
                                AddItemToRow(strLabelName, "ctrl_work_position", strLabelValue);

                                break;
                            case E_WP_ITEM_TYPES.driveVelocity:
                                strLabelName = lang.GetText("localisetiontext_grasping_speed") + " " + lang.GetText("localisetiontext_in") + strLabelUnitVel;
                                // Velocity and force are shown as their raw byte value, without
                                // scaling.
                                AddItemToRow(strLabelName, "ctrl_grasping_speed", _gripperInterface.byteDriveVelocity.ToString());

                                break;
                            case E_WP_ITEM_TYPES.gripForce:
                                strLabelName = lang.GetText("localisetiontext_grasping_power") + " " + lang.GetText("localisetiontext_in") + strLabelUnitForce;
                                AddItemToRow(strLabelName, "ctrl_grasping_power", _gripperInterface.byteGrippingForce.ToString());


                                break;
                            case E_WP_ITEM_TYPES.positionTolerance:
                                strLabelName = lang.GetText("localisetiontext_position_tolerance") + " " + lang.GetText("localisetiontext_in") + strLabelUnitPos;
                                // Tolerance uses the same hundredths scaling as the positions: a
                                // byte value of 25 is shown as 0.25.
                                strLabelValue = string.Format("{0:0.00}", _gripperInterface.bytePositionTolerance * 0.01f);
                                AddItemToRow(strLabelName, "ctrl_position_tolerance", strLabelValue);

                                break;
                        }     

                    }
            }

        }

        /// <summary>
        /// Appends one caption/value pair at row index RowCount, then increments RowCount. Before
        /// adding, every existing row style is set to 100 divided by the row count before this
        /// call, and the new style gets the same value. All rows therefore share the height
        /// equally. For example, on the third call RowCount is 2, both existing styles become 50,
        /// and a third style of 50 is added.
        /// </summary>
        private void AddItemToRow(string strLabelCaption, string strLabelName, string strValue)
        {
            float fSizepercent = 100.0f / tl_ResultsTable.RowCount;

            var x = tl_ResultsTable.RowStyles;
            foreach (RowStyle rowStyle in x)
            {
                rowStyle.SizeType = SizeType.Percent;
                rowStyle.Height = fSizepercent;
            }

            tl_ResultsTable.RowStyles.Add(new RowStyle(SizeType.Percent, fSizepercent));

            LabelWithFrame lbl = new LabelWithFrame();
            // The caption label takes strLabelName and the value label the same name with "_value"
            // appended, so the two labels of a row have distinct names.
            lbl.Name = strLabelName;
            lbl.ForeColor = Color.FromArgb(246, 246, 246);
            // Captions align to the near edge, and values, further down, to the far edge.
            lbl.TextAligmentHorisontal = StringAlignment.Near;
            lbl.TextAligmentVertical = StringAlignment.Center;
            lbl.BorderWidth = 1;
            lbl.BorderColor = Color.FromArgb(246, 246, 246);
            lbl.Dock = DockStyle.Fill;
            lbl.Text = strLabelCaption;
            // The caption goes in column 0 and the value in column 1 of the same row.
            tl_ResultsTable.Controls.Add(lbl, 0, tl_ResultsTable.RowCount);


            LabelWithFrame lbl1 = new LabelWithFrame();
            lbl1.Name = strLabelName + "_value";
            lbl1.ForeColor = Color.FromArgb(246, 246, 246);
            lbl1.TextAligmentHorisontal = StringAlignment.Far;
            lbl1.TextAligmentVertical = StringAlignment.Center;
            lbl1.BorderWidth = 1;
            lbl1.BorderColor = Color.FromArgb(246, 246, 246);
            lbl1.Dock = DockStyle.Fill;
            lbl1.Text = strValue;
            tl_ResultsTable.Controls.Add(lbl1, 1, tl_ResultsTable.RowCount);

            // Incremented only after both labels are placed, since both use the old value as their
            // row index.
            tl_ResultsTable.RowCount++;
        }

        /// <summary>
        /// Sets how many of the outer panel's four 25% rows the table covers. Fewer than 5 rows
        /// gives 2 (half the height), 5 to 7 gives 3, and 8 or more gives all 4. An ECBPi pump
        /// table with 8 rows fills the full height, while an ECBPMi table with 6 rows covers three
        /// quarters.
        /// </summary>
        private void SetTableRawSpan()
        {
            if (tl_ResultsTable.RowCount < 5)
                tl_sumtabele.SetRowSpan(tl_ResultsTable, 2);
            else if (tl_ResultsTable.RowCount < 8)
                tl_sumtabele.SetRowSpan(tl_ResultsTable, 3);
            else
                tl_sumtabele.SetRowSpan(tl_ResultsTable, 4);
        }

        /// <summary>
        /// The size is 0.3 times the table's client height per row, so a 400-pixel-high table with
        /// 8 rows passes a size of 15. The RowCount check avoids dividing by zero on an empty
        /// table. One Font instance is assigned to every LabelWithFrame in the table.
        /// </summary>
        private void TableFontResize()
        {
            if (tl_ResultsTable.RowCount > 0)
            {
                float fonSize = 0.3f * tl_ResultsTable.ClientSize.Height / tl_ResultsTable.RowCount;
                Font newFont = ControlsUtilityFunktions.CreateNewFont(fonSize, 2, FontStyle.Regular);

                foreach (Control ctrl in tl_ResultsTable.Controls)
                {
                    if (ctrl is LabelWithFrame)
                        ctrl.Font = newFont;
                }
            }
        }

        /// <summary>
        /// Resizing only refits the font; rows and span stay as built. A 0×0 client size is skipped
        /// so no font is computed from a zero height.
        /// </summary>
        private void Wizard_Gripper_Summury_Table_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0))
                return;


           TableFontResize();
        }
    }
}
