/*
 * Gives an operator a panel to read and write values by index and subindex on one port of the
 * IoLinkMasterCommonClass instance. Pressing Enter in an index, subindex or value box sends
 * rtbKeyPress into its read or write path. That path parses the numbers with RichTextToInt,
 * converts the bytes either as UTF-8 text or through the FunctionUtilitys helpers, and shows the
 * result or the error. The target port lives in devPort, which is set from the wizard interface at
 * construction and on interface changes, and by clicks on the port switch. Load subscribes to the
 * interface-change event, and disposal unsubscribes again. Resize scales all fonts against the
 * height captured at construction.
 */
using System;
using System.Text;
using System.Windows.Forms;


using CALDEREN.Constants;
using CALDEREN.Utility;
using CALDEREN.Interfaces;
using CALDEREN.Themes;
using CALDEREN.Languages;
using System.Drawing;
using System.Linq.Expressions;
using System.IO.Ports;
using CALDEREN.Layouts;

namespace CALDEREN.Service
{
	public partial class ISDU_ReadWrite : UserControl, ILanguageChangable
    {
        #region Var
        private RichTextBox rtbIndexRead;
        private Label lblCaption;
        private TableLayoutPanel tl_IsduReadWrite;
        private RichTextBox rtbSubindexRead;
        private Label lblWrite;
        private Label lblValueWrite;
        private Label lblSubIndexWrite;
        private Label lblIndexWrite;
        private Label lblValueRead;
        private Label lblSubIndexRead;
        private Label lblIndexRead;
        private Label lblRead;
        private ButtonWithLable btnWriteInAAscii;
        private ButtonWithLable btnReadInAscii;
        private RichTextBox rtbValueWrtie;
        private RichTextBox rtbSubindexWrtie;
        private RichTextBox rtbIndexWrite;
        private RichTextBox rtbReadedValue;
        private MultipositionsSwitch multiSwitchPortSelect;
        private Label lblIoLPort;
        /// <summary>
        /// Both objects come from GetInstance, so this control acts on the same master and wizard
        /// objects as the code that hands them out.
        /// </summary>
        private IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        private languages _lang = languages.GetInstance();
        private Wizard.WizardInterface _wInterface = Wizard.WizardInterface.GetInstance();
        /// <summary>
        /// When true, read bytes are shown decoded as UTF-8; otherwise they go through
        /// ByteArrayToStringBackSpaceSepatated. bWriteAscii chooses the matching encoding for
        /// writes.
        /// </summary>
        private bool bReadAscii = false;
        private bool bWriteAscii = false;
        /// <summary>
        /// Zero-based port number. The switch shows it one higher, so devPort 2 appears as "P3".
        /// While it is -1, the read path skips the master call.
        /// </summary>
        private int devPort = -1;
        /// <summary>
        /// Baseline for the Resize scale factor. The constructor overwrites this initial value with
        /// the height the control has after InitializeComponent.
        /// </summary>
        protected int normalControlHeight = 233;
        #endregion
        #region Control creation and initialisation
        public ISDU_ReadWrite()
		{
			this.InitializeComponent();

            // devPort must be known before InitializeModeControl runs, because that method selects
            // the switch item at this position.
            devPort = _wInterface.GetMasterPort();

            // Capturing the height here makes the font ratio exactly 1 at the designed size.
            normalControlHeight = this.Size.Height;
            this.multiSwitchPortSelect.TogglerColor = Theme.pelvetix_primary_independed;
            this.multiSwitchPortSelect.ForeColor = Theme.pelvetix_text_primary_independed;
            this.multiSwitchPortSelect.BackColor = Theme.background_independed;
            this.multiSwitchPortSelect.BackColorON = Theme.background_independed;
            this.multiSwitchPortSelect.BorderColor = Theme.pelvetix_boarder_independed;
            this.multiSwitchPortSelect.BorderWidth = 2;
            multiSwitchPortSelect.Margin = new Padding(0, 0, 0, 0);
            this.InitializeModeControl();         
            // Subscription happens in Load, not here. This lambda removes it when the control is
            // disposed, so the singleton no longer calls into a dead control.
            this.Disposed += (s, ev) => this._wInterface.onActiveIntarfaceChangedEvent -= new Wizard.WizardInterface.EventActiveIntarfaceChanged(OnActiveIntarfaceChanged);
		}




