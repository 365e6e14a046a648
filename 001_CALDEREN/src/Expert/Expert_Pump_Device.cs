/*
 * Shows and drives the live state of one pump device: a value box for the two EPC values and the
 * device status, status-word and extended-status bit indicators, a control-word bit panel, a
 * diagnosis text, a device image and a four-position EPC selector. Load builds every bit list for
 * the device type reported by the shared pump interface, subscribes to that interface's events and
 * then fills the views from its current fields. Later device-state and EPC-selection events
 * repaint through UpdateView, while vacuum and drop-off events each flip a single control-word
 * bit. User input runs the other way: toggling a control-word bit or clicking the selector calls
 * the matching setter on the pump interface. The event handlers are removed on Disposed, and again
 * from VisibleChanged while disposing, because the pump interface outlives this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Themes;

namespace CALDEREN.Expert
{
    public partial class Expert_Pump_Device : UserControl, Interfaces.ILanguageChangable
    {
        /// <summary>
        /// Singleton shared by every instance of this control and by the rest of the program. Its
        /// events keep references back to this control until the handlers are removed, which is why
        /// Load pairs each subscription with a removal on Disposed.
        /// </summary>
        private Interfaces.Pump_Interface _pumpInterface = Interfaces.Pump_Interface.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// When false, the control-word list is never built or captioned, and external vacuum,
        /// drop-off and stored PDO values are not mirrored into it. Load reads it once, so it must
        /// be set before the control is first loaded; changing it later only affects the checks
        /// made in each handler call.
        /// </summary>
        public bool bControlWordVisible = true;

        public Expert_Pump_Device()
        {
            InitializeComponent();

            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;


            // Theme colours replace the colours set in InitializeComponent, so this block must run
            // after it; the border width of 2 likewise replaces the designer value of 3.
            multiSwitchEPC.TogglerColor = Themes.Theme.pelvetix_primary_independed;
            multiSwitchEPC.ForeColor = Themes.Theme.pelvetix_text_primary_independed;
            multiSwitchEPC.BackColor = Themes.Theme.background_independed;
            multiSwitchEPC.BackColorON = Themes.Theme.background_independed;
            multiSwitchEPC.BorderColor = Themes.Theme.pelvetix_boarder_independed;
            multiSwitchEPC.BorderWidth = 2;
            multiSwitchEPC.Margin = new Padding(0, 0, 0, 0);

            InitializeModeControl();
        }

        /// <summary>
        /// Fills the selector with four items whose position equals the EPC number and whose text
        /// is "EPC" followed by that number. Load relies on the position when it copies
        /// EPC_Value_Selection into SelectedIndex, and SelectEPC relies on the text when it strips
        /// the prefix to get the number back.
        /// </summary>
        void InitializeModeControl()
        {
            multiSwitchEPC.ClearItems();
            multiSwitchEPC.AddItem("EPC0");
            multiSwitchEPC.AddItem("EPC1");
            multiSwitchEPC.AddItem("EPC2");
            multiSwitchEPC.AddItem("EPC3");
            // Index 0 is only a starting selection; Load overwrites it with the pump interface's
            // current EPC selection.
            multiSwitchEPC.SelectedIndex = 0;
        }

        /// <summary>
        /// Reapplies every caption from the language table. Bits 0 to 4 of the status and extended
        /// lists are captioned the same way for all devices, while the upper bits depend on the
        /// masked device id. For a device that is neither GALDELIA_ECBPMi nor GALDELIA_ECBPi,
        /// extended bits 5 to 7 are left as they were.
        /// </summary>
        public void ChangeFormLanguage()
        {
            // The EPC legend captions depend on the current EPC selection, so they are rebuilt by
            // the shared helper and not set here.
            ChangeEpcLegendTextLanguage();

            if (bControlWordVisible)
            {
                controlWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_Vacuum"));
                controlWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_Drop_Off"));
                controlWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_Control_Mode"));
                controlWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_CM_Autoset"));

                // Control-word bits 4 to 6 are captioned only for GALDELIA_ECBPMi; Load adds those
                // bits to the list only under the same check.
                if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
                {
                    controlWordDeviceBits.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_Enable_freedrive"));
                    controlWordDeviceBits.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_Set_error_robot"));
                    controlWordDeviceBits.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_Set_warning_robot"));
                }
            }

            // StatusWord
            statusWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_State_Signal_H2"));
            statusWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_State_Signal_H1"));
            statusWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_CM_Autoset") );
            statusWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_State_Signal_EPC_select_ack"));
            statusWordDeviceBits.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_State_Signal_H3"));

            if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
            {
                statusWordDeviceBits.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_State_Signal_Freedrive_activated"));
                statusWordDeviceBits.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_State_Signal_Freedrive_desired"));
            }

            // Extended StatusBits
            statBitsExt.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_State_H1_under_H2"));
            statBitsExt.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_State_EvacTime_above_limit"));
            statBitsExt.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_State_Leakage_above_limit"));
            statBitsExt.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_State_H1_not_reached"));
            statBitsExt.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_State_FreeFlow_vac_to_high"));
            // Extended bits 5 to 7 carry different captions for the two device types, mirroring
            // the list that Load builds.
            if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
            {
                statBitsExt.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_State_Warning_Robot"));
                statBitsExt.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_State_Vac_under_H2"));
                statBitsExt.ChangeBitCaption(7, _lang.GetLanguageText("localisetiontext_State_reserved"));
            }
            else if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPi)
            {
                statBitsExt.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_State_US_voltage_outside_range"));
                statBitsExt.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_State_UA_voltage_outside_range"));
                statBitsExt.ChangeBitCaption(7, _lang.GetLanguageText("localisetiontext_State_Overtemperature"));
            }


            // As laid out by InitializeComponent, the direct children hold only tl_PumpMonitor.
            // The second loop is therefore what reaches the language-aware controls placed in the
            // table; each of them gets its own ChangeFormLanguage call and a repaint.
            foreach (Control control in Controls)
            {
                if (control is Interfaces.ILanguageChangable)
                {
                    (control as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }

            foreach (Control control in tl_PumpMonitor.Controls)
            {
                if (control is Interfaces.ILanguageChangable)
                {
                    (control as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }
        }

        /// <summary>
        /// Builds every list, subscribes to the pump interface and fills in the current values. The
        /// order matters: the lists must exist before LoadLastPdoValues and UpdateView write bit
        /// states into them.
        /// </summary>
        private void Expert_Pump_Device_Load(object sender, EventArgs e)
        {
            // Captions this call sets on the bit lists are replaced when the lists are cleared and
            // rebuilt below, which fetch the same texts again; the child controls keep what it
            // set.
            ChangeFormLanguage();

            // ************ Device monitor ***********

            displayBoxDevice.ClearList();
            displayBoxDevice.lblForeColor = Color.White;
            // Rows 0 and 1 show the two EPC values, whose meaning changes with the EPC selection.
            // ChangeEpcLegendTextLanguage renames them later, so these first captions hold only
            // until then.
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, _lang.GetLanguageText("localisetiontext_EPC_Value_1"), "0"));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(1, _lang.GetLanguageText("localisetiontext_EPC_Value_2"), "0"));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(2, _lang.GetLanguageText("localisetiontext_Device_Status"), "0"));
            displayBoxDevice.CreateListView();

            statusWordDeviceBits.ClearList();
            // Status-word bits light in activeColor when set; the extended bits below use
            // errorColor when set. Both lists show passiveColor for a cleared bit.
            Color activeColor = Color.FromArgb(1, 255, 19);
            Color passiveColor = Color.FromArgb(141, 141, 143);
            Color warningColor = Color.FromArgb(223, 147, 49);
            Color errorColor = Color.FromArgb(223, 49, 49);

            statusWordDeviceBits._lblForeColor = Color.White;
            statusWordDeviceBits.indexLabelVisible = false;

            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_State_Signal_H2"), activeColor, passiveColor));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_State_Signal_H1"), activeColor, passiveColor));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_CM_Autoset"), activeColor, passiveColor));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_State_Signal_EPC_select_ack"), activeColor, passiveColor));
            statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(4, _lang.GetLanguageText("localisetiontext_State_Signal_H3"), activeColor, passiveColor));

            // Bits 5 and 6 are added only for GALDELIA_ECBPMi, matching the bits UpdateView packs
            // into valSB under the same check; every other device shows five bits.
            if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
            {
                statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_State_Signal_Freedrive_activated"), activeColor, passiveColor));
                statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_State_Signal_Freedrive_desired"), activeColor, passiveColor));
            }

            statusWordDeviceBits.CreateListView();

            // Anzahl der Bits. Diese werden in 2 Bytes aufgeteilt. Ist das 2. Byte nicht belegt bleibt der Rest der Zeile leer
            int cntSpan = 4;
            // Row span grows with the bit count. With BitsCounter at 5, the first test gives 2
            // rows; at 7 the second test gives 3 rows; 10 or more keeps 4.
            if (statusWordDeviceBits.BitsCounter < 6) { cntSpan = 2; }
            else if (statusWordDeviceBits.BitsCounter < 10) { cntSpan = 3; }
            // The control is looked up by its Name, so the designer Name must stay equal to this
            // string.
            tl_PumpMonitor.SetRowSpan(tl_PumpMonitor.Controls["statusWordDeviceBits"], cntSpan);

            
            // Vorerst werden die ExtStatusBits nur angezeigt wenn EPC 1 angewählt wird:
            statBitsExt.Visible = (_pumpInterface.EPC_Value_Selection == 1);
            // The list is built even while hidden, so it is ready as soon as UpdateView shows it
            // for EPC 1.
            statBitsExt.ClearList();
            statBitsExt._lblForeColor = Color.White;
            statBitsExt.indexLabelVisible = false;
            statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_State_H1_under_H2"), errorColor, passiveColor));
            statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_State_EvacTime_above_limit"), errorColor, passiveColor));
            statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_State_Leakage_above_limit"), errorColor, passiveColor));
            statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_State_H1_not_reached"), errorColor, passiveColor));
            statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(4, _lang.GetLanguageText("localisetiontext_State_FreeFlow_vac_to_high"), errorColor, passiveColor));
            // The three upper extended bits mean different things on the two device types; any
            // other device gets only bits 0 to 4.
            if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
            {
                statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_State_Warning_Robot"), errorColor, passiveColor));
                statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_State_Vac_under_H2"), errorColor, passiveColor));
                statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(7, _lang.GetLanguageText("localisetiontext_State_reserved"), errorColor, passiveColor));
            }
            else if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPi)
            {
                statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_State_US_voltage_outside_range"), errorColor, passiveColor));
                statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_State_UA_voltage_outside_range"), errorColor, passiveColor));
                statBitsExt.AddBitToList(new StatusWordBits.StatusWordBit(7, _lang.GetLanguageText("localisetiontext_State_Overtemperature"), errorColor, passiveColor));
            }

            statBitsExt.CreateListView();

            if (bControlWordVisible)
            {
                // Bit number 2 is not added, so the list holds bits 0, 1 and 3, plus bits 4 to 6
                // on GALDELIA_ECBPMi. The hex argument of each entry equals 1 shifted left by its
                // bit number; for example, bit 3 uses 0x08.
                controlWordDeviceBits.ClearList();
                Color activeColorControlBits = Color.Gold;
                Color passiveColorControlBits = Color.FromArgb(0, 134, 205);

                controlWordDeviceBits.indexLabelVisible = false;
                controlWordDeviceBits._lblForeColor = Color.White;
                controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(0, _lang.GetLanguageText("localisetiontext_Vacuum"), activeColorControlBits, passiveColorControlBits, 0x01, 0, true));
                controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(1, _lang.GetLanguageText("localisetiontext_Drop_Off"), activeColorControlBits, passiveColorControlBits, 0x02, 0, true));
                controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(3, _lang.GetLanguageText("localisetiontext_CM_Autoset"), activeColorControlBits, passiveColorControlBits, 0x08, 0, true));
                if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
                {
                    controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(4, _lang.GetLanguageText("localisetiontext_Enable_freedrive"), activeColorControlBits, passiveColorControlBits, 0x10, 0, true));
                    controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(5, _lang.GetLanguageText("localisetiontext_Set_error_robot"), activeColorControlBits, passiveColorControlBits, 0x20, 0, true));
                    controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(6, _lang.GetLanguageText("localisetiontext_Set_warning_robot"), activeColorControlBits, passiveColorControlBits, 0x40, 0, true));
                }
                controlWordDeviceBits.CreateListView();

                // Anzahl der Bits. Diese werden in 2 Bytes aufgeteilt. Ist das 2. Byte nicht belegt bleibt der Rest der Zeile leer
                int cntControlSpan = 4;
                // Row span for the control word: with BitsCounter at 3 the first test gives 1 row,
                // at 4 it gives 2, at 5 or 6 it gives 3, and 7 or more keeps 4. As with the status
                // list, the lookup depends on the control's Name.
                if (controlWordDeviceBits.BitsCounter < 4) { cntControlSpan = 1; }
                else if (controlWordDeviceBits.BitsCounter < 5) { cntControlSpan = 2; }
                else if (controlWordDeviceBits.BitsCounter < 7) { cntControlSpan = 3; }
                tl_PumpMonitor.SetRowSpan(tl_PumpMonitor.Controls["controlWordDeviceBits"], cntControlSpan);
            }
            pbDeviceImage.BackColor = Themes.Theme.background_independed;
            // The image is whatever the pump interface holds at load time; no later handler in
            // this control replaces it.
            pbDeviceImage.Image = _pumpInterface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();


            // Each handler is added once per Load. Because the pump interface is a singleton,
            // every live instance of this control receives these events until it removes its
            // handlers.
            _pumpInterface.onDeviceStateChangedEvent += new Interfaces.Pump_Interface.EventSomethigChanged(onDeviceStateChanged);
            _pumpInterface.onVacuumOnEvent += new Interfaces.Pump_Interface.EventSomethigChanged(onVacuumOnExtern);
            _pumpInterface.onVacuumOffEvent += new Interfaces.Pump_Interface.EventSomethigChanged(onVacuumOffExtern);
            _pumpInterface.onSetDropEvent += new Interfaces.Pump_Interface.EventSomethigChangedWithParam(OnSetDropOffExtern);
            _pumpInterface.onEpcSelectEvent += new Interfaces.Pump_Interface.EventSomethigChangedWithParam(OnEpcSelected);
            // Mono raises no VisibleChanged while a control is disposed: the handlers end with it.
            Disposed += (s, args) => { _pumpInterface.onDeviceStateChangedEvent -= onDeviceStateChanged; _pumpInterface.onVacuumOnEvent -= onVacuumOnExtern;
                // Removing a handler that is no longer attached does nothing for a C# event, so
                // running both this removal and the one in Expert_Pump_Device_VisibleChanged
                // raises no error.
                _pumpInterface.onVacuumOffEvent -= onVacuumOffExtern; _pumpInterface.onSetDropEvent -= OnSetDropOffExtern; _pumpInterface.onEpcSelectEvent -= OnEpcSelected; };

            // The selector index equals the EPC number because of the item order in
            // InitializeModeControl.
            multiSwitchEPC.SelectedIndex = _pumpInterface.EPC_Value_Selection;
            // The legends are rebuilt from EPC_Value_Selection on the pump interface, not from the
            // selector.
            ChangeEpcLegendTextLanguage();

            // Stored PDO values are loaded before UpdateView, so the control-word panel shows the
            // last commanded bits on first display.
            LoadLastPdoValues();
            UpdateView();

        }

        /// <summary>
        /// Picks the captions for rows 0 and 1 from the pump's current EPC selection. For example,
        /// selection 2 labels row 0 with the leakage of the last suction and row 1 with the last
        /// measured free-flow vacuum. Selection 0, and any value outside 1 to 3, falls to the
        /// default pair.
        /// </summary>
        private void ChangeEpcLegendTextLanguage()
        {
            // Die Beschriftung der EPC-Values hängt von dem angewählten EPC ab.
            // Umbennen und Language muss in zwei Fkt gemacht werden, da sie inder Fkt onEpcSelected schon aufgerufen werden
            // obwohl multiSwitchEPC noch gar nicht gesetzt wurde.
            string _EPC_Legend1 = string.Empty;
            string _EPC_Legend2 = string.Empty;
            switch (_pumpInterface.EPC_Value_Selection)
            {
                case 1:
                    _EPC_Legend1 = _lang.GetLanguageText("localisetiontext_CM_Warnings");
                    _EPC_Legend2 = _lang.GetLanguageText("localisetiontext_Evacuation_time_t1");
                    break;
                case 2:
                    _EPC_Legend1 = _lang.GetLanguageText("localisetiontext_Leakege_of_last_suction");
                    _EPC_Legend2 = _lang.GetLanguageText("localisetiontext_Last_measured_free_flow_vacuum");
                    break;
                case 3:
                    _EPC_Legend1 = _lang.GetLanguageText("localisetiontext_Primary_supply_voltage");
                    _EPC_Legend2 = _lang.GetLanguageText("localisetiontext_Energy_Consumption_of_last_suction");
                    break;
                case 0:
                default:
                    _EPC_Legend1 = _lang.GetLanguageText("localisetiontext_Actual_power");
                    _EPC_Legend2 = _lang.GetLanguageText("localisetiontext_System_vacuum");
                    break;
            }
            displayBoxDevice.ChangeBitCaption(0, _EPC_Legend1);
            displayBoxDevice.ChangeBitCaption(1, _EPC_Legend2);
            displayBoxDevice.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_Device_Status"));
            // ResizeControls runs after all three captions are set, so the layout is computed from
            // the new texts.
            displayBoxDevice.ResizeControls();
        }

        /// <summary>
        /// The param is ignored and the selection is read back from the pump interface, so the
        /// interface has to store the new selection before it raises this event.
        /// </summary>
        void OnEpcSelected(int param)
        {
            ChangeEpcLegendTextLanguage();
            UpdateView();
        }

        void HideExtState()
        {
            statBitsExt.Visible = false;
        }

        /// <summary>
        /// Showing also refreshes the bits at once, so they never display values left over from
        /// before they were hidden.
        /// </summary>
        void ShowExtState()
        {
            statBitsExt.Visible = true;
            UpdateExtState();
        }

        /// <summary>
        /// Copies only the low byte of the extended status into the indicator value, bit for bit;
        /// the high byte is dropped. Example: extVal 0x0305 gives lowByte 0x05 and value 0x05,
        /// lighting bits 0 and 2. An extVal of 0 leaves value at 0, which clears all indicators.
        /// While the list is hidden, nothing is read.
        /// </summary>
        void UpdateExtState()
        {
            if (statBitsExt.Visible)
            {
                UInt32 value = 0;
                UInt16 extVal = _pumpInterface.GetExtendedDeviceStatus();
                if (extVal > 0)
                {
                    Byte lowByte = (Byte)(extVal & (0x00FF)); // lowByte
                    value |= (UInt32)(((lowByte & 0x01) > 0) ? 0x01 : 0);
                    value |= (UInt32)((((lowByte >> 1) & 0x01) > 0) ? 0x02 : 0);
                    value |= (UInt32)((((lowByte >> 2) & 0x01) > 0) ? 0x04 : 0);
                    value |= (UInt32)((((lowByte >> 3) & 0x01) > 0) ? 0x08 : 0);
                    value |= (UInt32)((((lowByte >> 4) & 0x01) > 0) ? 0x10 : 0);
                    value |= (UInt32)((((lowByte >> 5) & 0x01) > 0) ? 0x20 : 0);
                    value |= (UInt32)((((lowByte >> 6) & 0x01) > 0) ? 0x40 : 0);
                    value |= (UInt32)((((lowByte >> 7) & 0x01) > 0) ? 0x80 : 0);
                }
                statBitsExt.UpdateList(value);
            }
        }

        /// <summary>
        /// Drop-off is bit 1 of the control word; only param 1 lights it, and any other value
        /// clears it.
        /// </summary>
        private void OnSetDropOffExtern(int param)
        {
            if (bControlWordVisible)
            {
                controlWordDeviceBits.SetBitAsActive(param == 1, 1);
                Console.WriteLine("--->  param Drop Off = " + param.ToString());
            }
            
        }

        /// <summary>
        /// Vacuum changes made outside this control are mirrored into control-word bit 0 by this
        /// handler and the next.
        /// </summary>
        private void onVacuumOffExtern()
        {
            if (bControlWordVisible)
            {
                controlWordDeviceBits.SetBitAsActive(false, 0);
            }
            
        }

        private void onVacuumOnExtern()
        {
            if (bControlWordVisible)
            {
                controlWordDeviceBits.SetBitAsActive(true, 0);
            }
        }

        /// <summary>
        /// Skips the refresh while the control is hidden or being disposed, so instances that are
        /// not on screen do no drawing work.
        /// </summary>
        private void onDeviceStateChanged()
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Pulls every shown value from the pump interface and uses no event arguments, so any
        /// caller can use it to resync the whole view.
        /// </summary>
        private void UpdateView()
        {
            displayBoxDevice.UpdateList(new string[] { _pumpInterface.btEPC_Value_1.ToString(), _pumpInterface.uiEPC_Value_2.ToString(), _pumpInterface.btDevice_Status.ToString() });

            // Packs the pump flags into the bit order of the status list built in Load: H2 is bit
            // 0, H1 bit 1, autoset ack bit 2, EPC select ack bit 3 and H3 bit 4. Example: with
            // only H1 and H3 set, valSB is 0x02 | 0x10 = 0x12.
            UInt32 valSB = 0;
            if (_pumpInterface.bSignal_H2) valSB |= 0x01;
            if (_pumpInterface.bSignal_H1) valSB |= 0x02;
            if (_pumpInterface.bCM_Autoset_Ack) valSB |= 0x04;
            if (_pumpInterface.bEPC_Select_Ack) valSB |= 0x08;
            if (_pumpInterface.bSignal_H3) valSB |= 0x10;
            // Freedrive bits 5 and 6 exist in the list only for GALDELIA_ECBPMi, so they are
            // packed only under the same check.
            if (_pumpInterface.GetDeviceIdMasked() == Enums.E_DEVICE.GALDELIA_ECBPMi)
            {
                if (_pumpInterface.bFreedrive_activated) valSB |= 0x20;
                if (_pumpInterface.bFreedrive_desired) valSB |= 0x40;
            }
            statusWordDeviceBits.UpdateList(valSB);

            // The diagnosis control receives the raw device status byte together with the text
            // from the pump interface.
            string diagString = _pumpInterface.GetDiagnosisText();
            diagnosisControlDisplay.SetDirectDiagnosisText(_pumpInterface.btDevice_Status, diagString);

            // Anzeige der zusätzlichen Statusbit's der Expert Versionen
            if (_pumpInterface.EPC_Value_Selection == 1)
            {
                // Extended status is shown only for EPC 1, the same rule that Load applies to the
                // initial visibility.
                ShowExtState();
            }
            else
            {
                HideExtState();
            }
            UpdateExtState();
        }

        /// <summary>
        /// Restores the control-word indicators from the last process-data values held by the pump
        /// interface. Because pdo is dynamic, each member name is resolved at run time and must
        /// exist on the returned object. A null pdo clears the bits rather than leaving them
        /// unchanged. Bits 0 to 3 are written for the PUMP_PMI and PUMP_PI profiles and bits 4 to 6
        /// only for PUMP_PMI; other profiles leave the panel untouched.
        /// </summary>
        private void LoadLastPdoValues()
        {
            dynamic pdo = _pumpInterface.GetDevicePDOValue();

            // Control word
            if (_pumpInterface.deviceProfile == Enums.E_DEVICE_PROFILES.PUMP_PMI ||
                _pumpInterface.deviceProfile == Enums.E_DEVICE_PROFILES.PUMP_PI)
            {
                bool _vac = false, _drop = false, _epc = false, _ctrl = false;
                if (pdo != null)
                {
                    _drop = pdo.Drop_Off;
                    _vac = pdo.Vacuum;
                    _epc = pdo.Ctrl_Mode;
                    _ctrl = pdo.CM_Autoset;
                }

                if (bControlWordVisible) 
                { 
                    controlWordDeviceBits.SetBitAsActive(_vac, 0);
                    controlWordDeviceBits.SetBitAsActive(_drop, 1);
                    controlWordDeviceBits.SetBitAsActive(_epc, 2);
                    controlWordDeviceBits.SetBitAsActive(_ctrl, 3);
                }
            }

            if (_pumpInterface.deviceProfile == Enums.E_DEVICE_PROFILES.PUMP_PMI)
            {
                bool _fded = false, _serr = false, _swarn = false;

                if (pdo != null)
                {
                    _fded = pdo.Freedrive_enable;
                    _serr = pdo.Set_Error_Robot;
                    _swarn = pdo.Set_Warning_Robot;
                }
                if (bControlWordVisible) 
                { 
                    controlWordDeviceBits.SetBitAsActive(_fded, 4);
                    controlWordDeviceBits.SetBitAsActive(_serr, 5);
                    controlWordDeviceBits.SetBitAsActive(_swarn, 6);
                }
            }
        }

        

        /// <summary>
        /// Becoming visible reloads the stored PDO values, so the control-word panel catches up
        /// with commands issued while it was hidden.
        /// </summary>
        private void Expert_Pump_Device_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                LoadLastPdoValues();
            }

            // Das Event muss bei VisibleChanged removed werden da ansonsten mehr als ein
            // Expert_Pump_Device Fenster erzeugt wird und alle auf dieses Evnet reagiert
            if (Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _pumpInterface.onVacuumOnEvent -= onVacuumOnExtern;
                _pumpInterface.onVacuumOffEvent -= onVacuumOffExtern;
                _pumpInterface.onSetDropEvent -= OnSetDropOffExtern;
                _pumpInterface.onEpcSelectEvent -= OnEpcSelected;
            }
        }



        /// <summary>
        /// Maps a control-word bit number to a pump setter. Vacuum takes a bool; the others take
        /// the raw 0 or 1. Bit 2, and any index not listed, falls through the switch and sends
        /// nothing. Example: switching bit 5 on calls SetErrorRobot(1).
        /// </summary>
        private void SetControlWordValue(int index, int value)
        {
            switch (index)
            {
                case 0: _pumpInterface.SetVacuumCmd(value == 1); break;
                case 1: _pumpInterface.SetDrop(value); break;
                case 3: _pumpInterface.SetCMAutoset(value); break;
                case 4: _pumpInterface.SetFreedriveEnable(value); break;
                case 5: _pumpInterface.SetErrorRobot(value); break;
                case 6: _pumpInterface.SetWarningRobot(value); break;
            }
        }

        /// <summary>
        /// Both panel events go through SetControlWordValue and differ only in the value, 1 or 0.
        /// </summary>
        private void controlWordDeviceBits_onActivateEvent(int index)
        {
            SetControlWordValue(index, 1);
        }

        private void controlWordDeviceBits_onDeactivateEvent(int index)
        {
            SetControlWordValue(index, 0);
        }

        /// <summary>
        /// Turns the selected item text back into the EPC number and passes it to the pump.
        /// Example: "EPC3" becomes "3", which Byte.Parse turns into 3. An empty selection, or text
        /// without a number, makes Byte.Parse throw; the exception is caught and only logged, so no
        /// selection is sent.
        /// </summary>
        void SelectEPC()
        {
            string selected = multiSwitchEPC.SelectedItem;
            string epcString = selected.Replace("EPC", "");

            try
            {
                int epcVal = Byte.Parse(epcString);
                _pumpInterface.SetEpcSelection(epcVal);
            }
            catch (Exception eu)
            {
                Console.WriteLine("multiSwitchEPC_Click Exception ->" + eu.Message);
            }
        }

        private void multiSwitchEPC_Click(object sender, EventArgs e)
        {
            SelectEPC();
        }
        /// <summary>
        /// Scales the selector font with the control height, against a reference height of 584
        /// pixels at 9 points. Example: the designer height of 536 gives 536 / 584 ≈ 0.918 and a
        /// size of about 8.26. A zero client size returns early, before a font size of zero could
        /// be requested.
        /// </summary>
        private void Expert_Pump_Device_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0))
                return;

            float newHeight = ClientSize.Height;
            float scaleFactor = (float)newHeight / 584.0f;
            float newSize = (float)9.0f * scaleFactor;
            System.Drawing.Font newFont = Utility.ControlsUtilityFunktions.CreateNewFont(newSize, 1, FontStyle.Regular);

            multiSwitchEPC.Font = newFont;

        }

        /// <summary>
        /// False hides the selector and sets its selected item to "0". True shows it and sends
        /// whatever item it then holds to the pump through SelectEPC.
        /// </summary>
        public void OnHMIState(Boolean value)
        {
            multiSwitchEPC.Visible = value;
            if (!value)
                multiSwitchEPC.SelectedItem = "0";
            if (value) { SelectEPC(); }
        }
    }
}
