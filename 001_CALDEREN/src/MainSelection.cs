/*
 * Startup menu form that opens an IO-Link, Modbus or settings window and hides itself until that
 * window closes, then shows itself again. The constructor loads the stored program settings once
 * and reads command-line flags. On Shown, a single-protocol start opens that protocol's window
 * straight away. Load sets up tracing, the language list and the animator. FormClosing saves the
 * settings back to the same JSON file. The singletons for permissions, language and settings are
 * shared with the rest of the program, so this form reads and writes state that other windows also
 * see.
 */
namespace CALDEREN
{
  using Crypt;
  using Enums;
  using System;
  using System.Drawing;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using CALDEREN.Interfaces;
  using CALDEREN.Layouts;
  using CALDEREN.Languages;
  using CALDEREN.ModBus;
  using CALDEREN.Permission;
  using CALDEREN.Themes;
  using CALDEREN.Trace;
  using CALDEREN.Utility;


  public partial class MainSelection : Form
  {
    private PermissionClass UserPermission = PermissionClass.GetInstance();
    private languages _language = languages.GetInstance();
    private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
    /// <summary>
    /// Guard so the settings file is read at most once per form instance.
    /// </summary>
    private bool IsProgrammSettingsLoaded = false;
    private string _sw_version;
    /// <summary>
    /// Backing flag for NewMessageIsAvailableget, passed to the About dialog so it can reflect the
    /// notice.
    /// </summary>
    private bool _bNewMessageIsAvailable = false;

    public delegate void EventActivateDevicePort(int index);

    /// <summary>
    /// Raised with argument 0 when the About dialog returns DialogResult.Yes.
    /// </summary>
    public event EventActivateDevicePort onUpdateCheck;

    public MainSelection( string[] args )
    {
      this.InitializeComponent();

      this.Icon = Theme.icon;
      
      this.btnAbout.Image = Theme.logo;

      //load default progsettings
      LoadProgrammSettings();

      // Nothing is active while only the menu is shown; ShowIoLink and ShowModbus set the protocol
      // and OnChildFormClosed resets it.
      GlobalData.ActivProtokol = E_PROTOKOL_TYPES.UNDEFINDED;

      ParseProgrammArguments( args );
      // Mono raises no VisibleChanged while a form is disposed: its handler goes with it.
      this.Disposed += ( s, e ) => _language.onLanguageErrorEvent -= onLanguageError;
    }



    /// <summary>
    /// Unknown arguments are ignored. Giving both "-iolink" and "-modbus" clears both flags, so the
    /// menu starts normally.
    /// </summary>
    private void ParseProgrammArguments( string[] args )
    {
      foreach( string arg in args )
      {
        if( arg == "-iolink" )
          this.ProgrammSettingsUtil.oneSassionSettings.bIoLinkOnlyStarted = true;

        if( arg == "-modbus" )
          this.ProgrammSettingsUtil.oneSassionSettings.bModbusOnlyStarted = true;
      }

      if( this.ProgrammSettingsUtil.oneSassionSettings.bIoLinkOnlyStarted  &&
          this.ProgrammSettingsUtil.oneSassionSettings.bModbusOnlyStarted )
      {
        this.ProgrammSettingsUtil.oneSassionSettings.bIoLinkOnlyStarted = 
        this.ProgrammSettingsUtil.oneSassionSettings.bModbusOnlyStarted = false;
      }
    }

    private void btnMainSelectionClose_Click( object sender, EventArgs e )
    {
      this.Close();
    }


    private void MainSelection_FormClosing( object sender, FormClosingEventArgs e )
    {
      // The animator is disposed before saving, so no animation runs once closing has begun.
      Layouts.Animator.Dispose();
      this.SaveProgrammSettings();

    }

    private void MainSelection_Load( object sender, EventArgs e )
    {
      // Holding Ctrl while the form loads opens a trace window and writes the version line to the
      // console.
      if( ( ModifierKeys & Keys.Control ) != 0 )
      {
        var ff = new TraceForm();
        ff.Init();
        ff.Name = "ZG_TRACE";
        ff.Show();

        string versionInfo = String.Format( "Trace Start. Version: {0} ({1})",
                                            VersionBuilder.GetversionFromVersionInfo(),
                                            VersionBuilder.GetVersionFromAssemblyDate() );
        Console.WriteLine( versionInfo );
      }

      this._sw_version = String.Format( "Version: {0}", VersionBuilder.GetversionFromVersionInfo() );

      // Subscribed before InitialiseDictionary so any error event raised while loading the
      // dictionary reaches onLanguageError.
      _language.onLanguageErrorEvent += onLanguageError;
      _language.InitialiseDictionary();

      this.TryToSetProgrammParameterLanguage();
      
      try
      {
        // A failure to start the animator is only shown in a message box; loading carries on.
        Layouts.Animator.Start();
      }
      catch( Exception ee )
      {
        MessageBox.Show( ee.Message, "Error Message" );
      }
    }