        /// <summary>
        /// Rebuilds the port list as "P" plus the id plus one, so ids {0,1,2,3} give P1 to P4. If
        /// the master returns null, the switch stays empty. The item then selected is the one whose
        /// position equals devPort, which matches the port only when the ids start at 0 and have no
        /// gaps.
        /// </summary>
        private void InitializeModeControl()
        {
            this.multiSwitchPortSelect.ClearItems();
            int[] ports = this._IolinkMaster.GetAllPortIds();
            if ( ports != null)
            {
                foreach (int a in ports) this.multiSwitchPortSelect.AddItem("P" + (a+1).ToString());
            }

            this.multiSwitchPortSelect.SelectedIndex = this.devPort;
        }

        public void ChangeFormLanguage()
        {
            this.lblCaption.Text = this._lang.GetText("localisetiontext_service_isdu_caption");
            this.lblIndexRead.Text = this._lang.GetText("localisetiontext_service_isdu_index");
            this.lblIndexWrite.Text = this._lang.GetText("localisetiontext_service_isdu_index");
            this.lblSubIndexRead.Text = this._lang.GetText("localisetiontext_service_isdu_subindex");
            this.lblSubIndexWrite.Text = this._lang.GetText("localisetiontext_service_isdu_subindex");
            this.lblValueRead.Text = this._lang.GetText("localisetiontext_service_isdu_value");
            this.lblValueWrite.Text = this._lang.GetText("localisetiontext_service_isdu_value");
            this.lblRead.Text = this._lang.GetText("localisetiontext_service_isdu_read");
            this.lblWrite.Text = this._lang.GetText("localisetiontext_service_isdu_write");
            this.lblIoLPort.Text = this._lang.GetText("localisetiontext_service_isdu_MasterPort") + ":";
            // Only the table is a direct child, so this loop mostly reaches the table itself. The
            // second loop is what reaches the buttons, switch and labels inside it.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            
            foreach( Control ctrl in this.tl_IsduReadWrite.Controls)
            {
                if ( ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        private void ISDU_ReadWrite_Load(object sender, EventArgs e)
        {
            // Each Load starts both directions in byte mode, whatever the toggles were before.
            this.bReadAscii = false;
            this.bWriteAscii = false;
            
            ChangeFormLanguage();
			
            // Reapplied here because the language pass and any earlier item changes may have left
            // a different selection.
            this.multiSwitchPortSelect.SelectedIndex = this.devPort;

            // The handler is removed again when the control is disposed. Removing with a new
            // delegate works because delegates compare equal by target and method.
            this._wInterface.onActiveIntarfaceChangedEvent += new Wizard.WizardInterface.EventActiveIntarfaceChanged(OnActiveIntarfaceChanged);

            UpdateView();
        }

        private void UpdateView()
        {
            // The border colour is the only visible sign of which mode is active: clrOn means
            // ASCII, clrStandart means bytes.
            btnReadInAscii.BorderColor = this.bReadAscii ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnWriteInAAscii.BorderColor = this.bWriteAscii ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
        }
        #endregion
        #region Event handling and overide
        private void ISDU_ReadWrite_VisibleChanged(object sender, EventArgs e)
        {
            // Unsubscribes only when visibility changes during disposal. The Disposed handler from
            // the constructor covers the normal case.
            if (this.Disposing)
            {
                this._wInterface.onActiveIntarfaceChangedEvent -= new Wizard.WizardInterface.EventActiveIntarfaceChanged(OnActiveIntarfaceChanged);
            }
        }

        /// <summary>
        /// Runs when the wizard switches interfaces. It takes the new master port, clears the last
        /// read result and the pending write value so data from the old port is not shown, and
        /// leaves the index and subindex boxes as they are.
        /// </summary>
        private void OnActiveIntarfaceChanged()
        {
            this.devPort = this._wInterface.GetMasterPort();
            
            this.rtbReadedValue.Text = "";
            this.rtbValueWrtie.Text = "";
            this.multiSwitchPortSelect.SelectedIndex = this.devPort;
            UpdateView();
        }

        #endregion
        #region Read Write Program

        /// <summary>
        /// Parses an index or subindex typed by the operator. A leading "0x", "0X", "x" or "X"
        /// means hex, so "0x1F" and "x1F" both give 31, while "31" is read as decimal. Empty text
        /// returns 0; bad digits or a value outside Int32 throw, and the caller reports the error.
        /// </summary>
        private int RichTextToInt(string rtbText)
        {
            int hexValue = 0;
            try
            {
                bool bRegularInteger = false;
                if (!string.IsNullOrEmpty(rtbText) )
                {
                    if ( rtbText.StartsWith("0x"))
                    {
                        bRegularInteger = true;
                        rtbText = rtbText.Substring(2);
                    }else if (rtbText.StartsWith("0X"))
                    {
                        bRegularInteger = true;
                        rtbText = rtbText.Substring(2);
                    }else if (rtbText.StartsWith("x"))
                    {
                        bRegularInteger = true;
                        rtbText = rtbText.Substring(1);
                    }else if (rtbText.StartsWith("X"))
                    {
                        bRegularInteger = true;
                        rtbText = rtbText.Substring(1);
                    }     
                        
                    // In base 16, Convert.ToInt32 reads the digits as a 32-bit pattern, so
                    // "0xFFFFFFFF" gives -1 and only nine or more digits overflow. In base 10, a
                    // leading minus is accepted, so "-5" gives -5.
                    if (bRegularInteger)
                    {
                            // parse hex formated value
                        hexValue = Convert.ToInt32(rtbText, 16);
                    }
                    else
                    {
                            // parse reqular formatet value
                        hexValue = Convert.ToInt32(rtbText, 10);
                    }
                }
            }
            catch
            {
                // The exception reaches rtbKeyPress, whose catch shows it in the input-error
                // dialog.
                throw;
            }

            return hexValue;
        }

        /// <summary>
        /// Performs one read (bRead true) or one write (bRead false) using the current box contents
        /// and devPort. All outcomes are reported in the UI rather than returned.
        /// </summary>
        private void rtbKeyPress(bool bRead)
        {
            try
            {
                byte[] rv8 = null;
                int nRetVal = 0;
                int nIndex = 0;
                int nSubIndex = 0;

                if (bRead)
                {
                    // Blank fields are written back as "0" so the operator sees the index and
                    // subindex that were actually used.
                    if (String.IsNullOrEmpty(rtbIndexRead.Text)) rtbIndexRead.Text = "0";
                    if (String.IsNullOrEmpty(rtbSubindexRead.Text)) rtbSubindexRead.Text = "0";

                    nIndex = RichTextToInt(rtbIndexRead.Text);
                    nSubIndex = RichTextToInt(rtbSubindexRead.Text);
                    
                    if (devPort > -1)
                    {
                        _IolinkMaster.ReadPortIsdu(this.devPort, nIndex, nSubIndex, ref rv8, ref nRetVal);
                    }

                    // With devPort at -1, no read happens: nRetVal stays 0 and rv8 stays null, so
                    // the else branch shows "0x0" in the error colour.
                    if (nRetVal == 0 && rv8 != null)
                    {
                        if (bReadAscii)
                        {
                            rtbReadedValue.Text = Encoding.UTF8.GetString(rv8);
                        }
                        else
                        {
                            rtbReadedValue.Text = FunctionUtilitys.ByteArrayToStringBackSpaceSepatated(rv8);
                        }
                        rtbReadedValue.ForeColor = Color.White;
                    }
                    else
                    {
                        // The failure code is shown in hex, e.g. a return value of 128 displays as
                        // "0x80".
                        rtbReadedValue.Text = "0x" + nRetVal.ToString("X");
                        rtbReadedValue.Text.TrimEnd();
                        rtbReadedValue.ForeColor = LayoutConstants.clrWrong;
                    }

                    rtbReadedValue.Invalidate();
                }
                else
                {
                    if (String.IsNullOrEmpty(rtbIndexWrite.Text)) rtbIndexWrite.Text = "0";
                    if (String.IsNullOrEmpty(rtbSubindexWrtie.Text)) rtbSubindexWrtie.Text = "0";

                    nIndex = RichTextToInt(rtbIndexWrite.Text);
                    nSubIndex = RichTextToInt(rtbSubindexWrtie.Text);

                    // The trimmed text is written back so the box shows exactly what gets encoded.
                    rtbValueWrtie.Text = rtbValueWrtie.Text.Trim();

                    if (this.bWriteAscii)
                    {
                        UTF8Encoding encoding = new UTF8Encoding();
                        // ASCII mode sends the UTF-8 bytes of the text, e.g. "AB" becomes the two
                        // bytes 0x41 and 0x42.
                        rv8 = encoding.GetBytes(rtbValueWrtie.Text);
                    }
                    else
                    {
                        rv8 = FunctionUtilitys.ParseInputString(rtbValueWrtie.Text);
                    }

                    // rv8 is passed by ref, so the check below sees whatever the master left in
                    // it. If parsing gave null, nothing is sent and nRetVal stays 0. The error
                    // branch still runs and passes that 0 to TransformWriteErrorToString.
                    if (rv8 != null) _IolinkMaster.WritePortIsdu(this.devPort, nIndex, nSubIndex, ref rv8, ref nRetVal);

                    if (nRetVal == 0 && rv8 != null)
                    {
                        // The green value text marks the last write as accepted.
                        // rtbValueWrtie_KeyPress turns it white again on the next key.
                        rtbValueWrtie.ForeColor = LayoutConstants.clrOK;
                    }
                    else
                    {
                        rtbValueWrtie.ForeColor = LayoutConstants.clrWrong;
                        MessageBox.Show(IoLinkMasterCommonClass.TransformWriteErrorToString(nRetVal), "Write error:");
                        rtbReadedValue.Text.TrimEnd();
                    }
                }
            }
            catch (Exception ep)
            {
                // Exceptions from parsing, encoding or either master call all end here as a
                // warning dialog, so no input error escapes the key or click handler.
                MessageBox.Show("Invalide index or subindex value.\n" + ep.Message, "Input error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region ControlEvents
        /// <summary>
        /// The exact type comparison means only plain RichTextBox senders are cleaned; a derived
        /// box would be left unchanged. It removes line breaks and tabs anywhere, then trims, e.g.
        /// " 0x1\tF\n" becomes "0x1F".
        /// </summary>
        private void removeCtrlChars(object sender)
        {
            if ( sender.GetType() == typeof(RichTextBox))
            {
                string strTerxt = (sender as RichTextBox).Text;

                strTerxt = strTerxt.Replace("\n", String.Empty);
                strTerxt = strTerxt.Replace("\r", String.Empty);
                strTerxt = strTerxt.Replace("\t", String.Empty);

                (sender as RichTextBox).Text = strTerxt.Trim();
            }
        }

        private void rtbIndexRead_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in either read field starts a read with both fields' current contents.
            if (e.KeyChar == (char)Keys.Enter)
            {
                removeCtrlChars(sender);
                rtbKeyPress(true);
            }
        }

        private void rtbSubindexRead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                removeCtrlChars(sender);       
                rtbKeyPress(true);
            }
        }

        /// <summary>
        /// Toggling the mode re-reads at once, so the value box switches between text and byte
        /// display without another Enter.
        /// </summary>
        private void btnReadInAscii_Click(object sender, EventArgs e)
        {
            this.bReadAscii = !this.bReadAscii;
            if (String.IsNullOrEmpty(rtbIndexRead.Text)) rtbIndexRead.Text = "0";
            if (String.IsNullOrEmpty(rtbSubindexRead.Text)) rtbSubindexRead.Text = "0";
            rtbKeyPress(true);
            UpdateView();
        }
        
        /// <summary>
        /// Only changes the encoding for the next write; nothing is sent here.
        /// </summary>
        private void btnWriteInAAscii_Click(object sender, EventArgs e)
        {
            this.bWriteAscii = !this.bWriteAscii;
            UpdateView();
        }

        /// <summary>
        /// Enter in any of the three write boxes sends the value currently in rtbValueWrtie.
        /// </summary>
        private void rtbIndexWrite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                removeCtrlChars(sender);
                rtbKeyPress(false);
            }
        }

        private void rtbSubindexWrtie_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                removeCtrlChars(sender);
                rtbKeyPress(false);
            }
        }

