/*
 * Shows a gripper monitor beside a panel of control-word bit buttons and sends button presses to
 * the gripper interface for the active protocol: the Modbus one or the other. On Load it builds
 * the button list from the relevant-bit mask that interface reports and subscribes to its
 * device-state event. Pressing a button writes that bit's set value to the PDU control word, and
 * releasing it writes the reset value. The event subscription is removed both in VisibleChanged
 * during disposal and in the Disposed handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Enums;

namespace CALDEREN.Expert
{
    public partial class Expert_Gripper_Device : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Re-captions the buttons by bit index (0–3, 7–11 and 15), the same indices Load may add,
        /// then resizes the panel. It then forwards the language change to each direct child that
        /// implements ILanguageChangable and invalidates it so the new text is repainted.
        /// </summary>
        public void ChangeFormLanguage()
        {
            controlWordDeviceBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_ACQUIERE_BIT"));
            controlWordDeviceBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_STORE_WP_BIT"));
            controlWordDeviceBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_RESET_FLAG_BIT"));
            controlWordDeviceBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_TEACH_BIT"));
            controlWordDeviceBits.ChangeBitCaption(7, _lang.GetLanguageText("localisetiontext_ADJUST_BIT"));
            controlWordDeviceBits.ChangeBitCaption(8, _lang.GetLanguageText("localisetiontext_TO_BASE_BIT"));
            controlWordDeviceBits.ChangeBitCaption(9, _lang.GetLanguageText("localisetiontext_TO_WORK_BIT"));
            controlWordDeviceBits.ChangeBitCaption(10, _lang.GetLanguageText("localisetiontext_JOG_PLUS_BIT"));
            controlWordDeviceBits.ChangeBitCaption(11, _lang.GetLanguageText("localisetiontext_JOG_MINUS_BIT"));
            controlWordDeviceBits.ChangeBitCaption(15, _lang.GetLanguageText("localisetiontext_RESET_ERROR_BIT"));
            controlWordDeviceBits.ResizeControls();

            foreach (Control ctrl in this.Controls)
            {
                // Only direct children are visited; nested controls change language only if their
                // parent forwards the call.
                if(ctrl as ILanguageChangable != null)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Both interfaces are held whatever the protocol, so the Disposed handler can unsubscribe
        /// from both.
        /// </summary>
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private Gripper_Interface_Modbus _gripperInterface_modbus = Gripper_Interface_Modbus.GetInstance();
        private languages _lang = languages.GetInstance();
        public Expert_Gripper_Device()

        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) =>
            {
                // Removing from both covers whichever protocol was active at Load, even if
                // GlobalData.ActivProtokol has changed since.
                _gripperInterface_modbus.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
            };

        }
        /// <summary>
        /// ChangeFormLanguage runs first, then the button list is cleared and rebuilt, so repeated
        /// loads do not duplicate buttons.
        /// </summary>
        private void Expert_Gripper_Device_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            Color ColorRelevant = Color.FromArgb(1, 255, 19);
            Color ColorReadOnly = Color.FromArgb(141, 141, 143);
            Color ColorEdit = Color.FromArgb(223, 147, 49);

            controlWordDeviceBits.ClearList();
            Color back = Color.Gold;
            Color fore = Color.FromArgb(0, 134, 205);
            controlWordDeviceBits._lblForeColor = Color.White;
            
            // The mask becomes a 32-bit BitArray, and bit n set means control word bit n gets a
            // button. Example: a mask of 897 (0x381) sets bits 0, 7, 8 and 9, so only the Acquire,
            // Adjust, To-base and To-work buttons appear.
            BitArray cwBits = (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)?new BitArray(new int[] { _gripperInterface_modbus.GetRelevateControlWordBits() }): new BitArray(new int[] { _gripperInterface.GetRelevateControlWordBits() });
            // The fifth argument is the bit's weight, 1 << index, so bit 0 gives 1 and bit 15
            // gives 32768.
            if (cwBits[0]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(0, _lang.GetLanguageText("localisetiontext_ACQUIERE_BIT"), back, fore, Convert.ToUInt16(1), 0, false));
            if (cwBits[1]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(1, _lang.GetLanguageText("localisetiontext_STORE_WP_BIT"), back, fore, Convert.ToUInt16(2), 0, false));
            if (cwBits[2]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(2, _lang.GetLanguageText("localisetiontext_RESET_FLAG_BIT"), back, fore, Convert.ToUInt16(4), 0, false));
            if (cwBits[3]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(3, _lang.GetLanguageText("localisetiontext_TEACH_BIT"), back, fore, Convert.ToUInt16(8), 0, false));
            // For bits 7 to 9 the sixth argument is -1 rather than 0.
            if (cwBits[7]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(7, _lang.GetLanguageText("localisetiontext_ADJUST_BIT"), back, fore, Convert.ToUInt16(128), -1, false));
            if (cwBits[8]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(8, _lang.GetLanguageText("localisetiontext_TO_BASE_BIT"), back, fore, Convert.ToUInt16(256), -1, false));
            if (cwBits[9]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(9, _lang.GetLanguageText("localisetiontext_TO_WORK_BIT"), back, fore, Convert.ToUInt16(512), -1, false));
            if (cwBits[10]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(10, _lang.GetLanguageText("localisetiontext_JOG_PLUS_BIT"), back, fore, Convert.ToUInt16(1024), 0, false));
            if (cwBits[11]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(11, _lang.GetLanguageText("localisetiontext_JOG_MINUS_BIT"), back, fore, Convert.ToUInt16(2048), 0, false));
            if (cwBits[15]) controlWordDeviceBits.AddBitToList(new ControlWordBits.ControlWordBit(15, _lang.GetLanguageText("localisetiontext_RESET_ERROR_BIT"), back, fore, Convert.ToUInt16(32768), 0, false));
            
            // Builds the visible list only after every AddBitToList call has run.
            controlWordDeviceBits.CreateListView();

            //verbinde die DeviceStateChanged
            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS) _gripperInterface_modbus.onDeviceStateChangedEvent += onDeviceStateChanged;
            else _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;

            UpdateView();
        }

        /// <summary>
        /// The two event parameters are ignored; the view is refreshed only while the control is
        /// shown and not being disposed.
        /// </summary>
        private void onDeviceStateChanged(int param1, int param2)
        {
            if(this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        #region Methoden
        private void UpdateView()
        {
        }
        #endregion

        #region Controlwort Events
        /// <summary>
        /// The index comes from the bit panel. A null lookup or a negative set value writes
        /// nothing; otherwise the value goes to whichever interface GlobalData.ActivProtokol
        /// selects at the time of the click.
        /// </summary>
        private void controlWordDeviceBits_onMouseDownEvent(int index)
        {
            ControlWordBits.ControlWordBit cwb = controlWordDeviceBits.GetControlWordBit(index);
            if (cwb != null)
            {
                if (cwb._SetBitValue < 0) return;

                //write to interface
                if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS) _gripperInterface_modbus.SetPduControlWord(cwb._SetBitValue);
                else _gripperInterface.SetPduControlWord(cwb._SetBitValue);
            }
        }
        /// <summary>
        /// Writes the reset value on release, so a button with reset value 0 writes 0. A negative
        /// value such as -1 returns before anything is written.
        /// </summary>
        private void controlWordDeviceBits_onMouseUpEvent(int index)
        {
            ControlWordBits.ControlWordBit cwb = controlWordDeviceBits.GetControlWordBit(index);
            if (cwb != null)
            {
                if (cwb._ResetBitValue < 0) return;

                if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS) _gripperInterface_modbus.SetPduControlWord(cwb._ResetBitValue);
                else _gripperInterface.SetPduControlWord(cwb._ResetBitValue);
            }
        }
        #endregion

        /// <summary>
        /// Only the disposing branch acts here: it unsubscribes from the active protocol's
        /// interface and disposes the monitor child.
        /// </summary>
        private void Expert_Gripper_Device_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
            }
            //verbinde die DeviceStateChanged entfernen
            if (this.Disposing)
            {
                if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS) _gripperInterface_modbus.onDeviceStateChangedEvent -= onDeviceStateChanged;
                else _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;

                GripperMonitorCtrl.Dispose();
            }

        }

        /// <summary>
        /// A zero client size returns early, which avoids laying the children out at zero size.
        /// </summary>
        private void Expert_Gripper_Device_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;
            GripperMonitorCtrl.Location = new Point(0, 0);
            // The monitor takes 65% of the width and the full height. Example: a 1000×500 client
            // gives a 650×500 monitor at (0,0).
            GripperMonitorCtrl.Size = new Size((int)(this.ClientSize.Width * 0.65f), this.ClientSize.Height);

            // The bit panel starts at 69% of the width, leaving a 4% gap after the monitor. For
            // 1000×500 it sits at x=690 and is 310×275, since 0.31×1000 = 310 and 0.55×500 = 275;
            // the casts truncate any fractions.
            controlWordDeviceBits.Location = new Point((int)(this.ClientSize.Width * 0.69f), 0);
            controlWordDeviceBits.Size = new Size((int)(this.ClientSize.Width * 0.31f), (int)(this.ClientSize.Height * 0.55f));
        }
    }
}
