/*
 * Runs a touch panel for manual control of the current gripper, which works entirely through the
 * shared _Glob singleton. _Glob holds the grippers, the saved-setup flag and the IO values. Load
 * picks the roles of the two bottom buttons from the saved-setup flag, the gripper count and the
 * current gripper number, then starts a one-second timer. Each tick polls inputs (and outputs when
 * the form was opened as the starting form), refreshes LEDs, button colours and the active
 * workpiece, and re-reads the robot control mode. Command buttons act only in Full mode.
 * Navigation hides and disables this form and shows another one, and every close request ends in
 * OnCloseRequired.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLTEREL.Utilitys;
using SOLTEREL.Enums;

namespace SOLTEREL
{
    public class ManualGripperControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Singleton shared with the other forms; gripper data, IO values and setup flags read or
        /// written here are visible to them.
        /// </summary>
        private        Glob                 _Glob             = Glob.getInstance();
        /// <summary>
        /// Used only when saving, to compile all jobs before the configuration is written.
        /// </summary>
        private        Compiler             comp              = new Compiler();

        /// <summary>
        /// Starts as ReadOnly, so every command button only shows the no-control message until the
        /// first timer tick, one second after Load, fetches the real mode.
        /// </summary>
        private        E_CONTROL_MODES      robotControlMode  = E_CONTROL_MODES.ReadOnly;
        /// <summary>
        /// Roles decide both the caption of btnBack/btnNext and, for btnBack, what a click does;
        /// Load overwrites these defaults.
        /// </summary>
        private        E_BUTTON_ROLE        leftBtnRolle      = E_BUTTON_ROLE.back;
        private        E_BUTTON_ROLE        rightBtnRolle     = E_BUTTON_ROLE.next;

        public         delegate             void                 CloseApplicationRequiredEvent();
        /// <summary>
        /// Backing delegate for onCloseApplicationRequired; raised from OnCloseRequired to tell
        /// listeners the application is closing.
        /// </summary>
        private        CloseApplicationRequiredEvent             CloseApplicationRequired;
        /// <summary>
        /// Set from the constructor argument; when true, every timer tick also re-reads all
        /// outputs.
        /// </summary>
        bool           bSt;
        /// <summary>
        /// Becomes true on the first close request so later requests return early.
        /// </summary>
        bool           bCloseRequested;

        private System.Windows.Forms.Button      btnBack;
        private System.Windows.Forms.Label       lblCaption;
        private System.Windows.Forms.Button      btnNext;
        private System.Windows.Forms.Button      btnGrip;
        private System.Windows.Forms.Button      btnReset;
        private System.Windows.Forms.Button      btnRelease;
        private System.Windows.Forms.Button      btnMotorOnOFF;
        private System.Windows.Forms.Button      btnHoming;
        private System.Windows.Forms.Timer       timerUpdate;
        private LEDwithText                      ledIsGripped;
        private LEDwithText                      ledIsReleased;
        private LEDwithText                      ledIsClosed;
        private LEDwithText                      ledIsUndefPos;
        private LEDwithText                      ledIsMotorOn;
        private System.Windows.Forms.ProgressBar pb;
        private LEDwithText                      ledIsHomingOk;
        private LEDREDwithText                   ledIsError;
        private System.Windows.Forms.Button      btnCustomizingIo;
        private System.Windows.Forms.Label       lblActiveWorkpieceNumberValue;
        private System.Windows.Forms.Label       lblActiveWorkpieceNumber;
        private System.Windows.Forms.ComboBox    cbxWpToSet;
        private System.Windows.Forms.Label       lblWorpiece;
        private System.Windows.Forms.Button      btnViewConfig;
        private System.Windows.Forms.PictureBox  pbLogo;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Add and remove lock on this form so subscriptions change one at a time.
        /// </summary>
        public event CloseApplicationRequiredEvent onCloseApplicationRequired
        {
            add { lock (this) { CloseApplicationRequired += value; } }
            remove { lock (this) { CloseApplicationRequired -= value; } } 
        }

        /// <summary>
        /// InitializeComponent builds the controls before _Glob.Initialise runs, and the flag is
        /// stored before Load can run.
        /// </summary>
        public	ManualGripperControl( bool bStartingForm )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _Glob.Initialise();

            bSt = bStartingForm;
        }
        /// <summary>
        /// A role with no case here, for example an unknown value, leaves the button text
        /// unchanged.
        /// </summary>
        private void UpdateButtonRolleText(ref Button btn, E_BUTTON_ROLE rolle)
        {
            switch (rolle)
            {
                case E_BUTTON_ROLE.next: btn.Text = "next"; break;
                case E_BUTTON_ROLE.back: btn.Text = "back"; break;
                case E_BUTTON_ROLE.close: btn.Text = "close"; break;
                case E_BUTTON_ROLE.delete: btn.Text = "delete"; break;
                case E_BUTTON_ROLE.save: btn.Text = "save"; break;

                default: break;
            }
        }

        /// <summary>
        /// Example: no saved setup, two grippers and curGrpNo 1 gives back/next roles and a
        /// progress bar at 80. A saved setup with one gripper gives delete/close and a bar at 0.
        /// </summary>
        private void ManualGripperControl_Load(object sender, System.EventArgs e)
        {
            Text = _Glob.ver;

            GripperInterface grp = _Glob.GetCurrentGripper();

            // IO customizing is offered only while no saved setup exists.
            btnCustomizingIo.Visible = _Glob.bSavedSetupFound ? false : true;

            if (_Glob.bSavedSetupFound)
            {
                leftBtnRolle     = E_BUTTON_ROLE.delete;

                pb.Visible = true;
                pb.Value = 0;

                if (_Glob.nGrippers == 1)
                {
                    rightBtnRolle = E_BUTTON_ROLE.close;
                }
                else
                {
                    rightBtnRolle = E_BUTTON_ROLE.next;
                }
            }
            else
            {
                btnBack.Size = new Size(90, btnBack.Size.Height);
                pb.Visible    = true;
                leftBtnRolle  = E_BUTTON_ROLE.back;
                rightBtnRolle = E_BUTTON_ROLE.next;

                if (_Glob.nGrippers == 1)
                {
                    pb.Value = 70;
                    pb.SendToBack();
                }
                else
                {
                    if (_Glob.curGrpNo == 0)
                    {
                        pb.Value = 40;
                        pb.SendToBack();
                    }
                    else
                    {
                        pb.Value = 80;
                        pb.SendToBack();
                    }
                }
            }

            UpdateButtonRolleText(ref btnBack, leftBtnRolle);
            UpdateButtonRolleText(ref btnNext, rightBtnRolle);

            // Reset is disabled when no reset output is defined; UpdateControlsVisibility also
            // hides it then.
            if (!_Glob.IsDefOutput(E_DIO_TYPE.cmdReset)) btnReset.Enabled = false;

            UpdateControlsVisibility();
            // Example: curGrpNo 0 gives "Gripper1. Manual control" followed by the gripper's
            // Series text.
            lblCaption.Text = "Gripper" + (_Glob.curGrpNo + 1) + ". Manual control" + grp.Series;

            Enabled = true;
            timerUpdate.Enabled = true;

            // Outputs are read here once, so button colours are right on the first tick even when
            // bSt is false and ticks only read inputs.
            _Glob.ReadAllOutputs();
            FillComboBox();
            // The items were just cleared, so going from no selection to index 0 raises
            // SelectedIndexChanged, which sends workpiece 0 to _Glob.
            cbxWpToSet.SelectedIndex = 0;
        }

        /// <summary>
        /// Stops polling first so no tick runs while the application shuts down.
        /// </summary>
        private void actionNextAsClose()
        {
            timerUpdate.Enabled = false;
            OnCloseRequired();
        }

        /// <summary>
        /// MainForm's close request is routed to OnCloseRequired so exit still passes through this
        /// form's guard. This form is hidden, not closed, and stays alive.
        /// </summary>
        private void actionNextAsNextGripperSelect()
        {
            timerUpdate.Enabled = false;

            MainForm ch = new MainForm();
            ch.onCloseApplicationRequired += new MainForm.CloseApplicationRequiredEvent(OnCloseRequired);
            ch.Show();
            Enabled = false;
            Hide();
        }

        /// <summary>
        /// A negative CompileAll result stops the save before any question is asked. After a
        /// confirmed save the form switches to the saved-setup state: delete/close roles and the
        /// bar at 0.
        /// </summary>
        private void actionNextAsSave()
        {
            if (comp.CompileAll() < 0)
            {
                MessageBox.Show("Error occurred in compiling and / or loading the jobs.");
                // Reasserts TopMost after the message box.
                TopMost = true;
            }
            else
            {
                if (MessageBox.ShowYesNo("Continue to save your gripper configuration ?") == DialogResult.No)
                {
                    MessageBox.Show("Gripper configuration not saved.");
                }
                else
                {
                    // Saving while on gripper 0 clears gripper 1's configured flag, so only
                    // gripper 0 counts as configured.
                    if (_Glob.curGrpNo == 0) _Glob.GetGripper(1).bConfigered = false;
                    _Glob.GetCurrentGripper().bConfigered = true;
                    XMLSettingsUtility myXMLSettings = new XMLSettingsUtility();
                    myXMLSettings.SaveXmlSettings();
                    MessageBox.Show("Gripper configuration saved successfully.");

                    _Glob.bSavedSetupFound = true;
                    btnCustomizingIo.Visible = false;

                    leftBtnRolle = E_BUTTON_ROLE.delete;
                    rightBtnRolle = E_BUTTON_ROLE.close;

                    UpdateButtonRolleText(ref btnBack, leftBtnRolle);
                    UpdateButtonRolleText(ref btnNext, rightBtnRolle);
                    
                    pb.Visible = true;
                    pb.Value = 0;
                }                
            }
        }

        /// <summary>
        /// Reached only for gripper 0 of a two-gripper setup without a saved setup. It marks
        /// gripper 0 configured, then switches the shared current gripper to 1 before the gripper
        /// type form opens.
        /// </summary>
        private void actionNextAsNextGripperConfig()
        {
            timerUpdate.Enabled = false;
            _Glob.GetCurrentGripper().bConfigered = true;

            _Glob.curGrpNo = 1;

            GripperType ch = new GripperType();
            ch.Show();

            Enabled = false;
            Hide();
        }

        /// <summary>
        /// Dispatches on _Glob flags, not on rightBtnRolle. With a saved setup it closes (one
        /// gripper) or returns to gripper selection. Without one, it saves, or moves on to gripper
        /// 2 while gripper 1 is shown.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            if(_Glob.bSavedSetupFound)
            {
                if (_Glob.nGrippers == 1)
                {
                    actionNextAsClose();
                }
                else
                {
                    actionNextAsNextGripperSelect();
                }
            }
            else
            {
                if (_Glob.nGrippers == 1)
                {
                    actionNextAsSave();
                }
                else
                {
                    if (_Glob.curGrpNo == 0)
                    {
                        actionNextAsNextGripperConfig();
                    }
                    else
                    {
                        actionNextAsSave();
                    }
                }
            }            
        }

        /// <summary>
        /// With the delete role, clearing the setup needs Full mode and a confirmation. It then
        /// clears the saved-setup flag and all commands and returns to connection type selection.
        /// Any other role goes back to the connection status form.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if (leftBtnRolle == E_BUTTON_ROLE.delete )
            {
                if (robotControlMode == E_CONTROL_MODES.Full)
                {
                    if (MessageBox.ShowYesNo("Are you sure ? The assignment will be deleted.") == DialogResult.No)
                    {
                        // Reasserts TopMost after the dialog before the cancelled delete returns.
                        TopMost = true;
                        return;
                    }
                    timerUpdate.Enabled = false;

                    _Glob.bSavedSetupFound = false;
                    _Glob.ResetAllCommands();

                    ConnType conForm = new ConnType();
                    conForm.onCloseApplicationRequired += new ConnType.CloseApplicationRequiredEvent(OnCloseRequired);
                    conForm.Show();
                    Enabled = false;
                    Hide();
                }
                else
                {
                    NoControlPossibleMessage();
                }
            }
            else
            {
                timerUpdate.Enabled = false;

                StatusConnections ch = new StatusConnections();
                ch.Show();
                Enabled = false;
                Hide();
            }
        }

        /// <summary>
        /// Close below raises Closing, whose handler calls this method again; the flag makes that
        /// second call return at once.
        /// </summary>
        void OnCloseRequired()
        {
            // Under Mono, Application.Exit raises Closing again on every open form (there is no
            // guard against re-entry as in .NET), which leads back here: a request is handled once.
            if (bCloseRequested) return;
            bCloseRequested = true;
            // Listeners are optional; without any, the form just closes and exits.
            if (CloseApplicationRequired != null)
            {
                CloseApplicationRequired();
            }

            // Blocks the UI thread for 500 ms between notifying listeners and closing.
            System.Threading.Thread.Sleep(500);
            Close();
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Grip and Release share one colour refresh because the two command outputs form a pair.
        /// Each click recolours both from the outputs read back through _Glob.
        /// </summary>
        private void btnGrip_Click(object sender, System.EventArgs e)
        {
            if (robotControlMode == E_CONTROL_MODES.Full)
            {
                _Glob.CallEvent(E_DIO_TYPE.cmdClose);
                btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
                btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
            }
            else
            {
                NoControlPossibleMessage();
            }
        }

        /// <summary>
        /// Reset sends cmdReset and recolours only its own button; outside Full mode the message is
        /// shown instead.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            if (robotControlMode == E_CONTROL_MODES.Full)
            {
                _Glob.CallEvent(E_DIO_TYPE.cmdReset);
                btnReset.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
            }
            else
            {
                NoControlPossibleMessage();
            }
        }

        private void btnRelease_Click(object sender, System.EventArgs e)
        {
            if (robotControlMode == E_CONTROL_MODES.Full)
            {
                _Glob.CallEvent(E_DIO_TYPE.cmdOpen);
                btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
                btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
            }
            else
            {
                NoControlPossibleMessage();
            }
        }

        /// <summary>
        /// Motor on/off and Homing follow the same Full-mode check, send their single command and
        /// recolour only their own button.
        /// </summary>
        private void btnMotorOnOFF_Click(object sender, System.EventArgs e)
        {
            if (robotControlMode == E_CONTROL_MODES.Full)
            {
                _Glob.CallEvent(E_DIO_TYPE.cmdMotorOnOff);
                btnMotorOnOFF.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdMotorOnOff);
            }
            else
            {
                NoControlPossibleMessage();
            }
        }

        private void btnHoming_Click(object sender, System.EventArgs e)
        {
            if (robotControlMode == E_CONTROL_MODES.Full)
            {
                _Glob.CallEvent(E_DIO_TYPE.cmdHoming);
                btnHoming.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdHoming);
            }
            else
            {
                NoControlPossibleMessage();
            }
        }

        /// <summary>
        /// An output value of 1 gives Silver (active). Every other value, including 0, gives
        /// WhiteSmoke, the designer's default colour.
        /// </summary>
        Color UpdateBtnColor(E_DIO_TYPE type)
        {
            int val = _Glob.GetOutputValue(type);

            Color sRet = val == 1 ? Color.Silver : Color.WhiteSmoke;

            return sRet;
        }
        /// <summary>
        /// Called from every UpdateView so all five command buttons follow the output values last
        /// read into _Glob.
        /// </summary>
        void UpdateButtonsColor()
        {
            btnGrip.BackColor     = UpdateBtnColor(E_DIO_TYPE.cmdClose);
            btnRelease.BackColor  = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
            btnHoming.BackColor   = UpdateBtnColor(E_DIO_TYPE.cmdHoming);
            btnMotorOnOFF.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdMotorOnOff);
            btnReset.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
        }

        /// <summary>
        /// Index 0 is "default(0)" and index n holds workpiece n, which
        /// cbxWpToSet_SelectedIndexChanged relies on. Example: a maximum of 15 gives 16 items, and
        /// a maximum below 1 leaves only the default.
        /// </summary>
        private void FillComboBox()
        {
            cbxWpToSet.Items.Clear();

            cbxWpToSet.Items.Add("default(0)");

            for (int wp =1; wp <= _Glob.GetMaxAdressableWorkpieceNo(); wp ++) 
                cbxWpToSet.Items.Add(wp.ToString());
            
        }

        /// <summary>
        /// Each control is shown only if its IO is defined for the current gripper. The workpiece
        /// selector appears if any of the four output bits exists, and the active-number label if
        /// any of the four input bits exists.
        /// </summary>
        private void UpdateControlsVisibility()
        {
            btnMotorOnOFF.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdMotorOnOff );
            btnHoming.Visible     = _Glob.IsDefOutput(E_DIO_TYPE.cmdHoming);
            btnGrip.Visible       = _Glob.IsDefOutput(E_DIO_TYPE.cmdClose);
            btnRelease.Visible    = _Glob.IsDefOutput(E_DIO_TYPE.cmdOpen);
            btnReset.Visible      = _Glob.IsDefOutput(E_DIO_TYPE.cmdReset);

            bool WpOkout = false;

            if (   _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit0) 
                || _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit1) 
                || _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit2) 
                || _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit3))
                        WpOkout = true;

            lblWorpiece.Visible = WpOkout;
            cbxWpToSet.Visible = WpOkout;


            bool WpOkin = false;

            if (   _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit0)
                || _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit1)
                || _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit2)
                || _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit3))
                        WpOkin = true;

            lblActiveWorkpieceNumber.Visible = WpOkin;
            lblActiveWorkpieceNumberValue.Visible = WpOkin;


            ledIsMotorOn.Visible  = _Glob.IsDefInput(E_DIO_TYPE.statMotorOn);
            ledIsHomingOk.Visible = _Glob.IsDefInput(E_DIO_TYPE.statHomingOK);
            ledIsUndefPos.Visible = _Glob.IsDefInput(E_DIO_TYPE.statUndefinedPos);
            ledIsClosed.Visible   = _Glob.IsDefInput(E_DIO_TYPE.statIsClosed);
            ledIsReleased.Visible = _Glob.IsDefInput(E_DIO_TYPE.statIsOpened);
            ledIsGripped.Visible  = _Glob.IsDefInput(E_DIO_TYPE.statIsGripped);
            ledIsError.Visible    = _Glob.IsDefInput(E_DIO_TYPE.statError);
        }

        /// <summary>
        /// The control mode is read after the view is refreshed, so a click between ticks uses the
        /// mode from the previous tick.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            _Glob.ReadAllInputs();
            if (bSt == true) _Glob.ReadAllOutputs();

            if( timerUpdate.Enabled == true ) UpdateView();
            robotControlMode = GarnerexCommunication.CheckControlMode();
        }

        private void NoControlPossibleMessage()
        {
            MessageBox.Show("Robot is on Automatic mode." + "\n" + "No changes of configuration or control of SCM possible.");
        }

        /// <summary>
        /// Input value 1 turns the matching LED on; any other value turns it off.
        /// </summary>
        private void UpdateView()
        {
            GripperInterface grp = _Glob.GetCurrentGripper();

            LEDwithText ledTypePtr = null;

            foreach (var item in grp.Inputs)
            {
                bool flg = item.value == 1 ? true : false;
                // Cleared per item so an input without an LED does not rewrite the LED of the
                // previous input.
                ledTypePtr = null;

                switch (item.type)
                {
                    case E_DIO_TYPE.statIsClosed:      ledTypePtr = ledIsClosed;    break;
                    case E_DIO_TYPE.statIsGripped:     ledTypePtr = ledIsGripped;   break;
                    case E_DIO_TYPE.statUndefinedPos:  ledTypePtr = ledIsUndefPos;  break;
                    case E_DIO_TYPE.statIsOpened:      ledTypePtr = ledIsReleased;  break;
                    case E_DIO_TYPE.statMotorOn:       ledTypePtr = ledIsMotorOn;   break;
                    // The error LED has its own type, so it is set directly instead of through
                    // ledTypePtr.
                    case E_DIO_TYPE.statError:         ledIsError.Value = flg;      break;
                    case E_DIO_TYPE.statHomingOK:      ledTypePtr = ledIsHomingOk;  break;
                    // Workpiece bits drive no LED; UpdateActiveWorkpiece shows them combined
                    // through GetWorkpieceNo.
                    case E_DIO_TYPE.statActWorkpieceBit0:  break;
                    case E_DIO_TYPE.statActWorkpieceBit1:  break;
                    case E_DIO_TYPE.statActWorkpieceBit2:  break;
                    case E_DIO_TYPE.statActWorkpieceBit3:  break;

                    default: break;
                }
                if (ledTypePtr != null) ledTypePtr.Value = flg;

            }

            UpdateButtonsColor();
            UpdateActiveWorkpiece();
        }

        /// <summary>
        /// Cancel is never set, so the close always goes on after the timer stops and the close
        /// request is handled.
        /// </summary>
        private void ManualGripperControl_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            timerUpdate.Enabled = false;
            OnCloseRequired();
		}

		/// <summary>
		/// Opens the IO customizing form and hides this one.
		/// </summary>
		private void btnCustomizingIo_Click(object sender, System.EventArgs e)
		{
            CommandConnections con = new CommandConnections();
            con.Show();
            Enabled = false;
            Hide();
        }
		/// <summary>
		/// Workpiece 0 is shown as "NOT VALID" in orange-red; 1 to 255 is shown as the number in
		/// black.
		/// </summary>
		private void UpdateActiveWorkpiece()
		{
            byte val = _Glob.GetWorkpieceNo();
            if (val > 0)
            {
                lblActiveWorkpieceNumberValue.Text = "" + val;
                lblActiveWorkpieceNumberValue.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                lblActiveWorkpieceNumberValue.Text = "NOT VALID";
                lblActiveWorkpieceNumberValue.ForeColor = System.Drawing.Color.OrangeRed;
            }
        }
        /// <summary>
        /// Relies on FillComboBox's layout, where the index equals the workpiece number. Example:
        /// choosing "3" gives index 3 and SetWorkpiece(3). Convert.ToByte throws OverflowException
        /// for an index above 255.
        /// </summary>
        private void cbxWpToSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte wp = 0;
            if (cbxWpToSet.SelectedIndex != 0)
            {
                wp = (byte)Convert.ToByte(cbxWpToSet.SelectedIndex);
            }

            _Glob.SetWorkpiece(wp);
        }

        /// <summary>
        /// QuerySubject is stored in _Glob before Config opens, so the value is set when the new
        /// form starts.
        /// </summary>
        private void btnViewConfig_Click(object sender, EventArgs e)
        {
            timerUpdate.Enabled = false;
            _Glob.QuerySubject = "ManualBack";
            Config conForm = new Config();
            conForm.Show();
            Enabled = false;
            Hide();
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a 1000 ms timer interval, TopMost, and ControlBox false, so the title
        /// bar has no close button. The only visible ways out are the bottom buttons, which is why
        /// all exits pass through OnCloseRequired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualGripperControl));
            this.btnBack = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnGrip = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnRelease = new System.Windows.Forms.Button();
            this.btnMotorOnOFF = new System.Windows.Forms.Button();
            this.btnHoming = new System.Windows.Forms.Button();
            this.timerUpdate = new System.Windows.Forms.Timer();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnCustomizingIo = new System.Windows.Forms.Button();
            this.ledIsError = new LEDREDwithText();
            this.ledIsHomingOk = new LEDwithText();
            this.ledIsMotorOn = new LEDwithText();
            this.ledIsUndefPos = new LEDwithText();
            this.ledIsClosed = new LEDwithText();
            this.ledIsReleased = new LEDwithText();
            this.ledIsGripped = new LEDwithText();
            this.lblActiveWorkpieceNumberValue = new System.Windows.Forms.Label();
            this.lblActiveWorkpieceNumber = new System.Windows.Forms.Label();
            this.cbxWpToSet = new System.Windows.Forms.ComboBox();
            this.lblWorpiece = new System.Windows.Forms.Label();
            this.btnViewConfig = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(0, 415);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 40);
            this.btnBack.TabIndex = 20;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(479, 30);
            this.lblCaption.Text = "Gripper 1. Manual Control";
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnNext.Location = new System.Drawing.Point(548, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 19;
            this.btnNext.Text = "next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnGrip
            // 
            this.btnGrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGrip.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnGrip.Location = new System.Drawing.Point(71, 76);
            this.btnGrip.Name = "btnGrip";
            this.btnGrip.Size = new System.Drawing.Size(206, 88);
            this.btnGrip.TabIndex = 23;
            this.btnGrip.Text = "Grip";
            this.btnGrip.Click += new System.EventHandler(this.btnGrip_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnReset.Location = new System.Drawing.Point(23, 182);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(59, 33);
            this.btnReset.TabIndex = 24;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnRelease
            // 
            this.btnRelease.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRelease.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnRelease.Location = new System.Drawing.Point(361, 76);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(206, 88);
            this.btnRelease.TabIndex = 25;
            this.btnRelease.Text = "Release";
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // btnMotorOnOFF
            // 
            this.btnMotorOnOFF.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMotorOnOFF.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnMotorOnOFF.Location = new System.Drawing.Point(94, 182);
            this.btnMotorOnOFF.Name = "btnMotorOnOFF";
            this.btnMotorOnOFF.Size = new System.Drawing.Size(100, 33);
            this.btnMotorOnOFF.TabIndex = 26;
            this.btnMotorOnOFF.Text = "Motor on/off";
            this.btnMotorOnOFF.Click += new System.EventHandler(this.btnMotorOnOFF_Click);
            // 
            // btnHoming
            // 
            this.btnHoming.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnHoming.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnHoming.Location = new System.Drawing.Point(207, 182);
            this.btnHoming.Name = "btnHoming";
            this.btnHoming.Size = new System.Drawing.Size(72, 33);
            this.btnHoming.TabIndex = 27;
            this.btnHoming.Text = "Homing";
            this.btnHoming.Click += new System.EventHandler(this.btnHoming_Click);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 1000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(458, 40);
            // 
            // btnCustomizingIo
            // 
            this.btnCustomizingIo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCustomizingIo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCustomizingIo.Location = new System.Drawing.Point(152, 373);
            this.btnCustomizingIo.Name = "btnCustomizingIo";
            this.btnCustomizingIo.Size = new System.Drawing.Size(144, 36);
            this.btnCustomizingIo.TabIndex = 69;
            this.btnCustomizingIo.Text = "Customizing IOs";
            this.btnCustomizingIo.Click += new System.EventHandler(this.btnCustomizingIo_Click);
            // 
            // ledIsError
            // 
            this.ledIsError.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsError.LableText = "Error";
            this.ledIsError.Location = new System.Drawing.Point(31, 283);
            this.ledIsError.Name = "ledIsError";
            this.ledIsError.Size = new System.Drawing.Size(132, 20);
            this.ledIsError.TabIndex = 65;
            // 
            // ledIsHomingOk
            // 
            this.ledIsHomingOk.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsHomingOk.LableText = "HomingOK";
            this.ledIsHomingOk.Location = new System.Drawing.Point(327, 283);
            this.ledIsHomingOk.Name = "ledIsHomingOk";
            this.ledIsHomingOk.Size = new System.Drawing.Size(132, 20);
            this.ledIsHomingOk.TabIndex = 50;
            // 
            // ledIsMotorOn
            // 
            this.ledIsMotorOn.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsMotorOn.LableText = "MotorOn";
            this.ledIsMotorOn.Location = new System.Drawing.Point(179, 283);
            this.ledIsMotorOn.Name = "ledIsMotorOn";
            this.ledIsMotorOn.Size = new System.Drawing.Size(132, 20);
            this.ledIsMotorOn.TabIndex = 40;
            // 
            // ledIsUndefPos
            // 
            this.ledIsUndefPos.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsUndefPos.LableText = "OnUndefinedPos";
            this.ledIsUndefPos.Location = new System.Drawing.Point(475, 239);
            this.ledIsUndefPos.Name = "ledIsUndefPos";
            this.ledIsUndefPos.Size = new System.Drawing.Size(132, 20);
            this.ledIsUndefPos.TabIndex = 38;
            // 
            // ledIsClosed
            // 
            this.ledIsClosed.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsClosed.LableText = "IsClosed";
            this.ledIsClosed.Location = new System.Drawing.Point(31, 239);
            this.ledIsClosed.Name = "ledIsClosed";
            this.ledIsClosed.Size = new System.Drawing.Size(135, 20);
            this.ledIsClosed.TabIndex = 37;
            // 
            // ledIsReleased
            // 
            this.ledIsReleased.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsReleased.LableText = "IsReleased";
            this.ledIsReleased.Location = new System.Drawing.Point(179, 239);
            this.ledIsReleased.Name = "ledIsReleased";
            this.ledIsReleased.Size = new System.Drawing.Size(135, 20);
            this.ledIsReleased.TabIndex = 36;
            // 
            // ledIsGripped
            // 
            this.ledIsGripped.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.ledIsGripped.LableText = "OnTeachPos";
            this.ledIsGripped.Location = new System.Drawing.Point(327, 239);
            this.ledIsGripped.Name = "ledIsGripped";
            this.ledIsGripped.Size = new System.Drawing.Size(135, 20);
            this.ledIsGripped.TabIndex = 35;
            // 
            // lblActiveWorkpieceNumberValue
            // 
            this.lblActiveWorkpieceNumberValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblActiveWorkpieceNumberValue.Location = new System.Drawing.Point(372, 329);
            this.lblActiveWorkpieceNumberValue.Name = "lblActiveWorkpieceNumberValue";
            this.lblActiveWorkpieceNumberValue.Size = new System.Drawing.Size(120, 22);
            this.lblActiveWorkpieceNumberValue.Text = "NOT VALID";
            // 
            // lblActiveWorkpieceNumber
            // 
            this.lblActiveWorkpieceNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblActiveWorkpieceNumber.Location = new System.Drawing.Point(31, 329);
            this.lblActiveWorkpieceNumber.Name = "lblActiveWorkpieceNumber";
            this.lblActiveWorkpieceNumber.Size = new System.Drawing.Size(350, 22);
            this.lblActiveWorkpieceNumber.Text = "Active workpiece number (inputs read):";
            // 
            // cbxWpToSet
            // 
            this.cbxWpToSet.Location = new System.Drawing.Point(520, 188);
            this.cbxWpToSet.Name = "cbxWpToSet";
            this.cbxWpToSet.Size = new System.Drawing.Size(85, 23);
            this.cbxWpToSet.TabIndex = 102;
            this.cbxWpToSet.SelectedIndexChanged += new System.EventHandler(this.cbxWpToSet_SelectedIndexChanged);
            // 
            // lblWorpiece
            // 
            this.lblWorpiece.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblWorpiece.Location = new System.Drawing.Point(299, 190);
            this.lblWorpiece.Name = "lblWorpiece";
            this.lblWorpiece.Size = new System.Drawing.Size(221, 22);
            this.lblWorpiece.Text = "Workpiece number to set:";
            // 
            // btnViewConfig
            // 
            this.btnViewConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnViewConfig.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnViewConfig.Location = new System.Drawing.Point(340, 373);
            this.btnViewConfig.Name = "btnViewConfig";
            this.btnViewConfig.Size = new System.Drawing.Size(144, 36);
            this.btnViewConfig.TabIndex = 109;
            this.btnViewConfig.Text = "View Config";
            this.btnViewConfig.Click += new System.EventHandler(this.btnViewConfig_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // ManualGripperControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnViewConfig);
            this.Controls.Add(this.cbxWpToSet);
            this.Controls.Add(this.lblWorpiece);
            this.Controls.Add(this.lblActiveWorkpieceNumberValue);
            this.Controls.Add(this.lblActiveWorkpieceNumber);
            this.Controls.Add(this.btnCustomizingIo);
            this.Controls.Add(this.ledIsError);
            this.Controls.Add(this.ledIsHomingOk);
            this.Controls.Add(this.ledIsMotorOn);
            this.Controls.Add(this.ledIsUndefPos);
            this.Controls.Add(this.ledIsClosed);
            this.Controls.Add(this.ledIsReleased);
            this.Controls.Add(this.ledIsGripped);
            this.Controls.Add(this.btnHoming);
            this.Controls.Add(this.btnMotorOnOFF);
            this.Controls.Add(this.btnRelease);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnGrip);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pb);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualGripperControl";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ManualGripperControl_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ManualGripperControl_Closing);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
