/*
 * Builds a panel of slider rows for editing gripper process-data parameters, taking values and
 * limits from one of two singleton gripper interfaces chosen by GlobalData.ActivProtokol. The
 * constructor subscribes to the chosen interface's acquire event, asks it for device modes and the
 * list of parameter items, and leaves the panel empty. A caller must then run FillPduControl or
 * FillPduControl_ModBus, which creates one TrackBarWithHeaderAndDisplay per listed item. Each
 * row's Name is both its language key and the tag that UpdateConrtrolsValues and
 * ControlValueChangedExtern use to find it. Resize, visibility and language changes re-stack the
 * rows vertically, rescale caption fonts and reload captions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Security.Policy;
using CALDEREN.Languages;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Interfaces;

namespace CALDEREN.Expert
{
    /// <summary>
    /// A UserControl hosting the slider rows; ILanguageChangable lets a parent push a language
    /// switch into it through ChangeFormLanguage.
    /// </summary>
    public class Expert_Gripper_PDU : System.Windows.Forms.UserControl, CALDEREN.Interfaces.ILanguageChangable
    {
        /// <summary>
        /// Walks the direct children only, without recursing into their own children.
        /// </summary>
        public void ChangeFormLanguage()
        {
            // A child that is both ILanguageChangable and a TrackBarWithHeaderAndDisplay goes
            // through both branches, so its caption ends up as the text looked up by its Name.
            foreach (Control cl in this.Controls)
            {
                if (cl is CALDEREN.Interfaces.ILanguageChangable)
                {
                    (cl as CALDEREN.Interfaces.ILanguageChangable).ChangeFormLanguage();
                    cl.Invalidate();
                }
                // Captions are fetched again from the row's Name, which the Fill methods set to a
                // language key such as localisetiontext_grasping_speed; renaming a row changes
                // which text it gets.
                if (cl is TrackBarWithHeaderAndDisplay)
                {
                    (cl as TrackBarWithHeaderAndDisplay).Caption = GetTrackBarWithHeader_CaptionLanguageText(cl.Name);
                    cl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Both interface singletons are fetched whatever the protocol; each method picks one by
        /// checking GlobalData.ActivProtokol.
        /// </summary>
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private Gripper_Interface_Modbus _gripperInterface_modbus = Gripper_Interface_Modbus.GetInstance();
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// Length of the longest caption added through AddControlToRow; reset to 0 in the
        /// constructor before any row exists.
        /// </summary>
        private int maxTextLength = 0;
        private ControlsUtilityFunktions cufUtility = new ControlsUtilityFunktions();
        /// <summary>
        /// Designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The event subscription and the requests for device modes and the item list run before
        /// any row exists, so the list the Fill methods consult has already been requested.
        /// </summary>
        public Expert_Gripper_PDU()
        {
            InitializeComponent();
            // initialize double buffering
            this.DoubleBuffered = true;
            // User painting with optimized double buffering and a full repaint on resize keep
            // redraws of many re-laid-out rows in one buffered pass.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();


            // The protocol is read once here to choose which interface's acquire event and setup
            // calls are used; later methods read it again on every call.
            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                // register event handler function for data acquisition
                _gripperInterface_modbus.onAcquireEvent += new Gripper_Interface_Modbus.EventSomethigChanged(ResetNotAcquireControls);
                // get the device modes possible values
                _gripperInterface_modbus.GetGripperPossibleDeviceModes();
                // read pd-valout config from device
                _gripperInterface_modbus.ConfigOfListOfPduItems();
            }
            else
            {
                // register event handler function for data acquisition
                _gripperInterface.onAcquireEvent += new Gripper_Interface.EventSomethigChanged(ResetNotAcquireControls);
                // get the device modes possible values
                _gripperInterface.GetGripperPossibleDeviceModes();
                // read pd-valout config from device
                _gripperInterface.ConfigOfListOfPduItems();
            }
            // Removes the acquire handler once the control is disposed.
            Disposed += (s, e) =>
            {
                // A new delegate for the same target and method compares equal, so -= removes the
                // handler added above; it is removed from both interfaces because the constructor
                // registered with only one of them, depending on the protocol.
                _gripperInterface_modbus.onAcquireEvent -= new Gripper_Interface_Modbus.EventSomethigChanged(ResetNotAcquireControls);
                _gripperInterface.onAcquireEvent -= new Gripper_Interface.EventSomethigChanged(ResetNotAcquireControls);
            };

            // Makes the panel itself focusable and part of the tab order.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;

            // fill pdu control
            maxTextLength = 0;
            // The panel starts with no rows; they only appear after FillPduControl or
            // FillPduControl_ModBus is called.
            this.Controls.Clear();

        }

        // constructor

        private void Expert_Gripper_PDU_Load(object sender, EventArgs e)
        {
            // Captions are reloaded in the current language when the control loads.
            ChangeFormLanguage();
        }

        // Load

        private void AddControlToRow(Control cl)
        {
            // The row is added first, so its index in Controls, and therefore its slot in
            // ResizeControls, follows call order. The caption must already be set, as
            // pduParameterSet does, because its Length is read next.
            this.Controls.Add(cl);
            int len_text_caption = 0;
            if (cl is TrackBarWithHeaderAndDisplay)
            {
                len_text_caption = (cl as TrackBarWithHeaderAndDisplay).Caption.Length;
                (cl as TrackBarWithHeaderAndDisplay).ActivateControl();
            }
            // Keeps a running maximum: captions of 14, 22 and 9 characters leave maxTextLength at
            // 22.
            if (len_text_caption > maxTextLength)
                maxTextLength = len_text_caption;
        }

        // AddControlToRow

        private void RefreshFontSize()
        {
            // Size 10 is used only when the panel has no children.
            float newFontSize = 10;
            Font newCaptionFont;

            if (this.Controls.Count > 0)
            {
                // Font size scales with the height available per row: a 400-pixel-high panel with
                // 4 children gets 400 * 0.25 / 4 = 25. The count includes every child, not only
                // slider rows.
                newFontSize = (float)(this.ClientSize.Height * 0.25f / this.Controls.Count);
                newCaptionFont = ControlsUtilityFunktions.CreateNewFont(newFontSize, 2.0f, FontStyle.Regular);
            }
            else
            {
                newCaptionFont = ControlsUtilityFunktions.CreateNewFont(newFontSize, 1.0f, FontStyle.Regular);
            }

            // and now run through the force rows and update their fonts
            foreach (Control cl in this.Controls)
            {
                // One Font instance is shared by all slider rows.
                if (cl is TrackBarWithHeaderAndDisplay)
                {
                    (cl as TrackBarWithHeaderAndDisplay).CaptionFont = newCaptionFont;
                }
            }

        }

        // RefreshFontSize

        private void Expert_Gripper_PDU_Resize(object sender, EventArgs e)
        {
            //
            //  This function resize the controls to fit into the frame after the frame was
            //      resized
            //
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            // resize the controls dependent on the frame size
            ResizeControls();

            // refresh the fonts
            RefreshFontSize();
        }

        // Expert_Gripper_PDU_Resize

        private void Expert_Gripper_PDU_VisibleChanged(object sender, EventArgs e)
        {
            // Fonts are recomputed when the panel becomes visible, but not when the visibility
            // change happens during disposal.
            if (this.Visible && ! this.Disposing)
            {
                // refresh the fonts
                RefreshFontSize();
            }
        }

        // Expert_Gripper_PDU_VisibleChanged

        public void FillPduControl()
        {
            // The device mode row is built only when the expert_fine_tunung setting is off; all
            // other rows depend only on ListOfPduItems.
            if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                // deviceModeControl
                if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.deviceMode))
                {
                    // Each row is built with the interface method that receives its changed value;
                    // pduParameterSet may call it at once if the device value lies outside the
                    // row's limits.
                    TrackBarWithHeaderAndDisplay htc_DeviceModeControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.DeviceModeChanged);
                    htc_DeviceModeControl.Name = "localisetiontext_device_mode";
                    // Device mode uses a fixed range of 1 to 255 with no unit, so a device value
                    // of 0 is clamped to 1 and sent through DeviceModeChanged.
                    pduParameterSet(htc_DeviceModeControl, (string)null, 1, 255, _gripperInterface.byteDeviceMode, "{0:0}");
                    AddControlToRow(htc_DeviceModeControl);
                }
            }

            // workPiecePositionTolarranceControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.positionTolerance))
            {
                // Rows are added in a fixed order: device mode, tolerance, force, velocity, then
                // base, shift, teach and work positions. That order is also their top-to-bottom
                // order on screen.
                TrackBarWithHeaderAndDisplay htc_Position_ToleranceControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetPositionToleranceChanged);
                htc_Position_ToleranceControl.Name = "localisetiontext_position_tolerance";
                // Position tolerance keeps the raw 0 to 255 range for its limits, while the 0.01
                // factor and two-decimal format are set for its display in mm.
                htc_Position_ToleranceControl._valFaktor = 0.01f;
                pduParameterSet(htc_Position_ToleranceControl, "mm", 0, 255, _gripperInterface.bytePositionTolerance, "{0:0.00}");
                AddControlToRow(htc_Position_ToleranceControl);
            }

            // gripForceControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.gripForce))
            {
                TrackBarWithHeaderAndDisplay htc_Grip_forceControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetGrippingForceChanged);
                htc_Grip_forceControl.Name = "localisetiontext_grasping_power";
                // Grip force limits and unit come from the interface rather than from constants,
                // so the row takes whatever range the interface holds at fill time.
                pduParameterSet(htc_Grip_forceControl, _gripperInterface.strGrippingForceUnit, _gripperInterface.byteGrippingForceMin, _gripperInterface.byteGrippingForceMax, _gripperInterface.byteGrippingForce, "{0:0}");
                AddControlToRow(htc_Grip_forceControl);
            }

            // grippingVelocityControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.driveVelocity))
            {
                TrackBarWithHeaderAndDisplay htc_Drive_VelocityControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetDriveVelocityChanged);
                htc_Drive_VelocityControl.Name = "localisetiontext_grasping_speed";
                // Velocity follows the same pattern as grip force: unit, minimum, maximum and
                // current value all come from the interface.
                pduParameterSet(htc_Drive_VelocityControl, _gripperInterface.strGrippingVelocityeUnit, _gripperInterface.byteGrippingVelocityMin, _gripperInterface.byteGrippingVelocityMax, _gripperInterface.byteDriveVelocity, "{0:0}");
                AddControlToRow(htc_Drive_VelocityControl);
            }

            // basePositionControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.basePosition))
            {
                TrackBarWithHeaderAndDisplay htc_Base_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetBasePositionChanged);
                htc_Base_PositionControl.Name = "localisetiontext_base_position";
                htc_Base_PositionControl._valFaktor = 0.01f;
                // Position values are 64-bit on the interface and cast to float here; all four
                // position rows share i64PositionMin and i64PositionMax as their limits.
                pduParameterSet(htc_Base_PositionControl, "mm", (float)_gripperInterface.i64PositionMin, (float)_gripperInterface.i64PositionMax, (float)_gripperInterface.i64BasePosition, "{0:0.00}");
                AddControlToRow(htc_Base_PositionControl);
            }

            // shiftPositionControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.shiftPosition))
            {
                // Shift position differs from base position only in its callback, Name and current
                // value.
                TrackBarWithHeaderAndDisplay htc_Shift_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetShiftPositionsChanged);
                htc_Shift_PositionControl.Name = "localisetiontext_shift_position";
                htc_Shift_PositionControl._valFaktor = 0.01f;
                pduParameterSet(htc_Shift_PositionControl, "mm", (float)_gripperInterface.i64PositionMin, (float)_gripperInterface.i64PositionMax, (float)_gripperInterface.i64ShiftPosition, "{0:0.00}");
                AddControlToRow(htc_Shift_PositionControl);
            }

            // teachPositionControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.teachPosition))
            {
                TrackBarWithHeaderAndDisplay htc_Teach_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetTechPositionChanged);
                htc_Teach_PositionControl.Name = "localisetiontext_teach_position";
                htc_Teach_PositionControl._valFaktor = 0.01f;
                pduParameterSet(htc_Teach_PositionControl, "mm", (float)_gripperInterface.i64PositionMin, (float)_gripperInterface.i64PositionMax, (float)_gripperInterface.i64TeachPosition, "{0:0.00}");
                AddControlToRow(htc_Teach_PositionControl);
            }

            // workPositionControl
            if (_gripperInterface.ListOfPduItems.Contains(E_WP_ITEM_TYPES.workPosition))
            {
                TrackBarWithHeaderAndDisplay htc_Work_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface.SetWorkPositionChanged);
                htc_Work_PositionControl.Name = "localisetiontext_work_position";
                htc_Work_PositionControl._valFaktor = 0.01f;
                pduParameterSet(htc_Work_PositionControl, "mm", (float)_gripperInterface.i64PositionMin, (float)_gripperInterface.i64PositionMax, (float)_gripperInterface.i64WorkPosition, "{0:0.00}");
                AddControlToRow(htc_Work_PositionControl);
            }

            // now resize the controls
            ResizeControls();
        }

        // FillPduControl

        public void FillPduControl_ModBus()
        {
            // Mirrors FillPduControl against the Modbus interface, with one extra row inside the
            // expert_fine_tunung check.
            if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                // deviceModeControl
                if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.deviceMode))
                {
                    TrackBarWithHeaderAndDisplay htc_DeviceModeControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.DeviceModeChanged);
                    htc_DeviceModeControl.Name = "localisetiontext_device_mode";
                    pduParameterSet(htc_DeviceModeControl, (string)null, 1, 255, _gripperInterface_modbus.byteDeviceMode, "{0:0}");
                    AddControlToRow(htc_DeviceModeControl);
                }

                // The workpiece number row is added whenever expert_fine_tunung is off, without
                // consulting ListOfPduItems, and gets no callback. Its start value 0 lies inside 0
                // to 32, so pduParameterSet does not call the callback for it.
                TrackBarWithHeaderAndDisplay htc_WorkPiece_NoControl = new TrackBarWithHeaderAndDisplay((TrackBarWithHeaderAndDisplay.SetValueCallback)null);
                htc_WorkPiece_NoControl.Name = "localisetiontext_workpiece_no";
                pduParameterSet(htc_WorkPiece_NoControl, null, 0.0f, 32.0f, 0.0f, "{0:0}");
                AddControlToRow(htc_WorkPiece_NoControl);
            }

            // workPiecePositionTolarranceControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.positionTolerance))
            {
                TrackBarWithHeaderAndDisplay htc_Position_ToleranceControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetPositionToleranceChanged);
                htc_Position_ToleranceControl.Name = "localisetiontext_position_tolerance";
                htc_Position_ToleranceControl._valFaktor = 0.01f;
                // As in FillPduControl, tolerance uses the 0 to 255 range with factor 0.01 and a
                // two-decimal format.
                pduParameterSet(htc_Position_ToleranceControl, "mm", 0, 255, _gripperInterface_modbus.bytePositionTolerance, "{0:0.00}");
                AddControlToRow(htc_Position_ToleranceControl);
            }

            // gripForceControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.gripForce))
            {
                TrackBarWithHeaderAndDisplay htc_Grip_forceControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetGrippingForceChanged);
                htc_Grip_forceControl.Name = "localisetiontext_grasping_power";
                pduParameterSet(htc_Grip_forceControl, _gripperInterface_modbus.strGrippingForceUnit, _gripperInterface_modbus.byteGrippingForceMin, _gripperInterface_modbus.byteGrippingForceMax, _gripperInterface_modbus.byteGrippingForce, "{0:0}");
                AddControlToRow(htc_Grip_forceControl);
            }
            // grippingVelocityControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.driveVelocity))
            {
                TrackBarWithHeaderAndDisplay htc_Drive_VelocityControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetDriveVelocityChanged);
                htc_Drive_VelocityControl.Name = "localisetiontext_grasping_speed";
                pduParameterSet(htc_Drive_VelocityControl, _gripperInterface_modbus.strGrippingVelocityeUnit, _gripperInterface_modbus.byteGrippingVelocityMin, _gripperInterface_modbus.byteGrippingVelocityMax, _gripperInterface_modbus.byteDriveVelocity, "{0:0}");
                AddControlToRow(htc_Drive_VelocityControl);
            }

            // basePositionControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.basePosition))
            {
                TrackBarWithHeaderAndDisplay htc_Base_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetBasePositionChanged);
                htc_Base_PositionControl.Name = "localisetiontext_base_position";
                htc_Base_PositionControl._valFaktor = 0.01f;
                // Same shared position limits as the non-Modbus variant, read from the Modbus
                // interface.
                pduParameterSet(htc_Base_PositionControl, "mm", (float)_gripperInterface_modbus.i64PositionMin, (float)_gripperInterface_modbus.i64PositionMax, (float)_gripperInterface_modbus.i64BasePosition, "{0:0.00}");
                AddControlToRow(htc_Base_PositionControl);
            }

            // shiftPositionControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.shiftPosition))
            {
                TrackBarWithHeaderAndDisplay htc_Shift_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetShiftPositionsChanged);
                htc_Shift_PositionControl.Name = "localisetiontext_shift_position";
                htc_Shift_PositionControl._valFaktor = 0.01f;
                pduParameterSet(htc_Shift_PositionControl, "mm", (float)_gripperInterface_modbus.i64PositionMin, (float)_gripperInterface_modbus.i64PositionMax, (float)_gripperInterface_modbus.i64ShiftPosition, "{0:0.00}");
                AddControlToRow(htc_Shift_PositionControl);
            }

            // teachPositionControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.teachPosition))
            {
                TrackBarWithHeaderAndDisplay htc_Teach_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetTechPositionChanged);
                htc_Teach_PositionControl.Name = "localisetiontext_teach_position";
                htc_Teach_PositionControl._valFaktor = 0.01f;
                pduParameterSet(htc_Teach_PositionControl, "mm", (float)_gripperInterface_modbus.i64PositionMin, (float)_gripperInterface_modbus.i64PositionMax, (float)_gripperInterface_modbus.i64TeachPosition, "{0:0.00}");
                AddControlToRow(htc_Teach_PositionControl);
            }

            // workPositionControl
            if (_gripperInterface_modbus.ListOfPduItems.Contains(E_WP_ITEM_TYPES.workPosition))
            {
                TrackBarWithHeaderAndDisplay htc_Work_PositionControl = new TrackBarWithHeaderAndDisplay(_gripperInterface_modbus.SetWorkPositionChanged);
                htc_Work_PositionControl.Name = "localisetiontext_work_position";
                htc_Work_PositionControl._valFaktor = 0.01f;
                pduParameterSet(htc_Work_PositionControl, "mm", (float)_gripperInterface_modbus.i64PositionMin, (float)_gripperInterface_modbus.i64PositionMax, (float)_gripperInterface_modbus.i64WorkPosition, "{0:0.00}");
                AddControlToRow(htc_Work_PositionControl);
            }

            // now resize the controls
            ResizeControls();

        }

        // FillPduControl_ModBus

        private void ResizeControls()
        {
            //
            //  This function resize the controls to fit into the frame
            //

            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            // try to fit all controls in to the screen
            int itemNummer = 0;
            int oneControlHeigth = 0;
            // With no children the row height stays 0 and the loop below has nothing to place.
            if (this.Controls.Count > 0)
            {
                // Integer division: a 79-pixel-high panel with 3 children gives 26-pixel rows at y
                // = 0, 26 and 52, leaving 1 pixel unused at the bottom.
                oneControlHeigth = this.ClientSize.Height / this.Controls.Count;
            }

            // Rows are stacked in Controls order, which is the order AddControlToRow added them;
            // each spans the full client width.
            foreach (Control c in this.Controls)
            {
                if (c is TrackBarWithHeaderAndDisplay)
                {
                    (c as TrackBarWithHeaderAndDisplay).Location = new Point(0, itemNummer * oneControlHeigth);
                    (c as TrackBarWithHeaderAndDisplay).Size = new System.Drawing.Size(this.ClientSize.Width, oneControlHeigth);
                    // Only slider rows advance the slot index, while the height division above
                    // counts every child.
                    itemNummer++;
                }
            }
        }

        // ResizeControls

        private string GetTrackBarWithHeader_CaptionLanguageText(string name)
        {
            // The row Name is passed directly as the language key.
            return _lang.GetLanguageText(name);
        }

        // GetTrackBarWithHeader_CaptionLanguageText

        private string GetTrackBarWithHeader_UnitLanguageText(string unit)
        {
            // Turns a unit into a caption suffix, so mm becomes " in [mm]"; a null or empty unit
            // gives null, as for device mode and workpiece number.
            if (!string.IsNullOrEmpty(unit))
            {
                return " in [" + unit + "]";
            }
            else return null;
        }

        // GetTrackBarWithHeader_UnitLanguageText

        private void pduParameterSet(TrackBarWithHeaderAndDisplay tb, string unit, float min, float max, float value, string value_format)
        {
            // parameter set for pdu tunning screen
            bool runCallback = false;
            // Caption and unit are set here, before AddControlToRow reads the caption length.
            tb.Caption = GetTrackBarWithHeader_CaptionLanguageText(tb.Name);
            tb.Unit = GetTrackBarWithHeader_UnitLanguageText(unit);
            // Fixed colour scheme; the value background 56,56,56 matches the panel BackColor set
            // in InitializeComponent.
            tb.ValueBoarderColor = Color.FromArgb(140, 140, 140);
            tb.ValueNotAcquiredBoarderColor = Color.FromArgb(223, 147, 49);
            tb.ValueForeColor = Color.White;
            tb.ValueBackColor = Color.FromArgb(56, 56, 56);
            tb.FontSizeRecalc = false;
            tb.ValueTextAlignment = HorizontalAlignment.Right;
            tb.ValueFormat = value_format;
            // Out-of-range device values are clamped before they are shown: value 300 with limits
            // 0 to 255 becomes 255, and value -5 becomes 0.
            if (value < min)
            {
                value = min;
                runCallback = true;
            }
            else if (value > max)
            {
                value = max;
                runCallback = true;
            }
            if (runCallback)
            {
                // The clamped value, truncated to long, goes back through the row's callback with
                // 0 as second argument before the limits are applied. This way the interface
                // receives the value the slider will show.
                tb.CallbackFunktion((long)value, 0);
            }
            // Limits and value are set together, in the order minimum, value, maximum.
            tb.SetValueAndLimits(min, value, max);
            tb.ValueBoarderWidth = 1;
            tb.TrackbarBoarderWidth = 1;

        }

        // pduParameterSet

        public void ResetNotAcquireControls(Int32 param1, Int32 param2)
        {
            //
            // this function will be fired when new parameter are aquired
            //

            foreach (Control cl in this.Controls)
            {
                // The two event arguments are ignored: every slider row is switched to its
                // acquired state, whatever parameter the event concerned.
                if (cl is TrackBarWithHeaderAndDisplay)
                {
                    (cl as TrackBarWithHeaderAndDisplay).AcquireValue();
                }
            }

        }

        // ResetNotAcquireControls

        public void AcquireActiveControlValue()
        {
            // Acts only when the focused child is a slider row; it saves that row's value and runs
            // its callback, and otherwise does nothing.
            if (this.ActiveControl is TrackBarWithHeaderAndDisplay) (this.ActiveControl as TrackBarWithHeaderAndDisplay).SaveValueWithRunCallback();
        }

        // AcquireActiveControlValue

        public void ControlValueChangedExtern(bool Aquired)
        {
            //
            // use this function to set or unset the labelands fields
            //      Aquired == true  => set on aquaired
            //      Aquired == false => set as not aquaired
            //
            dynamic g_i = _gripperInterface;
            // dynamic lets member names such as byteDeviceMode resolve at run time on whichever
            // interface is active; a member missing on that interface fails only when the line
            // runs.
            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                g_i = _gripperInterface_modbus;
            }

            foreach (Control cl in this.Controls)
            {
                if (cl is TrackBarWithHeaderAndDisplay)
                {
                    // Only the device mode row is touched; the loop stops at the first row with
                    // that Name.
                    if (cl.Name.Equals("localisetiontext_device_mode"))
                    {
                        // With true, the value is assigned through Value and shown as acquired;
                        // with false, it goes through SetValueNotAquired.
                        if (Aquired)
                        {
                            (cl as TrackBarWithHeaderAndDisplay).Value = (float)g_i.byteDeviceMode;
                        }
                        else
                        {
                            (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.byteDeviceMode);
                        }
                        (cl as TrackBarWithHeaderAndDisplay).Invalidate();
                        break;
                    }
                }
            }
        }

        // ControlValueChangedExtern

        public void UpdateConrtrolsValues()
        {
            //
            // use this field to update all cotrols because of an ready received protocol
            //

            dynamic g_i = _gripperInterface;
            // Picks the active interface as ControlValueChangedExtern does, with members resolved
            // at run time.
            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                g_i = _gripperInterface_modbus;
            }

            foreach (Control cl in this.Controls)
            {
                if (cl is TrackBarWithHeaderAndDisplay)
                {
                    // Each row is found by the Name set in the Fill methods and marked as not
                    // acquired with the interface's current value; ResetNotAcquireControls later
                    // calls AcquireValue on every row.
                    if (cl.Name.Equals("localisetiontext_device_mode"))
                    {
                        TrackBarWithHeaderAndDisplay trackBarWithHeader = (cl as TrackBarWithHeaderAndDisplay);
                        // The device mode value is shown as not acquired here, unlike the true
                        // case of ControlValueChangedExtern.
                        trackBarWithHeader.SetValueNotAquired((float)g_i.byteDeviceMode);
                    }
                    else if (cl.Name.Equals("localisetiontext_position_tolerance"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.bytePositionTolerance);
                    }
                    else if (cl.Name.Equals("localisetiontext_grasping_power"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.byteGrippingForce);
                    }
                    else if (cl.Name.Equals("localisetiontext_grasping_speed"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.byteDriveVelocity);
                    }
                    else if (cl.Name.Equals("localisetiontext_base_position"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.i64BasePosition);
                    }
                    else if (cl.Name.Equals("localisetiontext_shift_position"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.i64ShiftPosition);
                    }
                    else if (cl.Name.Equals("localisetiontext_teach_position"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.i64TeachPosition);
                    }
                    else if (cl.Name.Equals("localisetiontext_work_position"))
                    {
                        (cl as TrackBarWithHeaderAndDisplay).SetValueNotAquired((float)g_i.i64WorkPosition);
                    }
                    // invalidate the control
                    (cl as TrackBarWithHeaderAndDisplay).Invalidate();
                }
            }
        }

        // UpdateConrtrolsValues

        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern; the acquire handlers are unhooked separately by the
            // Disposed handler added in the constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call raises Disposed, which runs that handler and removes
            // ResetNotAcquireControls from both interfaces.
            base.Dispose(disposing);
        }

        // Dispose

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Expert_Gripper_PDU
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "Expert_Gripper_PDU";
            this.Size = new System.Drawing.Size(382, 79);
            this.Load += new System.EventHandler(this.Expert_Gripper_PDU_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Gripper_PDU_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Gripper_PDU_Resize);
            this.ResumeLayout(false);
        }

        // InitializeComponent
    }
}
