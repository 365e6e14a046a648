/*
 * Shows a status summary for the shared DMS interface: a device image, a diagram and a list of
 * seven status bits. Load builds the bit list, shows the device image, subscribes to the
 * interface's PDI change event and fills the list once. UpdateView packs the flags of `last_dms`
 * into a bitmask and hands it to the list; it runs on PDI changes and whenever the control becomes
 * visible. The handler is removed again when the control is disposed. Resize scales label and
 * button fonts with the control's height, and ChangeFormLanguage re-captions the bits and forwards
 * the language change to child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Languages;
using CALDEREN.Cockpit;
using CALDEREN.Layouts;

namespace CALDEREN.Wizard
{
    public partial class Wizard_DMS_Summary : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Both are process-wide instances from GetInstance, so event subscriptions on
        /// `dms_interface` outlive this control unless removed.
        /// </summary>
        private languages _lang = languages.GetInstance();
        private DMS_Interface dms_interface = DMS_Interface.GetInstance();

        public Wizard_DMS_Summary()
        {
            InitializeComponent();
            
            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;
        }

        private void Wizard_DMS_Summary_Load(object sender, EventArgs e)
        {
            // Each bit gets an active and an inactive colour; only the error bit uses red where
            // the others use green.
            Color c_green = Color.FromArgb(1, 255, 19);
            Color c_grey = Color.FromArgb(141, 141, 143);
            Color c_red = Color.FromArgb(223, 49, 49);

            //
            // PDI:
            //
            swbPDI.ClearList();
            swbPDI.indexLabelVisible = false;
            swbPDI._lblForeColor = Color.White;
            // Bit indices 0 to 6 match the masks in UpdateView, bit n being 1 << n, so the order
            // here and there must stay in step.
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(0, "SSC1.1", c_green, c_grey));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(1, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_underrun"), c_green, c_grey));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(2, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_overrun"), c_green, c_grey));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(3, "SSC1.2", c_green, c_grey));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(4, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_underrun"), c_green, c_grey));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(5, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_overrun"), c_green, c_grey));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(6, _lang.GetLanguageText("localisetiontext_output_Error"), c_red, c_grey));
            // Called only after every bit is added, so the view is built from the complete list.
            swbPDI.CreateListView();

            pbDeviceImage.Image = dms_interface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();

            // Subscribed only after the list exists, so an event cannot update an empty list.
            dms_interface.onDmsPdiChangeEvent += onDmsPdiChange;

            // Shows the current state at once instead of waiting for the first PDI change.
            UpdateView();
        }

        private void onDmsPdiChange()
        {
            // Hidden controls skip the update; VisibleChanged refreshes them when they are shown
            // again.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void Wizard_DMS_Summary_Resize(object sender, EventArgs e)
        {
            // A minimized or collapsed control has zero size, which would give a font size of 0.
            if (this.ClientSize == new Size(0, 0)) return;

            // 584 is the reference height: a client height of 292 gives 0.5, so fonts become 16 *
            // 0.5 = 8.
            float relHeight = this.ClientSize.Height / (float)584;

            float fSizeTableFont = 16 * relHeight;
            Font fontTableFont = ControlsUtilityFunktions.CreateNewFont(fSizeTableFont, 1, FontStyle.Regular);

            float fSizebutton = 16 * relHeight;
            Font fontButton = ControlsUtilityFunktions.CreateNewFont(fSizebutton, 1, FontStyle.Regular);

            // Only direct children of the table are checked; controls nested deeper keep their
            // fonts.
            foreach (Control control in tl_dms_summary.Controls)
            {
                if (control is ButtonWithLable) ((ButtonWithLable)control).Font = fontButton;

                if (control is Label) ((Label)control).Font = fontTableFont;
            }
        }

        private void Wizard_DMS_Summary_VisibleChanged(object sender, EventArgs e)
        {
            // Catches up on any PDI changes skipped while the control was hidden.
            if (this.Visible && !this.Disposing)
            {
                //Update Device Data
                UpdateView();
            }

            if (this.Disposing)
            {
                // The handler added in Load stays on the shared interface instance until it is
                // removed here or when the control is disposed.
                dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;
            }
        }

        /// <summary>
        /// Changes all texts when changing lnguage
        /// </summary>
        public void ChangeFormLanguage()
        {
            //
            // PDI:
            //
            swbPDI.ChangeBitCaption(1, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_underrun"));
            // Indices match those in Load; bits 0 and 3 carry only fixed captions and are not
            // re-captioned.
            swbPDI.ChangeBitCaption(2, "SSC1.1 " + _lang.GetLanguageText("localisetiontext_window_overrun"));
            swbPDI.ChangeBitCaption(4, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_underrun"));
            swbPDI.ChangeBitCaption(5, "SSC1.2 " + _lang.GetLanguageText("localisetiontext_window_overrun"));
            swbPDI.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_output_Error"));

            //
            // Dynamic Typecast Implementation for Gui Controlls implementing the LanguageChangable Interfaces
            //
            foreach (Control ctr in this.Controls)
            {
                // The control's own children are only the table, so the second loop is what
                // reaches the table's children.
                if (ctr is ILanguageChangable)
                {
                    ((ILanguageChangable)ctr).ChangeFormLanguage();
                    ctr.Invalidate();
                }
            }

            foreach (Control ctr in tl_dms_summary.Controls)
            {
                if (ctr is ILanguageChangable)
                {
                    ((ILanguageChangable)ctr).ChangeFormLanguage();
                    ctr.Invalidate();
                }
            }
        }

        public void UpdateView()
        {
            // Example: SSC11 and SSC12_window_overrun set, everything else clear, gives 0x01 |
            // 0x20 = 0x21, lighting bits 0 and 5.
            UInt32 state = 0;

            // SSC1.1
            if (dms_interface.last_dms.SSC11) state |= 0x_00_00_01;
            if (dms_interface.last_dms.SSC11_window_underrun) state |= 0x_00_00_02;
            if (dms_interface.last_dms.SSC11_window_overrun) state |= 0x_00_00_04;

            // SSC1.2
            if (dms_interface.last_dms.SSC12) state |= 0x_00_00_08;
            if (dms_interface.last_dms.SSC12_window_underrun) state |= 0x_00_00_10;
            if (dms_interface.last_dms.SSC12_window_overrun) state |= 0x_00_00_20;

            if (dms_interface.last_dms.error) state |= 0x_00_00_40;

            // update list
            swbPDI.UpdateList(state);
        }
    }
}
