/*
 * Lets a service user set a device's frequency and tara values with two track bars and three
 * buttons, writing each to the active device's IO-Link master port. Load widens the track bar
 * limits and attaches callbacks that reset the button borders and mark a moved value as not
 * acquired. Each button click first writes the keyword with WritePassword, then writes a byte with
 * WritePortIsdu, and colours its border from the returned status. Resize scales every font by the
 * ratio of the current height to the height captured in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Permission;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using static CALDEREN.TrackBarWithHeaderAndDisplay;

namespace CALDEREN.Service
{
    public partial class DeviceSettings_Special : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Single object of master class
        /// </summary>
        private IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        /// <summary>
        /// Single object of permission class
        /// </summary>
        private PermissionClass UserPermission = PermissionClass.GetInstance();
        /// <summary>
        /// Single object of language class
        /// </summary>
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// Object of wizard class
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        /// <summary>
        /// Keyword for this service function
        /// </summary>
        protected String KeyWord = "SERVICE_KEYWORD_PLACEHOLDER";
        /// <summary>
        /// Orignal Component Height for size corrections (for fonts)
        /// </summary>
        protected int normalControlHeight = 212;

        #region Constructor + Start
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceSettings_Special()
        {
            InitializeComponent();
            // Captured after InitializeComponent, so it holds the designer height of 212 and gives
            // a resize factor of 1 at design size.
            normalControlHeight = Size.Height;
        }
        /// <summary>
        /// Form load event function
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Parameter</param>
        private void DeviceSettings_Special_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // These limits replace the designer's 0 to 10 range, and both values start at 0.
            tbFrequency.ValueLowLimit = 0;
            tbFrequency.ValueHighLimit = 50;
            tbFrequency.Value = 0;
            tbFrequency.ValueBoarderColor = Color.FromArgb(140, 140, 140);
            tbFrequency.ValueNotAcquiredBoarderColor = Color.FromArgb(223, 147, 49);

            tbTara.ValueLowLimit = 0;
            tbTara.ValueHighLimit = 100;
            tbTara.Value = 0;
            tbTara.ValueBoarderColor = Color.FromArgb(140, 140, 140);
            tbTara.ValueNotAcquiredBoarderColor = Color.FromArgb(223, 147, 49);

            // Callbacks are attached only after the limits and starting values are set.
            tbTara.CallbackFunktion = callbackTaraFunktion;
            tbFrequency.CallbackFunktion = callbackFrequency;
        }
        #endregion

        #region CallBack Funktions
        /// <summary>
        /// Any frequency change resets both frequency buttons from their OK or wrong colour back to
        /// the standard border. Invalidate forces the repaint, and the value is flagged as not
        /// acquired until AcquireValue is called.
        /// </summary>
        private void callbackFrequency(Int64 value, Int32 param2 = 0)
        {
            btnSetFrequency.BorderColor = LayoutConstants.clrStandart;
            btnSaveFrequency.BorderColor = LayoutConstants.clrStandart;
            btnSetFrequency.Invalidate();
            btnSaveFrequency.Invalidate();
            tbFrequency.SetValueNotAquired(value);
        }
        /// <summary>
        /// Same pattern as the frequency callback, but only the tara button is reset.
        /// </summary>
        private void callbackTaraFunktion(Int64 value, Int32 param2 = 0) { 
                    btnTara.BorderColor = LayoutConstants.clrStandart;
            btnTara.Invalidate();
            tbTara.SetValueNotAquired(value);
        }
        #endregion
        #region only Functions
        /// <summary>
        /// Method for changing the form language
        /// </summary>
        public void ChangeFormLanguage()
        {
            tbFrequency.Caption = "Frequency";
            tbTara.Caption = "Tara";
            lblCaption.Text = "Special settings";
            btnSetFrequency.Text = "Set freq.";
            btnSaveFrequency.Text = "Save freq.";
            btnTara.Text = "Tara";
            // Only direct children of this control are visited, not the controls nested inside the
            // table layout.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }
        private void ReadTaraValue()
        {
            if (_wInterface.actDevInterface != null)
            {
                IoLinkMasterUtility ioLink = new IoLinkMasterUtility();
                // Reads index 4010, subindex 0, as UINT8, the same index btnTara_Click writes. For
                // example, "37" sets the track bar to 37, and any text that fails to parse sets it
                // to 0.
                String valstring = ioLink.IOLINK_ReadIsdu(_wInterface.actDevInterface.GetMasterPort(), 4010, 0, E_DATA_TYPE.UINT8);
                try
                {
                    uint val = uint.Parse(valstring);
                    tbTara.Value = val;
                }
                catch { tbTara.Value = 0; }
            }
        }
        #endregion
        #region event functions
        private void btnSetFrequency_Click(object sender, EventArgs e)
        {
            bool erg = false;
            if (_wInterface.actDevInterface != null)
            {
                int port = _wInterface.actDevInterface.GetMasterPort();
                // A port of -1 or lower skips the write and leaves erg false.
                if (port > -1)
                {
                    IoLinkMasterUtility ioLink = new IoLinkMasterUtility();
                    ioLink.WritePassword(KeyWord, port);
                    // The double track bar value goes through ToString and Byte.Parse, so a value
                    // of 25 becomes "25" and then byte 25.
                    Byte[] val = new Byte[] { Byte.Parse(tbFrequency.Value.ToString()) };
                    int IolStatus = 0;
                    _IolinkMaster.WritePortIsdu(port, 4003, 0, ref val, ref IolStatus);
                    // A status of 0 counts as success; any other status leaves erg false.
                    if (IolStatus == 0)
                    {
                        erg = true;
                    }
                }
            }
            // Also shows the wrong colour when no device is active. The colour stays until the
            // frequency callback resets it.
            btnSetFrequency.BorderColor = (erg ? LayoutConstants.clrOK : LayoutConstants.clrWrong);
            btnSetFrequency.Invalidate();
        }
        private void btnSaveFrequency_Click(object sender, EventArgs e)
        {
            bool erg = false;
            if (_wInterface.actDevInterface != null)
            {
                int port = _wInterface.actDevInterface.GetMasterPort();
                if (port > -1)
                {
                    IoLinkMasterUtility ioLink = new IoLinkMasterUtility();
                    ioLink.WritePassword(KeyWord, port);
                    // Writes the constant 1 to index 4004 rather than the track bar value.
                    Byte[] val = new Byte[] { 1 };
                    int IolStatus = 0;
                    _IolinkMaster.WritePortIsdu(port, 4004, 0, ref val, ref IolStatus);
                    if (IolStatus == 0)
                    {
                        erg = true;
                    }
                }
            }
            // Runs even when there is no device or the write failed, so the value is marked
            // acquired in every case.
            tbFrequency.AcquireValue();
            btnSaveFrequency.BorderColor = (erg ? LayoutConstants.clrOK : LayoutConstants.clrWrong);
            btnSaveFrequency.Invalidate();
        }
        private void btnTara_Click(object sender, EventArgs e)
        {
            bool erg = false;
            if (_wInterface.actDevInterface != null)
            {
                int port = _wInterface.actDevInterface.GetMasterPort();
                if (port > -1)
                {
                    IoLinkMasterUtility ioLink = new IoLinkMasterUtility();
                    ioLink.WritePassword(KeyWord, port);
                    // Written to index 4010, the index ReadTaraValue reads back.
                    Byte[] val = new Byte[] { Byte.Parse(tbTara.Value.ToString()) };
                    int IolStatus = 0;
                    _IolinkMaster.WritePortIsdu(port, 4010, 0, ref val, ref IolStatus);
                    if (IolStatus == 0)
                    {
                        erg = true;
                    }
                    // Unlike the save handler, this runs only when a valid port was found, whether
                    // or not the write succeeded.
                    tbTara.AcquireValue();
                }
            }
            btnTara.BorderColor = (erg ? LayoutConstants.clrOK : LayoutConstants.clrWrong);
            btnTara.Invalidate();
        }
        private void DeviceSettings_Special_Resize(object sender, EventArgs e)
        {
            // A zero client size returns early, before any font is built from a zero factor.
            if (ClientSize == new Size(0, 0)) return;
            // For example, a height of 424 with the base of 212 gives a factor of 2. That makes
            // buttons and the caption 32, LabelWithFrame controls 40, and track bars 28.
            float factor = (float)ClientSize.Height / (float)normalControlHeight;
            float origvalue = 20;
            float value = origvalue * factor;
            Font myFont = Utility.ControlsUtilityFunktions.CreateNewFont(value);
            float origLableWithFrameValue = 16;
            float lableWithFrameValue = origLableWithFrameValue * factor;
            Font buttonFont = Utility.ControlsUtilityFunktions.CreateNewFont(lableWithFrameValue);
            float descriptionValue = 16;
            float newValue = descriptionValue * factor;
            Font descriptionFont = Utility.ControlsUtilityFunktions.CreateNewFont(newValue);
            float origHeaderValue = 20;
            float trackbarCaptionValue = origHeaderValue * factor;
            Font trackbarCaptionFont = Utility.ControlsUtilityFunktions.CreateNewFont(trackbarCaptionValue);
            float origTrackbarValue = 14;
            float trackbarValue = origTrackbarValue * factor;
            Font trackbarFont = Utility.ControlsUtilityFunktions.CreateNewFont(trackbarValue);


            lblCaption.Font = descriptionFont;
            // Only controls placed directly in the table are checked, and the first matching type
            // decides the font. tbFrequency and tbTara get trackbarFont.
            foreach (Control c in tl_DevSettings_Special.Controls)
            {
                if (c is ButtonWithLable)
                {
                    (c as ButtonWithLable).Font = buttonFont;
                }
                else if (c is LabelWithFrame)
                {
                    (c as LabelWithFrame).Font = trackbarCaptionFont;
                }
                else if (c is TrackBarWithLable)
                {
                    (c as TrackBarWithLable).Font = trackbarFont;
                }
                else if (c is TrackBarWithHeaderAndDisplay)
                {
                    (c as TrackBarWithHeaderAndDisplay).Font = trackbarFont;
                }
            }
        }
        #endregion
    }
}
