namespace CALDEREN.Wizard
{
    partial class Wizard_Gripper_WpTolerance
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipTeachPosition = new System.Windows.Forms.ToolTip(this.components);
            this.tl_wp_tolerance = new System.Windows.Forms.TableLayoutPanel();
            this.lblToleranceCaption = new System.Windows.Forms.Label();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.stepState = new CALDEREN.Layouts.StatusButton();
            this.btnGrasp = new CALDEREN.Layouts.ButtonWithLable();
            this.btnRelease = new CALDEREN.Layouts.ButtonWithLable();
            this.lblPositionToleranceValue = new CALDEREN.Layouts.LabelWithFrame();
            this.trackBarTolerance = new CALDEREN.Layouts.TrackBarWithLable();
            this.statTeachPosition = new CALDEREN.Layouts.StatusButton();
            this.tl_wp_tolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_wp_tolerance
            // 
            this.tl_wp_tolerance.ColumnCount = 8;
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tl_wp_tolerance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_wp_tolerance.Controls.Add(this.lblToleranceCaption, 2, 5);
            this.tl_wp_tolerance.Controls.Add(this.pbBild, 1, 1);
            this.tl_wp_tolerance.Controls.Add(this.stepState, 7, 8);
            this.tl_wp_tolerance.Controls.Add(this.btnGrasp, 2, 8);
            this.tl_wp_tolerance.Controls.Add(this.btnRelease, 5, 8);
            this.tl_wp_tolerance.Controls.Add(this.lblPositionToleranceValue, 2, 6);
            this.tl_wp_tolerance.Controls.Add(this.trackBarTolerance, 2, 3);
            this.tl_wp_tolerance.Controls.Add(this.statTeachPosition, 7, 6);
            this.tl_wp_tolerance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_wp_tolerance.Location = new System.Drawing.Point(0, 0);
            this.tl_wp_tolerance.Name = "tl_wp_tolerance";
            this.tl_wp_tolerance.RowCount = 9;
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_wp_tolerance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_wp_tolerance.Size = new System.Drawing.Size(1003, 594);
            this.tl_wp_tolerance.TabIndex = 23;
            // 
            // lblToleranceCaption
            // 
            this.lblToleranceCaption.AutoSize = true;
            this.tl_wp_tolerance.SetColumnSpan(this.lblToleranceCaption, 4);
            this.lblToleranceCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToleranceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblToleranceCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblToleranceCaption.Location = new System.Drawing.Point(524, 297);
            this.lblToleranceCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblToleranceCaption.Name = "lblToleranceCaption";
            this.lblToleranceCaption.Size = new System.Drawing.Size(354, 41);
            this.lblToleranceCaption.TabIndex = 20;
            this.lblToleranceCaption.Text = "Workpiece tolerance in [mm]";
            this.lblToleranceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbBild
            // 
            this.pbBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBild.Image = global::CALDEREN.Properties.Resources.WP_Tolerance;
            this.pbBild.Location = new System.Drawing.Point(23, 50);
            this.pbBild.Name = "pbBild";
            this.tl_wp_tolerance.SetRowSpan(this.pbBild, 7);
            this.pbBild.Size = new System.Drawing.Size(495, 429);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 21;
            this.pbBild.TabStop = false;
            // 
            // stepState
            // 
            this.stepState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderWidth = 3;
            this.stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.stepState.ForeColor = System.Drawing.Color.White;
            this.stepState.Location = new System.Drawing.Point(911, 482);
            this.stepState.Margin = new System.Windows.Forms.Padding(0);
            this.stepState.Name = "stepState";
            this.stepState.Size = new System.Drawing.Size(92, 112);
            this.stepState.StatusColor = System.Drawing.Color.White;
            this.stepState.StatusText = null;
            this.stepState.TabIndex = 24;
            this.stepState.Text = null;
            this.stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // btnGrasp
            // 
            this.btnGrasp.AnimationCurtainEnabled = false;
            this.btnGrasp.AnimationRippleEnabled = true;
            this.btnGrasp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnGrasp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnGrasp.BorderWidth = 3;
            this.btnGrasp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrasp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.btnGrasp.ForeColor = System.Drawing.Color.White;
            this.btnGrasp.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnGrasp.Location = new System.Drawing.Point(524, 485);
            this.btnGrasp.Name = "btnGrasp";
            this.btnGrasp.Size = new System.Drawing.Size(84, 106);
            this.btnGrasp.TabIndex = 25;
            this.btnGrasp.Text = "grasp";
            this.btnGrasp.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnGrasp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnGrasp.Click += new System.EventHandler(this.btnGrasp_Click);
            // 
            // btnRelease
            // 
            this.btnRelease.AnimationCurtainEnabled = false;
            this.btnRelease.AnimationRippleEnabled = false;
            this.btnRelease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnRelease.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnRelease.BorderWidth = 3;
            this.btnRelease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.btnRelease.ForeColor = System.Drawing.Color.White;
            this.btnRelease.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRelease.Location = new System.Drawing.Point(794, 485);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(84, 106);
            this.btnRelease.TabIndex = 26;
            this.btnRelease.Text = "release";
            this.btnRelease.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnRelease.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // lblPositionToleranceValue
            // 
            this.lblPositionToleranceValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblPositionToleranceValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblPositionToleranceValue.BorderWidth = 3;
            this.tl_wp_tolerance.SetColumnSpan(this.lblPositionToleranceValue, 4);
            this.lblPositionToleranceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPositionToleranceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 54.75F);
            this.lblPositionToleranceValue.ForeColor = System.Drawing.Color.White;
            this.lblPositionToleranceValue.Location = new System.Drawing.Point(524, 344);
            this.lblPositionToleranceValue.Name = "lblPositionToleranceValue";
            this.lblPositionToleranceValue.Size = new System.Drawing.Size(354, 100);
            this.lblPositionToleranceValue.TabIndex = 27;
            this.lblPositionToleranceValue.Text = "Text";
            this.lblPositionToleranceValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblPositionToleranceValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // trackBarTolerance
            // 
            this.trackBarTolerance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.trackBarTolerance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.trackBarTolerance.BorderWidth = 3;
            this.tl_wp_tolerance.SetColumnSpan(this.trackBarTolerance, 4);
            this.trackBarTolerance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.trackBarTolerance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(205)))));
            this.trackBarTolerance.Location = new System.Drawing.Point(524, 203);
            this.trackBarTolerance.MaxValue = 10D;
            this.trackBarTolerance.MinValue = -10D;
            this.trackBarTolerance.Name = "trackBarTolerance";
            this.tl_wp_tolerance.SetRowSpan(this.trackBarTolerance, 2);
            this.trackBarTolerance.Size = new System.Drawing.Size(354, 88);
            this.trackBarTolerance.TabIndex = 28;
            this.trackBarTolerance.Text = "trackBarWithLable1";
            this.trackBarTolerance.TextLeft = "";
            this.trackBarTolerance.TextRight = "";
            this.trackBarTolerance.Tick = 1F;
            this.trackBarTolerance.TrackerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.trackBarTolerance.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.trackBarTolerance.Value = 1D;
            this.trackBarTolerance.ValueChanged += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBarTolerance_ValueChanged);
            this.trackBarTolerance.Scroll += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBarTolerance_Scroll);
            this.trackBarTolerance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarTolerance_KeyUp_1);
            this.trackBarTolerance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarTolerance_MouseUp_1);
            // 
            // statTeachPosition
            // 
            this.statTeachPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.statTeachPosition.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.statTeachPosition.BorderWidth = 3;
            this.statTeachPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statTeachPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.statTeachPosition.ForeColor = System.Drawing.Color.White;
            this.statTeachPosition.Location = new System.Drawing.Point(911, 341);
            this.statTeachPosition.Margin = new System.Windows.Forms.Padding(0);
            this.statTeachPosition.Name = "statTeachPosition";
            this.statTeachPosition.Size = new System.Drawing.Size(92, 106);
            this.statTeachPosition.StatusColor = System.Drawing.Color.White;
            this.statTeachPosition.StatusText = null;
            this.statTeachPosition.TabIndex = 29;
            this.statTeachPosition.Text = null;
            this.statTeachPosition.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.statTeachPosition.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // Wizard_Gripper_WpTolerance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_wp_tolerance);
            this.Name = "Wizard_Gripper_WpTolerance";
            this.Size = new System.Drawing.Size(1003, 594);
            this.Load += new System.EventHandler(this.userControl_PositionTolerance_Load);
            this.VisibleChanged += new System.EventHandler(this.userControl_PositionTolerance_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_WpTolerance_Resize);
            this.tl_wp_tolerance.ResumeLayout(false);
            this.tl_wp_tolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ToolTip toolTipTeachPosition;
        private System.Windows.Forms.TableLayoutPanel tl_wp_tolerance;
        private System.Windows.Forms.Label lblToleranceCaption;
        private System.Windows.Forms.PictureBox pbBild;
        private Layouts.StatusButton stepState;
        private Layouts.ButtonWithLable btnGrasp;
        private Layouts.ButtonWithLable btnRelease;
        private Layouts.LabelWithFrame lblPositionToleranceValue;
        private Layouts.TrackBarWithLable trackBarTolerance;
        private Layouts.StatusButton statTeachPosition;

        #endregion
    }
}
