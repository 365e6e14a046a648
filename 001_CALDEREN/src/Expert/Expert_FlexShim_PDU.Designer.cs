namespace CALDEREN.Expert
{
    partial class Expert_FlexShim_PDU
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
            this.devStMachine = new Z_DevStateMachine();
            this.diagnosisControlDisplay = new DiagnosisControl();
            this.dBoxActPosition = new DisplayBox();
            this.statusBits = new StatusWordBits();
            this.pbFlexShim = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlexShim)).BeginInit();
            this.SuspendLayout();
            // 
            // devStMachine
            // 
            this.devStMachine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.devStMachine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.devStMachine.Location = new System.Drawing.Point(3, 332);
            this.devStMachine.Name = "devStMachine";
            this.devStMachine.Size = new System.Drawing.Size(181, 86);
            this.devStMachine.TabIndex = 19;
            // 
            // diagnosisControlDisplay
            // 
            this.diagnosisControlDisplay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.diagnosisControlDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.diagnosisControlDisplay.Location = new System.Drawing.Point(3, 424);
            this.diagnosisControlDisplay.Name = "diagnosisControlDisplay";
            this.diagnosisControlDisplay.Size = new System.Drawing.Size(181, 89);
            this.diagnosisControlDisplay.TabIndex = 21;
            // 
            // dBoxActPosition
            // 
            this.dBoxActPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dBoxActPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dBoxActPosition.Location = new System.Drawing.Point(3, 0);
            this.dBoxActPosition.Name = "dBoxActPosition";
            this.dBoxActPosition.Size = new System.Drawing.Size(150, 81);
            this.dBoxActPosition.TabIndex = 23;
            // 
            // statusBits
            // 
            this.statusBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.statusBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.statusBits.BitsCounter = 0;
            this.statusBits.Location = new System.Drawing.Point(185, 3);
            this.statusBits.Name = "statusBits";
            this.statusBits.Padding = new System.Windows.Forms.Padding(3);
            this.statusBits.Size = new System.Drawing.Size(133, 274);
            this.statusBits.TabIndex = 24;
            // 
            // pbFlexShim
            // 
            this.pbFlexShim.Image = global::CALDEREN.Properties.Resources.FlexShim;
            this.pbFlexShim.InitialImage = global::CALDEREN.Properties.Resources.GRE000xxx;
            this.pbFlexShim.Location = new System.Drawing.Point(333, 3);
            this.pbFlexShim.Name = "pbFlexShim";
            this.pbFlexShim.Size = new System.Drawing.Size(421, 363);
            this.pbFlexShim.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFlexShim.TabIndex = 25;
            this.pbFlexShim.TabStop = false;
            // 
            // Expert_FlexShim_PDU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.pbFlexShim);
            this.Controls.Add(this.statusBits);
            this.Controls.Add(this.dBoxActPosition);
            this.Controls.Add(this.diagnosisControlDisplay);
            this.Controls.Add(this.devStMachine);
            this.Name = "Expert_FlexShim_PDU";
            this.Size = new System.Drawing.Size(969, 613);
            this.Load += new System.EventHandler(this.Expert_FlexShim_PDU_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_FlexShim_PDU_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_FlexShim_PDU_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbFlexShim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Z_DevStateMachine devStMachine;
        private DiagnosisControl diagnosisControlDisplay;
        private DisplayBox dBoxActPosition;
        private StatusWordBits statusBits;
        private System.Windows.Forms.PictureBox pbFlexShim;
    }
}
