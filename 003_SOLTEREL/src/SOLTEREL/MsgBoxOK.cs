/*
 * Shows a fixed-size, topmost dialog with an icon, a blue message label and a single OK button.
 * The constructor builds the controls and keeps the text, the Load handler copies that text into
 * the label, and OK closes the form, which ends a ShowDialog call.
 */
namespace SOLTEREL
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;

    public class MsgBoxOK : System.Windows.Forms.Form
    {
        /// <summary>
        /// OK Button
        /// </summary>
        private Button btnOK;

        private Label LBmsg;
        private PictureBox pictureBox1;
        private string message;

        private System.ComponentModel.IContainer components = null;


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        // Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgBoxOK));
            this.btnOK = new System.Windows.Forms.Button();
            this.LBmsg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(175, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 43);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // LBmsg
            // 
            this.LBmsg.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.LBmsg.ForeColor = System.Drawing.Color.Blue;
            this.LBmsg.Location = new System.Drawing.Point(89, 35);
            this.LBmsg.Name = "LBmsg";
            this.LBmsg.Size = new System.Drawing.Size(337, 40);
            this.LBmsg.Text = "TEXT";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(24, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // MsgBoxOK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(448, 155);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.LBmsg);
            this.Location = new System.Drawing.Point(95, 150);
            this.Name = "MsgBoxOK";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MsgBoxOK_Load);
            this.ResumeLayout(false);

        }

        #endregion

        // Zeigt eine Meldung mit nur einem OK Button an
        public MsgBoxOK(string msg)
        {
            InitializeComponent();
            // The label is filled only in the Load handler, so until the form loads it still shows
            // the designer placeholder.
            message = msg;
        }

        /// <summary>
        /// Setzt den Dialog Text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgBoxOK_Load(object sender, EventArgs e)
        {
            LBmsg.Text = message;
        }

        #region Button Down/Up Events


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog; MessageBox.Show disposes the dialog afterwards. (Disposing it
            // here instead leaves the other forms disabled under Mono.)
            this.Close();
        }

        #endregion
    }
}