    public bool NewMessageIsAvailableget
    {
      get
      {
        return this._bNewMessageIsAvailable;
      }

      set
      {
        // The setter goes through SetNewMessageIsAvailable, so true also draws the notice onto the
        // About button image.
        SetNewMessageIsAvailable( value );
      }
    }

    private void SetNewMessageIsAvailable( bool value )
    {
      // Only true draws anything; false just stores the flag.
      if( value == true )
      {
        // Draw notification to image.
        Bitmap notificationImage = Theme.logo;
        using( Graphics tempGraphics = Graphics.FromImage( notificationImage ) )
        using( var brush = new SolidBrush( Color.FromArgb( 200, 223, 49, 49 ) ) )
        {
          // rectWidth is the horizontal extent (a third of the width) and rectHeight the
          // vertical one (a quarter of the height). With a 120x120 logo these are 40 and 30, and
          // the offsets are 75 and 85, so the box spans (75,85) to (115,115), 5 px in from the
          // right and bottom edges.
          int rectWidth = (int)( (double)Theme.logo.Width / 3 );
          int rectHeight = (int)( (double)Theme.logo.Height / 4);

          int x_offset = Theme.logo.Width - rectWidth - 5;
          int y_offset = Theme.logo.Height-  rectHeight - 5;

          Point[] notificationBounds = {
            new Point {X = x_offset + 0,                 Y = y_offset + 0},
            new Point {X = x_offset + rectWidth,      Y = y_offset + 0},
            new Point {X = x_offset + rectWidth,      Y = y_offset + rectHeight},
            new Point {X = x_offset + 0,                 Y = y_offset + rectHeight},
            new Point {X = x_offset + 0,                 Y = y_offset + 0}
          };

          using( var _pen = new Pen( brush, 5 ) ) tempGraphics.DrawPolygon( _pen, notificationBounds );

          // With the 120x120 example the points are (75,85), (95,105) and (115,85); DrawPolygon
          // closes the shape, so this is a downward-pointing triangle inside the box.
          Point[] notification = {
            new Point {X = x_offset + 0,                   Y = y_offset + 0},
            new Point {X = x_offset + ( rectWidth/2 ),  Y = y_offset + ( rectHeight * 2 / 3 )},
            new Point {X = x_offset + rectWidth,        Y = y_offset + 0}          
          };

          using( var _pen = new Pen( brush, 3 ) ) tempGraphics.DrawPolygon( _pen, notification );
        }

        // Update/re-draw icon
        this.btnAbout.Image = notificationImage;
        this.btnAbout.Invalidate();
      }

      this._bNewMessageIsAvailable = value;
    }

    private void btnAbout_Click( object sender, EventArgs e )
    {
      // The dialog is disposed when the using block ends, after its DialogResult has been read.
      using( var f = new About_DialogForm( _sw_version, _bNewMessageIsAvailable ) )
      {
        f.ShowDialog( this );
        if( f.DialogResult == DialogResult.Yes )
        {
          if( this.onUpdateCheck != null )
            this.onUpdateCheck( 0 );
        }
      }

      GC.Collect();
    }

    /// <summary>
    /// The handler attached here brings the menu back when the child closes; the menu hides itself
    /// only after the child is shown.
    /// </summary>
    private void ShowIoLink()
    {
      GlobalData.ActivProtokol = E_PROTOKOL_TYPES.IO_LINK;
      var iolinkHmiInst = new ZG_IO_LINK_HMI();
      iolinkHmiInst.Owner = this;
      iolinkHmiInst.Show( this );
      iolinkHmiInst.FormClosed += ( s, args ) => OnChildFormClosed();
      this.Hide();
    }

    private void btnIoLink_Click( object sender, EventArgs e )
    {
      ShowIoLink();
    }

    /// <summary>
    /// Shared return path for every child window: it closes leftover children, resets the active
    /// protocol and shows the menu again.
    /// </summary>
    private void OnChildFormClosed()
    {
      ControlsUtilityFunktions.CloseAllChildForms( this );
      GC.Collect();
      GlobalData.ActivProtokol = E_PROTOKOL_TYPES.UNDEFINDED;
      this.Show();
    }

