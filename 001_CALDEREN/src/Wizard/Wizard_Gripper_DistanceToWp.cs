/*
 * Shows how far the gripper's actual position is from its taught position, colours a step
 * indicator by whether that gap is large enough, and lets the user jog, grasp or release. All
 * reads and commands go through the shared gripper interface instance, and its device state events
 * refresh the view while the page is visible. Releasing a jog button records the process data
 * timestamp and sets a wait flag. A later state event with newer data and both jog status bits
 * clear then stores the actual position and acquires. Grip direction, outside or inside, picks the
 * picture, the highlighted jog button and the side of the distance check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public class Wizard_Gripper_DistanceToWp : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_DistanceToWp;
        private PictureBox pbBild;
        private Label lblDistanceCaption;
        private Layouts.ButtonWithLable btnJogPlus;
        private Layouts.ButtonWithLable btnJogMinus;
        private Layouts.LabelWithFrame lblDistanceValue;
        private Layouts.ButtonWithLable btnRelease;
        private Layouts.ButtonWithLable btnGrasp;
        private Layouts.StatusButton stepState;
        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        languages _lang = languages.GetInstance();
        /// <summary>
        /// Set by either jog button's MouseUp; cleared when the page is shown again or once
        /// WaitJogMotionCompliete has stored the position. While it is true, each visible state
        /// event checks for jog completion.
        /// </summary>
        bool bWaitJogMotionCompliete = false;
        /// <summary>
        /// Process data timestamp taken at jog release; only data with a later timestamp may end
        /// the wait, so the status word sampled at release time cannot end it by itself.
        /// </summary>
        DateTime savePdiTimeStamp = DateTime.Now;
        private System.ComponentModel.IContainer components = null;

        public Wizard_Gripper_DistanceToWp()
        {
            InitializeComponent();
            // The interface is a single shared instance, so this handler stays registered until it
            // is removed; the Disposed handler below and VisibleChanged both remove it.
            _gripperInterface.onDeviceStateChangedEvent += _gripperInterface_onDeviceStateChangedEvent;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= _gripperInterface_onDeviceStateChangedEvent;
        }

        private void _gripperInterface_onDeviceStateChangedEvent(int param1, int param2)
        {
            // Events that arrive while the page is hidden are dropped; VisibleChanged refreshes
            // the view when the page reappears.
            if (Visible && !this.Disposing)
            {
                UpdateView();
                if (bWaitJogMotionCompliete)
                {
                    WaitJogMotionCompliete();
                }
            }
        }

        private void WaitJogMotionCompliete()
        {
            // Bits 5 and 4 of the status word are read as flags; e.g. a status word of 0x0030
            // makes both true and 0x0000 makes both false.
            bool jogMotionComplete = (Convert.ToBoolean((_gripperInterface.uiStatusWord >> 5) & 0x0001));
            bool jogModeActiv = (Convert.ToBoolean((_gripperInterface.uiStatusWord >> 4) & 0x0001));

            // The position is stored only when both bits are clear and the data is newer than the
            // release stamp; otherwise the flag stays set and the next state event checks again.
            if (!jogMotionComplete && !jogModeActiv && (savePdiTimeStamp < _gripperInterface.pdiTimestamp))
            {
                SetBasePosition();
                bWaitJogMotionCompliete = false;
            }
        }

        private void SetPbImage()
        {
            if (_gripperInterface.bGripOutside)
                pbBild.Image = Properties.Resources.DistanceToWP;
            else
                pbBild.Image = Properties.Resources.DistanceToWP_innen;
            pbBild.Invalidate();
        }

        /// <summary>
        /// Language texts are applied last, after the picture, button styles and values are set.
        /// </summary>
        private void Wizard_Gripper_DistanceToWp_Load(object sender, EventArgs e)
        {
            SetPbImage();
            SetDirectionButtonsStyle();
            UpdateView();
            ChangeFormLanguage();
        }

        private void Wizard_Gripper_DistanceToWp_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !this.Disposing)
            {
                // Any pending jog wait from an earlier visit is dropped, so it cannot store a
                // position after the page is shown again.
                bWaitJogMotionCompliete = false;
                SetPbImage();
                SetDirectionButtonsStyle();
                UpdateView();
            }
            // Covers the case where the page is hidden during disposal; the handler is detached
            // here as well.
            if (this.Disposing)
            {
                _gripperInterface.onDeviceStateChangedEvent -= _gripperInterface_onDeviceStateChangedEvent;
            }
        }

        void UpdateView()
        {
            // Raw positions are divided by 100 for display; e.g. actual 12345 and teach 10000 give
            // |2345| / 100 = 23.45. The absolute value hides which side of the teach position the
            // gripper is on.
            float distance = Math.Abs(_gripperInterface.i64ActPosition - _gripperInterface.i64TeachPosition) / 100f;
            lblDistanceValue.Text = $"{distance:0.00}";

            bool bDistanceToWP_OK = false;
            // The check uses raw units, not the divided display value. Outside grip needs actual
            // below teach minus the minimum distance, and inside grip needs actual above teach
            // plus it. E.g. outside with teach 10000 and minimum 500, 9400 passes, but 9500 fails
            // because the comparison is strict.
            if (_gripperInterface.bGripOutside)
            {
                if (_gripperInterface.i64ActPosition < _gripperInterface.i64TeachPosition - _gripperInterface.ui16MinDistance)
                    bDistanceToWP_OK = true;
            }
            else
            {
                if (_gripperInterface.i64ActPosition > _gripperInterface.i64TeachPosition + _gripperInterface.ui16MinDistance)
                    bDistanceToWP_OK = true;
            }
            stepState.StatusColor = (bDistanceToWP_OK) ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
        }

        public void ChangeFormLanguage()
        {
            // The unit text comes from the interface, so the caption reads as the localized text
            // followed by the unit in brackets.
            string strUnit = $" [{_gripperInterface.GetstrActPositionUnit()}]";
            stepState.Text = _lang.GetLanguageText("localisetiontext_step_state");

            lblDistanceCaption.Text = _lang.GetLanguageText("localisetiontext_distance_to_workpiece_in") + strUnit;
            btnGrasp.Text = _lang.GetLanguageText("localisetiontext_button_Grasp");
            btnRelease.Text = _lang.GetLanguageText("localisetiontext_button_Release");

            // This control's own children and the table's children are walked separately, because
            // controls placed in the table sit in the table's Controls collection, not in this
            // one.
            foreach (Control con in Controls)
            {
                if (con is ILanguageChangable)
                {
                    (con as ILanguageChangable).ChangeFormLanguage();
                    con.Invalidate();
                }
            }
            foreach (Control con in tl_DistanceToWp.Controls)
            {
                if (con is ILanguageChangable)
                {
                    (con as ILanguageChangable).ChangeFormLanguage();
                    con.Invalidate();
                }
            }
        }

        private void btnGrasp_Click(object sender, EventArgs e)
        {
            _gripperInterface.Drive(true, false);
        }

        private void btnRelease_Click(object sender, EventArgs e)
        {
            _gripperInterface.Drive(false, false);
        }

        void SetBasePosition()
        {
            // Outside grip stores the actual position as base position and inside grip stores it
            // as work position. Limits are recalculated from the new value before Acquire is
            // called.
            if (_gripperInterface.bGripOutside)
                _gripperInterface.i64BasePosition = (ushort)_gripperInterface.i64ActPosition;
            else
                _gripperInterface.i64WorkPosition = (ushort)_gripperInterface.i64ActPosition;
            _gripperInterface.CalcPositionLimit(false);

            _gripperInterface.Acquire(1);
        }

        void SetDirectionButtonsStyle()
        {
            // Fonts scale with client height relative to 519 pixels; e.g. a height of 624 gives a
            // scale of about 1.20, so 16 becomes about 19.2 and 24 about 28.9.
            float scale = ((float)ClientSize.Height / 519f);
            float fontsize = (float)16 * scale;
            Font defFont = ControlsUtilityFunktions.CreateNewFont(fontsize, 1, System.Drawing.FontStyle.Regular);
            float fontsize2 = (float)24 * scale;
            Font boldFont = ControlsUtilityFunktions.CreateNewFont(fontsize2, 1, System.Drawing.FontStyle.Bold);

            // The jog button that matches the grip direction gets the 5-pixel border and the bold
            // font: minus for outside grip, plus for inside.
            if (_gripperInterface.bGripOutside)
            {
                btnJogMinus.BorderWidth = 5;
                btnJogMinus.Font = boldFont;
                btnJogPlus.BorderWidth = 1;
                btnJogPlus.Font = defFont;
            }
            else
            {
                btnJogMinus.BorderWidth = 1;
                btnJogMinus.Font = defFont;
                btnJogPlus.BorderWidth = 5;
                btnJogPlus.Font = boldFont;
            }
            // Refresh repaints at once, so the new border and font show without waiting for the
            // next paint.
            btnJogPlus.Refresh();
            btnJogMinus.Refresh();
        }

        private void btnJogPlus_MouseDown(object sender, MouseEventArgs e)
        {
            // The press is passed on to this control's own MouseDown handling. Plus sends 1 and
            // minus sends 0 to JogChanged; releasing either button sends -1.
            this.OnMouseDown(e);
            _gripperInterface.JogChanged(1);
        }

        private void btnJogPlus_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
            _gripperInterface.JogChanged(-1);

            // The timestamp is taken after the stop command, so only data received after this
            // point can end the wait.
            savePdiTimeStamp = _gripperInterface.pdiTimestamp;
            bWaitJogMotionCompliete = true;
        }

        private void btnJogMinus_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
            _gripperInterface.JogChanged(0);
        }

        private void btnJogMinus_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
            _gripperInterface.JogChanged(-1);

            savePdiTimeStamp = _gripperInterface.pdiTimestamp;
            bWaitJogMotionCompliete = true;
        }

        private void Wizard_Gripper_DistanceToWp_Resize(object sender, EventArgs e)
        {
            // A zero client size, for example while minimized, would give zero font sizes, so the
            // resize is skipped.
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            float scale = ((float)ClientSize.Height / 519f);
            float fontsize = (float)16 * scale;
            Font defFont = ControlsUtilityFunktions.CreateNewFont(fontsize, 1, System.Drawing.FontStyle.Regular);
            float fontsize2 = (float)16 * scale;
            Font lblFont = ControlsUtilityFunktions.CreateNewFont(fontsize2, 1, System.Drawing.FontStyle.Regular);
            float fontsize3 = (float)12 * scale;
            Font statusFont = ControlsUtilityFunktions.CreateNewFont(fontsize3, 1, System.Drawing.FontStyle.Regular);
            float fontsize4 = (float)20 * scale;
            Font toggleFont = ControlsUtilityFunktions.CreateNewFont(fontsize4, 1, System.Drawing.FontStyle.Regular);
            float fontsize5 = (float)20 * scale;
            Font toggleLabelFont = ControlsUtilityFunktions.CreateNewFont(fontsize5, 1, System.Drawing.FontStyle.Regular);

            // Fonts are chosen by control type for the table's direct children only. Because the
            // jog buttons are ButtonWithLable too, SetDirectionButtonsStyle runs afterwards so the
            // direction highlight replaces the default font set here.
            foreach (Control con in tl_DistanceToWp.Controls)
            {
                if (con is Layouts.ButtonWithLable)
                {
                    (con as Layouts.ButtonWithLable).Font = defFont;
                }
                else if (con is Label)
                {
                    (con as Label).Font = lblFont;
                }
                else if (con is Layouts.StatusButton)
                {
                    (con as Layouts.StatusButton).Font = statusFont;
                }
                else if (con is Layouts.ToggleSwitch)
                {
                    (con as Layouts.ToggleSwitch).Font = toggleFont;
                }
            }

            SetDirectionButtonsStyle();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode kann nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            tl_DistanceToWp = new TableLayoutPanel();
            btnRelease = new Layouts.ButtonWithLable();
            btnGrasp = new Layouts.ButtonWithLable();
            btnJogMinus = new Layouts.ButtonWithLable();
            pbBild = new PictureBox();
            btnJogPlus = new Layouts.ButtonWithLable();
            lblDistanceCaption = new Label();
            lblDistanceValue = new Layouts.LabelWithFrame();
            stepState = new Layouts.StatusButton();
            tl_DistanceToWp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbBild).BeginInit();
            SuspendLayout();
            // 
            // tl_DistanceToWp
            // 
            tl_DistanceToWp.AutoSize = true;
            tl_DistanceToWp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tl_DistanceToWp.ColumnCount = 8;
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3F));
            tl_DistanceToWp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            tl_DistanceToWp.Controls.Add(btnRelease, 5, 7);
            tl_DistanceToWp.Controls.Add(btnGrasp, 2, 7);
            tl_DistanceToWp.Controls.Add(btnJogMinus, 3, 2);
            tl_DistanceToWp.Controls.Add(pbBild, 1, 1);
            tl_DistanceToWp.Controls.Add(btnJogPlus, 3, 1);
            tl_DistanceToWp.Controls.Add(lblDistanceCaption, 2, 4);
            tl_DistanceToWp.Controls.Add(lblDistanceValue, 2, 5);
            tl_DistanceToWp.Controls.Add(stepState, 7, 7);
            tl_DistanceToWp.Dock = DockStyle.Fill;
            tl_DistanceToWp.Location = new System.Drawing.Point(0, 0);
            tl_DistanceToWp.Name = "tl_DistanceToWp";
            tl_DistanceToWp.RowCount = 8;
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 7.843137F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 17.64706F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 17.64706F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 7.843137F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 7.843137F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 17.64706F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 5.882353F));
            tl_DistanceToWp.RowStyles.Add(new RowStyle(SizeType.Percent, 17.64706F));
            tl_DistanceToWp.Size = new System.Drawing.Size(1009, 624);
            tl_DistanceToWp.TabIndex = 29;
            // 
            // btnRelease
            // 
            btnRelease.AnimationCurtainEnabled = false;
            btnRelease.AnimationRippleEnabled = true;
            btnRelease.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            btnRelease.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            btnRelease.BorderWidth = 3;
            btnRelease.Dock = DockStyle.Fill;
            btnRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnRelease.ForeColor = System.Drawing.Color.White;
            btnRelease.ImagePadding = new Padding(5);
            btnRelease.Location = new System.Drawing.Point(797, 513);
            btnRelease.Name = "btnRelease";
            btnRelease.Size = new System.Drawing.Size(84, 108);
            btnRelease.TabIndex = 27;
            btnRelease.Text = "release";
            btnRelease.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            btnRelease.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            btnRelease.Click += btnRelease_Click;
            // 
            // btnGrasp
            // 
            btnGrasp.AnimationCurtainEnabled = false;
            btnGrasp.AnimationRippleEnabled = true;
            btnGrasp.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            btnGrasp.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            btnGrasp.BorderWidth = 3;
            btnGrasp.Dock = DockStyle.Fill;
            btnGrasp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnGrasp.ForeColor = System.Drawing.Color.White;
            btnGrasp.ImagePadding = new Padding(5);
            btnGrasp.Location = new System.Drawing.Point(527, 513);
            btnGrasp.Name = "btnGrasp";
            btnGrasp.Size = new System.Drawing.Size(84, 108);
            btnGrasp.TabIndex = 26;
            btnGrasp.Text = "grasp";
            btnGrasp.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            btnGrasp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            btnGrasp.Click += btnGrasp_Click;
            // 
            // btnJogMinus
            // 
            btnJogMinus.AnimationCurtainEnabled = false;
            btnJogMinus.AnimationRippleEnabled = true;
            btnJogMinus.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            btnJogMinus.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            btnJogMinus.BorderWidth = 3;
            tl_DistanceToWp.SetColumnSpan(btnJogMinus, 2);
            btnJogMinus.Dock = DockStyle.Fill;
            btnJogMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnJogMinus.ForeColor = System.Drawing.Color.White;
            btnJogMinus.ImagePadding = new Padding(5);
            btnJogMinus.Location = new System.Drawing.Point(614, 168);
            btnJogMinus.Margin = new Padding(0, 10, 0, 10);
            btnJogMinus.Name = "btnJogMinus";
            btnJogMinus.Size = new System.Drawing.Size(180, 90);
            btnJogMinus.TabIndex = 24;
            btnJogMinus.Text = "<      >";
            btnJogMinus.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            btnJogMinus.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            btnJogMinus.MouseDown += btnJogMinus_MouseDown;
            btnJogMinus.MouseUp += btnJogMinus_MouseUp;
            // 
            // pbBild
            // 
            pbBild.Dock = DockStyle.Fill;
            pbBild.Image = Properties.Resources.DistanceToWP;
            pbBild.Location = new System.Drawing.Point(23, 51);
            pbBild.Name = "pbBild";
            tl_DistanceToWp.SetRowSpan(pbBild, 6);
            pbBild.Size = new System.Drawing.Size(498, 456);
            pbBild.SizeMode = PictureBoxSizeMode.Zoom;
            pbBild.TabIndex = 0;
            pbBild.TabStop = false;
            // 
            // btnJogPlus
            // 
            btnJogPlus.AnimationCurtainEnabled = false;
            btnJogPlus.AnimationRippleEnabled = true;
            btnJogPlus.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            btnJogPlus.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            btnJogPlus.BorderWidth = 3;
            tl_DistanceToWp.SetColumnSpan(btnJogPlus, 2);
            btnJogPlus.Dock = DockStyle.Fill;
            btnJogPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnJogPlus.ForeColor = System.Drawing.Color.White;
            btnJogPlus.ImagePadding = new Padding(5);
            btnJogPlus.Location = new System.Drawing.Point(614, 58);
            btnJogPlus.Margin = new Padding(0, 10, 0, 10);
            btnJogPlus.Name = "btnJogPlus";
            btnJogPlus.Size = new System.Drawing.Size(180, 90);
            btnJogPlus.TabIndex = 23;
            btnJogPlus.Text = ">      <";
            btnJogPlus.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            btnJogPlus.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            btnJogPlus.MouseDown += btnJogPlus_MouseDown;
            btnJogPlus.MouseUp += btnJogPlus_MouseUp;
            // 
            // lblDistanceCaption
            // 
            tl_DistanceToWp.SetColumnSpan(lblDistanceCaption, 4);
            lblDistanceCaption.Dock = DockStyle.Fill;
            lblDistanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDistanceCaption.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            lblDistanceCaption.Location = new System.Drawing.Point(527, 316);
            lblDistanceCaption.Name = "lblDistanceCaption";
            lblDistanceCaption.Size = new System.Drawing.Size(354, 48);
            lblDistanceCaption.TabIndex = 22;
            lblDistanceCaption.Text = "Distance to workpiece in [mm]";
            lblDistanceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDistanceValue
            // 
            lblDistanceValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            lblDistanceValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            lblDistanceValue.BorderWidth = 3;
            tl_DistanceToWp.SetColumnSpan(lblDistanceValue, 4);
            lblDistanceValue.Dock = DockStyle.Fill;
            lblDistanceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDistanceValue.ForeColor = System.Drawing.Color.White;
            lblDistanceValue.Location = new System.Drawing.Point(527, 367);
            lblDistanceValue.Name = "lblDistanceValue";
            lblDistanceValue.Size = new System.Drawing.Size(354, 104);
            lblDistanceValue.TabIndex = 25;
            lblDistanceValue.Text = "Text";
            lblDistanceValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            lblDistanceValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // stepState
            // 
            stepState.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            stepState.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            stepState.BorderWidth = 3;
            stepState.Dock = DockStyle.Fill;
            stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            stepState.ForeColor = System.Drawing.Color.White;
            stepState.Location = new System.Drawing.Point(914, 510);
            stepState.Margin = new Padding(0);
            stepState.Name = "stepState";
            stepState.Size = new System.Drawing.Size(95, 114);
            stepState.StatusColor = System.Drawing.Color.White;
            stepState.StatusText = null;
            stepState.TabIndex = 28;
            stepState.Text = null;
            stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // Wizard_Gripper_DistanceToWp
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            Controls.Add(tl_DistanceToWp);
            Name = "Wizard_Gripper_DistanceToWp";
            Size = new System.Drawing.Size(1009, 624);
            Load += Wizard_Gripper_DistanceToWp_Load;
            VisibleChanged += Wizard_Gripper_DistanceToWp_VisibleChanged;
            Resize += Wizard_Gripper_DistanceToWp_Resize;
            tl_DistanceToWp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbBild).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
