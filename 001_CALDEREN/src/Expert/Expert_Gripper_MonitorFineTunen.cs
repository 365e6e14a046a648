/*
 * Shows the gripper's actual position, its relevant status bits, a device image and a diagnosis
 * value, all read from the shared Gripper_Interface. Load builds the display box with one position
 * row and the status list with only the bits that GetRelevateStatusBits marks. It then sizes the
 * status list's row span from its bit count and subscribes to device-state changes. While the
 * control is visible and not disposing, each state event rewrites position, status word and
 * diagnosis through UpdateView. ChangeFormLanguage relabels the same row and bits, so its captions
 * follow the same grip-direction rule as Load.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    public partial class Expert_Gripper_MonitorFineTunen : UserControl, ILanguageChangable
    {
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private languages _lang = languages.GetInstance();

        public Expert_Gripper_MonitorFineTunen()
        {
            InitializeComponent();
            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
            // Removes the subscription made in Load once the control is disposed.
            Disposed += (s, args) => _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
        }

        public void ChangeFormLanguage()
        {
            string unit = " [" + _gripperInterface.GetstrActPositionUnit() + "]";
            displayBoxDevice.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_ACTUAL_POSITION_IN") + unit);
            displayBoxDevice.ResizeControls();
            // Without a selected mode the outward labelling is kept; an INWARD grip swaps bits 8
            // and 10, so bit 8 reads as work position and bit 10 as base position.
            bool bIsBasePos = true;
            if(_gripperInterface.SelectedDevMode != null)
            {
                if (_gripperInterface.SelectedDevMode.iGripping == Gripper_Interface.DevMode.EGrippingDir.INWARD)
                    bIsBasePos = false;
            }

            if (bIsBasePos)
            {
                statusWordDeviceBits.ChangeBitCaption(8, _lang.GetLanguageText("localisetiontext_output_OnBasePos"));
                statusWordDeviceBits.ChangeBitCaption(10, _lang.GetLanguageText("localisetiontext_output_OnWorkPos"));
            }
            else
            {
                statusWordDeviceBits.ChangeBitCaption(8, _lang.GetLanguageText("localisetiontext_output_OnWorkPos"));
                statusWordDeviceBits.ChangeBitCaption(10, _lang.GetLanguageText("localisetiontext_output_OnBasePos"));
            }
            statusWordDeviceBits.ChangeBitCaption(9, _lang.GetLanguageText("localisetiontext_output_OnTeachPos"));
            statusWordDeviceBits.ChangeBitCaption(11, _lang.GetLanguageText("localisetiontext_output_UndefinedPos"));
            statusWordDeviceBits.ChangeBitCaption(15, _lang.GetLanguageText("localisetiontext_output_Error"));
            statusWordDeviceBits.ResizeControls();

            
            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            // Every child the designer creates lives in the table panel, so this loop is the one
            // that reaches them; the first loop only sees the panel itself.
            foreach (Control ctrl in tl_GripperMonitor.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        private void Expert_Gripper_MonitorFineTunen_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            string unit = " [" + _gripperInterface.GetstrActPositionUnit() + "]";

            // The display box gets one row, index 0, whose caption matches the one
            // ChangeFormLanguage writes to caption 0 and whose text stays "0" until UpdateView
            // replaces it.
            displayBoxDevice.ClearList();
            displayBoxDevice.lblForeColor = Color.White;
            displayBoxDevice.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, _lang.GetLanguageText("localisetiontext_ACTUAL_POSITION_IN") + unit, "0"));
            displayBoxDevice.CreateListView();

            statusWordDeviceBits.ClearList();
            Color bitOnGreenColor = Color.FromArgb(0x01, 0xFF, 0x13);
            Color offGreyColor = Color.FromArgb(0x8D, 0x8D, 0x8F);
            Color intermediateBrownColor = Color.FromArgb(0xDF, 0x93, 0x31);
            statusWordDeviceBits._lblForeColor = Color.White;
            statusWordDeviceBits.indexLabelVisible = false;

            // BitArray maps bit 0 to the int's least significant bit, so a mask of 0x8500 sets
            // ba[8], ba[10] and ba[15] and yields rows for the two position bits and the error
            // bit.
            BitArray ba = new BitArray(new int[] { _gripperInterface.GetRelevateStatusBits()});
            bool bIsBasePos = true;
            if (_gripperInterface.SelectedDevMode != null)
            {
                if (_gripperInterface.SelectedDevMode.iGripping == Gripper_Interface.DevMode.EGrippingDir.INWARD)
                    bIsBasePos = false;
            }

            if (bIsBasePos)
            {
                if (ba[8])
                    statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_output_OnBasePos"), bitOnGreenColor, offGreyColor));
                if (ba[10])
                    statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_output_OnWorkPos"), bitOnGreenColor, offGreyColor));
            }
            else
            {
                if (ba[8])
                    statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_output_OnWorkPos"), bitOnGreenColor, offGreyColor));
                if (ba[10])
                    statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_output_OnBasePos"), bitOnGreenColor, offGreyColor));
            }
            
            if (ba[9])
                statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(9, _lang.GetLanguageText("localisetiontext_output_OnTeachPos"), bitOnGreenColor, offGreyColor));
            // Bit 11 uses the brown colour and bit 15 red in place of the green passed for the
            // other bits; every bit gets the same grey as its second colour.
            if (ba[11])
                statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(11, _lang.GetLanguageText("localisetiontext_output_UndefinedPos"), intermediateBrownColor, offGreyColor));
            if (ba[15])
                statusWordDeviceBits.AddBitToList(new StatusWordBits.StatusWordBit(15, _lang.GetLanguageText("localisetiontext_output_Error"), Color.Red, offGreyColor));

            statusWordDeviceBits.CreateListView();

            // Fewer than 6 bits span 2 rows, 6 to 9 span 3, and 10 or more span 5, replacing the 8
            // rows set in the designer.
            int iRowSpan = 5;
            if (statusWordDeviceBits.BitsCounter < 6)
            {
                iRowSpan = 2;
            }
            else if (statusWordDeviceBits.BitsCounter < 10)
            {
                iRowSpan = 3;
            }
            // The lookup by name finds the same control as statusWordDeviceBits, since the
            // designer gives it that Name.
            tl_GripperMonitor.SetRowSpan(tl_GripperMonitor.Controls["statusWordDeviceBits"], iRowSpan);
            

            pbDeviceImage.Image = _gripperInterface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();

            // The subscription comes after both lists are built, so the first UpdateView, here or
            // from an event, finds the rows already in place.
            _gripperInterface.onDeviceStateChangedEvent += new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            UpdateView();
        }

        private void onDeviceStateChanged(int param1, int param2)
        {
            // Both parameters are ignored; the view re-reads the full state from the interface.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void UpdateView()
        {
            // The raw position is divided by 100 and shown with two decimals: 12345 becomes 123.45
            // and -50 becomes -0.50.
            string strPositionValue = string.Format("{0:0.00}", (float)((float)_gripperInterface.i64ActPosition/100f));
            displayBoxDevice.UpdateList(new string[] { strPositionValue });
            statusWordDeviceBits.UpdateList(_gripperInterface.uiStatusWord);
            diagnosisControlDisplay.SetDiagnosisValue(_gripperInterface.uiDiagnose, "");
        }

        private void Expert_Gripper_MonitorFineTunen_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                // Mirrors the Disposed handler; a fresh delegate still matches the one added in
                // Load.
                _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            }
        }
    }
}
