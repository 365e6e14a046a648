/*
 * Maps robot digital I/O numbers to addresses and shows a read-only grid of the current gripper's
 * I/O assignment. RobotAddressPool builds 24 input and 24 output descriptors, each holding a
 * computed address, a fixed kind label and its 1-based number. The Config form reads the shared
 * Glob instance when it loads. LoadView takes the current gripper and picks labels and signal
 * strings from the gripper count, connection type, gripper type and control scenario, then binds
 * an 11-row DataTable to the grid. The back button reopens one of three manual screens chosen by
 * Glob.QuerySubject and disposes this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using System.Drawing;
using SOLTEREL;

using System.Data;

namespace SOLTEREL
{
    /// <summary>
    /// One I/O point: an address, a text label and its 1-based number, stored exactly as passed
    /// with no range check.
    /// </summary>
    public class IoAddressDescr
    {
        /// <summary>
        /// When built by InitRobotAddressPool this holds the result of getDinAddr or getDoutAddr
        /// for the point's number.
        /// </summary>
        public int ioAdress;
        public string name;
        /// <summary>
        /// The 1-based point number, 1 to 24 for pool entries, matching the number fed to the
        /// address functions.
        /// </summary>
        public int index;
        public IoAddressDescr(int _adress,string _name,int _index)
        {
            ioAdress = _adress;
            name = _name;
            index = _index;
        }

    }
    /// <summary>
    /// Both arrays stay null and both counts stay zero until InitRobotAddressPool is called, so
    /// callers must initialise before indexing Inputs or Outputs.
    /// </summary>
    public class RobotAddressPool
    {

        public int iInputsCount ;
        public int iOutputsCount ;
        public IoAddressDescr[] Inputs;
        public IoAddressDescr[] Outputs;
        /// <summary>
        /// Sets both counts to 24 and allocates fresh arrays, so a second call replaces all earlier
        /// descriptors rather than adding to them.
        /// </summary>
        public void InitRobotAddressPool()
        {
            iInputsCount = 24;
            iOutputsCount = 24;
            Inputs = new IoAddressDescr[iInputsCount];    
            Outputs = new IoAddressDescr[iOutputsCount];    


            // The offset makes numbering 1-based: slot j gets number j+1, so Inputs[0] is number 1
            // and Inputs[23] is number 24.
            int i =1;
            for (int j =  0; j < iInputsCount;j++)
            {
                // Example: j = 0 gives number 1 and getDinAddr(1) = 10, so Inputs[0] holds address
                // 10, label "dig_in", index 1.
                Inputs[j] = new IoAddressDescr(getDinAddr(i+j),"dig_in",i+j);
            }
            for (int j = 0; j < iOutputsCount; j++)
            {
                // Example: j = 8 gives number 9 and getDoutAddr(9) = 10020, the first address of
                // the second output bank.
                Outputs[j] = new IoAddressDescr(getDoutAddr(i+j),"dig_out",i+j);
            }
        }
        /// <summary>
        /// Splits output numbers into three banks of eight with a gap of two between banks. 1–8 map
        /// to 10010–10017, 9–16 to 10020–10027, and anything else uses the last formula, so 17–24
        /// map to 10030–10037. Numbers outside 1–24 also take the last branch, e.g. 0 gives 10013
        /// and 25 gives 10038.
        /// </summary>
        public int getDoutAddr(int number)
        {
            int result = 0;
            if ((number >= 1)&&(number <= 8))
            {
                result = number +10009;
            }
            else if((number >= 9)&&(number <= 16))
	        {
                result = number - 8 + 10019;
	        }
            else
            {
                // Example: number 17 gives 17 - 16 + 10029 = 10030.
                result = number - 16 + 10029;
            }
            return result;
        }

        /// <summary>
        /// Same bank layout as getDoutAddr but based at 10: 1–8 give 10–17, 9–16 give 20–27, and
        /// all other numbers use the third formula, so 17–24 give 30–37. For any number the output
        /// address is exactly 10000 above the input address.
        /// </summary>
        public int getDinAddr(int number)
        {
            int result = 0;
            if ((number >= 1) && (number <= 8))
            {
                result = number + 9;
            }
            else if ((number >= 9) && (number <= 16))
            {
                // Example: number 12 gives 12 - 8 + 19 = 23.
                result = number - 8 + 19;
            }
            else
            {
                result = number - 16 + 29;
            }
            return result;
        }
    }

    /// <summary>
    /// Read-only view of one gripper's robot output and input assignment, filled from the shared
    /// Glob instance when the form loads.
    /// </summary>
    public class Config : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGrid DG;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblCaption;

        /// <summary>
        /// Fetched when the form is constructed; it supplies the version text, the query subject
        /// for the back button, the current gripper, its number and the gripper count.
        /// </summary>
        private Glob _Glob = Glob.getInstance();

        
        private System.Windows.Forms.PictureBox pbLogo;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the grid stays empty until the Load event runs LoadView.
        /// </summary>
        public Config()
        {
            InitializeComponent();
             
        }
         /// <summary>
         /// Chooses the return screen from _Glob.QuerySubject and passes true to its constructor.
         /// If the subject matches none of the three strings, nothing happens and this form stays
         /// open.
         /// </summary>
         private void btnBack_Click(object sender, EventArgs e)
        {
            if (_Glob.QuerySubject == "ManualBack")
            {
                ManualGripperControl man = new ManualGripperControl(true);
                man.Show();
                // The next screen is shown before this form is disposed, so one of the two windows
                // is open at every moment.
                Dispose();
            }
            else if (_Glob.QuerySubject == "ManualMatch")
            {
                ManualMatch man = new ManualMatch(true);
                man.Show();
                Dispose();
            }
            else if (_Glob.QuerySubject == "ManualVacuum")
            {
                ManualVacuum man = new ManualVacuum(true);
                man.Show();
                Dispose();
            }
        }

        private void Config_Load(object sender, EventArgs e)
        {
            // Replaces the designer's title text with _Glob.ver before the grid is filled.
            this.Text = _Glob.ver;
            LoadView();
        }

        /// <summary>
        /// Scans grp.Outputs in order and stops at the first entry whose type equals cmd. A
        /// positive addr.index gives "OUT" plus that number, e.g. index 5 gives "OUT5"; index zero
        /// or below gives "--". Later entries of the same type are never looked at, and no match at
        /// all also gives "--".
        /// </summary>
        private string gettOutputt(GripperInterface grp,Enums.E_DIO_TYPE cmd)
        {

            for (int j = 0; j < grp.Outputs.Length; j++)
            {
                if (grp.Outputs[j].type == cmd)
                {
                    if (grp.Outputs[j].addr.index > 0)
                    {
                        return "OUT" + grp.Outputs[j].addr.index.ToString();
                    }
                    else
                    {
                        return "--";
                    }
                }
            }
            return "--";
        }

        /// <summary>
        /// Mirror of gettOutputt over grp.Inputs with an "IN" prefix: the first entry of the
        /// requested type decides the result, and only a positive addr.index is shown, e.g. "IN3";
        /// otherwise "--".
        /// </summary>
        private string gettInputt(GripperInterface grp, Enums.E_DIO_TYPE cmd)
        {
            for (int j = 0; j < grp.Inputs.Length; j++)
            {
                if (grp.Inputs[j].type == cmd)
                {
                    if (grp.Inputs[j].addr.index > 0)
                    {
                        return "IN" + grp.Inputs[j].addr.index.ToString();
                    }
                    else
                    {
                        return "--";
                    }
                }
            }
            return "--";
        }

        /// <summary>
        /// Fills every row label and signal string, applies the grid column style, builds the table
        /// and binds it. Branches only overwrite values, so anything a branch leaves alone keeps
        /// its declared default.
        /// </summary>
        private void LoadView()
        {


            // The plain names are the row labels shown to the user; the O_ and I_ strings hold the
            // mapped signal text and stay empty unless a branch below assigns them.
            string
        //Output names:
            Grip = "Grip",
            Release = "Release",
            Reset = "Reset",
            MotorOn = "MotorOn",
            Homing = "Homing",
            WP_Bit0 = "WP_Bit0",
            WP_Bit1 = "WP_Bit1",
            WP_Bit2 = "WP_Bit2",
            WP_Bit3 = "WP_Bit3",


        //DO names
            O_Grip = "",
            O_Release = "",
            O_Reset = "",
            O_MotorOn = "",
            O_Homing = "",
            O_WP_Bit0 = "",
            O_WP_Bit1 = "",
            O_WP_Bit2 = "",
            O_WP_Bit3 = "",

        //Input names
            Is_Closed = "Is_Closed",
            Is_Opened = "Is_Opened",
            Is_Gripped = "Is_Gripped",
            Is_Undef_Pos = "Is_Undef_Pos",
            Is_Error = "Is_Error",
            Is_Motor_On = "Is_Motor_On",
            Is_Homing_Ok = "Is_Homing_Ok",
            Act_WP_Bit0 = "Act_WP_Bit0",
            Act_WP_Bit1 = "Act_WP_Bit1",
            Act_WP_Bit2 = "Act_WP_Bit2",
            Act_WP_Bit3 = "Act_WP_Bit3",


            

        //"DI names"
            I_Is_Closed = "",
            I_Is_Opened = "",
            I_Is_Gripped = "",
            I_Is_Undef_Pos = "",
            I_Is_Error = "",
            I_Is_Motor_On = "",
            I_Is_Homing_Ok = "",
            I_Act_WP_Bit0 = "",
            I_Act_WP_Bit1 = "",
            I_Act_WP_Bit2 = "",
            I_Act_WP_Bit3 = "";

            // Every lookup below reads the I/O lists of this one gripper object.
            GripperInterface grp = _Glob.GetCurrentGripper();

            // Shows curGrpNo + 1, so curGrpNo 0 reads "Gripper 1"; grp.Series is appended straight
            // after "Configuration" with no separator.
            lblCaption.Text = "Gripper" + " " + (_Glob.curGrpNo + 1).ToString() + ". View Configuration" + grp.Series;

            // With exactly one gripper the workpiece bit rows are looked up in every branch. The
            // connection type is tested before the gripper type here, so a MATCH connection takes
            // the full lookup even for a vacuum gripper. The branches for other gripper counts
            // have no MATCH test.
            if (_Glob.nGrippers == 1)
            {
                // Looks up all nine output types and all eleven input types while keeping the
                // default labels.
                if (grp.connType == Enums.E_CONNTYPE.MATCH)
                {
                    O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                    O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                    O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);
                    O_MotorOn = gettOutputt(grp, Enums.E_DIO_TYPE.cmdMotorOnOff);
                    O_Homing = gettOutputt(grp, Enums.E_DIO_TYPE.cmdHoming);
                    O_WP_Bit0 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit0);
                    O_WP_Bit1 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit1);
                    O_WP_Bit2 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit2);
                    O_WP_Bit3 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit3);



                    I_Is_Closed = gettInputt(grp, Enums.E_DIO_TYPE.statIsClosed);
                    I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                    I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                    I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                    I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
                    I_Is_Motor_On = gettInputt(grp, Enums.E_DIO_TYPE.statMotorOn);
                    I_Is_Homing_Ok = gettInputt(grp, Enums.E_DIO_TYPE.statHomingOK);
                    I_Act_WP_Bit0 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit0);
                    I_Act_WP_Bit1 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit1);
                    I_Act_WP_Bit2 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit2);
                    I_Act_WP_Bit3 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit3);
                }
                else if (grp.grpType == Enums.E_GRPTYPE.VACUUM)
                {

                    // Motor and homing rows show "--" in both the label and signal columns, and
                    // the reset row is relabelled.
                    O_MotorOn = "--";
                    O_Homing = "--";
                    MotorOn = "--";
                    Homing = "--";

                    O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                    O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                    O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);
                    Reset = "Error+Warn";
                    O_WP_Bit0 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit0);
                    O_WP_Bit1 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit1);
                    O_WP_Bit2 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit2);
                    O_WP_Bit3 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit3);

                    // The closed, motor-on and homing-OK inputs are not looked up for this gripper
                    // type and show "--".
                    I_Is_Motor_On = "--";
                    I_Is_Homing_Ok = "--";
                    I_Is_Closed = "--";

                    Is_Motor_On = "--";
                    Is_Homing_Ok = "--";

                    Is_Closed = "--";

                    // These rows keep their lookup types (statIsOpened, statIsGripped,
                    // statUndefinedPos) and only their labels change, so the grid shows the new
                    // text beside the same input positions.
                    Is_Opened = "Sig.h3 P Detach";
                    Is_Gripped = "Sig.h2 P Present";
                    Is_Undef_Pos = "Is_Ready";

                    I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                    I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                    I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                    I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
                    I_Act_WP_Bit0 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit0);
                    I_Act_WP_Bit1 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit1);
                    I_Act_WP_Bit2 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit2);
                    I_Act_WP_Bit3 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit3);

                }
                else if (grp.ControlScenarios == Enums.E_SCENARIOS.SCM_Basic)
                {
                    //Basic Scenario
                    O_MotorOn = "--";
                    O_Homing = "--";
                    MotorOn = "--";
                    Homing = "--";

                    // Basic scenario: workpiece bit outputs and all input types except motor and
                    // homing are looked up. The motor and homing rows are blanked above.
                    O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                    O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                    O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);
                    O_WP_Bit0 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit0);
                    O_WP_Bit1 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit1);
                    O_WP_Bit2 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit2);
                    O_WP_Bit3 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit3);

                    I_Is_Motor_On = "--";
                    I_Is_Homing_Ok = "--";
                    Is_Motor_On = "--";
                    Is_Homing_Ok = "--";
                    I_Is_Closed = gettInputt(grp, Enums.E_DIO_TYPE.statIsClosed);
                    I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                    I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                    I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                    I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
                    I_Act_WP_Bit0 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit0);
                    I_Act_WP_Bit1 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit1);
                    I_Act_WP_Bit2 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit2);
                    I_Act_WP_Bit3 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit3);
                }
                else
                {
                    //Normal MELDENEX scenario
                    O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                    // Looks up every output and input type, the same set as the MATCH branch.
                    O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                    O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);
                    O_MotorOn = gettOutputt(grp, Enums.E_DIO_TYPE.cmdMotorOnOff);
                    O_Homing = gettOutputt(grp, Enums.E_DIO_TYPE.cmdHoming);
                    O_WP_Bit0 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit0);
                    O_WP_Bit1 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit1);
                    O_WP_Bit2 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit2);
                    O_WP_Bit3 = gettOutputt(grp, Enums.E_DIO_TYPE.cmdWorkpieceBit3);


                    I_Is_Closed = gettInputt(grp, Enums.E_DIO_TYPE.statIsClosed);
                    I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                    I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                    I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                    I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
                    I_Is_Motor_On = gettInputt(grp, Enums.E_DIO_TYPE.statMotorOn);
                    I_Is_Homing_Ok = gettInputt(grp, Enums.E_DIO_TYPE.statHomingOK);
                    I_Act_WP_Bit0 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit0);
                    I_Act_WP_Bit1 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit1);
                    I_Act_WP_Bit2 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit2);
                    I_Act_WP_Bit3 = gettInputt(grp, Enums.E_DIO_TYPE.statActWorkpieceBit3);
                }

            }
            else if (grp.grpType == Enums.E_GRPTYPE.VACUUM)
            {



            // With more than one gripper the vacuum view also blanks all workpiece bit rows. Only
            // grip, release and reset outputs and four inputs are looked up.
            O_MotorOn = "--";
            O_Homing = "--";
            MotorOn = "--";
            Homing = "--";

            WP_Bit0 = "--";
            WP_Bit1 = "--";
            WP_Bit2 = "--";
            WP_Bit3 = "--";
            O_WP_Bit0 = "--";
            O_WP_Bit1 = "--";
            O_WP_Bit2 = "--";
            O_WP_Bit3 = "--";

            O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                    O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                    O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);
                    // Only the reset row label changes; its lookup still uses cmdReset.
                    Reset = "Error+Warn";

                    I_Is_Motor_On = "--";
                    I_Is_Homing_Ok = "--";
                    I_Is_Closed = "--";

                    Is_Motor_On = "--";
                    Is_Homing_Ok = "--";

                    Is_Closed = "--";

                    // The actual workpiece bit inputs are blanked as well, so rows 8–11 of the
                    // input side read "--".
                    I_Act_WP_Bit0 = "--";
                    I_Act_WP_Bit1 = "--";
                    I_Act_WP_Bit2 = "--";
                    I_Act_WP_Bit3 = "--";
                    Act_WP_Bit0 = "--";
                    Act_WP_Bit1 = "--";
                    Act_WP_Bit2 = "--";
                    Act_WP_Bit3 = "--";

                    // Same relabelling as the single-gripper vacuum case; the lookups that follow
                    // use the original status types.
                    Is_Opened = "Sig.h3 P Detach";
                    Is_Gripped = "Sig.h2 P Present";
                    Is_Undef_Pos = "Is_Ready";

                    I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                    I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                    I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                    I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
            }
            else if (grp.ControlScenarios == Enums.E_SCENARIOS.SCM_Basic)
            {
                //Basic Scenario
                O_MotorOn = "--";
                // Multi-gripper basic scenario: motor, homing and all workpiece bit rows are
                // blanked, and the three main outputs and five inputs are looked up.
                O_Homing = "--";
                MotorOn = "--";
                Homing = "--";

                WP_Bit0 = "--";
                WP_Bit1 = "--";
                WP_Bit2 = "--";
                WP_Bit3 = "--";
                O_WP_Bit0 = "--";
                O_WP_Bit1 = "--";
                O_WP_Bit2 = "--";
                O_WP_Bit3 = "--";

                O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);

                I_Is_Motor_On = "--";
                I_Is_Homing_Ok = "--";
                Is_Motor_On = "--";
                Is_Homing_Ok = "--";

                I_Act_WP_Bit0 = "--";
                I_Act_WP_Bit1 = "--";
                I_Act_WP_Bit2 = "--";
                I_Act_WP_Bit3 = "--";
                Act_WP_Bit0 = "--";
                Act_WP_Bit1 = "--";
                Act_WP_Bit2 = "--";
                Act_WP_Bit3 = "--";

                I_Is_Closed = gettInputt(grp, Enums.E_DIO_TYPE.statIsClosed);
                I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
            }
            else
            {


                // Multi-gripper default case: workpiece bits are blanked on both sides, while the
                // motor and homing outputs and inputs are still looked up.
                WP_Bit0 = "--";
                WP_Bit1 = "--";
                WP_Bit2 = "--";
                WP_Bit3 = "--";
                O_WP_Bit0 = "--";
                O_WP_Bit1 = "--";
                O_WP_Bit2 = "--";
                O_WP_Bit3 = "--";
                O_Grip = gettOutputt(grp, Enums.E_DIO_TYPE.cmdClose);
                O_Release = gettOutputt(grp, Enums.E_DIO_TYPE.cmdOpen);
                O_Reset = gettOutputt(grp, Enums.E_DIO_TYPE.cmdReset);
                O_MotorOn = gettOutputt(grp, Enums.E_DIO_TYPE.cmdMotorOnOff);
               O_Homing = gettOutputt(grp, Enums.E_DIO_TYPE.cmdHoming);
               

                I_Act_WP_Bit0 = "--";
                I_Act_WP_Bit1 = "--";
                I_Act_WP_Bit2 = "--";
                I_Act_WP_Bit3 = "--";
                Act_WP_Bit0 = "--";
                Act_WP_Bit1 = "--";
                Act_WP_Bit2 = "--";
                Act_WP_Bit3 = "--";


                I_Is_Closed = gettInputt(grp, Enums.E_DIO_TYPE.statIsClosed);
                I_Is_Opened = gettInputt(grp, Enums.E_DIO_TYPE.statIsOpened);
                I_Is_Gripped = gettInputt(grp, Enums.E_DIO_TYPE.statIsGripped);
                I_Is_Undef_Pos = gettInputt(grp, Enums.E_DIO_TYPE.statUndefinedPos);
                I_Is_Error = gettInputt(grp, Enums.E_DIO_TYPE.statError);
                I_Is_Motor_On = gettInputt(grp, Enums.E_DIO_TYPE.statMotorOn);
                I_Is_Homing_Ok = gettInputt(grp, Enums.E_DIO_TYPE.statHomingOK);
            }


            // Five grid columns; each MappingName must match a DataColumn name created below, or
            // that column is not shown.
            DataGridTableStyle TB_Style = new DataGridTableStyle();
            DataGridTextBoxColumn C1 = new DataGridTextBoxColumn();
            C1.HeaderText = "Robot Output";
            C1.MappingName = "Output";
            C1.Width = 150;
            TB_Style.GridColumnStyles.Add(C1);

            DataGridTextBoxColumn C2 = new DataGridTextBoxColumn();
            C2.HeaderText = "--DO--";
            C2.MappingName = "DO";
            C2.Width = 75;
            TB_Style.GridColumnStyles.Add(C2);

            // A narrow spacer column between the output and input halves; addRow fills it with a
            // single space on every row.
            DataGridTextBoxColumn C3 = new DataGridTextBoxColumn();
            C3.HeaderText = "-";
            C3.MappingName = "Sep";
            C3.Width = 15;
            TB_Style.GridColumnStyles.Add(C3);

            DataGridTextBoxColumn C4 = new DataGridTextBoxColumn();
            C4.HeaderText = "Robot Input";
            C4.MappingName = "Input";
            C4.Width = 150;
            TB_Style.GridColumnStyles.Add(C4);

            DataGridTextBoxColumn C5 = new DataGridTextBoxColumn();
            C5.HeaderText = "--DI--";
            C5.MappingName = "DI";
            C5.Width = 60;
            TB_Style.GridColumnStyles.Add(C5);

            DG.SuspendLayout();

            // Clearing first leaves this style as the only one the grid can use.
            DG.TableStyles.Clear();
            DG.TableStyles.Add(TB_Style);

            DG.ResumeLayout();


            // Column names here are the keys used both by the grid style and by addRow's indexers.
            DataTable dt = new DataTable();
            DataColumn c1 = new DataColumn("Output");
            DataColumn c2 = new DataColumn("DO");
            DataColumn c3 = new DataColumn("Sep");
            DataColumn c4 = new DataColumn("Input");
            DataColumn c5 = new DataColumn("DI");
            dt.Columns.Add(c1);
            dt.Columns.Add(c2);
            dt.Columns.Add(c3);
            dt.Columns.Add(c4);
            dt.Columns.Add(c5);

            
            // Each row pairs an output with an input purely by position: outputs run Release,
            // Grip, Reset, MotorOn, Homing, WP bits 0–3, and inputs run Opened, Gripped, Closed,
            // Undef_Pos, Error, Motor_On, Homing_Ok, Act bits 0–3. The two halves of a row are
            // unrelated signals.
            DataRow row0 = dt.NewRow(); 
            addRow(ref row0, ref dt, Release, O_Release, Is_Opened, I_Is_Opened);
            DataRow row1 = dt.NewRow();
            addRow(ref row1, ref dt, Grip, O_Grip, Is_Gripped, I_Is_Gripped);
            DataRow row2 = dt.NewRow();
            addRow(ref row2, ref dt, Reset, O_Reset, Is_Closed, I_Is_Closed);
            DataRow row4 = dt.NewRow();
            addRow(ref row4, ref dt, MotorOn, O_MotorOn, Is_Undef_Pos, I_Is_Undef_Pos);
            DataRow row5 = dt.NewRow();
            addRow(ref row5, ref dt, Homing, O_Homing, Is_Error, I_Is_Error);
            DataRow row6 = dt.NewRow(); 
            addRow(ref row6, ref dt, WP_Bit0, O_WP_Bit0, Is_Motor_On, I_Is_Motor_On);
            DataRow row7 =  dt.NewRow();
            addRow(ref row7, ref dt, WP_Bit1, O_WP_Bit1, Is_Homing_Ok, I_Is_Homing_Ok);
            DataRow row8 =  dt.NewRow();
            addRow(ref row8, ref dt, WP_Bit2, O_WP_Bit2, Act_WP_Bit0, I_Act_WP_Bit0);
            DataRow row9 =  dt.NewRow();
            addRow(ref row9, ref dt, WP_Bit3, O_WP_Bit3, Act_WP_Bit1, I_Act_WP_Bit1);
            DataRow row31 =  dt.NewRow();
            // There are eleven input entries but nine output entries, so the last two rows have
            // empty output cells.
            addRow(ref row31, ref dt, "", "", Act_WP_Bit2, I_Act_WP_Bit2);
            DataRow row32 =  dt.NewRow();
            addRow(ref row32, ref dt, "", "", Act_WP_Bit3, I_Act_WP_Bit3);

            // The table always holds eleven rows at this point, so the grid is always bound.
            if (dt.Rows.Count > 0)
            DG.DataSource = dt;
            
        }



        /// <summary>
        /// Writes the five named cells and appends the row. The row must come from dt.NewRow, as in
        /// LoadView, and each row can be appended only once.
        /// </summary>
        private void addRow(ref DataRow dr,ref DataTable dt,string Op,string DO,string Ip,string DI)
        {
            dr["Output"] = Op;
            dr["DO"] = DO;
            // The separator cell gets a space rather than being left unset.
            dr["Sep"] = " ";
            dr["Input"] = Ip;
            dr["DI"] = DI;
            dt.Rows.Add(dr);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when called with disposing true; the base call
            // always runs to release the form itself.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            DG = new DataGrid();
            this.pb = new System.Windows.Forms.ProgressBar();
            btnBack = new Button();
            lblCaption = new System.Windows.Forms.Label();
            pbLogo = new PictureBox();
            this.SuspendLayout();
            // 
            // DG
            // 
            DG.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            DG.Font = new System.Drawing.Font("Arial", 11.0F, System.Drawing.FontStyle.Regular);
            DG.Location = new System.Drawing.Point(87, 86);
            DG.Name = "DG";
            DG.RowHeadersVisible = false;
            DG.Size = new System.Drawing.Size(459, 281);
            DG.TabIndex = 0;

            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(548, 40);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(0, 415);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 40);
            this.btnBack.TabIndex = 30;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);

            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(368, 34);
            this.lblCaption.Text = "Gripper X. View Configuration";

            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;


            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pb);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(DG);
            this.Name = "Config";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Config_Load);
            
            this.ResumeLayout(false);
          
        }
        #endregion
    }
}
