namespace CALDEREN
{
  partial class MessageBoxDialog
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

    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.lblMessageText = new CALDEREN.Layouts.LabelWithFrame();
      this.lblMessageTitle = new CALDEREN.Layouts.LabelWithFrame();
      this.btnCancel = new CALDEREN.Layouts.ButtonWithLable();
      this.btnOk = new CALDEREN.Layouts.ButtonWithLable();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add( this.lblMessageText );
      this.groupBox1.Controls.Add( this.lblMessageTitle );
      this.groupBox1.Controls.Add( this.btnCancel );
      this.groupBox1.Controls.Add( this.btnOk );
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point( 0, 0 );
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size( 644, 440 );
      this.groupBox1.TabIndex = 42;
      this.groupBox1.TabStop = false;
      // 
      // lblMessageText
      // 
      this.lblMessageText.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 56 ) ) ) ) );
      this.lblMessageText.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.lblMessageText.BorderWidth = 3;
      this.lblMessageText.Font = new System.Drawing.Font( "Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.lblMessageText.ForeColor = System.Drawing.Color.White;
      this.lblMessageText.Location = new System.Drawing.Point( 6, 78 );
      this.lblMessageText.Name = "lblMessageText";
      this.lblMessageText.Size = new System.Drawing.Size( 632, 279 );
      this.lblMessageText.TabIndex = 44;
      this.lblMessageText.Text = "Text";
      this.lblMessageText.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.lblMessageText.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      // 
      // lblMessageTitle
      // 
      this.lblMessageTitle.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 56 ) ) ) ) );
      this.lblMessageTitle.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.lblMessageTitle.BorderWidth = 3;
      this.lblMessageTitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.lblMessageTitle.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 120 ) ) ) ), ( (int)( ( (byte)( 201 ) ) ) ) );
      this.lblMessageTitle.Location = new System.Drawing.Point( 6, 14 );
      this.lblMessageTitle.Name = "lblMessageTitle";
      this.lblMessageTitle.Size = new System.Drawing.Size( 632, 58 );
      this.lblMessageTitle.TabIndex = 43;
      this.lblMessageTitle.Text = "Text";
      this.lblMessageTitle.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.lblMessageTitle.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      // 
      // btnCancel
      // 
      this.btnCancel.AnimationCurtainEnabled = false;
      this.btnCancel.AnimationRippleEnabled = true;
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnCancel.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnCancel.BorderWidth = 3;
      this.btnCancel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnCancel.ForeColor = System.Drawing.Color.White;
      this.btnCancel.ImagePadding = new System.Windows.Forms.Padding( 5 );
      this.btnCancel.Location = new System.Drawing.Point( 353, 363 );
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size( 190, 65 );
      this.btnCancel.TabIndex = 42;
      this.btnCancel.Text = "cancel";
      this.btnCancel.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnCancel.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
      // 
      // btnOk
      // 
      this.btnOk.AnimationCurtainEnabled = false;
      this.btnOk.AnimationRippleEnabled = true;
      this.btnOk.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnOk.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnOk.BorderWidth = 3;
      this.btnOk.Font = new System.Drawing.Font( "Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnOk.ForeColor = System.Drawing.Color.White;
      this.btnOk.ImagePadding = new System.Windows.Forms.Padding( 5 );
      this.btnOk.Location = new System.Drawing.Point( 107, 363 );
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size( 190, 65 );
      this.btnOk.TabIndex = 41;
      this.btnOk.Text = "ok";
      this.btnOk.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnOk.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
      // 
      // MessageBoxDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 56 ) ) ) ) );
      this.ClientSize = new System.Drawing.Size( 644, 440 );
      this.ControlBox = false;
      this.Controls.Add( this.groupBox1 );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "MessageBoxDialog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "MessageBoxDialog";
      this.TopMost = true;
      this.Load += new System.EventHandler( this.MessageBoxDialog_Load );
      this.groupBox1.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    private System.Windows.Forms.GroupBox groupBox1;
    private CALDEREN.Layouts.LabelWithFrame lblMessageText;
    private CALDEREN.Layouts.LabelWithFrame lblMessageTitle;
    private CALDEREN.Layouts.ButtonWithLable btnCancel;
    private CALDEREN.Layouts.ButtonWithLable btnOk;
  }
}
