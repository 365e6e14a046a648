/*
 * A service panel for loading one of two production profiles into the module and, for two device
 * IDs, toggling a port test mode. All module access goes through the shared module interface
 * singleton. The profile buttons write a configuration value, import the matching profile and
 * clear HMI_Master. The test button chooses between two configuration values based on the current
 * port count. Its image follows that count: it is set on Load and again whenever the module raises
 * its port-mode event. Fonts are rescaled on each resize, relative to the height the control had
 * after InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Layouts;

namespace CALDEREN.Service
{
    public partial class ScmTestLoadProfil : UserControl, Interfaces.ILanguageChangable
    {
        Languages.languages _lang = Languages.languages.GetInstance();
        Interfaces.SmartComModulInterface _scm = Interfaces.SmartComModulInterface.GetInstance();
        /// <summary>
        /// Reference height for font scaling; the 100 is only a placeholder until the constructor
        /// replaces it with the designer height.
        /// </summary>
        protected int normalControlHeight = 100;

        public ScmTestLoadProfil()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets Size to 313x97, so an unresized control
            // has a scale factor of 1.
            normalControlHeight = Size.Height;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _scm.onPortModeChangedEvent -= OnPortModeChanged;
        }

        private void ScmTestLoadProfil_Load(object sender, EventArgs e)
        {
            // Texts are localised before the device check, so the caption and profile buttons get
            // their text whichever branch runs.
            ChangeFormLanguage();

            Utility.IoLinkMasterUtility _ioLink = new Utility.IoLinkMasterUtility();
            int devId = _ioLink.GetVirtualFunktionsBlockDeviceID();

            // Only these two IDs show the test button and subscribe to port-mode changes; every
            // other device hides the button and never subscribes.
            if ((devId == 655362) || (devId == 655363))//SCM_627 or SCM_627_1 needs Test Switch 1 / 2 Channels
            {
                byte _vPortCount = _scm.PortCount;

                //depending on current port count show an other picture
                Image _vImage = _vPortCount == 254 ?
                    Properties.Resources.twoPorts_config : Properties.Resources.Einstellungen;

                btnTestPort.Image = _vImage;

                btnTestPort.Visible = true;
                // The module object is a shared singleton, so this subscription keeps the control
                // reachable until it is removed when the control is disposed.
                _scm.onPortModeChangedEvent += OnPortModeChanged;
            }
            else
            {
                btnTestPort.Visible = false;
            }

        }

        /// <summary>
        /// The event argument is ignored and PortCount is re-read instead, so the image always
        /// matches the module's current state; Invalidate forces the custom button to repaint.
        /// </summary>
        void OnPortModeChanged(int value)
        {
            byte _vPortCount = _scm.PortCount;

            //depending on current port count show an other picture
            Image _vImage = _vPortCount == 254 ?
                Properties.Resources.twoPorts_config : Properties.Resources.Einstellungen;

            btnTestPort.Image = _vImage;
            btnTestPort.Invalidate();
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_service_Load_test_profile");

            btnLoadProfile1.Text = _lang.GetText("localisetiontext_service_button_profile_1");
            btnLoadProfile2.Text = _lang.GetText("localisetiontext_service_button_profile_2");

            // Controls holds only the table panel, so this loop cannot reach the caption or
            // buttons; the second loop descends one level to them.
            foreach (Control ctr in Controls)
            {
                if (ctr is Interfaces.ILanguageChangable)
                {
                    (ctr as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    ctr.Invalidate();
                }
            }


            foreach (Control ctr in tl_TestLoadProfil.Controls)
            {
                if (ctr is Interfaces.ILanguageChangable)
                {
                    (ctr as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    ctr.Invalidate();
                }
            }
        }

        private void btnLoadProfile1_Click(object sender, EventArgs e)
        {
            int retVal = _scm.WriteScmConfigFB2(0x01);

            // The import and the HMI_Master reset run whatever WriteScmConfigFB2 returned; profile
            // 2 pairs 0x02 with import index 1 the same way.
            _scm.ImportProductionProfile(0);// load Prod. Config 1

            _scm.HMI_Master = false;
        }

    private void btnLoadProfile2_Click(object sender, EventArgs e)
    {
      int retVal = _scm.WriteScmConfigFB2(0x02);

      _scm.ImportProductionProfile(1);//load Prod. Config 2

      _scm.HMI_Master = false;

        }


      private void ScmTestLoadProfil_Resize(object sender, EventArgs e)
      {
        if (ClientSize == new System.Drawing.Size(0, 0)) return;
        // With normalControlHeight 97 and a client height of 194, the factor is 2, so both fonts
        // are created at 32.
        float lHeightfactor = ((float)ClientSize.Height / normalControlHeight);

        float Texthöhe = 16 * lHeightfactor;
        Font stdfont = Utility.ControlsUtilityFunktions.CreateNewFont(Texthöhe, 1, FontStyle.Regular);

        float Texthöhe2 = 16 * lHeightfactor;
        Font headerfont = Utility.ControlsUtilityFunktions.CreateNewFont(Texthöhe2, 1, FontStyle.Regular);

        lblCaption.Font = headerfont;

        btnLoadProfile1.Font = stdfont;
        btnLoadProfile2.Font = stdfont;
        btnTestPort.Font = stdfont;



      }

        private void btnTestPort_Click(object sender, EventArgs e)
        {
            _scm.HMI_Master = false;
            // HMI_Master is cleared and the UI thread blocks for 100 ms, so PortCount is read only
            // after that pause.
            System.Threading.Thread.Sleep(100);

            byte _newPortMode = _scm.PortCount;

            // Any count other than 254 writes 0xFE, which is also 254. A count of 254 writes 0x02
            // and calls SetScanDevice(1) only if that write returns 0. The image is not changed
            // here; it follows only from the port-mode event.
            if (_newPortMode != 254)
            {
                //sperr Kanal EIN
                int retVal = _scm.WriteScmConfigFB2(0xFE);
                _newPortMode = 254;
            }
            else
            {
                // sperr Kanal 2 AUS
                int retVal = _scm.WriteScmConfigFB2(0x02);
                _newPortMode = 2;

                if (retVal == 0)
                {
                    //set scanning only for device
                    _scm.SetScanDevice(1);
                }
            }
        }

        private void btnLoadProfile1_VisibleChanged(object sender, EventArgs e)
        {

            if (Visible)
            {
                if (!Disposing)
                {
                }
            }

            // Disposing refers to this control, not the button; if the button's visibility changes
            // during disposal, the handler is removed here as well as in the Disposed handler.
            if (Disposing)
            {
                _scm.onPortModeChangedEvent -= OnPortModeChanged;
            }
        }
    }
}
