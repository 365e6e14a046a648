using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Layouts;

namespace CALDEREN.Languages
{
    partial class NewLanguageDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.lblName = new Label();
            this.tbName = new TextBox();
            this.lblFileName = new Label();
            this.tbFileName = new TextBox();
            this.lblFlag = new Label();
            this.pbFlag = new PictureBox();
            this.btnImage = new ButtonWithLable();
            this.btnCreate = new ButtonWithLable();
            this.btnCancel = new ButtonWithLable();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = Color.FromArgb(92, 92, 92);
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = Color.FromArgb(246, 246, 246);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(420, 36);
            this.lblCaption.Text = "New language";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.ForeColor = Color.FromArgb(246, 246, 246);
            this.lblName.Location = new Point(12, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(120, 24);
            this.lblName.Text = "Language name";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Location = new Point(140, 52);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(268, 20);
            // 
            // lblFileName
            // 
            this.lblFileName.ForeColor = Color.FromArgb(246, 246, 246);
            this.lblFileName.Location = new Point(12, 84);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(120, 24);
            this.lblFileName.Text = "File name";
            this.lblFileName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new Point(140, 86);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new Size(268, 20);
            // 
            // lblFlag
            // 
            this.lblFlag.ForeColor = Color.FromArgb(246, 246, 246);
            this.lblFlag.Location = new Point(12, 118);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new Size(120, 24);
            this.lblFlag.Text = "Flag image";
            this.lblFlag.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbFlag
            // 
            this.pbFlag.BackColor = Color.FromArgb(32, 32, 32);
            this.pbFlag.Location = new Point(140, 118);
            this.pbFlag.Name = "pbFlag";
            this.pbFlag.Size = new Size(64, 40);
            this.pbFlag.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbFlag.TabStop = false;
            // 
            // btnImage
            // 
            this.btnImage.AnimationCurtainEnabled = false;
            this.btnImage.AnimationRippleEnabled = true;
            this.btnImage.BackColor = Color.FromArgb(104, 104, 104);
            this.btnImage.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnImage.BorderWidth = 3;
            this.btnImage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnImage.ForeColor = Color.White;
            this.btnImage.ImagePadding = new Padding(5);
            this.btnImage.Location = new Point(214, 118);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new Size(80, 40);
            this.btnImage.Text = "Select";
            this.btnImage.TextAligmentHorisontal = StringAlignment.Center;
            this.btnImage.TextAligmentVertical = StringAlignment.Center;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.AnimationCurtainEnabled = false;
            this.btnCreate.AnimationRippleEnabled = true;
            this.btnCreate.BackColor = Color.FromArgb(104, 104, 104);
            this.btnCreate.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnCreate.BorderWidth = 3;
            this.btnCreate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.ForeColor = Color.White;
            this.btnCreate.ImagePadding = new Padding(5);
            this.btnCreate.Location = new Point(192, 178);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(100, 40);
            this.btnCreate.Text = "Create";
            this.btnCreate.TextAligmentHorisontal = StringAlignment.Center;
            this.btnCreate.TextAligmentVertical = StringAlignment.Center;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AnimationCurtainEnabled = false;
            this.btnCancel.AnimationRippleEnabled = true;
            this.btnCancel.BackColor = Color.FromArgb(104, 104, 104);
            this.btnCancel.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnCancel.BorderWidth = 3;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.ImagePadding = new Padding(5);
            this.btnCancel.Location = new Point(308, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAligmentHorisontal = StringAlignment.Center;
            this.btnCancel.TextAligmentVertical = StringAlignment.Center;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NewLanguageDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.ClientSize = new Size(420, 230);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.pbFlag);
            this.Controls.Add(this.lblFlag);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NewLanguageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New language";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbFlag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblCaption;
        private Label lblName;
        private TextBox tbName;
        private Label lblFileName;
        private TextBox tbFileName;
        private Label lblFlag;
        private PictureBox pbFlag;
        private ButtonWithLable btnImage;
        private ButtonWithLable btnCreate;
        private ButtonWithLable btnCancel;
    }
}
