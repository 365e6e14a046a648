namespace CALDEREN.Wizard {
    partial class Wizard_Gripper_WpPosition {
        /// <summary> 
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.tl_WorkpiecePosition = new System.Windows.Forms.TableLayoutPanel();
            this.btnRelease = new CALDEREN.Layouts.ButtonWithLable();
            this.btnGrasp = new CALDEREN.Layouts.ButtonWithLable();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.stepState = new CALDEREN.Layouts.StatusButton();
            this.lblActualPositionValue = new CALDEREN.Layouts.LabelWithFrame();
            this.btnJogPlus = new CALDEREN.Layouts.ButtonWithLable();
            this.btnJogMinus = new CALDEREN.Layouts.ButtonWithLable();
            this.lblValueCaption = new System.Windows.Forms.Label();
            this.tl_WorkpiecePosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_WorkpiecePosition
            // 
            this.tl_WorkpiecePosition.ColumnCount = 8;
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tl_WorkpiecePosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_WorkpiecePosition.Controls.Add(this.btnRelease, 5, 7);
            this.tl_WorkpiecePosition.Controls.Add(this.btnGrasp, 2, 7);
            this.tl_WorkpiecePosition.Controls.Add(this.pbBild, 1, 1);
            this.tl_WorkpiecePosition.Controls.Add(this.stepState, 7, 7);
            this.tl_WorkpiecePosition.Controls.Add(this.lblActualPositionValue, 2, 5);
            this.tl_WorkpiecePosition.Controls.Add(this.btnJogPlus, 3, 1);
            this.tl_WorkpiecePosition.Controls.Add(this.btnJogMinus, 3, 2);
            this.tl_WorkpiecePosition.Controls.Add(this.lblValueCaption, 2, 4);
            this.tl_WorkpiecePosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_WorkpiecePosition.Location = new System.Drawing.Point(0, 0);
            this.tl_WorkpiecePosition.Name = "tl_WorkpiecePosition";
            this.tl_WorkpiecePosition.RowCount = 8;
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tl_WorkpiecePosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_WorkpiecePosition.Size = new System.Drawing.Size(1003, 590);
            this.tl_WorkpiecePosition.TabIndex = 1;
            // 
            // btnRelease
            // 
            this.btnRelease.AnimationCurtainEnabled = false;
            this.btnRelease.AnimationRippleEnabled = true;
            this.btnRelease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRelease.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnRelease.BorderWidth = 3;
            this.btnRelease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRelease.ForeColor = System.Drawing.Color.White;
            this.btnRelease.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRelease.Location = new System.Drawing.Point(794, 485);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(84, 102);
            this.btnRelease.TabIndex = 6;
            this.btnRelease.Text = "release";
            this.btnRelease.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnRelease.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // btnGrasp
            // 
            this.btnGrasp.AnimationCurtainEnabled = false;
            this.btnGrasp.AnimationRippleEnabled = true;
            this.btnGrasp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnGrasp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnGrasp.BorderWidth = 3;
            this.btnGrasp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrasp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrasp.ForeColor = System.Drawing.Color.White;
            this.btnGrasp.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnGrasp.Location = new System.Drawing.Point(524, 485);
            this.btnGrasp.Name = "btnGrasp";
            this.btnGrasp.Size = new System.Drawing.Size(84, 102);
            this.btnGrasp.TabIndex = 5;
            this.btnGrasp.Text = "grasp";
            this.btnGrasp.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnGrasp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnGrasp.Click += new System.EventHandler(this.btnGrasp_Click);
            // 
            // pbBild
            // 
            this.pbBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBild.Image = global::CALDEREN.Properties.Resources.WorkpicePosition;
            this.pbBild.Location = new System.Drawing.Point(23, 50);
            this.pbBild.Name = "pbBild";
            this.tl_WorkpiecePosition.SetRowSpan(this.pbBild, 6);
            this.pbBild.Size = new System.Drawing.Size(495, 429);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 0;
            this.pbBild.TabStop = false;
            this.pbBild.UseWaitCursor = true;
            // 
            // stepState
            // 
            this.stepState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderWidth = 3;
            this.stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepState.ForeColor = System.Drawing.Color.White;
            this.stepState.Location = new System.Drawing.Point(911, 482);
            this.stepState.Margin = new System.Windows.Forms.Padding(0);
            this.stepState.Name = "stepState";
            this.stepState.Size = new System.Drawing.Size(92, 108);
            this.stepState.StatusColor = System.Drawing.Color.White;
            this.stepState.StatusText = null;
            this.stepState.TabIndex = 1;
            this.stepState.Text = null;
            this.stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblActualPositionValue
            // 
            this.lblActualPositionValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblActualPositionValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblActualPositionValue.BorderWidth = 3;
            this.tl_WorkpiecePosition.SetColumnSpan(this.lblActualPositionValue, 4);
            this.lblActualPositionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActualPositionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 55F);
            this.lblActualPositionValue.ForeColor = System.Drawing.Color.White;
            this.lblActualPositionValue.Location = new System.Drawing.Point(524, 356);
            this.lblActualPositionValue.Name = "lblActualPositionValue";
            this.lblActualPositionValue.Size = new System.Drawing.Size(354, 100);
            this.lblActualPositionValue.TabIndex = 2;
            this.lblActualPositionValue.Text = "Text";
            this.lblActualPositionValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblActualPositionValue.TextAligmentVertical = System.Drawing.StringAlignment.Near;
            // 
            // btnJogPlus
            // 
            this.btnJogPlus.AnimationCurtainEnabled = false;
            this.btnJogPlus.AnimationRippleEnabled = true;
            this.btnJogPlus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnJogPlus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnJogPlus.BorderWidth = 3;
            this.tl_WorkpiecePosition.SetColumnSpan(this.btnJogPlus, 2);
            this.btnJogPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnJogPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJogPlus.ForeColor = System.Drawing.Color.White;
            this.btnJogPlus.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnJogPlus.Location = new System.Drawing.Point(611, 57);
            this.btnJogPlus.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.btnJogPlus.Name = "btnJogPlus";
            this.btnJogPlus.Size = new System.Drawing.Size(180, 86);
            this.btnJogPlus.TabIndex = 3;
            this.btnJogPlus.Text = ">      <";
            this.btnJogPlus.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnJogPlus.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnJogPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnJogPlus_MouseDown);
            this.btnJogPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnJogPlus_MouseUp);
            // 
            // btnJogMinus
            // 
            this.btnJogMinus.AnimationCurtainEnabled = false;
            this.btnJogMinus.AnimationRippleEnabled = true;
            this.btnJogMinus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnJogMinus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnJogMinus.BorderWidth = 3;
            this.tl_WorkpiecePosition.SetColumnSpan(this.btnJogMinus, 2);
            this.btnJogMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnJogMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJogMinus.ForeColor = System.Drawing.Color.White;
            this.btnJogMinus.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnJogMinus.Location = new System.Drawing.Point(611, 163);
            this.btnJogMinus.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.btnJogMinus.Name = "btnJogMinus";
            this.btnJogMinus.Size = new System.Drawing.Size(180, 86);
            this.btnJogMinus.TabIndex = 4;
            this.btnJogMinus.Text = "<      >";
            this.btnJogMinus.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnJogMinus.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnJogMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnJogMinus_MouseDown);
            this.btnJogMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnJogMinus_MouseUp);
            // 
            // lblValueCaption
            // 
            this.lblValueCaption.AutoSize = true;
            this.tl_WorkpiecePosition.SetColumnSpan(this.lblValueCaption, 4);
            this.lblValueCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblValueCaption.Location = new System.Drawing.Point(524, 309);
            this.lblValueCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblValueCaption.Name = "lblValueCaption";
            this.lblValueCaption.Size = new System.Drawing.Size(354, 41);
            this.lblValueCaption.TabIndex = 7;
            this.lblValueCaption.Text = "workpiece position in [mm]";
            this.lblValueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Wizard_Gripper_WpPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_WorkpiecePosition);
            this.Name = "Wizard_Gripper_WpPosition";
            this.Size = new System.Drawing.Size(1003, 590);
            this.Load += new System.EventHandler(this.Wizard_Gripper_WorkpiecePosition_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Gripper_WorkpiecePosition_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_WpPosition_Resize);
            this.tl_WorkpiecePosition.ResumeLayout(false);
            this.tl_WorkpiecePosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_WorkpiecePosition;
        private System.Windows.Forms.PictureBox pbBild;
        private CALDEREN.Layouts.StatusButton stepState;
        private CALDEREN.Layouts.LabelWithFrame lblActualPositionValue;
        private CALDEREN.Layouts.ButtonWithLable btnJogPlus;
        private CALDEREN.Layouts.ButtonWithLable btnJogMinus;
        private CALDEREN.Layouts.ButtonWithLable btnRelease;
        private CALDEREN.Layouts.ButtonWithLable btnGrasp;
        private System.Windows.Forms.Label lblValueCaption;
    }
}
