/*
 * Shows a gripper's status word, diagnosis code and actual position, reading them from one of two
 * singleton interfaces picked by GlobalData.ActivProtokol (Modbus or the other protocol). Load
 * sets the captions, builds the display-box rows and a status-bit list from the bits set at that
 * moment, subscribes onDeviceStateChanged to the active interface's event and fills in the current
 * values through UpdateView. Later device events call UpdateView again while the control is
 * visible and not being disposed. The subscription is removed only during disposal, and Resize
 * lays out the four child controls as fractions of the client size.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


namespace CALDEREN.Expert
{
    public partial class Expert_Gripper_Monitor : UserControl, Interfaces.ILanguageChangable
    {
        /// <summary>
        /// Both interfaces are singletons shared with the rest of the program, so this control only
        /// reads their state and attaches handlers to their events; it does not own them.
        /// </summary>
        private Interfaces.Gripper_Interface _gripperInterface = Interfaces.Gripper_Interface.GetInstance();
        private Interfaces.Gripper_Interface_Modbus _gripperInterface_modbus = Interfaces.Gripper_Interface_Modbus.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();



        public Expert_Gripper_Monitor()
        {
            InitializeComponent();

            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) =>
            {
                // Both interfaces are detached because the protocol may have changed since Load. A
                // new delegate over the same method and instance compares equal to the one that
                // was added, so the right handler is removed.
                _gripperInterface_modbus.onDeviceStateChangedEvent -= new Interfaces.Gripper_Interface_Modbus.EventSomethigChanged(onDeviceStateChanged);
                _gripperInterface.onDeviceStateChangedEvent -= new Interfaces.Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            };



        }

        /// <summary>
        /// Interface - ILanguageChangable
        /// Diese Funktion wird im Multilanguage benötigt, um übersetze Sprachen anzuzeigen
        /// </summary>
        public void ChangeFormLanguage()
        {
            // The unit always comes from the non-Modbus interface, whichever protocol is active.
            string strUnit = " [" + _gripperInterface.GetstrActPositionUnit() + "]";

            // Indices 0 to 2 must match the DisplayBoxUnit ids created in Load, or the captions
            // land on the wrong rows.
            displayBoxDevice.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_STATUS_WORD_INHEX"));
            displayBoxDevice.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_DIAGNOSE_INHEX"));
            displayBoxDevice.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_ACTUAL_POSITION_IN") + strUnit);
            displayBoxDevice.ResizeControls();


            // Indices 0 to 15 follow the bit positions of the 16-bit status word, the same
            // numbering Load uses when it builds the bit list.
            statusWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_HOMING_OK_BIT"));
            statusWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_MOTOR_ON_BIT"));
            statusWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_INMOTION_BIT"));
            statusWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_MOTION_COMPLETE_BIT"));
            statusWordDeviceBits.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_JOG_MINUS_ACTIVE_BIT"));
            statusWordDeviceBits.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_JOG_PLUS_ACTIVE_BIT"));
            statusWordDeviceBits.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_GRIPPER_PLC_ACTIVE_BIT"));
            statusWordDeviceBits.ChangeBitCaption(7, _lang.GetLanguageText("localisetiontext_POSITION_ERROR_BIT"));
            statusWordDeviceBits.ChangeBitCaption(8, _lang.GetLanguageText("localisetiontext_BASE_POSITION_BIT"));
            statusWordDeviceBits.ChangeBitCaption(9, _lang.GetLanguageText("localisetiontext_TEACH_POSITION_BIT"));
            statusWordDeviceBits.ChangeBitCaption(10, _lang.GetLanguageText("localisetiontext_WORK_POSITION_BIT"));
            statusWordDeviceBits.ChangeBitCaption(11, _lang.GetLanguageText("localisetiontext_UNDEFINDED_POSITION_BIT"));
            statusWordDeviceBits.ChangeBitCaption(12, _lang.GetLanguageText("localisetiontext_DATA_TRANSFER_OK_BIT"));
            statusWordDeviceBits.ChangeBitCaption(13, _lang.GetLanguageText("localisetiontext_CONTROL_WORD_100_BIT"));
            statusWordDeviceBits.ChangeBitCaption(14, _lang.GetLanguageText("localisetiontext_CONTROL_WORD_200_BIT"));
            statusWordDeviceBits.ChangeBitCaption(15, _lang.GetLanguageText("localisetiontext_ERROR_BIT"));
            statusWordDeviceBits.ResizeControls();



            // Forwards the language change to every child that implements ILanguageChangable and
            // invalidates it so it repaints with the new text.
            foreach (Control c in Controls)
            {
                if (c is Interfaces.ILanguageChangable)
                {
                    (c as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

        }


        private void Expert_Gripper_Monitor_Load(object sender, EventArgs e)
        {
            // The display box and bit list are cleared and rebuilt below with freshly looked-up
            // texts, so they show the current language either way.
            ChangeFormLanguage();

            string strUnit = GlobalData.ActivProtokol == Enums.E_PROTOKOL_TYPES.MODBUS ? _gripperInterface_modbus.GetstrActPositionUnit() : _gripperInterface.GetstrActPositionUnit();
            // The position caption takes its unit from the non-Modbus interface, as
            // ChangeFormLanguage does.
            string strUnit_MM = " [" + _gripperInterface.GetstrActPositionUnit() + "]";

            #region Grundzusatand zeichnen __ Displaybox
            displayBoxDevice.ClearList();
            displayBoxDevice.lblForeColor = Color.White;
            // The values "0000", "0" and "0" are placeholders until UpdateView writes real ones at
            // the end of Load. Row ids 0, 1 and 2 set the order that UpdateView's string array
            // must follow.
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, _lang.GetLanguageText("localisetiontext_STATUS_WORD_INHEX"), "0000"));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(1, _lang.GetLanguageText("localisetiontext_DIAGNOSE_INHEX"), "0"));
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(2, _lang.GetLanguageText("localisetiontext_ACTUAL_POSITION_IN") + strUnit_MM, "0"));
            displayBoxDevice.CreateListView();
            #endregion



            #region Grundzusatand zeichnen __ StatusWordBit
            statusWordDeviceBits.ClearList();
            // Set bits get a bright green fill, bit 11 gets the warning orange and bit 15 gets
            // red; all share the grey pen colour.
            Color clrBackGroudColor = Color.FromArgb(1, 255, 19);
            Color clrPenColor = Color.FromArgb(141, 141, 143);
            Color clrWarnColor = Color.FromArgb(223, 147, 49);
            statusWordDeviceBits._lblForeColor = Color.White;
            // BitArray built from one int puts the least significant bit at index 0. For a status
            // of 0x8003 only bits 0, 1 and 15 are set, so the list gets three entries. Bits that
            // are clear at load time get no entry.
            BitArray receivedBits = GlobalData.ActivProtokol == Enums.E_PROTOKOL_TYPES.MODBUS ? new BitArray(new int[] { _gripperInterface_modbus.GetRelevateStatusBits() }) : new BitArray(new int[] { _gripperInterface.GetRelevateStatusBits() });

            if (receivedBits[0]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(0, _lang.GetLanguageText("localisetiontext_HOMING_OK_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[1]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(1, _lang.GetLanguageText("localisetiontext_MOTOR_ON_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[2]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(2, _lang.GetLanguageText("localisetiontext_INMOTION_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[3]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(3, _lang.GetLanguageText("localisetiontext_MOTION_COMPLETE_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[4]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(4, _lang.GetLanguageText("localisetiontext_JOG_MINUS_ACTIVE_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[5]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(5, _lang.GetLanguageText("localisetiontext_JOG_PLUS_ACTIVE_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[6]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_GRIPPER_PLC_ACTIVE_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[7]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(7, _lang.GetLanguageText("localisetiontext_POSITION_ERROR_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[8]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_BASE_POSITION_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[9]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(9, _lang.GetLanguageText("localisetiontext_TEACH_POSITION_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[10]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_WORK_POSITION_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[11]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(11, _lang.GetLanguageText("localisetiontext_UNDEFINDED_POSITION_BIT"), clrWarnColor, clrPenColor));
            if (receivedBits[12]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(12, _lang.GetLanguageText("localisetiontext_DATA_TRANSFER_OK_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[13]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(13, _lang.GetLanguageText("localisetiontext_CONTROL_WORD_100_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[14]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(14, _lang.GetLanguageText("localisetiontext_CONTROL_WORD_200_BIT"), clrBackGroudColor, clrPenColor));
            if (receivedBits[15]) statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(15, _lang.GetLanguageText("localisetiontext_ERROR_BIT"), Color.Red, clrPenColor));
            statusWordDeviceBits.CreateListView();
            // Must run after CreateListView, because the height it sets depends on the number of
            // bits in the list.
            statusWordDeviceBitsResize();
            statusWordDeviceBits.Invalidate();
            #endregion

            #region Ereignis
            // Only the active protocol's interface is subscribed, and the device image comes from
            // that same interface.
            if (GlobalData.ActivProtokol == Enums.E_PROTOKOL_TYPES.MODBUS)
            {
                _gripperInterface_modbus.onDeviceStateChangedEvent += new Interfaces.Gripper_Interface_Modbus.EventSomethigChanged(onDeviceStateChanged);
                pbDeviceImage.Image = _gripperInterface_modbus.imageDevice;
            }
            else
            {
                _gripperInterface.onDeviceStateChangedEvent += new Interfaces.Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
                pbDeviceImage.Image = _gripperInterface.imageDevice;
            }
            // In the designer layout the picture box overlaps the bottom of the display box by a
            // few pixels, so it is brought to the front to stay fully visible.
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();
            #endregion


            // Fills in live values right away instead of waiting for the first device event.
            UpdateView();


        }


        /// <summary>
        /// Ereingnis - Zustandsänderung des Greifers
        /// Bei einer Änderung seitens des Busteilnehmers wird die Anzeige aktualisiert, sofern das Control sichtbar ist
        /// </summary>
        private void onDeviceStateChanged(int param1, int param2)
        {
            // Events that arrive while the control is hidden or being disposed are ignored, so a
            // hidden control keeps its old values until the next event after it becomes visible
            // again.
            if (Visible && !Disposing)
            {
                UpdateView();


            }

        }


        /// <summary>
        /// Diese Funktion füllt die anzuzeigenden Informationen in das jeweilige Control
        /// </summary>
        private void UpdateView()
        {
            // These defaults are overwritten in both branches below.
            long onActPosition = 0;
            ushort onStatusWord = 0;
            ushort onDiagnose = 0;

            if (GlobalData.ActivProtokol == Enums.E_PROTOKOL_TYPES.MODBUS)
            {
                onActPosition = _gripperInterface_modbus.i64ActPosition;
                onStatusWord = _gripperInterface_modbus.uiStatusWord;
                onDiagnose = _gripperInterface_modbus.uiDiagnose;
            }
            else
            {
                onActPosition = _gripperInterface.i64ActPosition;
                onStatusWord = _gripperInterface.uiStatusWord;
                onDiagnose = _gripperInterface.uiDiagnose;
            }


            // The raw position is treated as hundredths of the unit: 12345 becomes 123.45. The
            // decimal separator follows the current culture.
            string test = string.Format("{0:0.00}", (float)((float)onActPosition / 100));

            // The array order must match row ids 0, 1 and 2 from Load. "X" gives upper-case hex
            // with no padding, so a status word of 163 shows as "A3" instead of the "0000"
            // placeholder width.
            displayBoxDevice.UpdateList(new string[] {
                                          onStatusWord.ToString("X"),
                                          onDiagnose.ToString("X"),
                                          test });

            // The whole status word is passed in, so the bit list can update from every bit rather
            // than only the bits that were set at load time.
            statusWordDeviceBits.UpdateList(onStatusWord);

            diagnosisControlDisplay.SetDiagnosisValue(onDiagnose, "");

        }




        private void Expert_Gripper_Monitor_VisibleChanged(object sender, EventArgs e)
        {
            // Unsubscribing happens only on disposal, here and in the Disposed handler. Plain
            // hiding keeps the subscription.
            if (Disposing)
            {
                // Only the currently active protocol's interface is detached here; the Disposed
                // handler in the constructor detaches both.
                if (GlobalData.ActivProtokol == Enums.E_PROTOKOL_TYPES.MODBUS) _gripperInterface_modbus.onDeviceStateChangedEvent -= new Interfaces.Gripper_Interface_Modbus.EventSomethigChanged(onDeviceStateChanged);
                else _gripperInterface.onDeviceStateChangedEvent -= new Interfaces.Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            }

        }

        /// <summary>
        /// Layout is proportional to the client size. At 500x400 the display box is 225x160 at the
        /// origin, the image is 225x156 at y=164, the diagnosis box is 225x76 at y=324 and the bit
        /// list starts at x=235.
        /// </summary>
        private void Expert_Gripper_Monitor_Resize(object sender, EventArgs e)
        {
            // A zero client size, for example while minimized, would shrink every child to
            // nothing, so layout is skipped.
            if (ClientSize == new Size(0, 0)) return;

            displayBoxDevice.Location = new Point(0, 0);
            displayBoxDevice.Size = new Size((int)(ClientSize.Width * 0.45), (int)(ClientSize.Height * 0.4));

            pbDeviceImage.Location = new Point(0, (int)(ClientSize.Height * 0.41));
            pbDeviceImage.Size = new Size((int)(ClientSize.Width * 0.45), (int)(ClientSize.Height * 0.39));

            diagnosisControlDisplay.Location = new Point(0, (int)(ClientSize.Height * 0.81));
            diagnosisControlDisplay.Size = new Size((int)(ClientSize.Width * 0.45), (int)(ClientSize.Height * 0.19));


            statusWordDeviceBits.Location = new Point((int)(ClientSize.Width * 0.47), 0);
            statusWordDeviceBitsResize();
        }

        private void statusWordDeviceBitsResize()
        {
            // Each listed bit adds 5.5 % of the client height, capped at 80 %. With 16 bits the
            // factor 0.88 is capped to 0.8, which gives 320 px at a height of 400. With 4 bits it
            // gives about 88 px. The width is always half the client width.
            float fYFaktor = 0.055f * statusWordDeviceBits.BitsCounter;

            fYFaktor = fYFaktor > 0.8f ? 0.8f : fYFaktor;
            statusWordDeviceBits.Size = new Size((int)(this.ClientSize.Width * 0.5), (int)(this.ClientSize.Height * fYFaktor));
        }
    }
}
