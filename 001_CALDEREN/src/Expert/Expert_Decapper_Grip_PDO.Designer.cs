namespace CALDEREN.Expert
{
    partial class Expert_Decapper_Grip_PDO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        internal static CALDEREN.Layouts.ButtonWithLable NewButton(string name, string text, int tabIndex, System.EventHandler click)
        {
            CALDEREN.Layouts.ButtonWithLable button = new CALDEREN.Layouts.ButtonWithLable();
            button.AnimationCurtainEnabled = false;
            button.AnimationRippleEnabled = true;
            button.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            button.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            button.BorderWidth = 3;
            button.ForeColor = System.Drawing.Color.White;
            button.ImagePadding = new System.Windows.Forms.Padding(5);
            button.Name = name;
            button.Size = new System.Drawing.Size(113, 68);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            button.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            button.UseVisualStyleBackColor = false;
            button.Click += click;
            return button;
        }

        internal static TrackBarWithHeaderAndDisplay NewTrackBar(string name, int tabIndex)
        {
            TrackBarWithHeaderAndDisplay trackBar = new TrackBarWithHeaderAndDisplay();
            trackBar.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            trackBar.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            trackBar.Name = name;
            trackBar.Size = new System.Drawing.Size(351, 48);
            trackBar.Style = global::CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            trackBar.TabIndex = tabIndex;
            trackBar.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            trackBar.ValueFormat = "{0:0}";
            return trackBar;
        }

        internal static CALDEREN.Layouts.ComboBoxStyled NewCommandList(string name, int tabIndex, System.EventHandler selected)
        {
            CALDEREN.Layouts.ComboBoxStyled list = new CALDEREN.Layouts.ComboBoxStyled();
            list.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            list.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            list.BorderSize = 1;
            list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            list.ForeColor = System.Drawing.Color.FromArgb(230, 228, 245);
            list.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            list.ListBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            list.ListTextColor = System.Drawing.Color.FromArgb(230, 228, 245);
            list.Name = name;
            list.TabIndex = tabIndex;
            list.Visible = false;
            list.OnSelectedIndexChanged += selected;
            return list;
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbPosition = NewTrackBar("tbPosition", 0);
            this.tbVelocity = NewTrackBar("tbVelocity", 1);
            this.tbForce = NewTrackBar("tbForce", 2);
            this.btnEnableGrip = NewButton("btnEnableGrip", "enable", 3, new System.EventHandler(this.btnEnableGrip_Click));
            this.btnResetErrorGrip = NewButton("btnResetErrorGrip", "reset error", 4, new System.EventHandler(this.btnResetErrorGrip_Click));
            this.btnRun = NewButton("btnRun", "run", 5, new System.EventHandler(this.btnRun_Click));
            this.btnNop = NewButton("btnNop", "Nop", 6, new System.EventHandler(this.btnNop_Click));
            this.btnCmd1 = NewButton("btnCmd1", "", 7, new System.EventHandler(this.btnCmd_Click));
            this.btnCmd2 = NewButton("btnCmd2", "", 8, new System.EventHandler(this.btnCmd_Click));
            this.btnCmd3 = NewButton("btnCmd3", "", 9, new System.EventHandler(this.btnCmd_Click));
            this.tsDriveMode = new CALDEREN.Layouts.ToggleSwitch();
            this.lblCommand = new System.Windows.Forms.Label();
            this.cmbCommandsSet = NewCommandList("cmbCommandsSet", 11, new System.EventHandler(this.cmbCommandsSet_OnSelectedIndexChanged));
            this.controlBits = new ControlWordBits();
            this.SuspendLayout();
            // 
            // tsDriveMode
            // 
            this.tsDriveMode.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tsDriveMode.BackColorON = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tsDriveMode.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tsDriveMode.BorderWidth = 1;
            this.tsDriveMode.Checked = false;
            this.tsDriveMode.ForeColor = System.Drawing.Color.White;
            this.tsDriveMode.Name = "tsDriveMode";
            this.tsDriveMode.Size = new System.Drawing.Size(115, 49);
            this.tsDriveMode.TabIndex = 10;
            this.tsDriveMode.TextOff = "Pos.";
            this.tsDriveMode.TextOn = "Grip";
            this.tsDriveMode.TogglerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tsDriveMode.TogglerStyle = CALDEREN.Layouts.ToggleSwitch.E_Toggler_Style.e_square;
            this.tsDriveMode.Click += new System.EventHandler(this.tsDriveMode_Click);
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.ForeColor = System.Drawing.Color.White;
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Text = "Command";
            this.lblCommand.Visible = false;
            // 
            // controlBits
            // 
            this.controlBits.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.controlBits.Name = "controlBits";
            this.controlBits.TabIndex = 12;
            this.controlBits.Visible = false;
            this.controlBits.onActivateEvent += new ControlWordBits.MouseEvent(this.controlBits_onActivateEvent);
            this.controlBits.onDeactivateEvent += new ControlWordBits.MouseEvent(this.controlBits_onDeactivateEvent);
            // 
            // Expert_Decapper_Grip_PDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnCmd3, this.btnCmd2, this.btnCmd1, this.btnNop, this.cmbCommandsSet, this.lblCommand,
                this.controlBits, this.btnRun, this.btnResetErrorGrip, this.btnEnableGrip, this.tsDriveMode, this.tbForce, this.tbVelocity, this.tbPosition });
            this.DoubleBuffered = true;
            this.Name = "Expert_Decapper_Grip_PDO";
            this.Size = new System.Drawing.Size(647, 385);
            this.Load += new System.EventHandler(this.Expert_Decapper_Grip_PDO_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Decapper_Grip_PDO_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Decapper_Grip_PDO_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblCommand;
        private ControlWordBits controlBits;
        private CALDEREN.Layouts.ComboBoxStyled cmbCommandsSet;
        private CALDEREN.Layouts.ButtonWithLable btnRun;
        private CALDEREN.Layouts.ButtonWithLable btnResetErrorGrip;
        private CALDEREN.Layouts.ButtonWithLable btnEnableGrip;
        private TrackBarWithHeaderAndDisplay tbForce;
        private TrackBarWithHeaderAndDisplay tbPosition;
        private TrackBarWithHeaderAndDisplay tbVelocity;
        private CALDEREN.Layouts.ToggleSwitch tsDriveMode;
        private CALDEREN.Layouts.ButtonWithLable btnNop;
        private CALDEREN.Layouts.ButtonWithLable btnCmd1;
        private CALDEREN.Layouts.ButtonWithLable btnCmd2;
        private CALDEREN.Layouts.ButtonWithLable btnCmd3;
    }
}
