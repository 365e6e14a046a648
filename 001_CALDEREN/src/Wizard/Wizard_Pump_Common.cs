/*
 * Shows the active device's picture, product text, article number and vendor on a wizard page. On
 * Load it reads the active device type from the wizard singleton, takes image and strings from the
 * matching pump or recb interface singleton, caches the three strings, then builds the localised
 * label texts. ChangeFormLanguage rebuilds those texts from the cache, and Resize scales the label
 * fonts to the control height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.Wizard {
    public partial class Wizard_Pump_Common : UserControl, ILanguageChangable {
        public Wizard_Pump_Common() {
            InitializeComponent();
        }

        private void Wizard_Pump_Common_Load(object sender, EventArgs e) {
            // The table stays hidden while the image, colours and texts are set, and is shown
            // again at the end.
            tlPumpCommon.Visible = false;

            // With no active device, or a type other than PUMP or RECB, the picture is left as it
            // is and the cached strings keep their earlier values, which are empty on first load.
            if (_wInterface.actDevInterface != null) {
                if (_wInterface.actDevInterface.GetDeviceType() == CALDEREN.Enums.E_DEVICE_TYPES.PUMP) {
                    pictBox.Image = _pumpInterface.imageDevice;
                    _pumpInterface.GetMoreDeviceInformation();
                    sDeviceProductText = _pumpInterface.sDeviceProductText;
                    sArtikelNummer = _pumpInterface.sArtikelNummer;
                    sVendorText = _pumpInterface.sVendorText;
                } else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.RECB) {
                    pictBox.Image = _recbInterface.imageDevice;
                    _recbInterface.GetMoreDeviceInformation();
                    sDeviceProductText = _recbInterface.sDeviceProductText;
                    sArtikelNummer = _recbInterface.sArtikelNummer;
                    sVendorText = _recbInterface.sVendorText;
                }
            }
            pictBox.BringToFront();
            pictBox.Invalidate();

            lblCommonTitle.ForeColor = Theme.galdelia_lable_text;
            lblDeviceName.ForeColor = Theme.galdelia_lable_text;

            // Must run after the strings are cached, because it appends them to the label texts.
            ChangeFormLanguage();

            tlPumpCommon.Visible = true;


        }

        /// <summary>
        /// Builds each label from a language key plus the cached string, then forwards the call to
        /// direct children of this control and of the table that implement ILanguageChangable.
        /// </summary>
        public void ChangeFormLanguage() {
            lblCommonTitle.Text = _lang.GetLanguageText("localisetiontext_Configuration");
            lblDeviceName.Text = _lang.GetLanguageText("localisetiontext_vacuum_generator") + " " + sDeviceProductText;
            lblNumber.Text = _lang.GetLanguageText("localisetiontext_Article_number") + ": " + sArtikelNummer;
            lblManufacturer.Text = _lang.GetLanguageText("localisetiontext_Manufacturer") + ": " + sVendorText;
            lblConnected.Text = _lang.GetLanguageText("localisetiontext_Connected");


            foreach (Control ctrl in this.Controls) {
                if (ctrl is ILanguageChangable) {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            foreach (Control ctrl in tlPumpCommon.Controls) {
                if (ctrl is ILanguageChangable) {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        private void Wizard_Pump_Common_Resize(object sender, EventArgs e) {
            //Resize the Main Values depending upon the Windows size
            if (ClientSize == new Size(0, 0)) return;


            // Heights are scaled against 292 px: at 312 px the factor is about 1.068, so body text
            // becomes about 17.1 pt and the title about 21.4 pt.
            float fcHeight = this.ClientSize.Height / 292f;

            float pt = 16 * fcHeight;
            Font fnt = ControlsUtilityFunktions.CreateNewFont(pt, 1, FontStyle.Regular);

            float ptTitle = 20 * fcHeight;
            Font fntTitle = ControlsUtilityFunktions.CreateNewFont(ptTitle, 1, FontStyle.Bold);
            lblCommonTitle.Font = fntTitle;
            // One font object is shared by the four body labels, and new fonts are created on
            // every resize.
            lblDeviceName.Font = fnt;
            lblConnected.Font = fnt;
            lblManufacturer.Font = fnt;
            lblNumber.Font = fnt;
        }

        private void Wizard_Pump_Common_VisibleChanged(object sender, EventArgs e) {
            if (Visible && !Disposing) {
            }

            if (Disposing) {

            }
        }
    }
}
