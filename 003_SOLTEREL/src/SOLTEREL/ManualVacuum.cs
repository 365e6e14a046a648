/*
 * Implements a manual-control screen for a vacuum gripper. Buttons write grip, release and
 * error/warn commands, a combo box sets the workpiece number, and LEDs and labels mirror the
 * gripper's inputs. On load, the form sets the roles of the two bottom buttons and the progress
 * bar value from the shared `Glob` state: whether a saved setup exists, how many grippers there
 * are and which one is current. A 1000 ms timer reads the I/O, refreshes the view and then polls
 * the robot control mode. Output commands are sent only while that mode is Full. Navigation shows
 * another form and hides this one, and every close request ends in `OnCloseRequired`.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using SOLTEREL.Enums;
using SOLTEREL.Utilitys;

namespace SOLTEREL
{
	public class ManualVacuum : System.Windows.Forms.Form
	{
        /// <summary>
        /// Raised from `OnCloseRequired` before this form closes and the application exits, at most
        /// once per form because of `bCloseRequested`.
        /// </summary>
        public event CloseApplicationRequiredEvent onCloseApplicationRequired;
        public delegate void CloseApplicationRequiredEvent();

		/// <summary>
		/// Set from the constructor; when true, each timer tick also re-reads all outputs, not just
		/// inputs.
		/// </summary>
		private bool bSt;
		/// <summary>
		/// Set on the first pass through `OnCloseRequired` so later close requests return at once.
		/// </summary>
		private bool bCloseRequested;
		private LEDwithText ledIsUndefPos;
		private LEDwithText ledIsReleased;
		private LEDwithText ledIsGripped;
		private System.Windows.Forms.Button btnRelease;
		private System.Windows.Forms.Button btnErrorWarning;
		private System.Windows.Forms.Button btnGrip;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.ProgressBar pb;
		private System.Windows.Forms.Timer timerUpdate;
		private LEDREDwithText ledIsError;
		private System.Windows.Forms.Button btnCustomizingIo;
		private System.Windows.Forms.ComboBox cbxWpToSet;
		private System.Windows.Forms.Label lblWorpiece;
		private System.Windows.Forms.Label lblActiveWorkpieceNumberValue;
		private System.Windows.Forms.Label lblActiveWorkpieceNumber;
		private System.Windows.Forms.Button btnViewConfig;
		private System.Windows.Forms.PictureBox pbLogo;
		private Glob _Glob = Glob.getInstance();

        /// <summary>
        /// Starts as ReadOnly and is updated only at the end of each timer tick, so until the first
        /// tick (1000 ms after load) grip, release, reset and delete all show the no-control
        /// message.
        /// </summary>
        private E_CONTROL_MODES robotControlMode = E_CONTROL_MODES.ReadOnly;

		//button rolles
		E_BUTTON_ROLE leftBtnRolle = E_BUTTON_ROLE.back;
		E_BUTTON_ROLE rightBtnRolle = E_BUTTON_ROLE.next;


        Compiler comp = new Compiler();

		private System.ComponentModel.IContainer components = null;

		public ManualVacuum(bool bStartingForm)
		{
			InitializeComponent();

			_Glob.Initialise();
			bSt = bStartingForm;
		}

		/// <summary>
		/// Roles not listed in the switch leave the button text unchanged.
		/// </summary>
		private void UpdateButtonRolleText(ref Button btn, E_BUTTON_ROLE rolle)
		{
			switch(rolle)
			{
				case E_BUTTON_ROLE.next:
					btn.Text = "next";
				break;
				case E_BUTTON_ROLE.back:
					btn.Text = "back";
				break;
				case E_BUTTON_ROLE.close:
					btn.Text = "close";
				break;
				case E_BUTTON_ROLE.delete:
					btn.Text = "delete";
				break;
				case E_BUTTON_ROLE.save:
					btn.Text = "save";
				break;
			}
		}

		/// <summary>
		/// Example: no saved setup, two grippers, `curGrpNo` 1 gives back/next buttons with the bar
		/// at 80; with a saved setup and one gripper the buttons become delete/close with the bar
		/// at 0.
		/// </summary>
		private void ManualVacuum_Load(object sender, System.EventArgs e)
		{
			GripperInterface gripper;
            this.Text = _Glob.ver;
            
			gripper = _Glob.GetCurrentGripper();

			btnCustomizingIo.Visible = !_Glob.bSavedSetupFound;
			if(_Glob.bSavedSetupFound)
			{
				leftBtnRolle = E_BUTTON_ROLE.delete;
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
                btnBack.Size = new System.Drawing.Size(90, btnBack.Size.Height);
				leftBtnRolle = E_BUTTON_ROLE.back;
				rightBtnRolle = E_BUTTON_ROLE.next;
				pb.Visible = true;
				if(_Glob.nGrippers == 1)
				{
					pb.Value = 70;
					pb.SendToBack();
				}
				else
				{
					if(_Glob.curGrpNo == 0)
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

            // The button is also hidden by `UpdateControlsVisibility` when this output is
            // undefined.
            if (!_Glob.IsDefOutput(E_DIO_TYPE.cmdReset))
            {
                 btnErrorWarning.Enabled = false;
            } 
            
           

			UpdateControlsVisibility();
			
			// The gripper number is shown 1-based: `curGrpNo` 0 yields "Gripper1. Manual control"
			// followed by the series.
			lblCaption.Text = "Gripper" + (_Glob.curGrpNo + 1).ToString() + ". Manual control" + gripper.Series;
			this.Enabled = true;
			timerUpdate.Enabled = true;
			// Outputs are read once here so button colours start from real output values; when
			// `bSt` is false the timer never re-reads them.
			_Glob.ReadAllOutputs();
            FillComboBox();
            // The list was just cleared, so this changes the index from -1 and raises
            // `SelectedIndexChanged`, which sends workpiece 0 to the gripper.
            cbxWpToSet.SelectedIndex = 0;
            
		}

        /// <summary>
        /// Entry index equals workpiece number: index 0 is "default(0)", then 1 up to the maximum;
        /// if the maximum is 0 only the default entry exists.
        /// </summary>
        private void FillComboBox()
        {
            cbxWpToSet.Items.Clear();
            cbxWpToSet.Items.Add("default(0)");
            for (int i = 1; i <= _Glob.GetMaxAdressableWorkpieceNo(); i++)
                cbxWpToSet.Items.Add(i.ToString());
            
        }

		private void actionNextAsClose()
		{
			timerUpdate.Enabled = false;
			OnCloseRequired();
		}

		/// <summary>
		/// Closing the `MainForm` is chained to this form's close handling so the whole application
		/// shuts down together.
		/// </summary>
		private void actionNextAsNextGripperSelect()
		{
			timerUpdate.Enabled = false;

            MainForm mainForm = new MainForm();
            mainForm.onCloseApplicationRequired += new MainForm.CloseApplicationRequiredEvent(OnCloseRequired);
            mainForm.Show();
            this.Enabled = false;
            this.Hide();
		}

		/// <summary>
		/// Saving needs a successful compile (`CompileAll` result not negative) and a Yes answer.
		/// It then marks the current gripper configured, clears the flag of `GetGripper(1)` when
		/// gripper 0 is current, writes the XML settings and switches the screen to the saved-state
		/// delete/close layout.
		/// </summary>
		private void actionNextAsSave()
		{
			SOLTEREL.Utilitys.XMLSettingsUtility xmlu;
            

			if( comp.CompileAll() < 0 )
			{
                MessageBox.Show("Error occurred in compiling and / or loading the jobs.");
                TopMost = true;
			}
			else if(MessageBox.ShowYesNo("Continue to save your gripper configuration ?") == DialogResult.No)
			{
				MessageBox.Show("Gripper configuration not saved.");
			}
			else
			{
				if(_Glob.curGrpNo == 0)_Glob.GetGripper(1).bConfigered = false;
				_Glob.GetCurrentGripper().bConfigered = true;

				xmlu = new XMLSettingsUtility();
				xmlu.SaveXmlSettings();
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

		/// <summary>
		/// Marks gripper 0 as done and makes gripper 1 current before opening `GripperType`, so the
		/// next configuration pass works on the second gripper.
		/// </summary>
		private void actionNextAsNextGripperConfig()
		{
			timerUpdate.Enabled = false;
			_Glob.GetCurrentGripper().bConfigered = true;
			_Glob.curGrpNo =1;

            GripperType gripperForm = new GripperType();
            gripperForm.Show();
            this.Enabled = false;
            this.Hide();
		}

		/// <summary>
		/// Saved setup: one gripper closes, several open gripper selection. Unsaved setup: one
		/// gripper saves, several grippers configure the second one while `curGrpNo` is 0 and save
		/// otherwise.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(_Glob.bSavedSetupFound)
			{
				if(_Glob.nGrippers == 1)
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
				if(_Glob.nGrippers == 1)
				{
					actionNextAsSave();
				}
				else
				{
					if(_Glob.curGrpNo == 0)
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
		/// Delete needs Full control mode and a Yes answer; it clears the saved flag, resets all
		/// commands and restarts from `ConnType`. Back has no mode check and returns to
		/// `StatusConnections`.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
            ConnType connType;
            StatusConnections statusConnections;

			if(leftBtnRolle == E_BUTTON_ROLE.delete)
			{
				if(robotControlMode == E_CONTROL_MODES.Full)
				{
                    if (MessageBox.ShowYesNo("Are you sure ? The assignment will be deleted.") == DialogResult.No)
                    {
                        TopMost = true;
                    }
                    else
                    {
                        timerUpdate.Enabled = false;
                        _Glob.bSavedSetupFound = false;
                        _Glob.ResetAllCommands();
                        
                        connType = new ConnType();
                        connType.onCloseApplicationRequired += new ConnType.CloseApplicationRequiredEvent(OnCloseRequired);
                        connType.Show();
                        this.Enabled = false;
                        this.Hide();
                    }
				}
				else
				{
					NoControlPossibleMessage();
				}
			}
			else
			{
				timerUpdate.Enabled = false;
                statusConnections = new StatusConnections();
                statusConnections.Show();
                this.Enabled = false;
                this.Hide();
			}
		}

		private void OnCloseRequired() 
		{
			// Under Mono, Application.Exit raises Closing again on every open form (there is no guard
			// against re-entry as in .NET), which leads back here: a close request is handled once.
			if (bCloseRequested) return;
			bCloseRequested = true;
            // Subscribers are notified before the 500 ms pause; `Close` then raises `Closing`,
            // which re-enters this method and returns on the flag.
            if (onCloseApplicationRequired != null)
            {
                onCloseApplicationRequired();
            }
			System.Threading.Thread.Sleep(500);
			Close();
			Application.Exit();
		}

		/// <summary>
		/// Output value 1 paints the button Silver (active); any other value gives WhiteSmoke.
		/// </summary>
		private Color UpdateBtnColor(E_DIO_TYPE type)
		{
			int nVal = _Glob.GetOutputValue(type);
			Color c = (nVal == 1 ? Color.Silver : Color.WhiteSmoke);
			return c;
		}

		private void UpdateButtonsColor() 
        {		
			btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
			btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
			btnErrorWarning.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
		}
	 
		/// <summary>
		/// Each control is shown only if its I/O is defined for the current gripper; the workpiece
		/// selector and the active-workpiece labels each need at least one of their four bits.
		/// </summary>
		private void UpdateControlsVisibility()
		{
			btnGrip.Visible  = _Glob.IsDefOutput(E_DIO_TYPE.cmdClose);
			btnRelease.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdOpen);
			btnErrorWarning.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdReset);

			bool bW = false;
			if (_Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit0) ||
				_Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit1) ||
				_Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit2) ||
				_Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit3)
				) bW = true;
			lblWorpiece.Visible = bW;
			cbxWpToSet.Visible = bW;


			bool bAw = false;
			if (_Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit0) ||
				_Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit1) ||
				_Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit2) ||
				_Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit3)
				) bAw = true;
			this.lblActiveWorkpieceNumber.Visible = bAw;
			this.lblActiveWorkpieceNumberValue.Visible = bAw;


			ledIsUndefPos.Visible = _Glob.IsDefInput(E_DIO_TYPE.statUndefinedPos);
			ledIsReleased.Visible = _Glob.IsDefInput(E_DIO_TYPE.statIsOpened);
			ledIsGripped.Visible = _Glob.IsDefInput(E_DIO_TYPE.statIsGripped);
			ledIsError.Visible = _Glob.IsDefInput(E_DIO_TYPE.statError);
		}

		/// <summary>
		/// We can't write to SPS outputs because of motoman mode is set to automatic.
		/// </summary>
		private void NoControlPossibleMessage()
		{
			MessageBox.Show("Robot is on Automatic mode.\nNo changes of configuration or control of SCM possible.");
		}

		/// <summary>
		/// Only the four listed input types change an LED; an input value of 1 lights it and any
		/// other value turns it off.
		/// </summary>
		private void UpdateView()
		{
			GripperInterface g = _Glob.GetCurrentGripper();
			LEDwithText led = null;
			bool b;

			foreach(DIO input in g.Inputs)
			{
				b = (input.value == 1 ? true : false);
				led = null;
				switch(input.type)
				{
					case E_DIO_TYPE.statIsGripped:
						led = ledIsGripped;
						break;
					case E_DIO_TYPE.statUndefinedPos:
						led = ledIsUndefPos;
					break;
					case E_DIO_TYPE.statIsOpened:
						led = ledIsReleased;
						break;
					case E_DIO_TYPE.statError:
						// The error LED is a `LEDREDwithText`, so it is set directly here instead
						// of through `led`.
						ledIsError.Value = b;
						break;
				}
				if(led != null)led.Value = b;
			} 
			UpdateButtonsColor();
			UpdateActiveWorkpiece();
		}

		private void timerUpdate_Tick(object sender, System.EventArgs e)
		{
			_Glob.ReadAllInputs();
			if(bSt) _Glob.ReadAllOutputs();
			if(timerUpdate.Enabled)UpdateView();
            // Polled after the view update, so a changed mode affects only clicks made after this
            // tick.
            robotControlMode = GarnerexCommunication.CheckControlMode();
		}

		/// <summary>
		/// Stops the timer and routes the close through `OnCloseRequired`; the close is never
		/// cancelled.
		/// </summary>
		private void ManualVacuum_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timerUpdate.Enabled = false;
			OnCloseRequired();
		}

		private void btnGrip_Click(object sender, System.EventArgs e)
		{
			if(robotControlMode == E_CONTROL_MODES.Full)
			{
				_Glob.GripVacuum();
				// Both command buttons are recoloured from the output values read after the grip
				// command.
				btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
				btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
			}
			else
			{
				NoControlPossibleMessage();
			}
		}

		private void btnRelease_Click(object sender, System.EventArgs e)
		{
			if(robotControlMode == E_CONTROL_MODES.Full)
			{
				_Glob.ReleaseVacuum();
				btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
				btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
			}
			else
			{
				NoControlPossibleMessage();
			}
		}

		private void btnErrorWarning_Click(object sender, System.EventArgs e)
		{
			if(robotControlMode == E_CONTROL_MODES.Full)
			{
				// The reset button's colour is refreshed from the output value after the toggle.
				_Glob.ToggleErrorWarn();
				btnErrorWarning.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
			}
			else
			{
				NoControlPossibleMessage();
			}
		}

		/// <summary>
		/// Opens the I/O customizing screen; it is visible only while no saved setup exists.
		/// </summary>
		private void btnCustomizingIo_Click(object sender, System.EventArgs e)
		{
            CommandConnections cmdConn = new CommandConnections();
            cmdConn.Show();
            this.Enabled = false;
            this.Hide();
		}

        private void UpdateActiveWorkpiece()
        {
            // A workpiece number of 0 is shown as "NOT VALID" in OrangeRed; for example, 3 is
            // shown as "3" in black.
            byte ans = _Glob.GetWorkpieceNo();
            if ( ans > 0)
            {
                lblActiveWorkpieceNumberValue.Text = ans.ToString();
                lblActiveWorkpieceNumberValue.ForeColor = Color.Black;
            } else
            {
                lblActiveWorkpieceNumberValue.Text = "NOT VALID";
                lblActiveWorkpieceNumberValue.ForeColor = Color.OrangeRed;
            }

          }

        private void cbxWpToSet_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            byte wp = 0;
            // The selected index is the workpiece number, so index 5 sends 5; indexes above 255
            // would make `Convert.ToByte` throw `OverflowException`.
            if (cbxWpToSet.SelectedIndex != 0)
            {
                wp = Convert.ToByte(cbxWpToSet.SelectedIndex);
            }
            _Glob.SetWorkpiece(wp);
        }

        private void btnViewConfig_Click(object sender, EventArgs e)
        {
            timerUpdate.Enabled = false;
            // `QuerySubject` is set before `Config` is created and shown.
            _Glob.QuerySubject = "ManualVacuum";
            Config setup = new Config();
            setup.Show();    
            this.Enabled = false;
            this.Hide();       
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout; the timer gets its 1000 ms interval here but is started only in
		/// `ManualVacuum_Load`.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualVacuum));
			this.btnRelease = new System.Windows.Forms.Button();
			this.btnErrorWarning = new System.Windows.Forms.Button();
			this.btnGrip = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.lblCaption = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.pb = new System.Windows.Forms.ProgressBar();
			this.ledIsUndefPos = new LEDwithText();
			this.ledIsReleased = new LEDwithText();
			this.ledIsGripped = new LEDwithText();
			this.timerUpdate = new System.Windows.Forms.Timer();
			this.ledIsError = new LEDREDwithText();
			this.btnCustomizingIo = new System.Windows.Forms.Button();
			this.cbxWpToSet = new System.Windows.Forms.ComboBox();
			this.lblWorpiece = new System.Windows.Forms.Label();
			this.lblActiveWorkpieceNumberValue = new System.Windows.Forms.Label();
			this.lblActiveWorkpieceNumber = new System.Windows.Forms.Label();
			this.btnViewConfig = new System.Windows.Forms.Button();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// btnRelease
			// 
			this.btnRelease.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRelease.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.btnRelease.Location = new System.Drawing.Point(361, 76);
			this.btnRelease.Name = "btnRelease";
			this.btnRelease.Size = new System.Drawing.Size(206, 88);
			this.btnRelease.TabIndex = 69;
			this.btnRelease.Text = "Release";
			this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
			// 
			// btnErrorWarning
			// 
			this.btnErrorWarning.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnErrorWarning.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnErrorWarning.Location = new System.Drawing.Point(71, 182);
			this.btnErrorWarning.Name = "btnErrorWarning";
			this.btnErrorWarning.Size = new System.Drawing.Size(112, 33);
			this.btnErrorWarning.TabIndex = 68;
			this.btnErrorWarning.Text = "Error+Warn";
			this.btnErrorWarning.Click += new System.EventHandler(this.btnErrorWarning_Click);
			// 
			// btnGrip
			// 
			this.btnGrip.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnGrip.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.btnGrip.Location = new System.Drawing.Point(71, 76);
			this.btnGrip.Name = "btnGrip";
			this.btnGrip.Size = new System.Drawing.Size(206, 88);
			this.btnGrip.TabIndex = 67;
			this.btnGrip.Text = "Grip";
			this.btnGrip.Click += new System.EventHandler(this.btnGrip_Click);
			// 
			// btnBack
			// 
			this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
			this.btnBack.Location = new System.Drawing.Point(0, 415);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(90, 40);
			this.btnBack.TabIndex = 66;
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
			this.btnNext.TabIndex = 65;
			this.btnNext.Text = "next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(90, 415);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(458, 40);
			// 
			// ledIsUndefPos
			// 
			this.ledIsUndefPos.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.ledIsUndefPos.LableText = "IsReady";
			this.ledIsUndefPos.Location = new System.Drawing.Point(410, 239);
			this.ledIsUndefPos.Name = "ledIsUndefPos";
			this.ledIsUndefPos.Size = new System.Drawing.Size(156, 20);
			this.ledIsUndefPos.TabIndex = 75;
			// 
			// ledIsReleased
			// 
			this.ledIsReleased.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.ledIsReleased.LableText = "Sig h3 p detach";
			this.ledIsReleased.Location = new System.Drawing.Point(72, 239);
			this.ledIsReleased.Name = "ledIsReleased";
			this.ledIsReleased.Size = new System.Drawing.Size(156, 20);
			this.ledIsReleased.TabIndex = 73;
			// 
			// ledIsGripped
			// 
			this.ledIsGripped.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.ledIsGripped.LableText = "Sig h2 p present";
			this.ledIsGripped.Location = new System.Drawing.Point(241, 239);
			this.ledIsGripped.Name = "ledIsGripped";
			this.ledIsGripped.Size = new System.Drawing.Size(156, 20);
			this.ledIsGripped.TabIndex = 72;
			// 
			// timerUpdate
			// 
			this.timerUpdate.Interval = 1000;
			this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
			// 
			// ledIsError
			// 
			this.ledIsError.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.ledIsError.LableText = "Error";
			this.ledIsError.Location = new System.Drawing.Point(72, 283);
			this.ledIsError.Name = "ledIsError";
			this.ledIsError.Size = new System.Drawing.Size(156, 20);
			this.ledIsError.TabIndex = 90;
			// 
			// btnCustomizingIo
			// 
			this.btnCustomizingIo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCustomizingIo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCustomizingIo.Location = new System.Drawing.Point(152, 373);
			this.btnCustomizingIo.Name = "btnCustomizingIo";
			this.btnCustomizingIo.Size = new System.Drawing.Size(144, 36);
			this.btnCustomizingIo.TabIndex = 94;
			this.btnCustomizingIo.Text = "Customizing IOs";
			this.btnCustomizingIo.Click += new System.EventHandler(this.btnCustomizingIo_Click);
			// 
			// cbxWpToSet
			// 
			this.cbxWpToSet.Location = new System.Drawing.Point(484, 186);
			this.cbxWpToSet.Name = "cbxWpToSet";
			this.cbxWpToSet.Size = new System.Drawing.Size(85, 23);
			this.cbxWpToSet.TabIndex = 104;
			this.cbxWpToSet.SelectedIndexChanged += new System.EventHandler(this.cbxWpToSet_SelectedIndexChanged_1);
			// 
			// lblWorpiece
			// 
			this.lblWorpiece.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblWorpiece.Location = new System.Drawing.Point(263, 188);
			this.lblWorpiece.Name = "lblWorpiece";
			this.lblWorpiece.Size = new System.Drawing.Size(221, 22);
			this.lblWorpiece.Text = "Workpiece number to set:";
			// 
			// lblActiveWorkpieceNumberValue
			// 
			this.lblActiveWorkpieceNumberValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblActiveWorkpieceNumberValue.Location = new System.Drawing.Point(414, 316);
			this.lblActiveWorkpieceNumberValue.Name = "lblActiveWorkpieceNumberValue";
			this.lblActiveWorkpieceNumberValue.Size = new System.Drawing.Size(120, 22);
			this.lblActiveWorkpieceNumberValue.Text = "NOT VALID";
			// 
			// lblActiveWorkpieceNumber
			// 
			this.lblActiveWorkpieceNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblActiveWorkpieceNumber.Location = new System.Drawing.Point(73, 316);
			this.lblActiveWorkpieceNumber.Name = "lblActiveWorkpieceNumber";
			this.lblActiveWorkpieceNumber.Size = new System.Drawing.Size(350, 22);
			this.lblActiveWorkpieceNumber.Text = "Active workpiece number (inputs read):";
			// 
			// btnViewConfig
			// 
			this.btnViewConfig.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnViewConfig.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnViewConfig.Location = new System.Drawing.Point(345, 373);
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
			// ManualVacuum
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.btnViewConfig);
			this.Controls.Add(this.lblActiveWorkpieceNumberValue);
			this.Controls.Add(this.lblActiveWorkpieceNumber);
			this.Controls.Add(this.cbxWpToSet);
			this.Controls.Add(this.lblWorpiece);
			this.Controls.Add(this.btnCustomizingIo);
			this.Controls.Add(this.ledIsError);
			this.Controls.Add(this.ledIsUndefPos);
			this.Controls.Add(this.ledIsReleased);
			this.Controls.Add(this.ledIsGripped);
			this.Controls.Add(this.btnRelease);
			this.Controls.Add(this.btnErrorWarning);
			this.Controls.Add(this.btnGrip);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.pb);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ManualVacuum";
			this.Text = "  Match Comfort App";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ManualVacuum_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ManualVacuum_Closing);
			this.ResumeLayout(false);
		}
    
	}
}
