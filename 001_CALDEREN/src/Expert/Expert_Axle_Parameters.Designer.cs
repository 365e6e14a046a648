namespace CALDEREN.Expert
{
    partial class Expert_Axle_Parameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tl_Parameters = new System.Windows.Forms.TableLayoutPanel();
            this.btnJog = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPosition = new CALDEREN.Layouts.ButtonWithLable();
            this.tbPosition = new TrackBarWithHeaderAndDisplay();
            this.btnApply = new CALDEREN.Layouts.ButtonWithLable();
            this.lblCommand = new System.Windows.Forms.Label();
            this.tbForce = new TrackBarWithHeaderAndDisplay();
            this.tbVelocity = new TrackBarWithHeaderAndDisplay();
            this.tbPositionRange = new CALDEREN.Layouts.TrackBarTwoTrackerWithHeaderAndDisplay();
            this.cmbCommandsSet = new CALDEREN.Layouts.ComboBoxStyled();
            this.tl_Parameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_Parameters
            // 
            this.tl_Parameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_Parameters.ColumnCount = 6;
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_Parameters.Controls.Add(this.btnJog, 4, 6);
            this.tl_Parameters.Controls.Add(this.btnPosition, 2, 6);
            this.tl_Parameters.Controls.Add(this.tbPosition, 0, 3);
            this.tl_Parameters.Controls.Add(this.btnApply, 5, 5);
            this.tl_Parameters.Controls.Add(this.lblCommand, 0, 5);
            this.tl_Parameters.Controls.Add(this.tbForce, 0, 1);
            this.tl_Parameters.Controls.Add(this.tbVelocity, 0, 0);
            this.tl_Parameters.Controls.Add(this.tbPositionRange, 0, 2);
            this.tl_Parameters.Controls.Add(this.cmbCommandsSet, 1, 5);
            this.tl_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Parameters.Location = new System.Drawing.Point(0, 0);
            this.tl_Parameters.Name = "tl_Parameters";
            this.tl_Parameters.RowCount = 7;
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Parameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Parameters.Size = new System.Drawing.Size(767, 445);
            this.tl_Parameters.TabIndex = 1;
            // 
            // btnJog
            // 
            this.btnJog.AnimationCurtainEnabled = false;
            this.btnJog.AnimationRippleEnabled = true;
            this.btnJog.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnJog.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnJog.BorderWidth = 3;
            this.btnJog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnJog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJog.ForeColor = System.Drawing.Color.White;
            this.btnJog.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnJog.Location = new System.Drawing.Point(459, 399);
            this.btnJog.Margin = new System.Windows.Forms.Padding(0);
            this.btnJog.Name = "btnJog";
            this.btnJog.Size = new System.Drawing.Size(153, 46);
            this.btnJog.TabIndex = 339;
            this.btnJog.Text = "Jog";
            this.btnJog.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnJog.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnJog.UseVisualStyleBackColor = false;
            this.btnJog.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // btnPosition
            // 
            this.btnPosition.AnimationCurtainEnabled = false;
            this.btnPosition.AnimationRippleEnabled = true;
            this.btnPosition.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnPosition.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnPosition.BorderWidth = 3;
            this.btnPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPosition.ForeColor = System.Drawing.Color.White;
            this.btnPosition.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPosition.Location = new System.Drawing.Point(153, 399);
            this.btnPosition.Margin = new System.Windows.Forms.Padding(0);
            this.btnPosition.Name = "btnPosition";
            this.btnPosition.Size = new System.Drawing.Size(153, 46);
            this.btnPosition.TabIndex = 338;
            this.btnPosition.Text = "Position";
            this.btnPosition.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnPosition.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnPosition.UseVisualStyleBackColor = false;
            this.btnPosition.Click += new System.EventHandler(this.btnPosition_Click);
            // 
            // tbPosition
            // 
            this.tbPosition._valFaktor = 1F;
            this.tbPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbPosition.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPosition.Caption = "caption";
            this.tbPosition.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPosition.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 11.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tl_Parameters.SetColumnSpan(this.tbPosition, 7);
            this.tbPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPosition.FontSizeRecalc = true;
            this.tbPosition.Location = new System.Drawing.Point(3, 270);
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(761, 38);
            this.tbPosition.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbPosition.TabIndex = 336;
            this.tbPosition.ToolTipText = "";
            this.tbPosition.TrackbarBoarderWidth = 1;
            this.tbPosition.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPosition.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbPosition.Unit = "";
            this.tbPosition.Value = 1D;
            this.tbPosition.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPosition.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbPosition.ValueBoarderWidth = 1;
            this.tbPosition.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPosition.ValueForeColor = System.Drawing.Color.White;
            this.tbPosition.ValueFormat = "{0:0}";
            this.tbPosition.ValueHighLimit = 10D;
            this.tbPosition.ValueLowLimit = 0D;
            this.tbPosition.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbPosition.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnApply
            // 
            this.btnApply.AnimationCurtainEnabled = false;
            this.btnApply.AnimationRippleEnabled = true;
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnApply.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnApply.BorderWidth = 3;
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnApply.Location = new System.Drawing.Point(612, 357);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(155, 42);
            this.btnApply.TabIndex = 335;
            this.btnApply.Text = "Apply";
            this.btnApply.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnApply.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnApply_MouseDown);
            this.btnApply.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnApply_MouseUp);
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommand.ForeColor = System.Drawing.Color.White;
            this.lblCommand.Location = new System.Drawing.Point(3, 358);
            this.lblCommand.Margin = new System.Windows.Forms.Padding(3);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(109, 38);
            this.lblCommand.TabIndex = 334;
            this.lblCommand.Text = "Command";
            this.lblCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbForce
            // 
            this.tbForce._valFaktor = 1F;
            this.tbForce.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbForce.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbForce.Caption = "caption";
            this.tbForce.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbForce.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 24.4375F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tl_Parameters.SetColumnSpan(this.tbForce, 7);
            this.tbForce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbForce.FontSizeRecalc = true;
            this.tbForce.Location = new System.Drawing.Point(3, 92);
            this.tbForce.Name = "tbForce";
            this.tbForce.Size = new System.Drawing.Size(761, 83);
            this.tbForce.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbForce.TabIndex = 4;
            this.tbForce.ToolTipText = "";
            this.tbForce.TrackbarBoarderWidth = 1;
            this.tbForce.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbForce.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbForce.Unit = "";
            this.tbForce.Value = 1D;
            this.tbForce.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbForce.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbForce.ValueBoarderWidth = 1;
            this.tbForce.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbForce.ValueForeColor = System.Drawing.Color.White;
            this.tbForce.ValueFormat = "{0:0}";
            this.tbForce.ValueHighLimit = 10D;
            this.tbForce.ValueLowLimit = 0D;
            this.tbForce.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbForce.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVelocity
            // 
            this.tbVelocity._valFaktor = 1F;
            this.tbVelocity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbVelocity.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbVelocity.Caption = "caption";
            this.tbVelocity.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbVelocity.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 24.4375F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tl_Parameters.SetColumnSpan(this.tbVelocity, 7);
            this.tbVelocity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVelocity.FontSizeRecalc = true;
            this.tbVelocity.Location = new System.Drawing.Point(3, 3);
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Size = new System.Drawing.Size(761, 83);
            this.tbVelocity.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbVelocity.TabIndex = 2;
            this.tbVelocity.ToolTipText = "";
            this.tbVelocity.TrackbarBoarderWidth = 1;
            this.tbVelocity.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVelocity.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbVelocity.Unit = "";
            this.tbVelocity.Value = 1D;
            this.tbVelocity.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbVelocity.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbVelocity.ValueBoarderWidth = 1;
            this.tbVelocity.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVelocity.ValueForeColor = System.Drawing.Color.White;
            this.tbVelocity.ValueFormat = "{0:0}";
            this.tbVelocity.ValueHighLimit = 10D;
            this.tbVelocity.ValueLowLimit = 0D;
            this.tbVelocity.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbVelocity.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbPositionRange
            // 
            this.tbPositionRange._valFaktor = 1F;
            this.tbPositionRange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbPositionRange.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPositionRange.Caption = "caption";
            this.tbPositionRange.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPositionRange.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPositionRange.CaptionForeColor = System.Drawing.Color.White;
            this.tl_Parameters.SetColumnSpan(this.tbPositionRange, 6);
            this.tbPositionRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPositionRange.FontSizeRecalc = true;
            this.tbPositionRange.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbPositionRange.HighTrackerBorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbPositionRange.HighTrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbPositionRange.Location = new System.Drawing.Point(3, 181);
            this.tbPositionRange.LowTrackerBorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbPositionRange.LowTrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbPositionRange.Name = "tbPositionRange";
            this.tbPositionRange.Size = new System.Drawing.Size(761, 83);
            this.tbPositionRange.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbPositionRange.TabIndex = 5;
            this.tbPositionRange.ToolTipHighText = "";
            this.tbPositionRange.ToolTipLowText = "";
            this.tbPositionRange.TrackbarBoarderWidth = 1;
            this.tbPositionRange.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPositionRange.Unit = "unit";
            this.tbPositionRange.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPositionRange.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbPositionRange.ValueBoarderWidth = 1;
            this.tbPositionRange.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPositionRange.ValueForeColor = System.Drawing.Color.White;
            this.tbPositionRange.ValueFormat = "{0:0}";
            this.tbPositionRange.ValueHigh = 8D;
            this.tbPositionRange.ValueHighLimit = 10F;
            this.tbPositionRange.ValueLow = 2D;
            this.tbPositionRange.ValueLowLimit = 0F;
            this.tbPositionRange.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbPositionRange.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbCommandsSet
            // 
            this.cmbCommandsSet.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.cmbCommandsSet.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.cmbCommandsSet.BorderSize = 1;
            this.tl_Parameters.SetColumnSpan(this.cmbCommandsSet, 4);
            this.cmbCommandsSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCommandsSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandsSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbCommandsSet.ForeColor = System.Drawing.Color.FromArgb(230, 228, 245);
            this.cmbCommandsSet.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.cmbCommandsSet.ListBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.cmbCommandsSet.ListTextColor = System.Drawing.Color.FromArgb(230, 228, 245);
            this.cmbCommandsSet.Location = new System.Drawing.Point(118, 358);
            this.cmbCommandsSet.MinimumSize = new System.Drawing.Size(200, 30);
            this.cmbCommandsSet.Name = "cmbCommandsSet";
            this.cmbCommandsSet.Padding = new System.Windows.Forms.Padding(1);
            this.cmbCommandsSet.Size = new System.Drawing.Size(491, 38);
            this.cmbCommandsSet.TabIndex = 337;
            this.cmbCommandsSet.Texts = "";
            this.cmbCommandsSet.OnSelectedIndexChanged += new System.EventHandler(this.cmbCommandsSet_OnSelectedIndexChanged);
            // 
            // Expert_Axle_Parameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_Parameters);
            this.Name = "Expert_Axle_Parameters";
            this.Size = new System.Drawing.Size(767, 445);
            this.Load += new System.EventHandler(this.Expert_Axle_Parameters_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Axle_Parameters_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Axle_Parameters_Resize);
            this.tl_Parameters.ResumeLayout(false);
            this.tl_Parameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_Parameters;
        private TrackBarWithHeaderAndDisplay tbForce;
        private TrackBarWithHeaderAndDisplay tbVelocity;
        private CALDEREN.Layouts.TrackBarTwoTrackerWithHeaderAndDisplay tbPositionRange;
        private System.Windows.Forms.Label lblCommand;
        private CALDEREN.Layouts.ButtonWithLable btnApply;
        private TrackBarWithHeaderAndDisplay tbPosition;
        private CALDEREN.Layouts.ComboBoxStyled cmbCommandsSet;
        private CALDEREN.Layouts.ButtonWithLable btnJog;
        private CALDEREN.Layouts.ButtonWithLable btnPosition;
    }
}
