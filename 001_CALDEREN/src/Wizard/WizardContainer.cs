/*
 * Hosts the wizard that fits the active device type, with Back, Next and a step bar below it.
 * FillWizardContainer picks and adds the wizard under the name "devWizardControl", and
 * ActualWizard finds it again by that name. The buttons move the wizard's steps, and Next is held
 * back by bForcedNoNext in the shared WizardInterface. A 200 ms timer and the load, click and
 * update paths all refresh the buttons and step bar through UpdateStepControls. ControlResize
 * splits the area between wizard and bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    /// <summary>
    /// Hosts the set-up wizard of the connected device type, named "devWizardControl", above a bar
    /// with the Back and Next buttons and the step bar. The pages block Next through
    /// WizardInterface.bForcedNoNext.
    /// </summary>
    public class WizardContainer : UserControl, ILanguageChangable
    {
        /// <summary>
        /// This is the shared WizardInterface object: actDevInterface picks the wizard, and
        /// bForcedNoNext is read here and set by the pages.
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private languages lang = languages.GetInstance();

        private IContainer components = null;
        private ButtonWithLable btnPrevious;
        private ButtonWithLable btnNext;
        private ProgressBarSteps progressBarSteps;
        /// <summary>
        /// Polls the step state, so changes the pages make to the step or to bForcedNoNext show
        /// within one 200 ms tick without any event.
        /// </summary>
        private Timer tmrStepState;

        public delegate void EventSetHmiInProgeress(bool set);
        /// <summary>
        /// Passes on the HMI in-progress signal of the DMS wizard to the owner of this container.
        /// </summary>
        public event EventSetHmiInProgeress onSetHmiInProgress;

        public WizardContainer()
        {
            InitializeComponent();
            this.DoubleBuffered(true);
            ChangeFormLanguage();
        }

        private IDevicesWizards ActualWizard
        {
            // Null when no wizard is present or the control with that name does not implement
            // IDevicesWizards.
            get { return this.Controls["devWizardControl"] as IDevicesWizards; }
        }

        /// <summary>  
        /// change language of the buttons, the step bar and the wizard
        /// </summary>  
        public void ChangeFormLanguage()
        {
            btnPrevious.Text = lang.GetText("localisetiontext_button_Back");
            btnNext.Text = lang.GetText("localisetiontext_button_Next");
            progressBarSteps.Text = lang.GetText("localisetiontext_step") + " ";

            // Every child that implements ILanguageChangable is translated, which includes the
            // wizard when its type does.
            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Creates the wizard for the device type of the active device interface. Device types
        /// without a wizard leave the container empty.
        /// </summary>
        public void FillWizardContainer()
        {
            // Without an active device interface nothing changes, and any wizard already shown
            // stays.
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_TYPES t = _wInterface.actDevInterface.GetDeviceType();

                // The old wizard is removed first, so only one control carries the name; otherwise
                // Controls["devWizardControl"] would keep finding it.
                RemoveWizard();
                // Cleared so the new wizard's first page starts unblocked unless it sets the flag
                // itself.
                _wInterface.bForcedNoNext = false;

                UserControl devComponent = null;
                // Other device types leave devComponent null, so the container stays empty and
                // UpdateStepControls hides the bar controls.
                if (t == E_DEVICE_TYPES.GRIPPER)
                    devComponent = new Gripper_Wizard();
                else if (t == E_DEVICE_TYPES.PUMP)
                    devComponent = new Pump_Wizard();
                else if (t == E_DEVICE_TYPES.RECB)
                    devComponent = new Recb_Wizard();
                else if (t == E_DEVICE_TYPES.DMS)
                {
                    DMS_Wizard dmsWizard = new DMS_Wizard();
                    // RemoveWizard removes this handler again before the wizard is disposed.
                    dmsWizard.onSetHmiInProgress += new DMS_Wizard.EventSetHmiInProgeress(OnSetHmiInProgress);
                    devComponent = dmsWizard;
                }

                if (devComponent != null)
                {
                    devComponent.Name = "devWizardControl";
                    // The wizard builds its pages when it loads.
                    devComponent.Load += new EventHandler(Wizard_Load);
                    // Kept hidden while the device ID is zero or negative.
                    devComponent.Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
                    this.Controls.Add(devComponent);
                }

                // Sizes the new wizard to the current client area before the step controls are
                // refreshed.
                ControlResize();
                UpdateStepControls();
            }
        }

        /// <summary>
        /// Refreshes the page shown (update request of the main window).
        /// </summary>
        public void UpdateActualPage()
        {
            if (ActualWizard != null)
            {
                ActualWizard.UpdateView();
                UpdateStepControls();
            }
        }

        private void OnSetHmiInProgress(bool set)
        {
            if (onSetHmiInProgress != null)
            {
                onSetHmiInProgress(set);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            IDevicesWizards wizard = ActualWizard;
            // The page shown blocks the next step until its job is done.
            if (wizard == null || _wInterface.bForcedNoNext)
                return;

            // GetStepCounter is the index of the last step. With it at 3 the steps are 0 to 3, and
            // Next on step 3 only refreshes the controls.
            if (wizard.stepNumber < wizard.GetStepCounter())
            {
                wizard.NextStep();
            }
            UpdateStepControls();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            IDevicesWizards wizard = ActualWizard;
            if (wizard == null)
                return;

            // On step 0, Back only refreshes the controls.
            if (wizard.stepNumber > 0)
            {
                // The earlier page sets the flag again when it is shown, a page without a
                // condition leaves it cleared.
                _wInterface.bForcedNoNext = false;
                wizard.PreviousStep();
            }
            UpdateStepControls();
        }

        /// <summary>
        /// Shows the step of the wizard in the step bar, Back from the second step on, Next up to
        /// the last step and in the error colour while the page blocks it.
        /// </summary>
        private void UpdateStepControls()
        {
            IDevicesWizards wizard = ActualWizard;
            if (wizard == null)
            {
                btnPrevious.Visible = btnNext.Visible = progressBarSteps.Visible = false;
                return;
            }

            // With lastStep 3 and stepNumber 1, Back and Next both show and the bar gets MaxValue
            // 4 and Value 2. A negative lastStep hides the bar.
            int lastStep = wizard.GetStepCounter();
            btnPrevious.Visible = wizard.stepNumber > 0;
            btnNext.Visible = wizard.stepNumber < lastStep;
            btnNext.BorderColor = _wInterface.bForcedNoNext ? LayoutConstants.clrWrong : LayoutConstants.clrStandart;

            progressBarSteps.Visible = lastStep >= 0;
            if (lastStep >= 0)
            {
                // Set only on change, because the timer calls this every 200 ms and would
                // otherwise redraw the bar each time.
                if (progressBarSteps.MaxValue != lastStep + 1)
                {
                    progressBarSteps.MaxValue = lastStep + 1;
                    progressBarSteps.Invalidate();
                }
                if (progressBarSteps.Value != wizard.stepNumber + 1)
                    progressBarSteps.Value = wizard.stepNumber + 1;
            }
        }

        private void Wizard_Load(object sender, EventArgs e)
        {
            // Runs once the wizard has built its pages, so the bar gets the real step count.
            UpdateStepControls();
        }

        private void tmrStepState_Tick(object sender, EventArgs e)
        {
            UpdateStepControls();
        }

        private void RemoveWizard()
        {
            Control wizard = this.Controls["devWizardControl"];
            if (wizard != null)
            {
                if (wizard is DMS_Wizard)
                    (wizard as DMS_Wizard).onSetHmiInProgress -= new DMS_Wizard.EventSetHmiInProgeress(OnSetHmiInProgress);
                this.Controls.Remove(wizard);
                // The wizards and their pages detach from the device interfaces while disposing.
                wizard.Dispose();
            }
        }

        private void WizardContainer_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                // Starts each time the container becomes visible; Start on a running timer keeps
                // it running.
                tmrStepState.Start();
            }
            if (this.Disposing)
            {
                // While disposing, the timer stops first, then the wizard is unhooked and
                // disposed.
                tmrStepState.Stop();
                RemoveWizard();
            }
        }

        private void WizardContainer_Resize(object sender, EventArgs e)
        {
            ControlResize();
        }

        /// <summary>
        /// The wizard takes the upper 519 of 584 parts of the client area (the height its pages
        /// are drawn for), the bar with Back, the step bar and Next the rest.
        /// </summary>
        private void ControlResize()
        {
            // A zero client area would give zero heights and a zero font size.
            if (this.ClientSize == new Size(0, 0)) return;

            // Integer scaling: at the designer size 1017×584 the wizard gets 519, and the bar gets
            // 65 with a margin of 8 and a button width of 127.
            int wizardHeight = this.ClientSize.Height * LayoutConstants.normalWizardPageHeight / LayoutConstants.normalWizardContainerHeight;
            int barHeight = this.ClientSize.Height - wizardHeight;
            int margin = barHeight / 8;
            int buttonWidth = this.ClientSize.Width / 8;

            if (this.Controls["devWizardControl"] != null)
            {
                this.Controls["devWizardControl"].Location = new Point(0, 0);
                this.Controls["devWizardControl"].Size = new Size(this.ClientSize.Width, wizardHeight);
            }

            // At 1017×584, Back spans x 8 to 135, the step bar x 159 to 858 and Next x 882 to
            // 1009, all at y 527 and 49 high.
            btnPrevious.SetBounds(margin, wizardHeight + margin, buttonWidth, barHeight - 2 * margin);
            btnNext.SetBounds(this.ClientSize.Width - buttonWidth - margin, wizardHeight + margin, buttonWidth, barHeight - 2 * margin);
            progressBarSteps.SetBounds(buttonWidth + 4 * margin, wizardHeight + margin, this.ClientSize.Width - 2 * buttonWidth - 8 * margin, barHeight - 2 * margin);

            // The font scales with the height and equals ButtonWithLableFontSize at the designer
            // height. The step bar uses 60% of it.
            float fontSize = LayoutConstants.ButtonWithLableFontSize * this.ClientSize.Height / LayoutConstants.normalWizardContainerHeight;
            Font font = ControlsUtilityFunktions.CreateNewFont(fontSize, 1f, FontStyle.Regular);
            btnPrevious.Font = btnNext.Font = font;
            progressBarSteps.Font = ControlsUtilityFunktions.CreateNewFont(fontSize * 0.6f, 1f, FontStyle.Regular);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the timer, so disposing it releases tmrStepState.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls get no bounds here: ControlResize places them on Resize and in
        /// FillWizardContainer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnPrevious = new ButtonWithLable();
            this.btnNext = new ButtonWithLable();
            this.progressBarSteps = new ProgressBarSteps();
            this.tmrStepState = new Timer(this.components);
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = Color.FromArgb(56, 56, 56);
            this.btnPrevious.BorderColor = LayoutConstants.clrStandart;
            this.btnPrevious.BorderWidth = 3;
            this.btnPrevious.ForeColor = Color.White;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.TextAligmentHorisontal = StringAlignment.Center;
            this.btnPrevious.TextAligmentVertical = StringAlignment.Center;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.FromArgb(56, 56, 56);
            this.btnNext.BorderColor = LayoutConstants.clrStandart;
            this.btnNext.BorderWidth = 3;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Name = "btnNext";
            this.btnNext.TextAligmentHorisontal = StringAlignment.Center;
            this.btnNext.TextAligmentVertical = StringAlignment.Center;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // progressBarSteps
            // 
            this.progressBarSteps.BackColor = Color.FromArgb(32, 32, 32);
            this.progressBarSteps.MaxValue = 1;
            this.progressBarSteps.Name = "progressBarSteps";
            // 
            // tmrStepState
            // 
            this.tmrStepState.Interval = 200;
            this.tmrStepState.Tick += new EventHandler(this.tmrStepState_Tick);
            // 
            // WizardContainer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.progressBarSteps);
            this.Name = "WizardContainer";
            this.Size = new Size(1017, 584);
            this.VisibleChanged += new EventHandler(this.WizardContainer_VisibleChanged);
            this.Resize += new EventHandler(this.WizardContainer_Resize);
            this.ResumeLayout(false);
        }
    }
}
