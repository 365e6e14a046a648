namespace CALDEREN.Expert
{
    partial class Expert_FlexShim_PDO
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// Buttons and slider are styled as in Expert_Decapper_Grip_PDO.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbPosition = Expert_Decapper_Grip_PDO.NewTrackBar("tbPosition", 0);
            this.btnEnable = Expert_Decapper_Grip_PDO.NewButton("btnEnable", "enable", 1, new System.EventHandler(this.btnEnable_Click));
            this.btnResetError = Expert_Decapper_Grip_PDO.NewButton("btnResetError", "reset error", 2, new System.EventHandler(this.btnResetError_Click));
            this.btnRun = Expert_Decapper_Grip_PDO.NewButton("btnRun", "run", 3, new System.EventHandler(this.btnRun_Click));
            this.btnNop = Expert_Decapper_Grip_PDO.NewButton("btnNop", "Nop", 4, new System.EventHandler(this.btnNop_Click));
            this.btnCmd1 = Expert_Decapper_Grip_PDO.NewButton("btnCmd1", "", 5, new System.EventHandler(this.btnCmd_Click));
            this.btnCmd2 = Expert_Decapper_Grip_PDO.NewButton("btnCmd2", "", 6, new System.EventHandler(this.btnCmd_Click));
            this.btnCmd3 = Expert_Decapper_Grip_PDO.NewButton("btnCmd3", "", 7, new System.EventHandler(this.btnCmd_Click));
            this.lblCommand = new System.Windows.Forms.Label();
            this.cmbCommandsSet = Expert_Decapper_Grip_PDO.NewCommandList("cmbCommandsSet", 8, new System.EventHandler(this.cmbCommandsSet_OnSelectedIndexChanged));
            this.controlBits = new ControlWordBits();
            this.SuspendLayout();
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
            this.controlBits.TabIndex = 9;
            this.controlBits.Visible = false;
            this.controlBits.onActivateEvent += new ControlWordBits.MouseEvent(this.controlBits_onActivateEvent);
            this.controlBits.onDeactivateEvent += new ControlWordBits.MouseEvent(this.controlBits_onDeactivateEvent);
            // 
            // Expert_FlexShim_PDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnCmd3, this.btnCmd2, this.btnCmd1, this.btnNop, this.cmbCommandsSet, this.lblCommand,
                this.controlBits, this.btnRun, this.btnResetError, this.btnEnable, this.tbPosition });
            this.DoubleBuffered = true;
            this.Name = "Expert_FlexShim_PDO";
            this.Size = new System.Drawing.Size(290, 551);
            this.Load += new System.EventHandler(this.Expert_FlexShim_PDO_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_FlexShim_PDO_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_FlexShim_PDO_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblCommand;
        private ControlWordBits controlBits;
        private CALDEREN.Layouts.ComboBoxStyled cmbCommandsSet;
        private CALDEREN.Layouts.ButtonWithLable btnRun;
        private CALDEREN.Layouts.ButtonWithLable btnResetError;
        private CALDEREN.Layouts.ButtonWithLable btnEnable;
        private TrackBarWithHeaderAndDisplay tbPosition;
        private CALDEREN.Layouts.ButtonWithLable btnNop;
        private CALDEREN.Layouts.ButtonWithLable btnCmd1;
        private CALDEREN.Layouts.ButtonWithLable btnCmd2;
        private CALDEREN.Layouts.ButtonWithLable btnCmd3;
    }
}
