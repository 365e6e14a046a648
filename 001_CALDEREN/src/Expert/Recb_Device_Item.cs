/*
 * Shows one ejector module of the Recb device, chosen by the index passed to the constructor, and
 * lets the user switch its four control bits. On Load it fills the value display and the
 * status-word bits, and the control-word bits too when bControlWordVisible is true. It then
 * subscribes to events of the shared Recb_Interface instance and shows the last process data.
 * Input data goes from GetPdInEjector through UpdateView into the display, the status bits and the
 * status LED. Output data goes from GetDevicePDOValue through LoadLastPdoValues into the control
 * bits, and a click on a control bit goes back out through SetControlWordValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Constants;
using static CALDEREN.Description.GalneRel;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
  /// <summary>
  /// Implements ILanguageChangable so a parent can re-text it; ChangeFormLanguage passes the call
  /// on to the child panels that implement the same interface.
  /// </summary>
  public class Recb_Device_Item : UserControl, ILanguageChangable
  {
    private TableLayoutPanel tl_RecbDeviceItem;
    private StatusWordBits statusWordDeviceBits;
    private DisplayBox displayBoxDevice;
    private ControlWordBits controlWordDeviceBits;
    private Label lblItemName;
    private Layouts.StatusLedWithLabel devStatus;
    /// <summary>
    /// Shared singleton whose events outlive this control, which is why the handlers added in Load
    /// are removed on disposal.
    /// </summary>
    private Recb_Interface _recbInterface = Recb_Interface.GetInstance();
    private languages _lang = languages.GetInstance();
    /// <summary>
    /// Must be set before Load runs; when false, the control-word captions, bits and external
    /// vacuum and drop events are all skipped.
    /// </summary>
    public bool bControlWordVisible = true;
    /// <summary>
    /// Zero-based module index; it picks this module's data and filters the broadcast events, and
    /// is shown plus one in the title.
    /// </summary>
    private int _itemIndex = 0;
    private IContainer components = null;

    #region generated code
    public Recb_Device_Item(int index)
    {
      InitializeComponent();
      _itemIndex = index;
      // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
      Disposed += (s, e) =>
      {
        // Each removal builds a new delegate to the same method on this instance, and delegate
        // equality matches it to the one added in Recb_Device_Item_Load.
        _recbInterface.onDeviceStateChangedEvent -= new Recb_Interface.EventSomethigChanged(onDeviceStateChanged);
        _recbInterface.onVacuumOnEvent -= new Recb_Interface.EventSomethigChangedWithParam(onVacuumOnExtern);
        _recbInterface.onVacuumOffEvent -= new Recb_Interface.EventSomethigChangedWithParam(onVacuumOffExtern);
        _recbInterface.onSetDropEvent -= new Recb_Interface.EventBoolChangedWithParams(OnSetDropOffExtern);
      };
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
    /// Three columns of about 49, 2 and 49 percent: values top left, status bits top right, status
    /// LED in row 5 across all columns, control bits from row 6 on the right. Control-bit clicks
    /// are wired to SetControlWordValue through the activate and deactivate handlers.
    /// </summary>
    private void InitializeComponent()
    {
      this.tl_RecbDeviceItem = new TableLayoutPanel();
      this.lblItemName = new Label();
      this.controlWordDeviceBits = new ControlWordBits();
      this.statusWordDeviceBits = new StatusWordBits();
      this.displayBoxDevice = new DisplayBox();
      this.devStatus = new Layouts.StatusLedWithLabel();
      this.tl_RecbDeviceItem.SuspendLayout();
      this.SuspendLayout();
      // 
      // tl_RecbDeviceItem
      // 
      this.tl_RecbDeviceItem.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tl_RecbDeviceItem.ColumnCount = 3;
      this.tl_RecbDeviceItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.97959F));
      this.tl_RecbDeviceItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.040816F));
      this.tl_RecbDeviceItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.97959F));
      this.tl_RecbDeviceItem.Controls.Add(this.lblItemName, 0, 0);
      this.tl_RecbDeviceItem.Controls.Add(this.controlWordDeviceBits, 2, 6);
      this.tl_RecbDeviceItem.Controls.Add(this.statusWordDeviceBits, 2, 1);
      this.tl_RecbDeviceItem.Controls.Add(this.displayBoxDevice, 0, 1);
      this.tl_RecbDeviceItem.Controls.Add(this.devStatus, 0, 5);
      this.tl_RecbDeviceItem.Dock = DockStyle.Fill;
      this.tl_RecbDeviceItem.Location = new Point(0, 0);
      this.tl_RecbDeviceItem.Name = "tl_RecbDeviceItem";
      this.tl_RecbDeviceItem.RowCount = 12;
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.tl_RecbDeviceItem.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.tl_RecbDeviceItem.Size = new Size(670, 711);
      this.tl_RecbDeviceItem.TabIndex = 2;
      // 
      // lblItemName
      // 
      this.lblItemName.AutoSize = true;
      this.tl_RecbDeviceItem.SetColumnSpan(this.lblItemName, 3);
      this.lblItemName.Dock = DockStyle.Fill;
      this.lblItemName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblItemName.ForeColor = Color.White;
      this.lblItemName.Location = new Point(3, 0);
      this.lblItemName.Name = "lblItemName";
      this.lblItemName.Size = new Size(664, 35);
      this.lblItemName.TabIndex = 38;
      this.lblItemName.Text = "item";
      this.lblItemName.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // controlWordDeviceBits
      // 
      this.controlWordDeviceBits.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.controlWordDeviceBits.BackColor = Color.FromArgb(56, 56, 56);
      this.controlWordDeviceBits.BitsCounter = 0;
      this.controlWordDeviceBits.Dock = DockStyle.Fill;
      this.controlWordDeviceBits.Location = new Point(345, 393);
      this.controlWordDeviceBits.Margin = new Padding(4);
      this.controlWordDeviceBits.Name = "controlWordDeviceBits";
      this.tl_RecbDeviceItem.SetRowSpan(this.controlWordDeviceBits, 4);
      this.controlWordDeviceBits.Size = new Size(321, 240);
      this.controlWordDeviceBits.TabIndex = 7;
      this.controlWordDeviceBits.onActivateEvent += new ControlWordBits.MouseEvent(this.controlWordDeviceBits_onActivateEvent);
      this.controlWordDeviceBits.onDeactivateEvent += new ControlWordBits.MouseEvent(this.controlWordDeviceBits_onDeactivateEvent);
      // 
      // statusWordDeviceBits
      // 
      this.statusWordDeviceBits.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.statusWordDeviceBits.BackColor = Color.FromArgb(56, 56, 56);
      this.statusWordDeviceBits.BitsCounter = 0;
      this.statusWordDeviceBits.Dock = DockStyle.Fill;
      this.statusWordDeviceBits.Location = new Point(345, 39);
      this.statusWordDeviceBits.Margin = new Padding(4);
      this.statusWordDeviceBits.Name = "statusWordDeviceBits";
      this.tl_RecbDeviceItem.SetRowSpan(this.statusWordDeviceBits, 3);
      this.statusWordDeviceBits.Size = new Size(321, 240);
      this.statusWordDeviceBits.TabIndex = 6;
      // 
      // displayBoxDevice
      // 
      this.displayBoxDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.displayBoxDevice.BackColor = Color.FromArgb(56, 56, 56);
      this.displayBoxDevice.Dock = DockStyle.Fill;
      this.displayBoxDevice.Location = new Point(4, 39);
      this.displayBoxDevice.Margin = new Padding(4);
      this.displayBoxDevice.Name = "displayBoxDevice";
      this.tl_RecbDeviceItem.SetRowSpan(this.displayBoxDevice, 3);
      this.displayBoxDevice.Size = new Size(320, 240);
      this.displayBoxDevice.TabIndex = 1;
      // 
      // devStatus
      // 
      this.devStatus.BackColor = Color.FromArgb(56, 56, 56);
      this.tl_RecbDeviceItem.SetColumnSpan(this.devStatus, 3);
      this.devStatus.Dock = DockStyle.Fill;
      this.devStatus.Font = new Font("Microsoft Sans Serif", 9F);
      this.devStatus.ForeColor = Color.White;
      this.devStatus.Location = new Point(2, 320);
      this.devStatus.Margin = new Padding(2);
      this.devStatus.Name = "devStatus";
      this.devStatus.Size = new Size(666, 67);
      this.devStatus.TabIndex = 40;
      this.devStatus.Text = "statusLedWithLabel1";
      this.devStatus.Value = 0;
      // 
      // Recb_Device_Item
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.BackColor = Color.FromArgb(56, 56, 56);
      this.Controls.Add(this.tl_RecbDeviceItem);
      this.Name = "Recb_Device_Item";
      this.Size = new Size(670, 711);
      this.Load += new EventHandler(this.Recb_Device_Item_Load);
      this.VisibleChanged += new EventHandler(this.Recb_Device_Item_VisibleChanged);
      this.Resize += new EventHandler(this.Recb_Device_Item_Resize);
      this.tl_RecbDeviceItem.ResumeLayout(false);
      this.tl_RecbDeviceItem.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Each state pairs a colour and localised text with a number from 0 to 3; UpdateView sets
    /// devStatus.Value from DeviceStatus cast to int.
    /// </summary>
    private List<Layouts.StatusLedWithLabel.StateItem> GetListOfStates()
    {
      List<Layouts.StatusLedWithLabel.StateItem> items = new List<Layouts.StatusLedWithLabel.StateItem>();
      items.Add(new Layouts.StatusLedWithLabel.StateItem(LayoutConstants.clrGreen, _lang.GetLanguageText("localisetiontext_Recb_Device_is_working_optimally"),0));
      items.Add(new Layouts.StatusLedWithLabel.StateItem(LayoutConstants.clrYellow, _lang.GetLanguageText("localisetiontext_Recb_Device_is_working_but_warnings"),1));
      items.Add(new Layouts.StatusLedWithLabel.StateItem(LayoutConstants.clrOrange, _lang.GetLanguageText("localisetiontext_Recb_Device_is_working_severe_warnings"),2));
      items.Add(new Layouts.StatusLedWithLabel.StateItem(LayoutConstants.clrRed, _lang.GetLanguageText("localisetiontext_Recb_Device_is_not_working_properly"),3));
      return items;
    }

    /// <summary>
    /// Caption indexes 0 to 3 and 0 to 2 must match the bit and entry numbers added in
    /// Recb_Device_Item_Load. With _itemIndex 0 the title ends in " 1".
    /// </summary>
    public void ChangeFormLanguage()
    {
      lblItemName.Text = _lang.GetLanguageText("localisetiontext_Ejector_module") + " " + (_itemIndex + 1).ToString();
      if(bControlWordVisible)
      {
        controlWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_Vacuum"));
        controlWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_Drop_Off"));
        controlWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_Control_Mode_Recb"));
        controlWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_CM_Autoset"));
      }
      statusWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_State_SP1_control"));
      statusWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_State_SP2_part_present"));
      statusWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_State_SP3_part_detached"));
      statusWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_CM_Autoset_Ack"));
      displayBoxDevice.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_System_vacuum"));
      displayBoxDevice.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_Errors"));
      displayBoxDevice.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_Warnings"));
      // Re-lays the display after its captions change.
      displayBoxDevice.ResizeControls();

      // The state list is rebuilt so the LED texts follow the new language.
      devStatus.SetListOfStates(GetListOfStates());

      foreach (var item in this.Controls)
      {
        if (item is ILanguageChangable)
        {
          (item as ILanguageChangable).ChangeFormLanguage();
          (item as Control).Invalidate();
        }
      }
      // This second loop reaches the panels placed inside the table, which the first loop over
      // this control's own children does not.
      foreach (var item in tl_RecbDeviceItem.Controls)
      {
        if (item is ILanguageChangable)
        {
          (item as ILanguageChangable).ChangeFormLanguage();
          (item as Control).Invalidate();
        }
      }
    }

    /// <summary>
    /// The order is: build the lists, subscribe, then fill in the last known values, so the view is
    /// not empty until the first event arrives.
    /// </summary>
    private void Recb_Device_Item_Load(object sender, EventArgs e)
    {
      ChangeFormLanguage();

      // Clearing first keeps the list to just the three entries added below.
      displayBoxDevice.ClearList();
      displayBoxDevice.lblForeColor = Color.White;
      // Entry ids 0, 1 and 2 follow the order of the strings that UpdateView passes to UpdateList.
      displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, _lang.GetLanguageText("localisetiontext_System_vacuum"), "0"));
      displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(1, _lang.GetLanguageText("localisetiontext_Errors"), "0"));
      displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(2, _lang.GetLanguageText("localisetiontext_Warnings"), "0"));
      displayBoxDevice.CreateListView();

      statusWordDeviceBits.ClearList();
      Color clrInactive = Color.FromArgb(141,141,143);
      Color clrWarning = Color.FromArgb(223,147,49);
      Color clrError = Color.FromArgb(223,49,49);
      statusWordDeviceBits._lblForeColor = Color.White;
      statusWordDeviceBits.indexLabelVisible = false;
      // UpdateView packs SP1, SP2, SP3 and CMAutoset into the masks 0x1, 0x2, 0x4 and 0x8 in this
      // same order.
      statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_State_SP1_control"), LayoutConstants.clrGreen, clrInactive));
      statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_State_SP2_part_present"), LayoutConstants.clrGreen, clrInactive));
      statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_State_SP3_part_detached"), LayoutConstants.clrGreen, clrInactive));
      statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_CM_Autoset_Ack"), LayoutConstants.clrGreen, clrInactive));
      statusWordDeviceBits.CreateListView();

      if(bControlWordVisible)
      {
        controlWordDeviceBits.ClearList();
        Color clrGold = Color.Gold;
        Color clrTmgBlue = Color.FromArgb(0, 134, 205);
        controlWordDeviceBits.indexLabelVisible = false;
        controlWordDeviceBits._lblForeColor = Color.White;
        // Bit numbers 0 to 3 are the indexes that SetControlWordValue maps to vacuum, drop,
        // control mode and autoset.
        controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(0, _lang.GetLanguageText("localisetiontext_Vacuum"), clrGold, clrTmgBlue, 0x0001, 0, true));
        controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(1, _lang.GetLanguageText("localisetiontext_Drop_Off"), clrGold, clrTmgBlue, 0x0002, 0, true));
        controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(2, _lang.GetLanguageText("localisetiontext_Control_Mode_Recb"), clrGold, clrTmgBlue, 0x0004, 0, true));
        controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(3, _lang.GetLanguageText("localisetiontext_CM_Autoset"), clrGold, clrTmgBlue, 0x0008, 0, true));
        controlWordDeviceBits.CreateListView();
      }

      devStatus.SetListOfStates(GetListOfStates());

      // Subscribed here rather than in the constructor; the Disposed handler and
      // Recb_Device_Item_VisibleChanged remove these.
      _recbInterface.onDeviceStateChangedEvent += new Recb_Interface.EventSomethigChanged(onDeviceStateChanged);
      _recbInterface.onVacuumOnEvent += new Recb_Interface.EventSomethigChangedWithParam(onVacuumOnExtern);
      _recbInterface.onVacuumOffEvent += new Recb_Interface.EventSomethigChangedWithParam(onVacuumOffExtern);
      _recbInterface.onSetDropEvent += new Recb_Interface.EventBoolChangedWithParams(OnSetDropOffExtern);
      LoadLastPdoValues();
      UpdateView();
    }

    /// <summary>
    /// Refreshes both the output bits and the inputs; ExternUpdateViewCmd refreshes only the
    /// inputs.
    /// </summary>
    public void onHMIStateExtern()
    {
      LoadLastPdoValues();
      UpdateView();
    }
    /// <summary>
    /// The event is raised for every module, so only the one whose index matches reacts. The drop
    /// bit takes the value as it is, with no NC inversion.
    /// </summary>
    private void OnSetDropOffExtern(bool value, int index)
    {
      if (bControlWordVisible && index == _itemIndex)
      {
        controlWordDeviceBits.SetBitAsActive(value, 1);
        Console.WriteLine("--->  param Drop Off = " + value.ToString());
      }
    }

    /// <summary>
    /// Vacuum off clears bit 0 for an NC device and sets it for any other type; onVacuumOnExtern
    /// does the reverse.
    /// </summary>
    private void onVacuumOffExtern(int index)
    {
      if (bControlWordVisible && index == _itemIndex)
      {
        bool value = _recbInterface.recbType == E_RecbType.NC ? false : true;
        controlWordDeviceBits.SetBitAsActive(value, 0);
      }
    }
    private void onVacuumOnExtern(int index)
    {
      if (bControlWordVisible && index == _itemIndex)
      {
        bool value = _recbInterface.recbType == E_RecbType.NC ? true : false;
        controlWordDeviceBits.SetBitAsActive(value, 0);
      }
    }
    /// <summary>
    /// A hidden item is not refreshed here; it catches up in Recb_Device_Item_VisibleChanged when
    /// it is shown again.
    /// </summary>
    private void onDeviceStateChanged()
    {
      if (Visible && !Disposing)
      {
        UpdateView();
      }
    }
    public void ExternUpdateViewCmd()
    {
      UpdateView();
    }
    private void UpdateView()
    {
      // A null result leaves the previous values on screen.
      PdInEjector pdInLastRead = _recbInterface.GetPdInEjector(_itemIndex);

      if (pdInLastRead != null)
      {
        displayBoxDevice.UpdateList(new string[] { pdInLastRead.Vacuum.ToString(), pdInLastRead.Errors.ToString(), pdInLastRead.Warnings.ToString() });
        uint statusWord = 0;
        // Example: part present plus autoset gives 0x0002 | 0x0008 = 0x000A.
        if (pdInLastRead.SP1AirSavingFunction) statusWord |= 0x0001;
        if (pdInLastRead.SP2PartPresent) statusWord |= 0x0002;
        if (pdInLastRead.SP3PartDetached) statusWord |= 0x0004;
        if (pdInLastRead.CMAutoset) statusWord |= 0x0008;
        statusWordDeviceBits.UpdateList(statusWord);
        devStatus.Value = (int)pdInLastRead.DeviceStatus;
      }
    }
    /// <summary>
    /// Only RECB_1C and RECB_2C profiles touch the control bits. If no output data is returned
    /// under those profiles, all four bits are cleared.
    /// </summary>
    private void LoadLastPdoValues()
    {
      PdOutEjector pdOutLastRead = (PdOutEjector)_recbInterface.GetDevicePDOValue(_itemIndex);

      if (_recbInterface.deviceProfile == E_DEVICE_PROFILES.RECB_1C ||
          _recbInterface.deviceProfile == E_DEVICE_PROFILES.RECB_2C)
      {
        bool drop = false;
        bool vac = false;
        bool ctrlMode = false;
        bool cmAuto = false;
        if (pdOutLastRead != null)
        {
          drop = pdOutLastRead.BlowOff;
          // Same NC inversion as the vacuum events: for NC the bit follows VacuumOnOff, otherwise
          // its negation.
          vac = _recbInterface.recbType == E_RecbType.NC ? pdOutLastRead.VacuumOnOff : !pdOutLastRead.VacuumOnOff;
          ctrlMode = pdOutLastRead.SettingMode;
          cmAuto = pdOutLastRead.CMAutoset;
        }

        if (bControlWordVisible)
        {
          controlWordDeviceBits.SetBitAsActive(vac, 0);
          controlWordDeviceBits.SetBitAsActive(drop, 1);
          controlWordDeviceBits.SetBitAsActive(ctrlMode, 2);
          controlWordDeviceBits.SetBitAsActive(cmAuto, 3);
        }
      }
    }
    private void Recb_Device_Item_Resize(object sender, EventArgs e)
    {
      // A zero client size, for example while minimised, would give a zero font size, so it is
      // skipped.
      if (ClientSize == new Size(0, 0))
        return;
      // Scales against a 584-pixel reference height: at 711 pixels the factor is about 1.217,
      // giving a font of about 19.5 instead of 16.
      float factorY = ClientSize.Height / 584f;
      float baseFontSize = 16.0f * factorY;
      Font _textfont = ControlsUtilityFunktions.CreateNewFont(baseFontSize);
      devStatus.Font = _textfont;

    }

    private void Recb_Device_Item_VisibleChanged(object sender, EventArgs e)
    {
      // Reloads both outputs and inputs each time the item becomes visible, since
      // onDeviceStateChanged skips hidden items.
      if (Visible && !Disposing)
      {
        LoadLastPdoValues();
        UpdateView();
      }
      if (Disposing)
      {
        _recbInterface.onDeviceStateChangedEvent -= new Recb_Interface.EventSomethigChanged(onDeviceStateChanged);
        _recbInterface.onVacuumOnEvent -= new Recb_Interface.EventSomethigChangedWithParam(onVacuumOnExtern);
        _recbInterface.onVacuumOffEvent -= new Recb_Interface.EventSomethigChangedWithParam(onVacuumOffExtern);
        _recbInterface.onSetDropEvent -= new Recb_Interface.EventBoolChangedWithParams(OnSetDropOffExtern);
      }
    }

    /// <summary>
    /// A value of 1 means true and anything else means false; an index outside 0 to 3 is ignored.
    /// The command goes to this module's _itemIndex.
    /// </summary>
    private void SetControlWordValue(int index, int value)
    {
      switch (index)
      {
        case 0: _recbInterface.SetVacuumCmd(value == 1,_itemIndex); break;
        case 1: _recbInterface.SetDrop(value == 1,_itemIndex); break;
        case 2: _recbInterface.SetCtrlMode(value == 1, _itemIndex); break;
        case 3: _recbInterface.SetCMAutoset(value == 1, _itemIndex); break;
        default: break;
      }
    }
    /// <summary>
    /// Activating a bit sends 1 and deactivating sends 0, both through SetControlWordValue.
    /// </summary>
    private void controlWordDeviceBits_onActivateEvent(int index)
    {
      SetControlWordValue(index, 1);
    }
    private void controlWordDeviceBits_onDeactivateEvent(int index)
    {
      SetControlWordValue(index, 0);
    }
  }
}
