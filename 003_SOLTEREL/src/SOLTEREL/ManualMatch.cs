/*
 * Drives the current gripper by hand through the digital I/O held in the shared Glob singleton,
 * and finishes, saves or deletes its setup. On load, the form sets the bottom button roles and the
 * progress bar value from three things: whether a saved setup exists, the gripper count and the
 * current gripper number. btnNext and btnBack branch on the same state. A one-second timer reads
 * inputs, and outputs unless the form is the starting form, then refreshes the LEDs, button
 * colours and workpiece number, and after that the robot control mode. Command buttons act only in
 * Full mode. Closing goes through OnCloseRequired, which acts once.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using SOLTEREL.Utilitys;
using SOLTEREL.Enums;

#endregion

namespace SOLTEREL
{
  public class ManualMatch : System.Windows.Forms.Form
  {
    private LEDwithText ledIsHomingOk;
    private LEDwithText ledIsMotorOn;
    private LEDwithText ledIsUndefPos;
    private LEDwithText ledIsClosed;
    private LEDwithText ledIsReleased;
    private LEDwithText ledIsGripped;
    private Button btnHoming;
    private Button btnMotorOnOFF;
    private Button btnRelease;
    private Button btnReset;
    private Button btnGrip;
    private Button btnBack;
    private Label lblCaption;
    private Button btnNext;
    private ProgressBar pb;
    private ComboBox combo;
    private Timer timerUpdate;
    private LEDREDwithText ledIsError;
    private Button btnCustomizingIo;
    private Label lblWorpiece;
    private ComboBox cbxWpToSet;
    private Label lblActiveWorkpieceNumber;
    private Label lblActiveWorkpieceNumberValue;

    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Shared singleton. Every I/O read, command and setup flag on this form goes through it.
    /// </summary>
    private Glob _Glob = Glob.getInstance();
    private Compiler comp = new Compiler();
    /// <summary>
    /// Starts as ReadOnly, so every command button shows NoControlPossibleMessage until the first
    /// timer tick, one second after load, replaces it with CheckControlMode.
    /// </summary>
    private E_CONTROL_MODES robotControlMode = E_CONTROL_MODES.ReadOnly;
    public DebugForm dbf = null;
    /// <summary>
    /// Decides btnBack's text and behaviour. The delete role asks to delete the setup; any other
    /// role leads to StatusConnections.
    /// </summary>
    private E_BUTTON_ROLE leftBtnRolle = E_BUTTON_ROLE.back;
    /// <summary>
    /// Only sets btnNext's text. btnNext_Click chooses its action from Glob state, not from this
    /// field.
    /// </summary>
    private E_BUTTON_ROLE rightBtnRolle = E_BUTTON_ROLE.next;

    public delegate void CloseApplicationRequiredEvent();
    public event CloseApplicationRequiredEvent onCloseApplicationRequired;
    private Button btnViewConfig;
    private PictureBox pbLogo;
    /// <summary>
    /// Set from the constructor argument. When true, timerUpdate_Tick skips ReadAllOutputs.
    /// </summary>
    private bool bSt;
    /// <summary>
    /// Set on the first pass through OnCloseRequired, so later calls return at once.
    /// </summary>
    private bool bCloseRequested;

    /// <summary>
    /// Every new instance calls Glob.Initialise after building its controls.
    /// </summary>
    public ManualMatch(Boolean bStartingForm)
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
      _Glob.Initialise();
      bSt = bStartingForm;
    }

    /// <summary> 
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Maps a role to its caption. A role not listed leaves the button text as it was.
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
      }
    }

    private void ManualMatch_Load(object sender, EventArgs e)
    {
      this.Text = _Glob.ver;
      GripperInterface curGripper = _Glob.GetCurrentGripper();
      // The I/O customizing button is offered only while no saved setup exists.
      btnCustomizingIo.Visible = _Glob.bSavedSetupFound ? false : true;
      // Index 1 is "Advance" in the designer's item order. The index change runs
      // combo_SelectedIndexChanged, which sets visibility and labels, resets all commands and
      // recolours the buttons.
      combo.SelectedIndex = 1;
      pb.Visible = true;
      // Progress value: a saved setup shows 0. Without one, a single gripper shows 70, the first
      // of several shows 40 and any later one shows 80.
      if (_Glob.bSavedSetupFound)
      {
        leftBtnRolle = E_BUTTON_ROLE.delete;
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
        if (_Glob.nGrippers == 1)
        {
          pb.Value = 70;
          pb.SendToBack();
        }
        else if (_Glob.curGrpNo == 0)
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
      UpdateButtonRolleText(ref btnBack, leftBtnRolle);
      UpdateButtonRolleText(ref btnNext, rightBtnRolle);

      // Without a defined reset output the button is disabled. UpdateControlsVisibility also hides
      // it.
      if (!_Glob.IsDefOutput(E_DIO_TYPE.cmdReset))
        btnReset.Enabled = false;

      UpdateControlsVisibility();

      ledIsGripped.LableText = "OnTeachPos";
      ledIsReleased.LableText = "IsReleased";
      btnReset.Text = "Reset";

      // Shows the gripper number 1-based: curGrpNo 0 gives "Gripper1. Manual control" with the
      // series text appended directly.
      lblCaption.Text = "Gripper" + (_Glob.curGrpNo + 1).ToString() +
        ". Manual control" + curGripper.Series;
      this.Enabled = true;
      // The timer starts only after the controls are set up. ReadAllOutputs then gives the first
      // ticks current output values for the button colours.
      timerUpdate.Enabled = true;
      _Glob.ReadAllOutputs();
      FillComboBox();
      // Index 0 is the "default(0)" entry added by FillComboBox.
      cbxWpToSet.SelectedIndex = 0;
    }

    #region Actions
    /// <summary>
    /// Stops polling and hands over to OnCloseRequired, which notifies subscribers, closes and
    /// exits.
    /// </summary>
    private void actionNextAsClose()
    {
      //close program.
      timerUpdate.Enabled = false;
      OnCloseRequired();
    }

    /// <summary>
    /// Opens MainForm and forwards its close request to this form's OnCloseRequired, so an exit
    /// from there also runs this form's close path.
    /// </summary>
    private void actionNextAsNextGripperSelect()
    {
      timerUpdate.Enabled = false;
      MainForm s = new MainForm();
      s.onCloseApplicationRequired += new MainForm.CloseApplicationRequiredEvent(OnCloseRequired);
      s.Show();
      this.Enabled = false;
      this.Hide();
    }

    /// <summary>
    /// A negative CompileAll result counts as failure and nothing is saved. Otherwise the user
    /// confirms, the flags are set, the XML settings are written and the buttons switch to
    /// delete/close with the progress bar at 0.
    /// </summary>
    private void actionNextAsSave()
    {
      if ( comp.CompileAll() < 0 )
      {
        MessageBox.Show("Error occurred in compiling and / or loading the jobs.");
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
          //save file
          if (_Glob.curGrpNo == 0)
            _Glob.GetGripper(1).bConfigered = false;

          _Glob.GetCurrentGripper().bConfigered = true;
          XMLSettingsUtility sxm = new XMLSettingsUtility();
          sxm.SaveXmlSettings();
          MessageBox.Show("Gripper configuration saved successfully.");
          //after saving change messages to delete and close
          _Glob.bSavedSetupFound = true;
          btnCustomizingIo.Visible = false;
          leftBtnRolle = E_BUTTON_ROLE.delete;
          rightBtnRolle = E_BUTTON_ROLE.close;
          UpdateButtonRolleText(ref btnBack, leftBtnRolle);
          UpdateButtonRolleText(ref btnNext, rightBtnRolle);
          pb.Visible = true; pb.Value = 0;
        }
      }
    }

    /// <summary>
    /// Marks the current gripper configured and moves curGrpNo to 1 before GripperType opens, so
    /// the next setup pass applies to the second gripper.
    /// </summary>
    private void actionNextAsNextGripperConfig()
    {
      timerUpdate.Enabled = false;
      //save config for current gripper
      _Glob.GetCurrentGripper().bConfigered = true;
      //switch to next gripper configuration
      _Glob.curGrpNo = 1;
      GripperType gpte = new GripperType();
      gpte.Show();
      this.Enabled = false;
      this.Hide();
    }
    #endregion Actions

    #region Events
    /// <summary>
    /// With a saved setup: one gripper closes the app, more open gripper selection. Without one:
    /// one gripper saves, and with more, gripper 0 moves on to the next gripper's setup while any
    /// later gripper saves.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e)
    {
      if (_Glob.bSavedSetupFound)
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
    /// Delete needs Full control mode and a confirmation. It then clears the saved-setup flag and
    /// all commands and restarts at ConnType. The other role opens StatusConnections without
    /// checking the mode.
    /// </summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
      if (leftBtnRolle == E_BUTTON_ROLE.delete)
      {
        //delete gripper configuration
        if (robotControlMode == E_CONTROL_MODES.Full)
        {
          if (MessageBox.ShowYesNo("Are you sure ? The assignment will be deleted.") == DialogResult.No)
          {
            TopMost = true;
            return;
          }
          timerUpdate.Enabled = false;
          _Glob.bSavedSetupFound = false;
          _Glob.ResetAllCommands();
          ConnType cpt = new ConnType();
          cpt.onCloseApplicationRequired += new ConnType.CloseApplicationRequiredEvent(OnCloseRequired);
          cpt.Show();
          this.Enabled = false;
          this.Hide();
        }
        else
        {
          NoControlPossibleMessage();
        }
      }
      else
      {
        timerUpdate.Enabled = false;
        StatusConnections stcon = new StatusConnections();
        stcon.Show();
        this.Enabled = false;
        this.Hide();
      }
    }
    #endregion Events

    #region Methodes
    /// <summary>
    /// ruft den Delegaten des UserControl auf zur Beendigung der kompletten Anwendung
    /// </summary>
    private void OnCloseRequired()
    {
      // Under Mono, Application.Exit raises Closing again on every open form (there is no guard
      // against re-entry as in .NET), which leads back here: a close request is handled once.
      if (bCloseRequested) return;
      bCloseRequested = true;
      if (onCloseApplicationRequired != null)
        onCloseApplicationRequired();

      // Blocks the UI thread for half a second between notifying subscribers and closing.
      System.Threading.Thread.Sleep(500);
      // Close raises Closing, which calls back into this method. The flag set above makes that
      // inner call return at once.
      this.Close();
      Application.Exit();
    }
    #endregion
    #region GUI Events
    #region commands
    /// <summary>
    /// In Vacuum mode (index 2) grip goes through GripVacuum, otherwise through the close output.
    /// Both buttons are recoloured because either action can change both outputs.
    /// </summary>
    private void btnGrip_Click(object sender, EventArgs e)
    {
      if (robotControlMode == E_CONTROL_MODES.Full)
      {
        if (combo.SelectedIndex == 2)
        {
          _Glob.GripVacuum();
          btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
          btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
        }
        else
        {
          _Glob.CallEvent(E_DIO_TYPE.cmdClose);
          btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
          btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
        }
      }
      else
      {
        NoControlPossibleMessage();
      }
    }

    /// <summary>
    /// In Vacuum mode this button toggles the error/warn output (its label then reads "Error +
    /// Warn"). Otherwise it fires the reset output.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
      if (robotControlMode == E_CONTROL_MODES.Full)
      {
        if (combo.SelectedIndex == 2)
        {
          _Glob.ToggleErrorWarn();
          btnReset.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
        }
        else
        {
          _Glob.CallEvent(E_DIO_TYPE.cmdReset);
          btnReset.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
        }
      }
      else
      {
        NoControlPossibleMessage();
      }
    }

    private void btnRelease_Click(object sender, EventArgs e)
    {
      if (robotControlMode == E_CONTROL_MODES.Full)
      {
        if (combo.SelectedIndex == 2)
        {
          _Glob.ReleaseVacuum();
          btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
          btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
        }
        else
        {
          _Glob.CallEvent(E_DIO_TYPE.cmdOpen);
          btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
          btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
        }
      }
      else
      {
        NoControlPossibleMessage();
      }
    }

    /// <summary>
    /// Acts only in Advance mode (index 1). In other modes a click does nothing, and
    /// UpdateControlsVisibility hides the button there.
    /// </summary>
    private void btnMotorOnOFF_Click(object sender, EventArgs e)
    {
      if (robotControlMode == E_CONTROL_MODES.Full)
      {
        if (combo.SelectedIndex == 1)
        {
          _Glob.CallEvent(E_DIO_TYPE.cmdMotorOnOff);
          btnMotorOnOFF.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdMotorOnOff);
        }
      }
      else
      {
        NoControlPossibleMessage();
      }
    }

    private void btnHoming_Click(object sender, EventArgs e)
    {
      if (robotControlMode == E_CONTROL_MODES.Full)
      {
        if (combo.SelectedIndex == 1)
        {
          _Glob.CallEvent(E_DIO_TYPE.cmdHoming);
          btnHoming.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdHoming);
        }
      }
      else
      {
        NoControlPossibleMessage();
      }
    }

    /// <summary>
    /// An output value of 1 gives Silver. Any other value gives WhiteSmoke, the buttons' designer
    /// default.
    /// </summary>
    private Color UpdateBtnColor(E_DIO_TYPE type)
    {
      int value = _Glob.GetOutputValue(type);
      Color ret = (value == 1) ? Color.Silver : Color.WhiteSmoke;
      return ret;
    }

    private void UpdateButtonsColor()
    {
      btnGrip.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdClose);
      btnRelease.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdOpen);
      btnHoming.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdHoming);
      btnMotorOnOFF.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdMotorOnOff);
      btnReset.BackColor = UpdateBtnColor(E_DIO_TYPE.cmdReset);
    }

    /// <summary>
    /// Vacuum mode relabels three LEDs and the reset button. Every mode change resets all commands,
    /// so no output stays set from the previous mode.
    /// </summary>
    private void combo_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateControlsVisibility();
      if (combo.SelectedIndex == 0)
      {
        ledIsGripped.LableText = "OnTeachPos";
        ledIsReleased.LableText = "IsReleased";
        ledIsUndefPos.LableText = "OnUndefinedPos";
        btnReset.Text = "Reset";
      }
      else if (combo.SelectedIndex == 1)
      {
        ledIsGripped.LableText = "OnTeachPos";
        ledIsReleased.LableText = "IsReleased";
        ledIsUndefPos.LableText = "OnUndefinedPos";
        btnReset.Text = "Reset";
      }
      else
      {
        ledIsGripped.LableText = "Sig h2 p present";
        ledIsReleased.LableText = "Sig h3 p detach";
        ledIsUndefPos.LableText = "IsReady";
        btnReset.Text = "Error + Warn";
      }
      _Glob.ResetAllCommands();
      UpdateButtonsColor();
    }

    /// <summary>
    /// The item index equals the workpiece number. For example, a maximum of 15 gives 16 items,
    /// "default(0)" and 1 to 15. A maximum below 1 leaves only the default.
    /// </summary>
    private void FillComboBox()
    {
      cbxWpToSet.Items.Clear();
      cbxWpToSet.Items.Add("default(0)");
      for (int i = 1; i <= _Glob.GetMaxAdressableWorkpieceNo(); i++)
        cbxWpToSet.Items.Add(i.ToString());
    }

    /// <summary>
    /// Each control is shown first only if its I/O point is defined. Basic mode then hides motor
    /// and homing; Vacuum also hides the closed LED; Advance keeps everything.
    /// </summary>
    private void UpdateControlsVisibility()
    {
      btnMotorOnOFF.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdMotorOnOff);
      btnHoming.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdHoming);
      btnGrip.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdClose);
      btnRelease.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdOpen);
      btnReset.Visible = _Glob.IsDefOutput(E_DIO_TYPE.cmdReset);
      Boolean bo = false;
      // The workpiece selector appears if any of the four workpiece bit outputs is defined.
      if (_Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit0) ||
        _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit1) ||
        _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit2) ||
        _Glob.IsDefOutput(E_DIO_TYPE.cmdWorkpieceBit3) )
        bo = true;
      lblWorpiece.Visible = bo;
      cbxWpToSet.Visible = bo;
      bo = false;
      if (_Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit0) ||
        _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit1) ||
        _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit2) ||
        _Glob.IsDefInput(E_DIO_TYPE.statActWorkpieceBit3) )
        bo = true;
      lblActiveWorkpieceNumber.Visible = bo;
      lblActiveWorkpieceNumberValue.Visible = bo;
      ledIsMotorOn.Visible = _Glob.IsDefInput(E_DIO_TYPE.statMotorOn);
      ledIsHomingOk.Visible = _Glob.IsDefInput(E_DIO_TYPE.statHomingOK);
      ledIsUndefPos.Visible = _Glob.IsDefInput(E_DIO_TYPE.statUndefinedPos);
      ledIsClosed.Visible = _Glob.IsDefInput(E_DIO_TYPE.statIsClosed);
      ledIsReleased.Visible = _Glob.IsDefInput(E_DIO_TYPE.statIsOpened);
      ledIsGripped.Visible = _Glob.IsDefInput(E_DIO_TYPE.statIsGripped);
      ledIsError.Visible = _Glob.IsDefInput(E_DIO_TYPE.statError);
      if (combo.SelectedIndex == 0)
      {
        btnMotorOnOFF.Visible = false;
        btnHoming.Visible = false;
        ledIsMotorOn.Visible = false;
        ledIsHomingOk.Visible = false;
      }
      else if (combo.SelectedIndex == 1)
      {
        return;
      }
      else
      {
        btnMotorOnOFF.Visible = false;
        btnHoming.Visible = false;
        ledIsMotorOn.Visible = false;
        ledIsHomingOk.Visible = false;
        ledIsClosed.Visible = false;
      }
    }

    /// <summary>
    /// Order per tick: inputs, outputs unless bSt, view refresh, then control mode. A command
    /// clicked during this tick is judged by the mode read at the end of the previous tick.
    /// </summary>
    private void timerUpdate_Tick(object sender, EventArgs e)
    {
      _Glob.ReadAllInputs();
      if ( bSt == false )
        _Glob.ReadAllOutputs();

      // Skips the view refresh once the timer has been switched off.
      if ( timerUpdate.Enabled == true ) 
        UpdateView(); 
      robotControlMode = GarnerexCommunication.CheckControlMode();
    }

    private void NoControlPossibleMessage()
    {
      MessageBox.Show("Robot is on Automatic mode.\nNo changes of configuration or control of SCM possible.");
    }

    /// <summary>
    /// A workpiece number of 0 is shown as "NOT VALID" in orange-red. Any other value, such as 3,
    /// shows as black digits.
    /// </summary>
    private void UpdateActiveWorkpiece()
    {
      byte bNr = _Glob.GetWorkpieceNo();
      if ( bNr > 0 )
      {
        lblActiveWorkpieceNumberValue.Text = bNr.ToString();
        lblActiveWorkpieceNumberValue.ForeColor = Color.Black;
      }
      else
      {
        lblActiveWorkpieceNumberValue.Text = "NOT VALID";
        lblActiveWorkpieceNumberValue.ForeColor = Color.OrangeRed;
      }
    }

    /// <summary>
    /// Each input of the current gripper with value 1 lights its LED. The error LED is a different
    /// control type and is set directly. Workpiece bits are skipped here and shown through
    /// UpdateActiveWorkpiece.
    /// </summary>
    private void UpdateView()
    {
      GripperInterface gip = _Glob.GetCurrentGripper();
      LEDwithText ledWithText = null;
      foreach (DIO dio in gip.Inputs)
      {
        bool b = (dio.value == 1) ? true : false;
        // Cleared on every pass so an input type with no LED does not set the LED matched in the
        // previous pass.
        ledWithText = null;
        switch (dio.type)
        {
          case E_DIO_TYPE.statIsClosed: ledWithText = ledIsClosed; break;
          case E_DIO_TYPE.statIsGripped: ledWithText = ledIsGripped; break;
          case E_DIO_TYPE.statUndefinedPos: ledWithText = ledIsUndefPos; break;
          case E_DIO_TYPE.statIsOpened: ledWithText = ledIsReleased; break;
          case E_DIO_TYPE.statMotorOn: ledWithText = ledIsMotorOn; break;
          case E_DIO_TYPE.statError: ledIsError.Value = b; break;
          case E_DIO_TYPE.statHomingOK: ledWithText = ledIsHomingOk; break;
          case E_DIO_TYPE.statActWorkpieceBit0: break;
          case E_DIO_TYPE.statActWorkpieceBit1: break;
          case E_DIO_TYPE.statActWorkpieceBit2: break;
          case E_DIO_TYPE.statActWorkpieceBit3: break;
        }
        if (ledWithText != null)
          ledWithText.Value = b;
      }
      UpdateButtonsColor();
      UpdateActiveWorkpiece();
    }

    /// <summary>
    /// Stops polling before the close path. The close is never cancelled.
    /// </summary>
    private void ManualMatch_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      timerUpdate.Enabled = false;
      OnCloseRequired();      
    }

    #endregion
    /// <summary>
    /// Unlike the other screen changes, this one leaves the timer running while the form is hidden.
    /// </summary>
    private void btnCustomizingIo_Click(object sender, EventArgs e)
    {
      CommandConnections cc = new CommandConnections();
      cc.Show();
      this.Enabled = false;
      this.Hide();
    }

    /// <summary>
    /// Index n in the list stands for workpiece n (see FillComboBox), so the index is sent as the
    /// number. Index 0 sends 0.
    /// </summary>
    private void cbxWpToSet_SelectedValueChanged(object sender, EventArgs e)
    {
      byte bNr=0;
      if (cbxWpToSet.SelectedIndex != 0)
      {
        bNr = Convert.ToByte(cbxWpToSet.SelectedIndex);
      }
      _Glob.SetWorkpiece(bNr);
    }

    private void btnViewConfig_Click(object sender, EventArgs e)
    {
      timerUpdate.Enabled = false;
      // Records this screen's name in Glob before Config opens.
      _Glob.QuerySubject = "ManualMatch";
      Config cfg = new Config();
      cfg.Show();
      this.Enabled = false;
      this.Hide();
    }

    #endregion
    /// <summary>
    /// Builds the layout. The combo item order sets the mode indices used elsewhere: 0 Basic, 1
    /// Advance, 2 Vacuum. The timer ticks every 1000 ms, and the form has no control box and stays
    /// on top.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualMatch));
      this.btnHoming = new System.Windows.Forms.Button();
      this.btnMotorOnOFF = new System.Windows.Forms.Button();
      this.btnRelease = new System.Windows.Forms.Button();
      this.btnReset = new System.Windows.Forms.Button();
      this.btnGrip = new System.Windows.Forms.Button();
      this.btnBack = new System.Windows.Forms.Button();
      this.lblCaption = new System.Windows.Forms.Label();
      this.btnNext = new System.Windows.Forms.Button();
      this.pb = new System.Windows.Forms.ProgressBar();
      this.combo = new System.Windows.Forms.ComboBox();
      this.timerUpdate = new System.Windows.Forms.Timer();
      this.btnCustomizingIo = new System.Windows.Forms.Button();
      this.lblWorpiece = new System.Windows.Forms.Label();
      this.cbxWpToSet = new System.Windows.Forms.ComboBox();
      this.lblActiveWorkpieceNumber = new System.Windows.Forms.Label();
      this.lblActiveWorkpieceNumberValue = new System.Windows.Forms.Label();
      this.ledIsError = new SOLTEREL.LEDREDwithText();
      this.ledIsHomingOk = new SOLTEREL.LEDwithText();
      this.ledIsMotorOn = new SOLTEREL.LEDwithText();
      this.ledIsUndefPos = new SOLTEREL.LEDwithText();
      this.ledIsClosed = new SOLTEREL.LEDwithText();
      this.ledIsReleased = new SOLTEREL.LEDwithText();
      this.ledIsGripped = new SOLTEREL.LEDwithText();
      this.btnViewConfig = new System.Windows.Forms.Button();
      this.pbLogo = new System.Windows.Forms.PictureBox();
      this.SuspendLayout();
      // 
      // btnHoming
      // 
      this.btnHoming.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnHoming.Font = new System.Drawing.Font("Tahoma", 11.0F, System.Drawing.FontStyle.Regular);
      this.btnHoming.Location = new System.Drawing.Point(236, 182);
      this.btnHoming.Name = "btnHoming";
      this.btnHoming.Size = new System.Drawing.Size(67, 33);
      this.btnHoming.TabIndex = 71;
      this.btnHoming.Text = "Homing";
      this.btnHoming.Click += new System.EventHandler(this.btnHoming_Click);
      // 
      // btnMotorOnOFF
      // 
      this.btnMotorOnOFF.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnMotorOnOFF.Font = new System.Drawing.Font("Tahoma", 11.0F, System.Drawing.FontStyle.Regular);
      this.btnMotorOnOFF.Location = new System.Drawing.Point(128, 182);
      this.btnMotorOnOFF.Name = "btnMotorOnOFF";
      this.btnMotorOnOFF.Size = new System.Drawing.Size(94, 33);
      this.btnMotorOnOFF.TabIndex = 70;
      this.btnMotorOnOFF.Text = "Motor on/off";
      this.btnMotorOnOFF.Click += new System.EventHandler(this.btnMotorOnOFF_Click);
      // 
      // btnRelease
      // 
      this.btnRelease.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnRelease.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
      this.btnRelease.Location = new System.Drawing.Point(400, 88);
      this.btnRelease.Name = "btnRelease";
      this.btnRelease.Size = new System.Drawing.Size(187, 70);
      this.btnRelease.TabIndex = 69;
      this.btnRelease.Text = "Release";
      this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
      // 
      // btnReset
      // 
      this.btnReset.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnReset.Font = new System.Drawing.Font("Tahoma", 11.0F, System.Drawing.FontStyle.Regular);
      this.btnReset.Location = new System.Drawing.Point(19, 182);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(95, 33);
      this.btnReset.TabIndex = 68;
      this.btnReset.Text = "Error+Warn";
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // btnGrip
      // 
      this.btnGrip.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnGrip.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
      this.btnGrip.Location = new System.Drawing.Point(50, 88);
      this.btnGrip.Name = "btnGrip";
      this.btnGrip.Size = new System.Drawing.Size(187, 70);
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
      this.lblCaption.Font = new System.Drawing.Font("Arial", 14.0F, System.Drawing.FontStyle.Regular);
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
      // combo
      // 
      this.combo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      this.combo.Items.Add("Basic");
      this.combo.Items.Add("Advance");
      this.combo.Items.Add("Vacuum");
      this.combo.Location = new System.Drawing.Point(262, 104);
      this.combo.Name = "combo";
      this.combo.Size = new System.Drawing.Size(116, 26);
      this.combo.TabIndex = 90;
      this.combo.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
      // 
      // timerUpdate
      // 
      this.timerUpdate.Interval = 1000;
      this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
      // 
      // btnCustomizingIo
      // 
      this.btnCustomizingIo.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnCustomizingIo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.btnCustomizingIo.Location = new System.Drawing.Point(152, 373);
      this.btnCustomizingIo.Name = "btnCustomizingIo";
      this.btnCustomizingIo.Size = new System.Drawing.Size(144, 36);
      this.btnCustomizingIo.TabIndex = 98;
      this.btnCustomizingIo.Text = "Customizing IOs";
      this.btnCustomizingIo.Click += new System.EventHandler(this.btnCustomizingIo_Click);
      // 
      // lblWorpiece
      // 
      this.lblWorpiece.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.lblWorpiece.Location = new System.Drawing.Point(316, 189);
      this.lblWorpiece.Name = "lblWorpiece";
      this.lblWorpiece.Size = new System.Drawing.Size(221, 22);
      this.lblWorpiece.Text = "Workpiece number to set:";
      // 
      // cbxWpToSet
      // 
      this.cbxWpToSet.Location = new System.Drawing.Point(537, 187);
      this.cbxWpToSet.Name = "cbxWpToSet";
      this.cbxWpToSet.Size = new System.Drawing.Size(85, 23);
      this.cbxWpToSet.TabIndex = 100;
      this.cbxWpToSet.SelectedValueChanged += new System.EventHandler(this.cbxWpToSet_SelectedValueChanged);
      // 
      // lblActiveWorkpieceNumber
      // 
      this.lblActiveWorkpieceNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.lblActiveWorkpieceNumber.Location = new System.Drawing.Point(28, 319);
      this.lblActiveWorkpieceNumber.Name = "lblActiveWorkpieceNumber";
      this.lblActiveWorkpieceNumber.Size = new System.Drawing.Size(350, 22);
      this.lblActiveWorkpieceNumber.Text = "Active workpiece number (inputs read):";
      // 
      // lblActiveWorkpieceNumberValue
      // 
      this.lblActiveWorkpieceNumberValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.lblActiveWorkpieceNumberValue.Location = new System.Drawing.Point(369, 319);
      this.lblActiveWorkpieceNumberValue.Name = "lblActiveWorkpieceNumberValue";
      this.lblActiveWorkpieceNumberValue.Size = new System.Drawing.Size(120, 22);
      this.lblActiveWorkpieceNumberValue.Text = "NOT VALID";
      // 
      // ledIsError
      // 
      this.ledIsError.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsError.LableText = "Error";
      this.ledIsError.Location = new System.Drawing.Point(29, 283);
      this.ledIsError.Name = "ledIsError";
      this.ledIsError.Size = new System.Drawing.Size(132, 20);
      this.ledIsError.TabIndex = 94;
      // 
      // ledIsHomingOk
      // 
      this.ledIsHomingOk.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsHomingOk.LableText = "HomingOK";
      this.ledIsHomingOk.Location = new System.Drawing.Point(325, 283);
      this.ledIsHomingOk.Name = "ledIsHomingOk";
      this.ledIsHomingOk.Size = new System.Drawing.Size(132, 20);
      this.ledIsHomingOk.TabIndex = 78;
      // 
      // ledIsMotorOn
      // 
      this.ledIsMotorOn.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsMotorOn.LableText = "MotorOn";
      this.ledIsMotorOn.Location = new System.Drawing.Point(177, 283);
      this.ledIsMotorOn.Name = "ledIsMotorOn";
      this.ledIsMotorOn.Size = new System.Drawing.Size(132, 20);
      this.ledIsMotorOn.TabIndex = 77;
      // 
      // ledIsUndefPos
      // 
      this.ledIsUndefPos.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsUndefPos.LableText = "OnUndefinedPos";
      this.ledIsUndefPos.Location = new System.Drawing.Point(473, 239);
      this.ledIsUndefPos.Name = "ledIsUndefPos";
      this.ledIsUndefPos.Size = new System.Drawing.Size(132, 20);
      this.ledIsUndefPos.TabIndex = 75;
      // 
      // ledIsClosed
      // 
      this.ledIsClosed.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsClosed.LableText = "IsClosed";
      this.ledIsClosed.Location = new System.Drawing.Point(29, 239);
      this.ledIsClosed.Name = "ledIsClosed";
      this.ledIsClosed.Size = new System.Drawing.Size(132, 20);
      this.ledIsClosed.TabIndex = 74;
      // 
      // ledIsReleased
      // 
      this.ledIsReleased.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsReleased.LableText = "IsReleased";
      this.ledIsReleased.Location = new System.Drawing.Point(177, 239);
      this.ledIsReleased.Name = "ledIsReleased";
      this.ledIsReleased.Size = new System.Drawing.Size(132, 20);
      this.ledIsReleased.TabIndex = 73;
      // 
      // ledIsGripped
      // 
      this.ledIsGripped.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
      this.ledIsGripped.LableText = "OnTeachPos";
      this.ledIsGripped.Location = new System.Drawing.Point(325, 239);
      this.ledIsGripped.Name = "ledIsGripped";
      this.ledIsGripped.Size = new System.Drawing.Size(132, 20);
      this.ledIsGripped.TabIndex = 72;
      // 
      // btnViewConfig
      // 
      this.btnViewConfig.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnViewConfig.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.btnViewConfig.Location = new System.Drawing.Point(345, 373);
      this.btnViewConfig.Name = "btnViewConfig";
      this.btnViewConfig.Size = new System.Drawing.Size(144, 36);
      this.btnViewConfig.TabIndex = 105;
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
      // ManualMatch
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
      this.Controls.Add(this.combo);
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
      this.Name = "ManualMatch";
      this.Text = "  Match Comfort App";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.ManualMatch_Load);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.ManualMatch_Closing);
      this.ResumeLayout(false);

    }


  }
}
