using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Utility;


namespace CALDEREN.Expert
{
	partial class Expert_DMS_MDC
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			tl_MDC = new TableLayoutPanel();
			btnUnitHelp = new ButtonWithLable();
			tbUnitCode = new TrackBarWithHeaderAndDisplay();
			tbScale = new TrackBarWithHeaderAndDisplay();
			tbUpperLimit = new TrackBarWithHeaderAndDisplay();
			tbLowerLimit = new TrackBarWithHeaderAndDisplay();
			tl_MDC.SuspendLayout();
			SuspendLayout();
			// 
			// tl_MDC
			// 
			tl_MDC.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tl_MDC.ColumnCount = 7;
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tl_MDC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			tl_MDC.Controls.Add(btnUnitHelp, 6, 3);
			tl_MDC.Controls.Add(tbUnitCode, 0, 3);
			tl_MDC.Controls.Add(tbScale, 0, 2);
			tl_MDC.Controls.Add(tbUpperLimit, 0, 1);
			tl_MDC.Controls.Add(tbLowerLimit, 0, 0);
			tl_MDC.Dock = DockStyle.Fill;
			tl_MDC.Location = new Point(0, 0);
			tl_MDC.Name = "tl_MDC";
			tl_MDC.Padding = new Padding(0, 0, 0, 3);
			tl_MDC.RowCount = 4;
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tl_MDC.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tl_MDC.Size = new Size(484, 303);
			tl_MDC.TabIndex = 0;
			// 
			// btnUnitHelp
			// 
			btnUnitHelp.AnimationCurtainEnabled = false;
			btnUnitHelp.AnimationRippleEnabled = true;
			btnUnitHelp.BackColor = Color.FromArgb(102, 102, 102);
			btnUnitHelp.BorderColor = Color.FromArgb(140, 140, 140);
			btnUnitHelp.BorderWidth = 3;
			btnUnitHelp.Dock = DockStyle.Fill;
			btnUnitHelp.Font = new Font("Microsoft Sans Serif", 12F);
			btnUnitHelp.ForeColor = Color.White;
			btnUnitHelp.ImagePadding = new Padding(5);
			btnUnitHelp.Location = new Point(437, 228);
			btnUnitHelp.Name = "btnUnitHelp";
			btnUnitHelp.Size = new Size(44, 69);
			btnUnitHelp.TabIndex = 345;
			btnUnitHelp.Text = "?";
			btnUnitHelp.TextAligmentHorisontal = StringAlignment.Center;
			btnUnitHelp.TextAligmentVertical = StringAlignment.Center;
			btnUnitHelp.Click += btnUnitHelp_Click;
			// 
			// tbUnitCode
			// 
			tbUnitCode._valFaktor = 1F;
			tbUnitCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tbUnitCode.BackColor = Color.FromArgb(56, 56, 56);
			tbUnitCode.Caption = "Unit code";
			tbUnitCode.CaptionBackColor = Color.FromArgb(56, 56, 56);
			tbUnitCode.CaptionFont = new Font("Microsoft Sans Serif", 17.875F, FontStyle.Regular, GraphicsUnit.Pixel);
			tl_MDC.SetColumnSpan(tbUnitCode, 6);
			tbUnitCode.Dock = DockStyle.Fill;
			tbUnitCode.Font = new Font("Microsoft Sans Serif", 12.75F);
			tbUnitCode.FontSizeRecalc = true;
			tbUnitCode.Location = new Point(1, 226);
			tbUnitCode.Margin = new Padding(1);
			tbUnitCode.Name = "tbUnitCode";
			tbUnitCode.Size = new Size(432, 73);
			tbUnitCode.TabIndex = 344;
			tbUnitCode.ToolTipText = "";
			tbUnitCode.TrackbarBoarderWidth = 1;
			tbUnitCode.TrackBarFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbUnitCode.Unit = "";
			tbUnitCode.Value = 1D;
			tbUnitCode.ValueBackColor = Color.FromArgb(56, 56, 56);
			tbUnitCode.ValueBoarderColor = Color.FromArgb(142, 142, 142);
			tbUnitCode.ValueBoarderWidth = 1;
			tbUnitCode.ValueFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbUnitCode.ValueForeColor = Color.FromArgb(245, 245, 245);
			tbUnitCode.ValueFormat = "{0:0}";
			tbUnitCode.ValueHighLimit = 10D;
			tbUnitCode.ValueLowLimit = 0D;
			tbUnitCode.ValueNotAcquiredBoarderColor = Color.FromArgb(142, 142, 142);
			tbUnitCode.ValueTextAlignment = HorizontalAlignment.Right;
			// 
			// tbScale
			// 
			tbScale._valFaktor = 1F;
			tbScale.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tbScale.BackColor = Color.FromArgb(56, 56, 56);
			tbScale.Caption = "Scale";
			tbScale.CaptionBackColor = Color.FromArgb(56, 56, 56);
			tbScale.CaptionFont = new Font("Microsoft Sans Serif", 17.875F, FontStyle.Regular, GraphicsUnit.Pixel);
			tl_MDC.SetColumnSpan(tbScale, 6);
			tbScale.Dock = DockStyle.Fill;
			tbScale.Font = new Font("Microsoft Sans Serif", 12.75F);
			tbScale.FontSizeRecalc = true;
			tbScale.Location = new Point(1, 151);
			tbScale.Margin = new Padding(1);
			tbScale.Name = "tbScale";
			tbScale.Size = new Size(432, 73);
			tbScale.TabIndex = 343;
			tbScale.ToolTipText = "";
			tbScale.TrackbarBoarderWidth = 1;
			tbScale.TrackBarFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbScale.Unit = "";
			tbScale.Value = 1D;
			tbScale.ValueBackColor = Color.FromArgb(56, 56, 56);
			tbScale.ValueBoarderColor = Color.FromArgb(142, 142, 142);
			tbScale.ValueBoarderWidth = 1;
			tbScale.ValueFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbScale.ValueForeColor = Color.FromArgb(245, 245, 245);
			tbScale.ValueFormat = "{0:0}";
			tbScale.ValueHighLimit = 10D;
			tbScale.ValueLowLimit = 0D;
			tbScale.ValueNotAcquiredBoarderColor = Color.FromArgb(142, 142, 142);
			tbScale.ValueTextAlignment = HorizontalAlignment.Right;
			// 
			// tbUpperLimit
			// 
			tbUpperLimit._valFaktor = 1F;
			tbUpperLimit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tbUpperLimit.BackColor = Color.FromArgb(56, 56, 56);
			tbUpperLimit.Caption = "Upper limit";
			tbUpperLimit.CaptionBackColor = Color.FromArgb(56, 56, 56);
			tbUpperLimit.CaptionFont = new Font("Microsoft Sans Serif", 17.875F, FontStyle.Regular, GraphicsUnit.Pixel);
			tl_MDC.SetColumnSpan(tbUpperLimit, 6);
			tbUpperLimit.Dock = DockStyle.Fill;
			tbUpperLimit.Font = new Font("Microsoft Sans Serif", 12.75F);
			tbUpperLimit.FontSizeRecalc = true;
			tbUpperLimit.Location = new Point(1, 76);
			tbUpperLimit.Margin = new Padding(1);
			tbUpperLimit.Name = "tbUpperLimit";
			tbUpperLimit.Size = new Size(432, 73);
			tbUpperLimit.TabIndex = 341;
			tbUpperLimit.ToolTipText = "";
			tbUpperLimit.TrackbarBoarderWidth = 1;
			tbUpperLimit.TrackBarFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbUpperLimit.Unit = "";
			tbUpperLimit.Value = 1D;
			tbUpperLimit.ValueBackColor = Color.FromArgb(56, 56, 56);
			tbUpperLimit.ValueBoarderColor = Color.FromArgb(142, 142, 142);
			tbUpperLimit.ValueBoarderWidth = 1;
			tbUpperLimit.ValueFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbUpperLimit.ValueForeColor = Color.FromArgb(245, 245, 245);
			tbUpperLimit.ValueFormat = "{0:0}";
			tbUpperLimit.ValueHighLimit = 10D;
			tbUpperLimit.ValueLowLimit = 0D;
			tbUpperLimit.ValueNotAcquiredBoarderColor = Color.FromArgb(142, 142, 142);
			tbUpperLimit.ValueTextAlignment = HorizontalAlignment.Right;
			// 
			// tbLowerLimit
			// 
			tbLowerLimit._valFaktor = 1F;
			tbLowerLimit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tbLowerLimit.BackColor = Color.FromArgb(56, 56, 56);
			tbLowerLimit.Caption = "Lower limit";
			tbLowerLimit.CaptionBackColor = Color.FromArgb(56, 56, 56);
			tbLowerLimit.CaptionFont = new Font("Microsoft Sans Serif", 17.875F, FontStyle.Regular, GraphicsUnit.Pixel);
			tl_MDC.SetColumnSpan(tbLowerLimit, 6);
			tbLowerLimit.Dock = DockStyle.Fill;
			tbLowerLimit.Font = new Font("Microsoft Sans Serif", 12.75F);
			tbLowerLimit.FontSizeRecalc = true;
			tbLowerLimit.Location = new Point(1, 1);
			tbLowerLimit.Margin = new Padding(1);
			tbLowerLimit.Name = "tbLowerLimit";
			tbLowerLimit.Size = new Size(432, 73);
			tbLowerLimit.TabIndex = 340;
			tbLowerLimit.ToolTipText = "";
			tbLowerLimit.TrackbarBoarderWidth = 1;
			tbLowerLimit.TrackBarFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbLowerLimit.Unit = "";
			tbLowerLimit.Value = 1D;
			tbLowerLimit.ValueBackColor = Color.FromArgb(56, 56, 56);
			tbLowerLimit.ValueBoarderColor = Color.FromArgb(142, 142, 142);
			tbLowerLimit.ValueBoarderWidth = 1;
			tbLowerLimit.ValueFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbLowerLimit.ValueForeColor = Color.FromArgb(245, 245, 245);
			tbLowerLimit.ValueFormat = "{0:0}";
			tbLowerLimit.ValueHighLimit = 10D;
			tbLowerLimit.ValueLowLimit = 0D;
			tbLowerLimit.ValueNotAcquiredBoarderColor = Color.FromArgb(142, 142, 142);
			tbLowerLimit.ValueTextAlignment = HorizontalAlignment.Right;
			// 
			// Expert_DMS_MDC
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = Color.FromArgb(56, 56, 56);
			Controls.Add(tl_MDC);
			Name = "Expert_DMS_MDC";
			Size = new Size(484, 303);
			Load += Expert_DMS_MDC_Load;
			VisibleChanged += Expert_DMS_MDC_VisibleChanged;
			Resize += Expert_DMS_MDC_Resize;
			tl_MDC.ResumeLayout(false);
			ResumeLayout(false);

		}

		#endregion
		private TableLayoutPanel tl_MDC;
		private Languages.languages _lang = Languages.languages.GetInstance();
		private Interfaces.DMS_Interface dms_interface = Interfaces.DMS_Interface.GetInstance();
		private TrackBarWithHeaderAndDisplay tbUpperLimit;
		private TrackBarWithHeaderAndDisplay tbLowerLimit;
		private TrackBarWithHeaderAndDisplay tbUnitCode;
		private TrackBarWithHeaderAndDisplay tbScale;
		private ButtonWithLable btnUnitHelp;
	}
}
