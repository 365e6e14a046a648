/*
 * Runs the step where the user chooses how the SCM connects to the gripper, Gripper or Match, and
 * then opens the next form. Clicking either large button stores the choice in iConnType and marks
 * it Silver, while the other goes back to WhiteSmoke. Next does nothing until a choice exists;
 * then it fills the shared Glob state for that path, shows the next form, and disables and hides
 * this one. Close raises onCloseApplicationRequired, waits 500 ms and exits the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using SOLTEREL.Enums;

namespace SOLTEREL
{
	public class ConnType : System.Windows.Forms.Form
	{
        public delegate void CloseApplicationRequiredEvent();
        public event CloseApplicationRequiredEvent onCloseApplicationRequired;
        /// <summary>
        /// Shared state for all forms; Initialise runs in the constructor after the controls are
        /// built.
        /// </summary>
        private Glob _Glob = Glob.getInstance();

        private System.Windows.Forms.Button btnMatch;
        private System.Windows.Forms.Button btnGripper;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnNext;

        /// <summary>
        /// Stays NONE until a button is clicked, and Load sets it back to NONE.
        /// </summary>
        private E_CONNTYPE iConnType = E_CONNTYPE.NONE;

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

		public ConnType()
		{
			InitializeComponent();
            _Glob.Initialise();
		}

        private void btnGripper_Click(object sender, EventArgs e)
        {
            iConnType = E_CONNTYPE.GRIPPER;
            btnMatch.BackColor = Color.WhiteSmoke;
            btnGripper.BackColor = Color.Silver;
        }
        
        private void btnMatch_Click(object sender, EventArgs e)
        {
            iConnType = E_CONNTYPE.MATCH;
            btnGripper.BackColor = Color.WhiteSmoke;
            btnMatch.BackColor = Color.Silver;
        }		
        
        private void btnclose_Click(object sender, EventArgs e)
        {
            if (onCloseApplicationRequired != null) onCloseApplicationRequired();
            // Gives 500 ms after the event's handlers return before Application.Exit runs.
            Thread.Sleep(500);
            Application.Exit();
        }

		private void btnNext_Click(object sender, EventArgs e)
        {
            // With no choice made, clicking Next has no effect.
            if (iConnType != E_CONNTYPE.NONE)
            {
                if (iConnType == E_CONNTYPE.GRIPPER)
                {
                    _Glob.GetGripper(0).connType = E_CONNTYPE.GRIPPER;       // comfort
                    _Glob.GetGripper(1).connType = E_CONNTYPE.GRIPPER;       // comfort
                    _Glob.nGrippers = -1;       // so that @ intro MA doesnt trigger

                    // This form is disabled and hidden but not closed or disposed.
                    GrippperQuontity frm = new GrippperQuontity();
                    frm.Show();
                    Enabled = false;
                    Hide();
                }
                else
                {
                    // The Match path uses exactly one gripper, at index 0.
                    _Glob.nGrippers = 1;
                    _Glob.curGrpNo = 0;

                    GripperInterface curgripper = _Glob.GetCurrentGripper();

                    curgripper.connType = E_CONNTYPE.MATCH;
                    curgripper.ControlScenarios = E_SCENARIOS.SCM_Advanced;
                    curgripper.Series = "";

                    // Both calls read curGrpNo, so it must be assigned above before they run.
                    _Glob.ConfigDios(_Glob.curGrpNo);                    
                    _Glob.SetDefaultDios(_Glob.curGrpNo);

                    // check to see with previous saved on init,
                    // if not saved show ManualMatch
                    if (!_Glob.bSavedSetupFound)   // not saved yet>
                    {
                        ManualMatch frmMatch = new ManualMatch(false);
                        frmMatch.Show();
                    }
                    else
                    {
                        CommandConnections frmMatch = new CommandConnections();
                        frmMatch.Show();
                    }

                    Enabled = false;
                    Hide();
                }
            }
        }

        private void ConnType_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption with the version text from Glob.
            this.Text = _Glob.ver;
            pb.Value = 0;
            // Sends the empty progress bar behind the buttons that share its row.
            pb.SendToBack();

            iConnType = E_CONNTYPE.NONE;
            btnGripper.BackColor = Color.WhiteSmoke;
            btnMatch.BackColor = Color.WhiteSmoke;
        }

		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
			base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnType));
            this.btnMatch = new System.Windows.Forms.Button();
            this.btnGripper = new System.Windows.Forms.Button();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnMatch
            // 
            this.btnMatch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMatch.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnMatch.Location = new System.Drawing.Point(347, 104);
            this.btnMatch.Name = "btnMatch";
            this.btnMatch.Size = new System.Drawing.Size(230, 230);
            this.btnMatch.TabIndex = 27;
            this.btnMatch.Text = "Match";
            this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
            // 
            // btnGripper
            // 
            this.btnGripper.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGripper.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnGripper.Location = new System.Drawing.Point(60, 104);
            this.btnGripper.Name = "btnGripper";
            this.btnGripper.Size = new System.Drawing.Size(230, 230);
            this.btnGripper.TabIndex = 26;
            this.btnGripper.Text = "Gripper";
            this.btnGripper.Click += new System.EventHandler(this.btnGripper_Click);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(458, 40);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnclose.Location = new System.Drawing.Point(0, 415);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(90, 40);
            this.btnclose.TabIndex = 25;
            this.btnclose.Text = "close";
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnNext.Location = new System.Drawing.Point(548, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(368, 34);
            this.lblCaption.Text = "Select SCM to Gripper connection type";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(483, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 44);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // ConnType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnMatch);
            this.Controls.Add(this.btnGripper);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnType";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ConnType_Load);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