    private void ShowModbus()
    {
      GlobalData.ActivProtokol = E_PROTOKOL_TYPES.MODBUS;
      var modBusHmiInst = new HMI_Main_ModBus();
      modBusHmiInst.Owner = this;
      modBusHmiInst.Show( this );
      modBusHmiInst.FormClosed += ( s, args ) => OnChildFormClosed();
      this.Hide();
    }

    private void btnModBusRtu_Click( object sender, EventArgs e )
    {
      ShowModbus();
    }

    private void MainSelection_FormClosed( object sender, FormClosedEventArgs e )
    {
      // Runs after the form has closed and ends processes matched by each of these names.
      ControlsUtilityFunktions.TerminateProcess( "MELDENEX Modbus HMI" );
      ControlsUtilityFunktions.TerminateProcess( "Programm settings" );
      ControlsUtilityFunktions.TerminateProcess( "MainSelection" );
      ControlsUtilityFunktions.TerminateProcess( "MELDENEX IO_LINK HMI" );
      ControlsUtilityFunktions.TerminateProcess( "CALDEREN" );
      ControlsUtilityFunktions.TerminateProcess( "CALDEREN.vshost" );
    }

    private void SaveProgrammSettings()
    {
      var crypt = new ZgCrypt();

      // With no settings loaded nothing is written. Otherwise the language name is copied from the
      // language singleton, and wm and defView are written as fixed values on every save.
      if( this.ProgrammSettingsUtil.ProgSettings != null )
      {
        //copy values
        this.ProgrammSettingsUtil.ProgSettings.language_name = _language.GetSelectetLangugeName();
        this.ProgrammSettingsUtil.ProgSettings.wm = false;
        this.ProgrammSettingsUtil.ProgSettings.defView = 2;
        
        //write file
        FileUtility.CheckDirOrCreate( "c:\\Temp\\Pelvetix_Group" );
        this.ProgrammSettingsUtil.WriteProgrammSettingsToFile( "c:\\Temp\\Pelvetix_Group\\progsetting.json" );
      }
    }

    private void LoadProgrammSettings()
    {
      if( this.IsProgrammSettingsLoaded )
        return;

      this.ProgrammSettingsUtil.ReadProgrammSettingsFromFile( "c:\\Temp\\Pelvetix_Group\\progsetting.json" );

      this.IsProgrammSettingsLoaded = true;
    }

    
    /// <summary>
    /// Same show-then-hide pattern as ShowIoLink, but the active protocol is not changed.
    /// </summary>
    private void btnSettings_Click( object sender, EventArgs e )
    {
      var ProgSettingsInst = new GlobalProgrammSettings();
      ProgSettingsInst.Owner = this;
      ProgSettingsInst.Show( this );
      ProgSettingsInst.FormClosed += ( s, args ) => OnChildFormClosed();
      this.Hide();
    }

    private void onLanguageError( string exception )
    {
      MessageBox.Show( "Language file is corrupt or not exists. Plese reinstall the application.\n" + exception,
                       "Language file error" );
    }

    /// <summary>
    /// Does nothing when no name is stored or when no list entry matches. Index is the position in
    /// the list: with list [English, German] and the stored name German, Index becomes 1.
    /// </summary>
    private void TryToSetProgrammParameterLanguage()
    {
      if( !string.IsNullOrEmpty( this.ProgrammSettingsUtil.ProgSettings.language_name ) )
      {
        List<languages.LanguageClass> langList = this._language.GetLangugeList();

        int index = 0;
        foreach( languages.LanguageClass lang in langList )
        {
          if( lang.name == this.ProgrammSettingsUtil.ProgSettings.language_name )
          {
            this._language.Index = index;
            return;
          }
          index++;
        }
      }
    }

    private void MainSelection_VisibleChanged( object sender, EventArgs e )
    {
      if( this.Disposing )
      {
        _language.onLanguageErrorEvent -= onLanguageError;
      }
    }

    private void MainSelection_Shown( object sender, EventArgs e )
    {
      // When the flags come from arguments, at most one of these branches runs, since
      // ParseProgrammArguments clears the pair when both are set.
      if( this.ProgrammSettingsUtil.oneSassionSettings.bIoLinkOnlyStarted )
      {
        this.ShowIoLink();
        this.Hide();
      }

      if( this.ProgrammSettingsUtil.oneSassionSettings.bModbusOnlyStarted )
      {
        this.ShowModbus();
        this.Hide();
      }
    }
  }
}
