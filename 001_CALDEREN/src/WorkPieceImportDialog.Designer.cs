using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Layouts;

namespace CALDEREN
{
	partial class WorkPieceImportDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBoxWpImport = new GroupBox();
			this.tl_WpImport = new TableLayoutPanel();
			this.btnImport = new ButtonWithLable();
			this.lblCaption = new Label();
			this.btnCancel = new ButtonWithLable();
			this.listBoxFiles = new ListBox();
			this.groupBoxWpImport.SuspendLayout();
			this.tl_WpImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxWpImport
			// 
			this.groupBoxWpImport.Controls.Add( this.tl_WpImport );
			this.groupBoxWpImport.Dock = DockStyle.Fill;
			this.groupBoxWpImport.Location = new Point( 0, 0 );
			this.groupBoxWpImport.Margin = new Padding( 0 );
			this.groupBoxWpImport.Name = "groupBoxWpImport";
			this.groupBoxWpImport.Size = new Size( 752, 447 );
			this.groupBoxWpImport.TabIndex = 1;
			this.groupBoxWpImport.TabStop = false;
			// 
			// tl_WpImport
			// 
			this.tl_WpImport.ColumnCount = 6;
			this.tl_WpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 19F ) );
			this.tl_WpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 2F ) );
			this.tl_WpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 19F ) );
			this.tl_WpImport.Controls.Add( this.btnImport, 3, 6 );
			this.tl_WpImport.Controls.Add( this.lblCaption, 0, 0 );
			this.tl_WpImport.Controls.Add( this.btnCancel, 6, 6 );
			this.tl_WpImport.Controls.Add( this.listBoxFiles, 0, 1 );
			this.tl_WpImport.Dock = DockStyle.Fill;
			this.tl_WpImport.Location = new Point( 3, 16 );
			this.tl_WpImport.Name = "tl_WpImport";
			this.tl_WpImport.RowCount = 7;
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Absolute, 50F ) );
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Percent, 20F ) );
			this.tl_WpImport.RowStyles.Add( new RowStyle( SizeType.Absolute, 50F ) );
			this.tl_WpImport.Size = new Size( 746, 428 );
			this.tl_WpImport.TabIndex = 1;
			// 
			// btnImport
			// 
			this.btnImport.AnimationCurtainEnabled = false;
			this.btnImport.AnimationRippleEnabled = true;
			this.btnImport.BackColor = Color.FromArgb( 104, 104, 104 );
			this.btnImport.BorderColor = Color.FromArgb( 140, 140, 140 );
			this.btnImport.BorderWidth = 1;
			this.btnImport.Dock = DockStyle.Fill;
			this.btnImport.Font = new Font( "Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.btnImport.ForeColor = Color.White;
			this.btnImport.ImagePadding = new Padding( 3 );
			this.btnImport.Location = new Point( 450, 378 );
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new Size( 135, 47 );
			this.btnImport.TabIndex = 32;
			this.btnImport.Text = "Import";
			this.btnImport.TextAligmentHorisontal = StringAlignment.Center;
			this.btnImport.TextAligmentVertical = StringAlignment.Center;
			this.btnImport.Click += new System.EventHandler( this.btnImport_Click );
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.BackColor = Color.FromArgb( 92, 92, 92 );
			this.tl_WpImport.SetColumnSpan( this.lblCaption, 6 );
			this.lblCaption.Dock = DockStyle.Fill;
			this.lblCaption.Font = new Font( "Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblCaption.ForeColor = Color.FromArgb( 246, 246, 246 );
			this.lblCaption.Location = new Point( 0, 3 );
			this.lblCaption.Margin = new Padding( 0, 3, 0, 3 );
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new Size( 746, 44 );
			this.lblCaption.TabIndex = 31;
			this.lblCaption.Text = "label1";
			this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.AnimationCurtainEnabled = false;
			this.btnCancel.AnimationRippleEnabled = true;
			this.btnCancel.BackColor = Color.FromArgb( 104, 104, 104 );
			this.btnCancel.BorderColor = Color.FromArgb( 140, 140, 140 );
			this.btnCancel.BorderWidth = 1;
			this.btnCancel.Dock = DockStyle.Fill;
			this.btnCancel.Font = new Font( "Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.ImagePadding = new Padding( 3 );
			this.btnCancel.Location = new Point( 605, 378 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size( 138, 47 );
			this.btnCancel.TabIndex = 30;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAligmentHorisontal = StringAlignment.Center;
			this.btnCancel.TextAligmentVertical = StringAlignment.Center;
			this.btnCancel.Click += new System.EventHandler( this.btnClose_Click );
			// 
			// listBoxFiles
			// 
			this.listBoxFiles.BackColor = Color.FromArgb( 92, 92, 92 );
			this.listBoxFiles.BorderStyle = BorderStyle.FixedSingle;
			this.tl_WpImport.SetColumnSpan( this.listBoxFiles, 6 );
			this.listBoxFiles.Dock = DockStyle.Fill;
			this.listBoxFiles.Font = new Font( "Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.listBoxFiles.ForeColor = Color.White;
			this.listBoxFiles.FormattingEnabled = true;
			this.listBoxFiles.HorizontalScrollbar = true;
			this.listBoxFiles.ItemHeight = 20;
			this.listBoxFiles.Location = new Point( 10, 60 );
			this.listBoxFiles.Margin = new Padding( 10 );
			this.listBoxFiles.Name = "listBoxFiles";
			this.tl_WpImport.SetRowSpan( this.listBoxFiles, 5 );
			this.listBoxFiles.Size = new Size( 726, 305 );
			this.listBoxFiles.TabIndex = 33;
			// 
			// WorkPieceImportDialog
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb( 56, 56, 56 );
			this.ClientSize = new Size( 752, 447 );
			this.ControlBox = false;
			this.Controls.Add( this.groupBoxWpImport );
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WorkPieceImportDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "WorkPieceImportDialog";
			this.TopMost = true;
			this.Load += new System.EventHandler( this.WorkPieceImportDialog_Load );
			this.groupBoxWpImport.ResumeLayout( false );
			this.tl_WpImport.ResumeLayout( false );
			this.tl_WpImport.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		private GroupBox groupBoxWpImport;
		private TableLayoutPanel tl_WpImport;
		private ButtonWithLable btnImport;
		private Label lblCaption;
		private ButtonWithLable btnCancel;
		private ListBox listBoxFiles;
	}
}
