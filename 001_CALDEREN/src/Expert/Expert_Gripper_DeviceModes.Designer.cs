namespace CALDEREN.Expert
{
    partial class Expert_Gripper_DeviceModes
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
            this.FingerPositonControl = new CALDEREN.Layouts.GripFingerPositon();
            this.lblOutward = new System.Windows.Forms.Label();
            this.lblInward = new System.Windows.Forms.Label();
            this.listViewOutward = new System.Windows.Forms.ListView();
            this.listViewInward = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // FingerPositonControl
            // 
            this.FingerPositonControl.ActualPosition = ((long)(0));
            this.FingerPositonControl.BorderWidth = 1;
            this.FingerPositonControl.FingerColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.FingerPositonControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FingerPositonControl.ForceBarColor = System.Drawing.Color.FromArgb(0, 111, 114);
            this.FingerPositonControl.ForeColor = System.Drawing.Color.White;
            this.FingerPositonControl.ForeColorBaseText = System.Drawing.Color.White;
            this.FingerPositonControl.ForeColorShiftText = System.Drawing.Color.FromArgb(223, 147, 49);
            this.FingerPositonControl.ForeColorTeachText = System.Drawing.Color.FromArgb(111, 192, 86);
            this.FingerPositonControl.ForeColorWorkText = System.Drawing.Color.White;
            this.FingerPositonControl.Location = new System.Drawing.Point(7, 255);
            this.FingerPositonControl.Name = "FingerPositonControl";
            this.FingerPositonControl.Size = new System.Drawing.Size(297, 165);
            this.FingerPositonControl.SpeedBarColor = System.Drawing.Color.FromArgb(129, 190, 131);
            this.FingerPositonControl.TabIndex = 15;
            this.FingerPositonControl.Text = "gripFingerPositon1";
            this.FingerPositonControl.WorkPieceColor = System.Drawing.Color.FromArgb(0, 120, 201);
            // 
            // lblOutward
            // 
            this.lblOutward.AutoSize = true;
            this.lblOutward.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutward.ForeColor = System.Drawing.Color.White;
            this.lblOutward.Location = new System.Drawing.Point(3, 3);
            this.lblOutward.Margin = new System.Windows.Forms.Padding(3);
            this.lblOutward.Name = "lblOutward";
            this.lblOutward.Size = new System.Drawing.Size(69, 20);
            this.lblOutward.TabIndex = 16;
            this.lblOutward.Text = "Outward";
            this.lblOutward.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInward
            // 
            this.lblInward.AutoSize = true;
            this.lblInward.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInward.ForeColor = System.Drawing.Color.White;
            this.lblInward.Location = new System.Drawing.Point(190, 3);
            this.lblInward.Margin = new System.Windows.Forms.Padding(3);
            this.lblInward.Name = "lblInward";
            this.lblInward.Size = new System.Drawing.Size(57, 20);
            this.lblInward.TabIndex = 17;
            this.lblInward.Text = "Inward";
            this.lblInward.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewOutward
            // 
            this.listViewOutward.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.listViewOutward.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewOutward.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.listViewOutward.FullRowSelect = true;
            this.listViewOutward.GridLines = true;
            this.listViewOutward.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOutward.Location = new System.Drawing.Point(7, 49);
            this.listViewOutward.MultiSelect = false;
            this.listViewOutward.Name = "listViewOutward";
            this.listViewOutward.ShowItemToolTips = true;
            this.listViewOutward.Size = new System.Drawing.Size(145, 169);
            this.listViewOutward.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewOutward.TabIndex = 18;
            this.listViewOutward.UseCompatibleStateImageBehavior = false;
            this.listViewOutward.View = System.Windows.Forms.View.List;
            this.listViewOutward.SelectedIndexChanged += new System.EventHandler(this.listViewOutward_SelectedIndexChanged);
            this.listViewOutward.Click += new System.EventHandler(this.listViewOutward_Click);
            this.listViewOutward.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOutward_KeyDown);
            // 
            // listViewInward
            // 
            this.listViewInward.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.listViewInward.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewInward.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.listViewInward.FullRowSelect = true;
            this.listViewInward.GridLines = true;
            this.listViewInward.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewInward.Location = new System.Drawing.Point(173, 49);
            this.listViewInward.MultiSelect = false;
            this.listViewInward.Name = "listViewInward";
            this.listViewInward.ShowItemToolTips = true;
            this.listViewInward.Size = new System.Drawing.Size(146, 169);
            this.listViewInward.TabIndex = 19;
            this.listViewInward.UseCompatibleStateImageBehavior = false;
            this.listViewInward.SelectedIndexChanged += new System.EventHandler(this.listViewInward_SelectedIndexChanged);
            this.listViewInward.Click += new System.EventHandler(this.listViewInward_Click);
            this.listViewInward.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewInward_KeyDown);
            // 
            // Expert_Gripper_DeviceModes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.listViewInward);
            this.Controls.Add(this.listViewOutward);
            this.Controls.Add(this.lblInward);
            this.Controls.Add(this.lblOutward);
            this.Controls.Add(this.FingerPositonControl);
            this.DoubleBuffered = true;
            this.Name = "Expert_Gripper_DeviceModes";
            this.Size = new System.Drawing.Size(337, 421);
            this.Load += new System.EventHandler(this.Expert_Gripper_DeviceModes_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Gripper_DeviceModes_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Gripper_DeviceModes_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CALDEREN.Layouts.GripFingerPositon FingerPositonControl;
        private System.Windows.Forms.Label lblOutward;
        private System.Windows.Forms.Label lblInward;
        private System.Windows.Forms.ListView listViewOutward;
        private System.Windows.Forms.ListView listViewInward;
    }
}
