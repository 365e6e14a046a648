namespace CALDEREN
{
  partial class MainSelection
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainSelection ) );
      this.btnSettings = new CALDEREN.Layouts.ButtonHexagon();
      this.btnMainSelectionClose = new CALDEREN.Layouts.ButtonHexagon();
      this.btnModBusRtu = new CALDEREN.Layouts.ButtonHexagon();
      this.btnAbout = new CALDEREN.Layouts.ButtonHexagon();
      this.btnIoLink = new CALDEREN.Layouts.ButtonHexagon();
      this.SuspendLayout();
      // 
      // btnSettings
      // 
      this.btnSettings.AnimationCurtainEnabled = false;
      this.btnSettings.AnimationRippleEnabled = false;
      this.btnSettings.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnSettings.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnSettings.BorderWidth = 3;
      this.btnSettings.ForeColor = System.Drawing.Color.White;
      this.btnSettings.Image = global::CALDEREN.Properties.Resources.Settings;
      this.btnSettings.ImagePadding = new System.Windows.Forms.Padding( 15, 0, 15, 0 );
      this.btnSettings.Location = new System.Drawing.Point( 31, 372 );
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size( 170, 180 );
      this.btnSettings.TabIndex = 5;
      this.btnSettings.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnSettings.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnSettings.UseVisualStyleBackColor = false;
      this.btnSettings.Click += new System.EventHandler( this.btnSettings_Click );
      // 
      // btnMainSelectionClose
      // 
      this.btnMainSelectionClose.AnimationCurtainEnabled = false;
      this.btnMainSelectionClose.AnimationRippleEnabled = false;
      this.btnMainSelectionClose.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnMainSelectionClose.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnMainSelectionClose.BorderWidth = 3;
      this.btnMainSelectionClose.ForeColor = System.Drawing.Color.White;
      this.btnMainSelectionClose.Image = global::CALDEREN.Properties.Resources.Exit;
      this.btnMainSelectionClose.ImagePadding = new System.Windows.Forms.Padding( 0, 0, -5, -20 );
      this.btnMainSelectionClose.Location = new System.Drawing.Point( 242, 372 );
      this.btnMainSelectionClose.Name = "btnMainSelectionClose";
      this.btnMainSelectionClose.Size = new System.Drawing.Size( 170, 180 );
      this.btnMainSelectionClose.TabIndex = 4;
      this.btnMainSelectionClose.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnMainSelectionClose.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnMainSelectionClose.UseVisualStyleBackColor = false;
      this.btnMainSelectionClose.Click += new System.EventHandler( this.btnMainSelectionClose_Click );
      // 
      // btnModBusRtu
      // 
      this.btnModBusRtu.AnimationCurtainEnabled = false;
      this.btnModBusRtu.AnimationRippleEnabled = false;
      this.btnModBusRtu.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnModBusRtu.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnModBusRtu.BorderWidth = 3;
      this.btnModBusRtu.ForeColor = System.Drawing.Color.White;
      this.btnModBusRtu.Image = global::CALDEREN.Properties.Resources.ModBusRTU_Logo_rgb_254x254;
      this.btnModBusRtu.ImagePadding = new System.Windows.Forms.Padding( 5, -25, 5, -35 );
      this.btnModBusRtu.Location = new System.Drawing.Point( 242, 3 );
      this.btnModBusRtu.Margin = new System.Windows.Forms.Padding( 0 );
      this.btnModBusRtu.Name = "btnModBusRtu";
      this.btnModBusRtu.Size = new System.Drawing.Size( 170, 180 );
      this.btnModBusRtu.TabIndex = 2;
      this.btnModBusRtu.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnModBusRtu.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnModBusRtu.UseVisualStyleBackColor = false;
      this.btnModBusRtu.Click += new System.EventHandler( this.btnModBusRtu_Click );
      // 
      // btnAbout
      // 
      this.btnAbout.AnimationCurtainEnabled = false;
      this.btnAbout.AnimationRippleEnabled = false;
      this.btnAbout.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnAbout.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnAbout.BorderWidth = 3;
      this.btnAbout.ForeColor = System.Drawing.Color.White;
      this.btnAbout.Image = global::CALDEREN.Properties.Resources.zg_logo_edge;
      this.btnAbout.ImagePadding = new System.Windows.Forms.Padding( 30, 0, 15, 0 );
      this.btnAbout.Location = new System.Drawing.Point( 135, 186 );
      this.btnAbout.Name = "btnAbout";
      this.btnAbout.Size = new System.Drawing.Size( 170, 180 );
      this.btnAbout.TabIndex = 1;
      this.btnAbout.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnAbout.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnAbout.UseVisualStyleBackColor = false;
      this.btnAbout.Click += new System.EventHandler( this.btnAbout_Click );
      // 
      // btnIoLink
      // 
      this.btnIoLink.AnimationCurtainEnabled = false;
      this.btnIoLink.AnimationRippleEnabled = false;
      this.btnIoLink.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
      this.btnIoLink.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
      this.btnIoLink.BorderWidth = 3;
      this.btnIoLink.ForeColor = System.Drawing.Color.White;
      this.btnIoLink.Image = global::CALDEREN.Properties.Resources.IO_Link_Logo_wt_254x254;
      this.btnIoLink.ImagePadding = new System.Windows.Forms.Padding( 5, -25, 5, -25 );
      this.btnIoLink.Location = new System.Drawing.Point( 31, 3 );
      this.btnIoLink.Margin = new System.Windows.Forms.Padding( 0 );
      this.btnIoLink.Name = "btnIoLink";
      this.btnIoLink.Size = new System.Drawing.Size( 170, 180 );
      this.btnIoLink.TabIndex = 0;
      this.btnIoLink.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
      this.btnIoLink.TextAligmentVertical = System.Drawing.StringAlignment.Center;
      this.btnIoLink.UseVisualStyleBackColor = false;
      this.btnIoLink.Click += new System.EventHandler( this.btnIoLink_Click );
      // 
      // MainSelection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size( 448, 559 );
      this.ControlBox = false;
      this.Controls.Add( this.btnSettings );
      this.Controls.Add( this.btnMainSelectionClose );
      this.Controls.Add( this.btnModBusRtu );
      this.Controls.Add( this.btnAbout );
      this.Controls.Add( this.btnIoLink );
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.MaximizeBox = false;
      this.Name = "MainSelection";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "MainSelection";
      this.TransparencyKey = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.MainSelection_FormClosing );
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.MainSelection_FormClosed );
      this.Load += new System.EventHandler( this.MainSelection_Load );
      this.Shown += new System.EventHandler( this.MainSelection_Shown );
      this.VisibleChanged += new System.EventHandler( this.MainSelection_VisibleChanged );
      this.ResumeLayout( false );

    }

    private CALDEREN.Layouts.ButtonHexagon btnIoLink;
    private CALDEREN.Layouts.ButtonHexagon btnMainSelectionClose;
    private CALDEREN.Layouts.ButtonHexagon btnModBusRtu;
    private CALDEREN.Layouts.ButtonHexagon btnAbout;
    private CALDEREN.Layouts.ButtonHexagon btnSettings;
  }
}