        private void rtbValueWrtie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key in the value box resets its colour, so the OK or error colour only describes
            // the unchanged value from the last write.
            rtbValueWrtie.ForeColor = Color.White;
            if (e.KeyChar == (char)Keys.Enter)
            {
                removeCtrlChars(sender);
                rtbKeyPress(false);
            }
        }

        private void ISDU_ReadWrite_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when the control is minimised or not yet laid out, would give
            // zero-size fonts, so nothing is rescaled.
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
            // Example: a height of 170 against a baseline of 340 gives a ratio of 0.5. The text
            // boxes then get 10-point fonts, labels 8 points and the port switch 6 points.
            float ratio = (float)this.ClientSize.Height / (float)normalControlHeight;

            //rtbRead Write
            float newValue = 20.0f * ratio;
            Font sRtbRaadWrite = ControlsUtilityFunktions.CreateNewFont(newValue, 1, FontStyle.Regular);

            newValue = 12.0f * ratio;
            Font sbutton = ControlsUtilityFunktions.CreateNewFont(newValue, 1, FontStyle.Regular);

            newValue = 20.0f * ratio;
            Font sDescription = ControlsUtilityFunktions.CreateNewFont(newValue, 1, FontStyle.Regular);

            newValue = 16.0f * ratio;
            Font sheadline = ControlsUtilityFunktions.CreateNewFont(newValue, 1, FontStyle.Regular);

            newValue = 16.0f * ratio;
            Font scontents = ControlsUtilityFunktions.CreateNewFont(newValue, 1, FontStyle.Regular);

            newValue = 12.0f * ratio;
            Font sLableWithFrame = ControlsUtilityFunktions.CreateNewFont(newValue, 1, FontStyle.Regular);

            this.multiSwitchPortSelect.Font = sbutton;
            // Only the first matching branch applies, so a control that matches more than one type
            // gets the font of the earlier branch.
            foreach (Control eintrag in this.tl_IsduReadWrite.Controls)
            {
                if (eintrag is ButtonWithLable)
                {
                    (eintrag as ButtonWithLable).Font = sheadline;
                }
                else if (eintrag is LabelWithFrame)
                {
                    (eintrag as LabelWithFrame).Font = sLableWithFrame;
                }
                else if (eintrag is Label)
                {
                    (eintrag as Label).Font = scontents;
                }
                else if (eintrag is RichTextBox)
                {
                    (eintrag as RichTextBox).Font = sRtbRaadWrite;
                }
            }   
        }
        #endregion

        /// <summary>
        /// Maps the selected "Pn" back to devPort n-1, e.g. "P3" gives 2. With no selection, port 0
        /// and the first item are forced. A label that does not parse after removing every "P" is
        /// logged, and the previous devPort is kept.
        /// </summary>
        private void multiSwitchPortSelect_Click(object sender, EventArgs e)
        {                      
            string item_name = this.multiSwitchPortSelect.SelectedItem;

            if (string.IsNullOrEmpty(item_name))
            {
                devPort = 0;
                this.multiSwitchPortSelect.SelectedIndex = this.devPort;
            }
            else
            {
                try
                {
                    string port = (item_name.Replace("P", ""));
                    byte bPort = byte.Parse(port);
                    devPort = bPort-1;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("multiSwitchPortSelect_Click Exception ->" + ex.Message);
                    return;
                }     
            }
                             
        }

        /// <summary>
        /// All five input boxes pass KeyDown to the shared richTextBoxKeyDown extension.
        /// </summary>
        private void rtbValueWrtie_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as RichTextBox).richTextBoxKeyDown(e);
        }

        private void rtbSubindexWrtie_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as RichTextBox).richTextBoxKeyDown(e);
        }

        private void rtbIndexWrite_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as RichTextBox).richTextBoxKeyDown(e);
        }

        private void rtbSubindexRead_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as RichTextBox).richTextBoxKeyDown(e);
        }

        private void rtbIndexRead_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as RichTextBox).richTextBoxKeyDown(e);
        }
    }
}
