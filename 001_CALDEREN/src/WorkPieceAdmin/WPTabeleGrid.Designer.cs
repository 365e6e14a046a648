namespace CALDEREN.WorkPieceAdmin
{
    partial class WPTabeleGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public delegate void EventItemValueChanged(string name, string valToSave);
        public EventItemValueChanged onCommentChanged;

        private float _heightScaleFactor;
        private System.Windows.Forms.TableLayoutPanel tl_WpControls;
        private System.Windows.Forms.TableLayoutPanel tl_TableHeader;
        private System.Windows.Forms.Label lblPduActuel;
        private System.Windows.Forms.Label lblInWorkPiece;
        private System.Windows.Forms.TableLayoutPanel tl_WpItems;
        private WorkPieceAdminViewItem[] _wpItems = null;

        private Languages.languages _lang = Languages.languages.GetInstance();

        private bool _bInWpVisible = true;

        private Utility.ControlsUtilityFunktions cufUtility = new Utility.ControlsUtilityFunktions();
 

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
            this.tl_WpControls = new System.Windows.Forms.TableLayoutPanel();
            this.tl_TableHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblPduActuel = new System.Windows.Forms.Label();
            this.lblInWorkPiece = new System.Windows.Forms.Label();
            this.tl_WpItems = new System.Windows.Forms.TableLayoutPanel();
            this.tl_WpControls.SuspendLayout();
            this.tl_TableHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_WpControls
            // 
            this.tl_WpControls.AutoSize = true;
            this.tl_WpControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_WpControls.ColumnCount = 1;
            this.tl_WpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_WpControls.Controls.Add(this.tl_TableHeader, 0, 0);
            this.tl_WpControls.Controls.Add(this.tl_WpItems, 0, 1);
            this.tl_WpControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_WpControls.Location = new System.Drawing.Point(0, 0);
            this.tl_WpControls.Name = "tl_WpControls";
            this.tl_WpControls.RowCount = 2;
            this.tl_WpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_WpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tl_WpControls.Size = new System.Drawing.Size(947, 683);
            this.tl_WpControls.TabIndex = 0;
            // 
            // tl_TableHeader
            // 
            this.tl_TableHeader.ColumnCount = 3;
            this.tl_TableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_TableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_TableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_TableHeader.Controls.Add(this.lblPduActuel, 2, 0);
            this.tl_TableHeader.Controls.Add(this.lblInWorkPiece, 1, 0);
            this.tl_TableHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_TableHeader.Location = new System.Drawing.Point(3, 3);
            this.tl_TableHeader.Name = "tl_TableHeader";
            this.tl_TableHeader.RowCount = 1;
            this.tl_TableHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_TableHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tl_TableHeader.Size = new System.Drawing.Size(941, 62);
            this.tl_TableHeader.TabIndex = 0;
            // 
            // lblPduActuel
            // 
            this.lblPduActuel.AutoSize = true;
            this.lblPduActuel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPduActuel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPduActuel.ForeColor = System.Drawing.Color.Silver;
            this.lblPduActuel.Location = new System.Drawing.Point(661, 0);
            this.lblPduActuel.Name = "lblPduActuel";
            this.lblPduActuel.Size = new System.Drawing.Size(277, 62);
            this.lblPduActuel.TabIndex = 1;
            this.lblPduActuel.Text = "to Save";
            this.lblPduActuel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInWorkPiece
            // 
            this.lblInWorkPiece.AutoSize = true;
            this.lblInWorkPiece.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInWorkPiece.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInWorkPiece.ForeColor = System.Drawing.Color.Silver;
            this.lblInWorkPiece.Location = new System.Drawing.Point(379, 0);
            this.lblInWorkPiece.Name = "lblInWorkPiece";
            this.lblInWorkPiece.Size = new System.Drawing.Size(276, 62);
            this.lblInWorkPiece.TabIndex = 0;
            this.lblInWorkPiece.Text = "in Workpiece";
            this.lblInWorkPiece.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tl_WpItems
            // 
            this.tl_WpItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_WpItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_WpItems.ColumnCount = 1;
            this.tl_WpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_WpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_WpItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_WpItems.Location = new System.Drawing.Point(3, 71);
            this.tl_WpItems.Name = "tl_WpItems";
            this.tl_WpItems.RowCount = 1;
            this.tl_WpItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_WpItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 609F));
            this.tl_WpItems.Size = new System.Drawing.Size(941, 609);
            this.tl_WpItems.TabIndex = 1;
            // 
            // WPTabeleGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_WpControls);
            this.Name = "WPTabeleGrid";
            this.Size = new System.Drawing.Size(947, 683);
            this.Load += new System.EventHandler(this.WPTabeleGrid_Load);
            this.VisibleChanged += new System.EventHandler(this.WPTabeleGrid_VisibleChanged);
            this.Resize += new System.EventHandler(this.WPTabeleGrid_Resize);
            this.tl_WpControls.ResumeLayout(false);
            this.tl_TableHeader.ResumeLayout(false);
            this.tl_TableHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
