/*
 * Shows the DMS device's PDI status flags as seven coloured bits, along with the device name and
 * image. On Load it sets the captions, builds the bit list, shows the image and subscribes to the
 * PDI-change event on DMS_Interface. It then renders once. UpdateView packs seven flags of
 * last_dms into one word for swbPDI, and runs again on each PDI change and each time the control
 * becomes visible. Resize rescales the table's label fonts to the control's height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Cockpit
{
    public partial class DMS_Cockpit : UserControl, ILanguageChangable
    {
        private languages _lang = languages.GetInstance();
        private DMS_Interface dms_interface = DMS_Interface.GetInstance();

        public DMS_Cockpit()
        {
            InitializeComponent();
            // Zoom fits the device image into its cell without distorting its aspect ratio.
            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;
        }
        
        /// <summary>
        /// Befüllen der Daten und Controls
        /// </summary>
        public void FillControls()
        {
        }
        
        /// <summary>
        /// Sprachupdate durchführen
        /// </summary>
        public void ChangeFormLanguage()
        {
            // Ggf Namen des Geräts aktualisieren
            lblDeviceName.Text = dms_interface.sDeviceName;

            // Update header of status word bits
            swbPDI.ChangeBitCaption(1, $"SSC1.1 {_lang.GetLanguageText("localisetiontext_window_underrun")}"); 
            // Bits 0 and 3 keep the fixed captions "SSC1.1" and "SSC1.2", so only bits 1, 2, 4, 5
            // and 6 are recaptioned; these indices must match those given to AddBitToList in Load.
            swbPDI.ChangeBitCaption(2, $"SSC1.1 {_lang.GetLanguageText("localisetiontext_window_overrun")}");
            swbPDI.ChangeBitCaption(4, $"SSC1.2 {_lang.GetLanguageText("localisetiontext_window_underrun")}");
            swbPDI.ChangeBitCaption(5, $"SSC1.2 {_lang.GetLanguageText("localisetiontext_window_overrun")}");
            swbPDI.ChangeBitCaption(6, $"{_lang.GetLanguageText("localisetiontext_output_Error")}");

            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            // swbPDI and the diagram are children of the table, not of this control, so only this
            // second loop reaches them.
            foreach (Control c in tl_DMS_cockpit.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void DMS_Cockpit_Load(object sender, EventArgs e)
        {
            // Runs before the bit list below is built, so the initial captions are taken directly
            // from the language texts.
            ChangeFormLanguage();

            // Init color for idle, on, error
            Color colorOn = Color.FromArgb(1, 255, 19);
            Color colorIdle = Color.FromArgb(141, 141, 143);
            Color colorWarning = Color.FromArgb(223, 147, 49);
            Color colorError = Color.FromArgb(223, 49, 49);

            // Clears any existing entries so the seven bits are not added twice.
            swbPDI.ClearList();
            swbPDI.indexLabelVisible = false;
            swbPDI._lblForeColor = Color.White;
            // Each index is the bit position that UpdateView sets in pdiword; index 0 is 0x1 and
            // index 6 is 0x40. Only the output error bit uses the error colour when set.
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(0, "SSC1.1", colorOn, colorIdle));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(1, $"SSC1.1 {_lang.GetLanguageText("localisetiontext_window_underrun")}", colorOn, colorIdle));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(2, $"SSC1.1 {_lang.GetLanguageText("localisetiontext_window_overrun")}", colorOn, colorIdle));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(3, "SSC1.2", colorOn, colorIdle));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(4, $"SSC1.2 {_lang.GetLanguageText("localisetiontext_window_underrun")}", colorOn, colorIdle));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(5, $"SSC1.2 {_lang.GetLanguageText("localisetiontext_window_overrun")}", colorOn, colorIdle));
            swbPDI.AddBitToList(new StatusWordBits.StatusWordBit(6, $"{_lang.GetLanguageText("localisetiontext_output_Error")}", colorError, colorIdle));

            // Builds the view only after all bits have been added.
            swbPDI.CreateListView();

            pbDeviceImage.Image = dms_interface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();

            // Bind Dms Event
            dms_interface.onDmsPdiChangeEvent += onDmsPdiChange;

            // Renders the current last_dms state at once instead of waiting for the first PDI
            // event.
            UpdateView();
        }

        /// <summary>
        /// Aufruf beim Dms Event
        /// </summary>
        private void onDmsPdiChange()
        {
            // Hidden updates are skipped; VisibleChanged calls UpdateView when the control is
            // shown again.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void DMS_Cockpit_Resize(object sender, EventArgs e)
        {
            // A zero client size would produce zero font sizes, so resizing is ignored in that
            // case.
            if (this.ClientSize == new Size(0, 0)) return;
            //Schriftgrößen für die Basisanzeigen berechnen
            float labelsPropotional = ((float)this.ClientSize.Height) / 584f;
            // Fonts scale linearly against a reference height of 584 px; for example, a height of
            // 677 gives 677/584 ≈ 1.159, which gives a 16 × 1.159 ≈ 18.5 pt font.
            float labelsFontSize = 16f * labelsPropotional;
            float lblComponentsFontSize = 16f * labelsPropotional;

            //Schriftgröße/ Formatierung entsprechend Geräteauflösung festlegen
            Font labelsFont = ControlsUtilityFunktions.CreateNewFont(labelsFontSize, 1f, FontStyle.Regular);
            Font lblComponentsFont = ControlsUtilityFunktions.CreateNewFont(lblComponentsFontSize, 1f, FontStyle.Regular);

            foreach (Control c in tl_DMS_cockpit.Controls)
            {
                if (c is ButtonWithLable)
                {
                    (c as ButtonWithLable).Font = lblComponentsFont;
                }

                // lblDeviceName is a Label, so this replaces its designer font of 14.25 pt.
                if (c is Label)
                {
                    (c as Label).Font = labelsFont;
                }
            }
        }

        private void DMS_Cockpit_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }


            if (this.Disposing)
            {
                // Unsubscribes so that DMS_Interface no longer calls into a control being
                // disposed.
                dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;
            }
        }

        /// <summary>
        /// Update Anzeige
        /// </summary>
        public void UpdateView()
        {
            // Example: SSC11 and error set gives 0x1 | 0x40 = 0x41, which lights bits 0 and 6.
            uint pdiword = 0;

            if (dms_interface.last_dms.SSC11) pdiword |= 0x1;
            if (dms_interface.last_dms.SSC11_window_underrun) pdiword |= 0x2;
            if (dms_interface.last_dms.SSC11_window_overrun) pdiword |= 0x4;
            if (dms_interface.last_dms.SSC12) pdiword |= 0x8;
            if (dms_interface.last_dms.SSC12_window_underrun) pdiword |= 0x10;
            if (dms_interface.last_dms.SSC12_window_overrun) pdiword |= 0x20;
            if (dms_interface.last_dms.error) pdiword |= 0x40;

            swbPDI.UpdateList(pdiword);
        }
    }
}
