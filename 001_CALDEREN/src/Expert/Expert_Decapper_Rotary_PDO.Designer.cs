namespace CALDEREN.Expert
{
    partial class Expert_Decapper_Rotary_PDO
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCommand = new System.Windows.Forms.Label();
            this.tsClock = new CALDEREN.Layouts.ToggleSwitch();
            this.cmbCommandsSet = new CALDEREN.Layouts.ComboBoxStyled();
            this.controlBits = new ControlWordBits();
            this.btnRun = new CALDEREN.Layouts.ButtonWithLable();
            this.btnResetErrorRotary = new CALDEREN.Layouts.ButtonWithLable();
            this.btnEnableRotary = new CALDEREN.Layouts.ButtonWithLable();
            this.tbTorque = new TrackBarWithHeaderAndDisplay();
            this.tbPosition = new TrackBarWithHeaderAndDisplay();
            this.tsDriveMode = new CALDEREN.Layouts.ToggleSwitch();
            this.tbVelocity = new TrackBarWithHeaderAndDisplay();
            this.btnNop = new CALDEREN.Layouts.ButtonWithLable();
            this.btnCmd1 = new CALDEREN.Layouts.ButtonWithLable();
            this.btnCmd2 = new CALDEREN.Layouts.ButtonWithLable();
            this.btnCmd3 = new CALDEREN.Layouts.ButtonWithLable();
            this.SuspendLayout();
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommand.ForeColor = System.Drawing.Color.White;
            this.lblCommand.Location = new System.Drawing.Point(3, 220);
            this.lblCommand.Margin = new System.Windows.Forms.Padding(3);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(82, 20);
            this.lblCommand.TabIndex = 335;
            this.lblCommand.Text = "Command";
            this.lblCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCommand.Visible = false;
            // 
            // tsClock
            // 
            this.tsClock.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tsClock.BackColorON = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tsClock.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tsClock.BorderWidth = 1;
            this.tsClock.Checked = false;
            this.tsClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsClock.ForeColor = System.Drawing.Color.White;
            this.tsClock.ImageOff = global::CALDEREN.Properties.Resources.ContrlClock;
            this.tsClock.ImageOn = global::CALDEREN.Properties.Resources.Clock;
            this.tsClock.Location = new System.Drawing.Point(508, 220);
            this.tsClock.Name = "tsClock";
            this.tsClock.Size = new System.Drawing.Size(113, 34);
            this.tsClock.TabIndex = 341;
            this.tsClock.Text = "tsPosVel";
            this.tsClock.TextOff = "Clck";
            this.tsClock.TextOn = "C.Clck";
            this.tsClock.TogglerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tsClock.TogglerStyle = CALDEREN.Layouts.ToggleSwitch.E_Toggler_Style.e_square;
            this.tsClock.Click += new System.EventHandler(this.tsClock_Click);
            // 
            // cmbCommandsSet
            // 
            this.cmbCommandsSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbCommandsSet.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.cmbCommandsSet.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.cmbCommandsSet.BorderSize = 1;
            this.cmbCommandsSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandsSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbCommandsSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbCommandsSet.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.cmbCommandsSet.ListBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.cmbCommandsSet.ListTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbCommandsSet.Location = new System.Drawing.Point(7, 246);
            this.cmbCommandsSet.MinimumSize = new System.Drawing.Size(200, 30);
            this.cmbCommandsSet.Name = "cmbCommandsSet";
            this.cmbCommandsSet.Padding = new System.Windows.Forms.Padding(1);
            this.cmbCommandsSet.Size = new System.Drawing.Size(495, 38);
            this.cmbCommandsSet.TabIndex = 338;
            this.cmbCommandsSet.Texts = "";
            this.cmbCommandsSet.Visible = false;
            this.cmbCommandsSet.OnSelectedIndexChanged += new System.EventHandler(this.cmbCommandsSet_OnSelectedIndexChanged);
            this.cmbCommandsSet.MouseHover += new System.EventHandler(this.cmbCommandsSet_MouseHover);
            // 
            // controlBits
            // 
            this.controlBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlBits.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.controlBits.BitsCounter = 0;
            this.controlBits.Location = new System.Drawing.Point(365, 4);
            this.controlBits.Margin = new System.Windows.Forms.Padding(4);
            this.controlBits.Name = "controlBits";
            this.controlBits.Size = new System.Drawing.Size(139, 264);
            this.controlBits.TabIndex = 37;
            this.controlBits.Visible = false;
            this.controlBits.onActivateEvent += new ControlWordBits.MouseEvent(this.controlBits_onActivateEvent);
            this.controlBits.onDeactivateEvent += new ControlWordBits.MouseEvent(this.controlBits_onDeactivateEvent);
            // 
            // btnRun
            // 
            this.btnRun.AnimationCurtainEnabled = false;
            this.btnRun.AnimationRippleEnabled = true;
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRun.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnRun.BorderWidth = 3;
            this.btnRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRun.ForeColor = System.Drawing.Color.White;
            this.btnRun.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRun.Location = new System.Drawing.Point(508, 277);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(113, 68);
            this.btnRun.TabIndex = 36;
            this.btnRun.Text = "run";
            this.btnRun.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnRun.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnResetErrorRotary
            // 
            this.btnResetErrorRotary.AnimationCurtainEnabled = false;
            this.btnResetErrorRotary.AnimationRippleEnabled = true;
            this.btnResetErrorRotary.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnResetErrorRotary.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnResetErrorRotary.BorderWidth = 3;
            this.btnResetErrorRotary.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetErrorRotary.ForeColor = System.Drawing.Color.White;
            this.btnResetErrorRotary.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnResetErrorRotary.Location = new System.Drawing.Point(511, 81);
            this.btnResetErrorRotary.Name = "btnResetErrorRotary";
            this.btnResetErrorRotary.Size = new System.Drawing.Size(113, 78);
            this.btnResetErrorRotary.TabIndex = 34;
            this.btnResetErrorRotary.Text = "reset error";
            this.btnResetErrorRotary.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnResetErrorRotary.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnResetErrorRotary.UseVisualStyleBackColor = false;
            this.btnResetErrorRotary.Click += new System.EventHandler(this.btnResetErrorRotary_Click);
            // 
            // btnEnableRotary
            // 
            this.btnEnableRotary.AnimationCurtainEnabled = false;
            this.btnEnableRotary.AnimationRippleEnabled = true;
            this.btnEnableRotary.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnEnableRotary.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnEnableRotary.BorderWidth = 3;
            this.btnEnableRotary.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnableRotary.ForeColor = System.Drawing.Color.White;
            this.btnEnableRotary.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnEnableRotary.Location = new System.Drawing.Point(511, 3);
            this.btnEnableRotary.Name = "btnEnableRotary";
            this.btnEnableRotary.Size = new System.Drawing.Size(110, 72);
            this.btnEnableRotary.TabIndex = 33;
            this.btnEnableRotary.Text = "enable";
            this.btnEnableRotary.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnEnableRotary.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnEnableRotary.UseVisualStyleBackColor = false;
            this.btnEnableRotary.Click += new System.EventHandler(this.btnEnableRotary_Click);
            // 
            // tbTorque
            // 
            this.tbTorque._valFaktor = 1F;
            this.tbTorque.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbTorque.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTorque.Caption = "caption";
            this.tbTorque.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTorque.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 15.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbTorque.FontSizeRecalc = true;
            this.tbTorque.Location = new System.Drawing.Point(7, 161);
            this.tbTorque.Name = "tbTorque";
            this.tbTorque.Size = new System.Drawing.Size(351, 53);
            this.tbTorque.Style = global::CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbTorque.TabIndex = 7;
            this.tbTorque.ToolTipText = "";
            this.tbTorque.TrackbarBoarderWidth = 1;
            this.tbTorque.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTorque.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbTorque.Unit = "";
            this.tbTorque.Value = 1D;
            this.tbTorque.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTorque.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbTorque.ValueBoarderWidth = 1;
            this.tbTorque.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTorque.ValueForeColor = System.Drawing.Color.White;
            this.tbTorque.ValueFormat = "{0:0}";
            this.tbTorque.ValueHighLimit = 10D;
            this.tbTorque.ValueLowLimit = 0D;
            this.tbTorque.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbTorque.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque.Visible = false;
            // 
            // tbPosition
            // 
            this.tbPosition._valFaktor = 1F;
            this.tbPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbPosition.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPosition.Caption = "caption";
            this.tbPosition.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbPosition.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPosition.FontSizeRecalc = true;
            this.tbPosition.Location = new System.Drawing.Point(7, 14);
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(351, 48);
            this.tbPosition.Style = global::CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbPosition.TabIndex = 6;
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
            this.tbPosition.Visible = false;
            // 
            // tsDriveMode
            // 
            this.tsDriveMode.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tsDriveMode.BackColorON = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tsDriveMode.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tsDriveMode.BorderWidth = 1;
            this.tsDriveMode.Checked = false;
            this.tsDriveMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsDriveMode.ForeColor = System.Drawing.Color.White;
            this.tsDriveMode.Location = new System.Drawing.Point(509, 165);
            this.tsDriveMode.Name = "tsDriveMode";
            this.tsDriveMode.Size = new System.Drawing.Size(115, 49);
            this.tsDriveMode.TabIndex = 340;
            this.tsDriveMode.Text = "tsPosVel";
            this.tsDriveMode.TextOff = "Pos.";
            this.tsDriveMode.TextOn = "Vel.";
            this.tsDriveMode.TogglerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tsDriveMode.TogglerStyle = CALDEREN.Layouts.ToggleSwitch.E_Toggler_Style.e_square;
            this.tsDriveMode.Click += new System.EventHandler(this.tsDriveMode_Click);
            // 
            // tbVelocity
            // 
            this.tbVelocity._valFaktor = 1F;
            this.tbVelocity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbVelocity.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbVelocity.Caption = "caption";
            this.tbVelocity.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbVelocity.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbVelocity.FontSizeRecalc = true;
            this.tbVelocity.Location = new System.Drawing.Point(7, 93);
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Size = new System.Drawing.Size(351, 48);
            this.tbVelocity.Style = global::CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbVelocity.TabIndex = 342;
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
            this.tbVelocity.Visible = false;
            // 
            // btnNop
            // 
            this.btnNop.AnimationCurtainEnabled = false;
            this.btnNop.AnimationRippleEnabled = true;
            this.btnNop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNop.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnNop.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnNop.BorderWidth = 3;
            this.btnNop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNop.ForeColor = System.Drawing.Color.White;
            this.btnNop.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnNop.Location = new System.Drawing.Point(377, 289);
            this.btnNop.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnNop.Name = "btnNop";
            this.btnNop.Size = new System.Drawing.Size(120, 35);
            this.btnNop.TabIndex = 343;
            this.btnNop.Text = "Nop";
            this.btnNop.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnNop.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnNop.UseVisualStyleBackColor = false;
            this.btnNop.Click += new System.EventHandler(this.btnNop_Click);
            // 
            // btnCmd1
            // 
            this.btnCmd1.AnimationCurtainEnabled = false;
            this.btnCmd1.AnimationRippleEnabled = true;
            this.btnCmd1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCmd1.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnCmd1.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnCmd1.BorderWidth = 3;
            this.btnCmd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCmd1.ForeColor = System.Drawing.Color.White;
            this.btnCmd1.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnCmd1.Location = new System.Drawing.Point(255, 289);
            this.btnCmd1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnCmd1.Name = "btnCmd1";
            this.btnCmd1.Size = new System.Drawing.Size(120, 35);
            this.btnCmd1.TabIndex = 344;
            this.btnCmd1.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCmd1.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCmd1.UseVisualStyleBackColor = false;
            this.btnCmd1.Click += new System.EventHandler(this.btnCmd1_Click);
            // 
            // btnCmd2
            // 
            this.btnCmd2.AnimationCurtainEnabled = false;
            this.btnCmd2.AnimationRippleEnabled = true;
            this.btnCmd2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCmd2.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnCmd2.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnCmd2.BorderWidth = 3;
            this.btnCmd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCmd2.ForeColor = System.Drawing.Color.White;
            this.btnCmd2.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnCmd2.Location = new System.Drawing.Point(132, 289);
            this.btnCmd2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnCmd2.Name = "btnCmd2";
            this.btnCmd2.Size = new System.Drawing.Size(120, 35);
            this.btnCmd2.TabIndex = 345;
            this.btnCmd2.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCmd2.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCmd2.UseVisualStyleBackColor = false;
            this.btnCmd2.Click += new System.EventHandler(this.btnCmd2_Click);
            // 
            // btnCmd3
            // 
            this.btnCmd3.AnimationCurtainEnabled = false;
            this.btnCmd3.AnimationRippleEnabled = true;
            this.btnCmd3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCmd3.BackColor = System.Drawing.Color.FromArgb(0, 120, 201);
            this.btnCmd3.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnCmd3.BorderWidth = 3;
            this.btnCmd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCmd3.ForeColor = System.Drawing.Color.White;
            this.btnCmd3.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnCmd3.Location = new System.Drawing.Point(8, 289);
            this.btnCmd3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnCmd3.Name = "btnCmd3";
            this.btnCmd3.Size = new System.Drawing.Size(120, 35);
            this.btnCmd3.TabIndex = 346;
            this.btnCmd3.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCmd3.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCmd3.UseVisualStyleBackColor = false;
            this.btnCmd3.Click += new System.EventHandler(this.btnCmd3_Click);
            // 
            // Expert_Decapper_Rotary_PDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.btnCmd3);
            this.Controls.Add(this.btnCmd2);
            this.Controls.Add(this.btnCmd1);
            this.Controls.Add(this.btnNop);
            this.Controls.Add(this.tbVelocity);
            this.Controls.Add(this.tsClock);
            this.Controls.Add(this.cmbCommandsSet);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.controlBits);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnResetErrorRotary);
            this.Controls.Add(this.btnEnableRotary);
            this.Controls.Add(this.tbTorque);
            this.Controls.Add(this.tbPosition);
            this.Controls.Add(this.tsDriveMode);
            this.DoubleBuffered = true;
            this.Name = "Expert_Decapper_Rotary_PDO";
            this.Size = new System.Drawing.Size(647, 385);
            this.Load += new System.EventHandler(this.Expert_Decapper_Rotary_PDO_Load);
            this.ClientSizeChanged += new System.EventHandler(this.Expert_Decapper_Rotary_PDO_ClientSizeChanged);
            this.VisibleChanged += new System.EventHandler(this.Expert_Decapper_Rotary_PDO_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Decapper_Rotary_PDO_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblCommand;
        private ControlWordBits controlBits;
        private CALDEREN.Layouts.ButtonWithLable btnRun;
        private CALDEREN.Layouts.ButtonWithLable btnResetErrorRotary;
        private CALDEREN.Layouts.ButtonWithLable btnEnableRotary;
        private TrackBarWithHeaderAndDisplay tbTorque;
        private TrackBarWithHeaderAndDisplay tbPosition;
        private CALDEREN.Layouts.ToggleSwitch tsDriveMode;
        private CALDEREN.Layouts.ToggleSwitch tsClock;
        private TrackBarWithHeaderAndDisplay tbVelocity;
        private CALDEREN.Layouts.ButtonWithLable btnNop;
        private CALDEREN.Layouts.ButtonWithLable btnCmd1;
        private CALDEREN.Layouts.ButtonWithLable btnCmd2;
        private CALDEREN.Layouts.ButtonWithLable btnCmd3;
    }
}
