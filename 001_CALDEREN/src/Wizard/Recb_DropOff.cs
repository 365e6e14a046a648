/*
 * A wizard step that has the operator drop a part by switching the vacuum off, with an optional
 * mode that also requests a CM autoset and waits for its acknowledgement. Load reads the active
 * guide circle into activeCircle, which every later command uses, and subscribes to the
 * device-state event. Pressing the button turns the vacuum off and sets drop; releasing it clears
 * drop. In autoset mode, the press also raises the autoset request and starts a 1 s timer. The
 * request is cleared either when the ejector reports CMAutoset or after the timeout. UpdateView
 * turns the ejector flags into the wizard's bForcedNoNext and the status colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;
using CALDEREN.Constants;
using static CALDEREN.Description.GalneRel;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Properties;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Recb_DropOff : UserControl, ILanguageChangable
    {
        private Interfaces.Recb_Interface _recbInterface = Interfaces.Recb_Interface.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// Stays 0 until Load runs, then is the circle argument of every vacuum, drop and autoset
        /// command sent from this control.
        /// </summary>
        private int activeCircle = 0;
        /// <summary>
        /// Public so the caller can set it before Load. It picks the step number and label text,
        /// and it is cleared by the acknowledgement or the timeout, after which UpdateView uses the
        /// normal part-detached rule.
        /// </summary>
        public bool CM_Autoset_FormMode = false;
        /// <summary>
        /// Counts timer ticks since the last press and is reset to 0 on every press.
        /// </summary>
        private int CM_Autoset_Timeout = 0;

        public Recb_DropOff()
        {
            InitializeComponent();

            btnVacuumOff.BackColor = Theme.galdelia_button_background;
            btnVacuumOff.ForeColor = Theme.galdelia_button_text;
            btnVacuumOff.BorderColor = Theme.galdelia_button_boarder;
            tlVacuumOff.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        private void Recb_DropOff_Load(object sender, EventArgs e)
        {
            tlVacuumOff.Visible = false;
            
            activeCircle = _recbInterface.GetActiveGuideCircle();

            // The mode is read only here, so changing the flag after Load does not renumber the
            // step. Circle 0 gives "5", and any other circle gives "11".
            if(CM_Autoset_FormMode)
            {
                //der der mit press-fit arbeiten soll, dem sagen wir das es nur noch einer war.
                pointCircle3.Text = _recbInterface.GetActiveGuideCircle() == 0 ? "5" : "11";
            }
            else
            {
                pointCircle3.Text = _recbInterface.GetActiveGuideCircle() == 0 ? "3" : "9";
            }
            UpdateView();
            ChangeFormLanguage();

            // Removing before adding keeps a single subscription even when both Load and
            // VisibleChanged register. Removing a handler that is not attached does nothing.
            _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
            _recbInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
            // The table stays hidden while the texts and state are filled in, so the step shows up
            // already complete.
            tlVacuumOff.Visible = true;
        }

        

        void OnDeviceStateChanged()
        {
            // The event can fire while the step is hidden. Such calls are skipped, and
            // VisibleChanged refreshes the view when it is shown again.
            if (Visible && !Disposing)
            {
                if (CM_Autoset_FormMode)
                {
                    PdInEjector ejector = _recbInterface.GetPdInActiveEjector();
                    // The same acknowledgement is checked by the timer. Whichever path sees it
                    // first stops the timer, drops the request and clears the mode, so the other
                    // path finds nothing left to do.
                    if (ejector.CMAutoset)
                    {
                        timerCheckCMAutosetAck.Enabled = false;
                        _recbInterface.SetCMAutoset(false, activeCircle);
                        CM_Autoset_FormMode = false;
                    }
                }

                this.UpdateView();
            }
        }

        void UpdateView()
        {
            PdInEjector ejector = _recbInterface.GetPdInActiveEjector();
            // With no ejector, bForcedNoNext keeps whatever value it had before.
            if (ejector == null) return;
            //wenn nur der CMautoset gesetzt wurde, die anderen aber nicht zutreffen dann darf hier nicht weiter gearbeitet werden
            if (CM_Autoset_FormMode && !ejector.CMAutoset) _wInterface.bForcedNoNext = true;
            else _wInterface.bForcedNoNext = !ejector.SP3PartDetached;
            // For example, in autoset mode with CMAutoset still false, Next stays blocked and the
            // status shows clrWrong even if the part is detached. Outside that mode, it shows
            // clrOn once SP3PartDetached is true.
            stepStatePartPresent.StatusColor = (_wInterface.bForcedNoNext) ? LayoutConstants.clrWrong : LayoutConstants.clrOn ;
        }

        public void ChangeFormLanguage()
        {
            btnVacuumOff.Text = _lang.GetLanguageText("localisetiontext_btnVacuumOff".ToString()).ToUpper();
            if(CM_Autoset_FormMode)
            { 
                lblStep3_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step_Recb_CM_Autoset_DropOff_1");
            }
            else
            {
                lblStep3_1Coment.Text = _lang.GetLanguageText("localisetiontext_Recb_Step3_1");
            }
            stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_step_state");


            // an alle untergeordneten controls die Funktion weiterleiten um ebenfalls übersetzt zu werden
            foreach (Control con in Controls)
            {
                if (con is ILanguageChangable)
                {
                    (con as ILanguageChangable).ChangeFormLanguage();
                    con.Invalidate();
                }
            }
            // The table's children, such as WizardPumpCommon, are not direct children of this
            // control, so only this second loop reaches them.
            foreach (Control con in tlVacuumOff.Controls)
            {
                if (con is ILanguageChangable)
                {
                    (con as ILanguageChangable).ChangeFormLanguage();
                    con.Invalidate();
                }
            }
        }

        private void Recb_DropOff_Resize(object sender, EventArgs e)
        {
            // Auslesen der aktuellen fenster länge
            if (ClientSize == new Size(0, 0)) return;
            // The reference height is 519 px. At the designer height of 624, the factor is about
            // 1.202, which gives fonts of about 24.0 for titles, 19.2 for steps and 14.4 for
            // comments. The zero-size check above keeps a collapsed control from producing
            // zero-size fonts.
            float ScaleFactor = (float)this.ClientSize.Height / 519; // gesamt userControl ist abhängig von der Länge des MainFrom.StepPanels!

            float iFontSize = 20 * ScaleFactor;
            Font generatedFontTitle = ControlsUtilityFunktions.CreateNewFont(iFontSize, 1f, FontStyle.Bold);

            iFontSize = 16 * ScaleFactor;
            Font generatedFontstep = ControlsUtilityFunktions.CreateNewFont(iFontSize, 1f, FontStyle.Bold);

            iFontSize = 12 * ScaleFactor;
            Font generatedFontComment = ControlsUtilityFunktions.CreateNewFont(iFontSize, 1f, FontStyle.Regular);

            iFontSize = 20 * ScaleFactor;
            Font generatedFontbutton = ControlsUtilityFunktions.CreateNewFont(iFontSize, 1f, FontStyle.Regular);

            iFontSize = 16 * ScaleFactor;
            Font generatedFontSliderLable = ControlsUtilityFunktions.CreateNewFont(iFontSize, 1f, FontStyle.Regular);

            lblStep3_1Coment.Font = generatedFontstep;

            stepStatePartPresent.Font = generatedFontComment;

            // Only ButtonWithLable and PointCircle children are matched here. The label and the
            // status button get their fonts just above.
            foreach (Control con in tlVacuumOff.Controls)
            {
                if (con is ButtonWithLable)
                {
                    (con as ButtonWithLable).Font = generatedFontbutton;
                }
                else if (con is PointCircle)
                {
                    (con as PointCircle).Font = generatedFontTitle;
                }
            }
        }

        private void Recb_DropOff_VisibleChanged(object sender, EventArgs e)
        {
            if(Visible && !Disposing)
            {
                _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _recbInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
                this.UpdateView();
            }
            // Teardown removes the handler, sends vacuum off for the active circle, and stops the
            // timer so no tick runs against disposed controls.
            if(Disposing)
            {
                _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _recbInterface.SetVacuumCmd(false, activeCircle);

                // The children are copied to a list first, because removing them while enumerating
                // the live collection would change it during the loop.
                foreach (Control cont in tlVacuumOff.Controls.Cast<Control>().ToList())
                {
                    tlVacuumOff.Controls.Remove(cont);
                
                    cont.Dispose();

                }

                timerCheckCMAutosetAck.Enabled = false;
            }
        }

        private void btnVacuumOff_MouseDown(object sender, MouseEventArgs e)
        {
            // The vacuum is switched off before drop is set. In autoset mode, the counter reset
            // gives each press a full wait before the timeout.
            _recbInterface.SetVacuumCmd(false, activeCircle);
            _recbInterface.SetDrop(true, activeCircle);
            if (CM_Autoset_FormMode)
            {
                _recbInterface.SetCMAutoset(true, activeCircle);
                timerCheckCMAutosetAck.Enabled = true;
                CM_Autoset_Timeout = 0;
            }
        }

        private void btnVacuumOff_MouseUp(object sender, MouseEventArgs e)
        {
            // Only drop is cleared on release, so the vacuum stays off after the button is let go.
            _recbInterface.SetDrop(false, activeCircle);
            this.UpdateView();
        }

        private void timerCheckCMAutosetAck_Tick(object sender, EventArgs e)
        {
            bool bBlockWarning = true;

            // The counter is incremented before the check, so the timeout branch is taken on the
            // 15th tick.
            CM_Autoset_Timeout++;
            PdInEjector ejector = _recbInterface.GetPdInActiveEjector();
            // The timer runs at 1000 ms, so the request is dropped on the 15th tick, about 15 s
            // after the press, and the warning is shown only on that path.
            if (CM_Autoset_Timeout > 14)
            {
                timerCheckCMAutosetAck.Enabled = false;
                _recbInterface.SetCMAutoset(false, activeCircle);
                bBlockWarning = false;
                CM_Autoset_FormMode = false;
            }
            else if (ejector.CMAutoset)
            {
                // When the acknowledgement arrives, the request is withdrawn and the mode is
                // cleared, so the next UpdateView falls back to the part-detached check.
                timerCheckCMAutosetAck.Enabled = false;
                _recbInterface.SetCMAutoset(false, activeCircle);
                CM_Autoset_FormMode = false;
            }
            // The warning dialog is shown only on the timeout tick, after the timer has stopped;
            // every other tick, including the one that sees the acknowledgement, skips it.
            if (!bBlockWarning)
            {
                
                using (MessageBoxDialog messageForm = new MessageBoxDialog())
                {
                    messageForm.SetMessage(_lang.GetLanguageText("localisetiontext_CM_Autoset_Ack"), _lang.GetLanguageText("localisetiontext_CM_Autoset_Ack_Recb_Wrong"));
                    messageForm.buttons = MessageBoxButtons.OK;
                    DialogResult dr = messageForm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                    }
                }
            }
        }
    }
}
