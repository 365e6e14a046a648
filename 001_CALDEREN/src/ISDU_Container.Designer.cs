namespace CALDEREN
{
    partial class ISDU_Container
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
            this.ContainerPanel = new System.Windows.Forms.Panel();
            this.tl_main_Isdu_container = new System.Windows.Forms.TableLayoutPanel();
            this.tl_Isdu_container = new CALDEREN.Layouts.BufferedTableLayoutPanel();
            this.ContainerPanel.SuspendLayout();
            this.tl_main_Isdu_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContainerPanel.Controls.Add(this.tl_main_Isdu_container);
            this.ContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerPanel.Location = new System.Drawing.Point(0, 0);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Size = new System.Drawing.Size(624, 670);
            this.ContainerPanel.TabIndex = 1;
            // 
            // tl_main_Isdu_container
            // 
            this.tl_main_Isdu_container.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_main_Isdu_container.ColumnCount = 1;
            this.tl_main_Isdu_container.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_main_Isdu_container.Controls.Add(this.tl_Isdu_container, 0, 1);
            this.tl_main_Isdu_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_main_Isdu_container.Location = new System.Drawing.Point(0, 0);
            this.tl_main_Isdu_container.Name = "tl_main_Isdu_container";
            this.tl_main_Isdu_container.RowCount = 2;
            this.tl_main_Isdu_container.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tl_main_Isdu_container.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93F));
            this.tl_main_Isdu_container.Size = new System.Drawing.Size(624, 670);
            this.tl_main_Isdu_container.TabIndex = 2;
            // 
            // tl_Isdu_container
            // 
            this.tl_Isdu_container.AutoScroll = true;
            this.tl_Isdu_container.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_Isdu_container.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tl_Isdu_container.ColumnCount = 1;
            this.tl_Isdu_container.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_Isdu_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Isdu_container.Location = new System.Drawing.Point(3, 49);
            this.tl_Isdu_container.Name = "tl_Isdu_container";
            this.tl_Isdu_container.RowCount = 1;
            this.tl_Isdu_container.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_Isdu_container.Size = new System.Drawing.Size(618, 618);
            this.tl_Isdu_container.TabIndex = 2;
            this.tl_Isdu_container.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tl_Isdu_container_Scroll);
            // 
            // ISDU_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.ContainerPanel);
            this.Name = "ISDU_Container";
            this.Size = new System.Drawing.Size(624, 670);
            this.Load += new System.EventHandler(this.ISDU_Container_Load);
            this.VisibleChanged += new System.EventHandler(this.ISDU_Container_VisibleChanged);
            this.Resize += new System.EventHandler(this.ISDU_Container_Resize);
            this.ContainerPanel.ResumeLayout(false);
            this.tl_main_Isdu_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel ContainerPanel;
        private System.Windows.Forms.TableLayoutPanel tl_main_Isdu_container;
        private CALDEREN.Layouts.BufferedTableLayoutPanel tl_Isdu_container;
    }
}
