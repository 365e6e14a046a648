/*
 * Shows a device state machine as four framed labels, READY, ENABLED, FAULT and LOCKED, joined by
 * arrow labels in a six-column table, and highlights at most one of them based on four state
 * flags. onDeviceStateChanged stores the flags and UpdateView maps them to the label to colour.
 * Load and VisibleChanged redraw from the stored flags, so updates that arrive while the control
 * is hidden are shown once it appears. Resize scales the label fonts to the control height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using CALDEREN.Themes;
using CALDEREN.Properties;

namespace CALDEREN.Expert
{
    public class Z_DevStateMachine : UserControl
    {
        private TableLayoutPanel tl_devStateMachine;
        private Label lblEnabledToReady;
        private Label lblReadyToEnabled;
        private LabelWithFrame lblEnabled;
        private LabelWithFrame lblFault;
        private LabelWithFrame lblReady;
        private Label lblFaultToReady;
        private Label label1;
        private LabelWithFrame lblLocked;

        /// <summary>
        /// Last reported device flags; all start false, so the first draw highlights no label.
        /// </summary>
        private bool bControlActive = false;
        private bool bEnabled = false;
        private bool bError = false;
        private bool bBusy = false;

        private IContainer components = null;

        public Z_DevStateMachine()
        {
            InitializeComponent();
        }

        private void Z_DevStateMachine_Load(object sender, EventArgs e)
        {
            UpdateView();
        }


        /// <summary>
        /// init flags on disconnect
        /// </summary>
        private void FlagsInit()
        {
            // Clearing all four flags makes the next UpdateView show no state, as with an inactive
            // control.
            bControlActive = false;
            bEnabled = false;
            bError = false;
            bBusy = false;
        }

        public void onDeviceStateChanged(bool _bControlActive, bool _bEnabled, bool _bError, bool _bBusy)
        {
            // Flags are always stored; the view is redrawn only while the panel is visible and not
            // being disposed, so VisibleChanged redraws from the latest flags.
            bControlActive = _bControlActive;
            bEnabled = _bEnabled;
            bError = _bError;
            bBusy = _bBusy;

            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// activate the actual status in display
        /// </summary>
        /// <param name="bActive"></param>
        /// <param name="lbl"></param>
        /// <param name="clr"></param>
        private void SetViewState(bool bActive, ref LabelWithFrame lbl, Color clr)
        {
            // The colour argument is used only when the label is active; an inactive label always
            // returns to the standard border and the theme's primary text colour.
            if (bActive)
            {
                lbl.BorderColor = clr;
                lbl.ForeColor = clr;
            }
            else
            {
                lbl.BorderColor = LayoutConstants.clrStandart;
                lbl.ForeColor = Theme.text_primary;
            }
            // Invalidate forces the frame to repaint with the new colours.
            lbl.Invalidate();
        }

        /// <summary>
        /// update the shown state on change of the state flags
        /// </summary>
        private void UpdateView()
        {
            // Stays true unless one of the four flag patterns below matches; if none matches,
            // every label is reset to the plain look.
            bool bNoResult = true;
            if (bControlActive)
            {
                // READY requires every other flag to be false; e.g. active with enabled, error and
                // busy all false highlights READY in the theme colour.
                if (!bEnabled && !bError && !bBusy)
                {
                    SetViewState(true, ref lblReady, Theme.pelvetix_primary_independed);
                    SetViewState(false, ref lblEnabled, LayoutConstants.clrStandart);
                    SetViewState(false, ref lblFault, LayoutConstants.clrStandart);
                    SetViewState(false, ref lblLocked, LayoutConstants.clrStandart);
                    bNoResult = false;
                }
                else if (bEnabled && !bError)
                {
                    SetViewState(false, ref lblReady, LayoutConstants.clrStandart);
                    SetViewState(true, ref lblEnabled, LayoutConstants.clrOn);
                    SetViewState(false, ref lblFault, LayoutConstants.clrStandart);
                    SetViewState(false, ref lblLocked, LayoutConstants.clrStandart);
                    bNoResult = false;
                }
                else if (!bEnabled && bError && !bBusy)
                {
                    SetViewState(false, ref lblReady, LayoutConstants.clrStandart);
                    SetViewState(false, ref lblEnabled, LayoutConstants.clrStandart);
                    SetViewState(true, ref lblFault, LayoutConstants.clrWrong);
                    SetViewState(false, ref lblLocked, LayoutConstants.clrStandart);
                    bNoResult = false;
                }
                else if (!bEnabled && bError && bBusy)
                {
                    SetViewState(false, ref lblReady, LayoutConstants.clrStandart);
                    SetViewState(false, ref lblEnabled, LayoutConstants.clrStandart);
                    SetViewState(false, ref lblFault, LayoutConstants.clrStandart);
                    SetViewState(true, ref lblLocked, LayoutConstants.clrWrong);
                    bNoResult = false;
                }
            }

            // Reached when the control is inactive or the flags fit no case, e.g. active, not
            // enabled, no error but busy; then no label is highlighted.
            if (bNoResult)
            {
                SetViewState(false, ref lblReady, LayoutConstants.clrStandart);
                SetViewState(false, ref lblEnabled, LayoutConstants.clrStandart);
                SetViewState(false, ref lblFault, LayoutConstants.clrStandart);
                SetViewState(false, ref lblLocked, LayoutConstants.clrStandart);
            }
        }

        private void Z_DevStateMachine_Resize(object sender, EventArgs e)
        {
            // Prüfe auf ungültige Größe  
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            if (this.Visible && !this.Disposing)
            {
                // Fonts scale with the height against a base of 150; e.g. a height of 171 gives a
                // factor of 1.14 and a small font size of 16 × 1.14 = 18.24.
                float fFactor = this.ClientSize.Height / 150f;
                float fTextSize = 20 * fFactor;
                Font fNormal = ControlsUtilityFunktions.CreateNewFont(fTextSize, 1, FontStyle.Bold);
                fTextSize = 16 * fFactor;
                Font fSmall = ControlsUtilityFunktions.CreateNewFont(fTextSize, 1, FontStyle.Bold);

                // Every Label and LabelWithFrame in the table, the arrows included, receives the
                // same small font.
                foreach (Control c in tl_devStateMachine.Controls)
                {
                    if (c is Label)
                    {
                        (c as Label).Font = fSmall;
                    }
                    else if (c is LabelWithFrame)
                    {
                        (c as LabelWithFrame).Font = fSmall;
                    }
                }
            }
        }

        private void Z_DevStateMachine_VisibleChanged(object sender, EventArgs e)
        {
            // Redraws from the flags stored while hidden as soon as the panel is shown again.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// READY sits at the top left and FAULT at the top right, with ENABLED and LOCKED below
        /// them; the arrow labels fill the middle row and the cell between READY and FAULT.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_devStateMachine = new TableLayoutPanel();
            this.lblEnabledToReady = new Label();
            this.lblReadyToEnabled = new Label();
            this.lblEnabled = new LabelWithFrame();
            this.lblFault = new LabelWithFrame();
            this.lblReady = new LabelWithFrame();
            this.lblFaultToReady = new Label();
            this.lblLocked = new LabelWithFrame();
            this.label1 = new Label();
            this.tl_devStateMachine.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_devStateMachine
            // 
            this.tl_devStateMachine.ColumnCount = 6;
            this.tl_devStateMachine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21F));
            this.tl_devStateMachine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21F));
            this.tl_devStateMachine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tl_devStateMachine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            this.tl_devStateMachine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            this.tl_devStateMachine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            this.tl_devStateMachine.Controls.Add(this.label1, 4, 1);
            this.tl_devStateMachine.Controls.Add(this.lblLocked, 3, 2);
            this.tl_devStateMachine.Controls.Add(this.lblEnabledToReady, 1, 1);
            this.tl_devStateMachine.Controls.Add(this.lblReadyToEnabled, 0, 1);
            this.tl_devStateMachine.Controls.Add(this.lblEnabled, 0, 2);
            this.tl_devStateMachine.Controls.Add(this.lblFault, 3, 0);
            this.tl_devStateMachine.Controls.Add(this.lblReady, 0, 0);
            this.tl_devStateMachine.Controls.Add(this.lblFaultToReady, 2, 0);
            this.tl_devStateMachine.Dock = DockStyle.Fill;
            this.tl_devStateMachine.Location = new Point(0, 0);
            this.tl_devStateMachine.Name = "tl_devStateMachine";
            this.tl_devStateMachine.RowCount = 3;
            this.tl_devStateMachine.RowStyles.Add(new RowStyle(SizeType.Percent, 38F));
            this.tl_devStateMachine.RowStyles.Add(new RowStyle(SizeType.Percent, 24F));
            this.tl_devStateMachine.RowStyles.Add(new RowStyle(SizeType.Percent, 38F));
            this.tl_devStateMachine.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tl_devStateMachine.Size = new Size(350, 171);
            this.tl_devStateMachine.TabIndex = 0;
            // 
            // lblEnabledToReady
            // 
            this.lblEnabledToReady.AutoSize = true;
            this.lblEnabledToReady.Dock = DockStyle.Fill;
            this.lblEnabledToReady.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblEnabledToReady.ForeColor = Color.FromArgb(225, 225, 225);
            this.lblEnabledToReady.Location = new Point(76, 67);
            this.lblEnabledToReady.Margin = new Padding(3);
            this.lblEnabledToReady.Name = "lblEnabledToReady";
            this.lblEnabledToReady.Size = new Size(67, 35);
            this.lblEnabledToReady.TabIndex = 5;
            this.lblEnabledToReady.Text = "↑";
            this.lblEnabledToReady.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblReadyToEnabled
            // 
            this.lblReadyToEnabled.AutoSize = true;
            this.lblReadyToEnabled.Dock = DockStyle.Fill;
            this.lblReadyToEnabled.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblReadyToEnabled.ForeColor = Color.FromArgb(225, 225, 225);
            this.lblReadyToEnabled.Location = new Point(3, 67);
            this.lblReadyToEnabled.Margin = new Padding(3);
            this.lblReadyToEnabled.Name = "lblReadyToEnabled";
            this.lblReadyToEnabled.Size = new Size(67, 35);
            this.lblReadyToEnabled.TabIndex = 4;
            this.lblReadyToEnabled.Text = "↓";
            this.lblReadyToEnabled.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblEnabled
            // 
            this.lblEnabled.BackColor = Color.FromArgb(56, 56, 56);
            this.lblEnabled.BorderColor = Color.FromArgb(140, 140, 140);
            this.lblEnabled.BorderWidth = 5;
            this.tl_devStateMachine.SetColumnSpan(this.lblEnabled, 2);
            this.lblEnabled.Dock = DockStyle.Fill;
            this.lblEnabled.Font = new Font("Microsoft Sans Serif", 9F);
            this.lblEnabled.ForeColor = Color.White;
            this.lblEnabled.Location = new Point(3, 108);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new Size(140, 60);
            this.lblEnabled.TabIndex = 2;
            this.lblEnabled.Text = "ENABLED";
            this.lblEnabled.TextAligmentHorisontal = StringAlignment.Center;
            this.lblEnabled.TextAligmentVertical = StringAlignment.Center;
            // 
            // lblFault
            // 
            this.lblFault.BackColor = Color.FromArgb(56, 56, 56);
            this.lblFault.BorderColor = Color.FromArgb(140, 140, 140);
            this.lblFault.BorderWidth = 5;
            this.tl_devStateMachine.SetColumnSpan(this.lblFault, 3);
            this.lblFault.Dock = DockStyle.Fill;
            this.lblFault.Font = new Font("Microsoft Sans Serif", 9F);
            this.lblFault.ForeColor = Color.White;
            this.lblFault.Location = new Point(205, 3);
            this.lblFault.Name = "lblFault";
            this.lblFault.Size = new Size(142, 58);
            this.lblFault.TabIndex = 1;
            this.lblFault.Text = "FAULT";
            this.lblFault.TextAligmentHorisontal = StringAlignment.Center;
            this.lblFault.TextAligmentVertical = StringAlignment.Center;
            // 
            // lblReady
            // 
            this.lblReady.BackColor = Color.FromArgb(56, 56, 56);
            this.lblReady.BorderColor = Color.FromArgb(140, 140, 140);
            this.lblReady.BorderWidth = 5;
            this.tl_devStateMachine.SetColumnSpan(this.lblReady, 2);
            this.lblReady.Dock = DockStyle.Fill;
            this.lblReady.Font = new Font("Microsoft Sans Serif", 9F);
            this.lblReady.ForeColor = Color.White;
            this.lblReady.Location = new Point(3, 3);
            this.lblReady.Name = "lblReady";
            this.lblReady.Size = new Size(140, 58);
            this.lblReady.TabIndex = 0;
            this.lblReady.Text = "READY";
            this.lblReady.TextAligmentHorisontal = StringAlignment.Center;
            this.lblReady.TextAligmentVertical = StringAlignment.Center;
            // 
            // lblFaultToReady
            // 
            this.lblFaultToReady.AutoSize = true;
            this.lblFaultToReady.Dock = DockStyle.Fill;
            this.lblFaultToReady.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFaultToReady.ForeColor = Color.FromArgb(225, 225, 225);
            this.lblFaultToReady.Location = new Point(149, 3);
            this.lblFaultToReady.Margin = new Padding(3);
            this.lblFaultToReady.Name = "lblFaultToReady";
            this.lblFaultToReady.Size = new Size(50, 58);
            this.lblFaultToReady.TabIndex = 3;
            this.lblFaultToReady.Text = "←";
            this.lblFaultToReady.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLocked
            // 
            this.lblLocked.BackColor = Color.FromArgb(56, 56, 56);
            this.lblLocked.BorderColor = Color.FromArgb(140, 140, 140);
            this.lblLocked.BorderWidth = 5;
            this.tl_devStateMachine.SetColumnSpan(this.lblLocked, 3);
            this.lblLocked.Dock = DockStyle.Fill;
            this.lblLocked.Font = new Font("Microsoft Sans Serif", 9F);
            this.lblLocked.ForeColor = Color.White;
            this.lblLocked.Location = new Point(205, 108);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Size = new Size(142, 60);
            this.lblLocked.TabIndex = 6;
            this.lblLocked.Text = "LOCKED";
            this.lblLocked.TextAligmentHorisontal = StringAlignment.Center;
            this.lblLocked.TextAligmentVertical = StringAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(225, 225, 225);
            this.label1.Location = new Point(254, 67);
            this.label1.Margin = new Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 35);
            this.label1.TabIndex = 7;
            this.label1.Text = "↑";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Z_DevStateMachine
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_devStateMachine);
            this.Name = "Z_DevStateMachine";
            this.Size = new Size(350, 171);
            this.Load += new EventHandler(this.Z_DevStateMachine_Load);
            this.VisibleChanged += new EventHandler(this.Z_DevStateMachine_VisibleChanged);
            this.Resize += new EventHandler(this.Z_DevStateMachine_Resize);
            this.tl_devStateMachine.ResumeLayout(false);
            this.tl_devStateMachine.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
