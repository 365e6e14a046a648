/*
 * Lays out a top-level HMI view: a left column of command buttons, a mode switch and a progress
 * strip along the top, and one device container filling the rest, all sized as fractions of the
 * client area and placed again on each Resize. Load creates the search and service buttons,
 * applies language texts, fills the mode switch and subscribes to the port mode event of the
 * SmartComModulInterface instance. When the host reports a connection through
 * ChangeDeviceConnections, it builds the container that matches the switch's selected index
 * (wizard, expert or cockpit). Switching modes or disconnecting disposes that container. Port
 * choice runs through an ImageView list that is created on demand, filled by SetPortItem, shown
 * beside the search button and removed once a port is picked, which raises onActivateDevicePort.
 * Child controls are found by Name through Controls[...] rather than through fields, so those name
 * strings tie the methods together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Cockpit;
using CALDEREN.Expert;
using CALDEREN.Wizard;
using CALDEREN.Properties;

namespace CALDEREN
{
    public partial class HMI_MainView : UserControl, ILanguageChangable
    {
        public const Int32 containerColumn = 1;
        public const Int32 containerRow = 1;

        /// <summary>
        /// Raised by OnDevicePortSelected with the port index recovered from the chosen item's
        /// "port&lt;n&gt;" tag. The same delegate type also carries the mode index for
        /// onChangeHmiMode and the fixed value 1 for onScannDevicesForHmi.
        /// </summary>
        public delegate void EventActivateDevicePort(Int32 index);
        public event EventActivateDevicePort onActivateDevicePort;

        /// <summary>
        /// Parameterless delegate, used by onOpenPasswordDialog, which the service button raises.
        /// </summary>
        public delegate void EventControlChenging();
        public event HMI_MainView.EventActivateDevicePort onChangeHmiMode;

        public event HMI_MainView.EventActivateDevicePort onScannDevicesForHmi;
        public event HMI_MainView.EventControlChenging onOpenPasswordDialog;

        private string _sw_version;
        /// <summary>
        /// Text lookup shared by ChangeButtonText, InitializeModeControl and
        /// CreatePortCounterButton, each calling GetText with a localisation key.
        /// </summary>
        public Languages.languages _language = Languages.languages.GetInstance();
        /// <summary>
        /// Its PortCount is read and written by the port-count button logic, and its
        /// onPortModeChangedEvent is subscribed in Load and detached again on dispose.
        /// </summary>
        private SmartComModulInterface scm_interface = SmartComModulInterface.GetInstance();
        private bool _deviceConnected = false;
        /// <summary>
        /// Reflects the last ChangeDeviceConnections call. Load resets it to false, and
        /// multiSwitchMode_Click uses it to choose between raising onChangeHmiMode and only
        /// disposing the container.
        /// </summary>
        public Boolean IsDeviceConnected()
        {
            return _deviceConnected;
        }
        /// <summary>
        /// AddControlButtons stops creating buttons once the counter below reaches this value. The
        /// counter only ever increases, so at most seven buttons are added over the control's
        /// lifetime.
        /// </summary>
        protected const Int32 iMaxSelectButtonCnt = 7;
        private Int32 iSelectButtonCnt = 0;
        /// <summary>
        /// Guards replacing pbProgress's image and invalidating it. Each user waits at most 100 ms
        /// and carries on without the lock on timeout.
        /// </summary>
        protected Mutex muthmiMainView = new Mutex();
        /// <summary>
        /// Used until the constructor stores the requested start mode; InitializeModeControl maps
        /// it to a switch index.
        /// </summary>
        private E_HMI_VIEWMODES _start_mode = E_HMI_VIEWMODES.cocpit;

        public HMI_MainView(String Version, E_HMI_VIEWMODES StartMode)
        {
            // Must run first, because the theme colours set below overwrite the fixed colours that
            // InitializeComponent gives pbProgress and multiSwitchMode.
            InitializeComponent();

            this.DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints in one buffered
            // pass, and ResizeRedraw repaints the whole surface on each size change. UpdateStyles
            // applies the flags to the existing window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.pbProgress.Image = Theme.progress_image;

            multiSwitchMode.TogglerColor = Theme.primary;
            multiSwitchMode.ForeColor = Theme.text_primary;
            multiSwitchMode.BackColor = Theme.background;
            multiSwitchMode.BackColorON = Theme.background;
            multiSwitchMode.BorderColor = Theme.boarder;

            _sw_version = Version;
            _start_mode = StartMode;
        }

        Boolean _bInProgress = false;
        /// <summary>
        /// Reading returns the stored flag. Writing goes through SetInProgress, which shows or
        /// hides the strip only when the value actually changes.
        /// </summary>
        public Boolean InProgress
        {
            get
            { return _bInProgress; }
            set
            {
                SetInProgress(value);
            }
        }

        Boolean _bPortSelectionVisible = false;
        /// <summary>
        /// The getter reports the last state ShowPortSelection accepted. A set while
        /// PortSelectionEnable is false does nothing, so the flag keeps its old value.
        /// </summary>
        public Boolean PortSelectionVisible
        {
            get
            { return _bPortSelectionVisible; }
            set
            {
                ShowPortSelection(value);
            }
        }

        /// <summary>
        /// Gates the whole port-selection path: SetPortItem and ShowPortSelection do nothing while
        /// it is false. Load resets it to false, so a host has to enable it after Load.
        /// </summary>
        public Boolean PortSelectionEnable { get; set; }

        private void SetInProgress(Boolean value)
        {
            // A repeated call with the same value skips the redraw, but the flag below is still
            // written.
            if (value != _bInProgress)
            {
                if (value)
                {
                    pbProgress.Visible = true;
                    // Starts the strip with an empty bar before any progress is reported.
                    SetProgressValue(0);
                    // Waits up to 100 ms for the mutex. Invalidate runs even on timeout, and
                    // ReleaseMutex is called only when the wait succeeded, because releasing a
                    // Mutex the thread does not own throws.
                    bool bLocked = muthmiMainView.WaitOne(100);
                    pbProgress.Invalidate();
                    if (bLocked) muthmiMainView.ReleaseMutex();
                }
                else
                {
                    pbProgress.Visible = false;
                    // -1 lies outside the 0–100 range that SetProgressValue accepts, so nothing is
                    // drawn and only the visibility change hides the strip.
                    SetProgressValue(-1);
                }

            }
            _bInProgress = value;
        }

        Boolean _bNewMessageIsAvailable = false;
        /// <summary>
        /// The setter forwards to SetNewMessageIsAvailable; the getter returns the last value
        /// passed.
        /// </summary>
        public Boolean NewMessageIsAvailableget
        {
            get
            { return _bNewMessageIsAvailable; }
            set
            {
                SetNewMessageIsAvailable(value);
            }
        }

        private void SetNewMessageIsAvailable(Boolean value)
        {
            // Only true draws. False only records the flag and removes nothing drawn earlier.
            if (value)
            {
                // Draws onto the Bitmap that Theme.logo returns, using a semi-transparent red with
                // alpha 200.
                Bitmap bmpLogo = Theme.logo;

                using (Graphics grf = Graphics.FromImage(bmpLogo))
                using (SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(200, 223, 49, 49)))
                {
                    // The box covers a third of the logo's width and a quarter of its height,
                    // inset 5 px from the lower-right corner. For example, a 150×90 logo gives a
                    // 50×22 box at (95, 63).
                    Int32 rectWidth = Theme.logo.Width / 3;
                    Int32 rectHeigt = Theme.logo.Height / 4;
                    Int32 rectXPos = Theme.logo.Width - rectWidth - 5;
                    Int32 rectYPos = Theme.logo.Height - rectHeigt - 5;
                    // The fifth point repeats the first, so the outline closes at the start.
                    Point[] rectPoints = new Point[]
                    {
                        new Point() {X = rectXPos, Y = rectYPos},
                        new Point() {X = rectXPos + rectWidth, Y = rectYPos },
                        new Point() {X = rectXPos + rectWidth, Y = rectYPos + rectHeigt},
                        new Point() {X = rectXPos, Y = rectYPos + rectHeigt},
                        new Point() {X = rectXPos, Y = rectYPos}
                    };

                    // The outline uses a 5 px pen and the flap below a 3 px pen, both in the same
                    // brush colour.
                    using (var _pen = new Pen(brush, 5)) grf.DrawPolygon(_pen, rectPoints);

                    // Forms an envelope flap: lines run from the top-left corner down to the
                    // middle at two thirds of the box height and back up to the top-right. For the
                    // 50×22 box that middle point is (120, 77), and DrawPolygon also closes the
                    // top edge.
                    Point[] rectPoints2 = new Point[]
                    {
                        new Point() {X = rectXPos, Y = rectYPos},
                        new Point() {X = rectXPos + rectWidth / 2, Y = rectYPos + rectHeigt * 2 / 3},
                        new Point() {X = rectXPos + rectWidth, Y = rectYPos}
                    };

                    using (var _pen = new Pen(brush, 3)) grf.DrawPolygon(_pen, rectPoints2);
                }
            }

            _bNewMessageIsAvailable = value;
        }


        /// <summary>
        /// Only values from 0 through 100 inclusive are drawn. Anything else, such as the -1 sent
        /// when progress ends, is ignored and the previous bar stays in BackgroundImage.
        /// </summary>
        public void SetProgressValue(Int32 value)
        {
            if (value >= 0 && value < 101)
                DrawProgress(value);
        }

        private void DrawProgress(Int32 value)
        {
            // A fresh bitmap the size of pbProgress is made on each call, so the bar is drawn from
            // empty rather than over the previous one.
            Bitmap bitmap = new Bitmap(pbProgress.Width, pbProgress.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                SolidBrush brush = new SolidBrush(Theme.progressbar);

                // Multiplies before dividing so small percentages still give pixels. On a 216 px
                // wide strip, 50 gives 108 px and 1 gives 2 px.
                Int32 width = value * pbProgress.Width / 100;
                // The bar is 5 % of the strip height, truncated; a 98 px high strip gives a 4 px
                // bar.
                Int32 height = (Int32)(pbProgress.Height * 0.05f);
                // Places the bar one pixel above the bottom edge, offset by pbProgress's own
                // Location.Y.
                Int32 yPos = pbProgress.Location.Y + pbProgress.Height - height - 1;

                using (brush) graphics.FillRectangle(brush, 0, yPos, width, height);
            }
            // Same locking pattern as SetInProgress: wait at most 100 ms, assign and invalidate in
            // any case, and release only if the mutex was acquired.
            bool bLocked = muthmiMainView.WaitOne(100);
            pbProgress.BackgroundImage = bitmap;
            pbProgress.Invalidate();
            if (bLocked) muthmiMainView.ReleaseMutex();
        }

        /// <summary>
        /// The cast yields a mode only if the enum values follow the item order set in
        /// InitializeModeControl (0 Guide+Z, 1 expert, 2 cockpit). Before an item is selected the
        /// index is -1.
        /// </summary>
        public Enums.E_HMI_VIEWMODES actHmiViewMode
        {
            get
            {
                return (Enums.E_HMI_VIEWMODES)multiSwitchMode.SelectedIndex;
            }
            set
            {}
        }

        /// <summary>
        /// Closes the Form that hosts this control directly. The view must sit on a Form, because
        /// for any other parent the as-cast yields null.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            (this.Parent as Form).Close();
        }

        /// <summary>
        /// Ordinary visibility changes do nothing. Only while the control is disposing are the
        /// handlers attached in CreateDevicePortSelectionListView and Load detached.
        /// </summary>
        private void HMI_MainView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true && this.Disposing == false)
            {
            }
            else if(this.Disposing == true)
            {
                // The list view exists only between SetPortItem and either a port choice or
                // DeletePortItemsList, hence the null check.
                if(this.Controls["DevicePortSelectionListView"] != null)
                {
                    (this.Controls["DevicePortSelectionListView"] as ImageView).onImageViewItemSelected -= OnDevicePortSelected;
                    (this.Controls["DevicePortSelectionListView"] as ImageView).onImageViewListOutOfFocus -= new ImageView.EventImageViewItemSelected(DevicePortSelectionOutOfFocus);
                }
                scm_interface.onPortModeChangedEvent -= new SmartComModulInterface.EventSomethigChanged(OnPortModeChanged);
            }
        }

        /// <summary>
        /// The item order sets the index mapping used by CreateDeviceContainer and actHmiViewMode:
        /// 0 Guide+Z, 1 expert, 2 cockpit.
        /// </summary>
        private void InitializeModeControl()
        {
            multiSwitchMode.ClearItems();
            multiSwitchMode.AddItem(_language.GetText("localisetiontext_guideZ"));//"Guide+Z" 
            multiSwitchMode.AddItem(_language.GetText("localisetiontext_expert"));//"Experten" 
            multiSwitchMode.AddItem(_language.GetText("localisetiontext_cockpit"));//"Cockpit"
            // Any start mode other than guide or expert, cockpit included, selects index 2.
            switch (_start_mode)//E_HMI_VIEWMODES
            {
                case E_HMI_VIEWMODES.guide:
                    multiSwitchMode.SelectedIndex = 0;
                    break;
                case E_HMI_VIEWMODES.expert:
                    multiSwitchMode.SelectedIndex = 1;
                    break;
                default:
                    multiSwitchMode.SelectedIndex = 2;
                    break;
            }
        }
        /// <summary>
        /// Order matters: the buttons are created before ChangeFormLanguage so their labels get
        /// translated, and the switch items are filled afterwards with texts fetched in the current
        /// language.
        /// </summary>
        private void HMI_MainView_Load(object sender, EventArgs e)
        {
            _deviceConnected = false;
            PortSelectionEnable = false;
            CreateDeviceButtons();
            ChangeFormLanguage();
            InitializeModeControl();
            // Keeps the port-count button image in step with the interface; the Disposed lambda
            // below detaches the handler again.
            scm_interface.onPortModeChangedEvent += new SmartComModulInterface.EventSomethigChanged(OnPortModeChanged);
            // Mono raises no VisibleChanged while the control is disposed with its window.
            this.Disposed += (s, args) => scm_interface.onPortModeChangedEvent -= OnPortModeChanged;
        }

        /// <summary>
        /// Connecting always rebuilds: CreateDeviceContainer first disposes any existing container,
        /// then builds the one for the current switch index.
        /// </summary>
        public void ChangeDeviceConnections(Boolean connected)
        {
            if (connected)
            {
                _deviceConnected = true;
                CreateDeviceContainer();
            }
            else
            {
                _deviceConnected = false;
                DestroyDeviceContainer();
            }
        }

        public void ChangeFormLanguage()
        {
            // Visits direct children only; a nested control is reached only if its parent
            // implements ILanguageChangable itself.
            foreach (Control control in this.Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
                // The two checks are independent, so a control that matches both is handled by
                // both branches.
                if(control is ButtonWithLable)
                {
                    ChangeButtonText(control);
                    control.Invalidate();
                }
            }
        }

        /// <summary>
        /// The first name match wins. A name without a known part, such as btnClose, gives an empty
        /// string and keeps its current text.
        /// </summary>
        private void ChangeButtonText(Control c)
        {
            String sText = String.Empty;

            // Uses Contains rather than equality, so any button whose name includes one of these
            // parts is matched.
            if (c.Name.Contains("btn_Search"))              { sText = _language.GetText("localisetiontext_search"); }
            else if (c.Name.Contains("btn_Service"))        { sText = _language.GetText("localisetiontext_button_SERVICE"); }
            else if (c.Name.Contains("btn_PortCount"))      { sText = _language.GetText("localisetiontext_button_PortCount"); }

            if (!String.IsNullOrEmpty(sText))
            {
                (c as ButtonWithLable).Text = sText;
            }
        }

        /// <summary>
        /// Acts only while the wizard container is the current one; otherwise the call does
        /// nothing.
        /// </summary>
        public void UpdateWizardContainerRequest()
        {
            if (this.Controls["DeviceContainerWizard"] != null)
            {
                (this.Controls["DeviceContainerWizard"] as WizardContainer).UpdateActualPage();
            }
        }

        /// <summary>
        /// Builds at most one container: the existing one is disposed first, and each branch also
        /// skips creation while a container of that name is still present.
        /// </summary>
        private void CreateDeviceContainer()
        {
            Int32 iMargin = (Int32)(0.007f * this.ClientSize.Height);

            DestroyDeviceContainer();
            try
            {
                // Index 0 builds the wizard and 2 the cockpit. Every other value, including 1 and
                // -1, falls through to the expert container.
                if (multiSwitchMode.SelectedIndex == 0)//Guide+z
                {
                    if (this.Controls["DeviceContainerWizard"] == null)
                    {
                        WizardContainer Container = new WizardContainer();
                        Container.Name = "DeviceContainerWizard";
                        Container.Dock = DockStyle.None;
                        Container.Margin = new Padding(0);
                        // Lets the wizard drive this view's progress strip through
                        // OnSetHmiInProgress.
                        Container.onSetHmiInProgress += new WizardContainer.EventSetHmiInProgeress(OnSetHmiInProgress);
                        // Added before sizing, because ResizeConainer looks the container up by
                        // name in Controls.
                        this.Controls.Add(Container);
                        ResizeConainer(Container.Name);
                        UIHelper.BeginUpdate(this);
                        Container.FillWizardContainer();
                        UIHelper.EndUpdate(this);
                        Container.Focus();
                    }
                }
                else if (multiSwitchMode.SelectedIndex == 2)//Cockpit
                {
                    if (this.Controls["DeviceContainerCockpit"] == null)
                    {
                        CockpitContainer Container = new CockpitContainer();
                        Container.Name = "DeviceContainerCockpit";
                        Container.Dock = DockStyle.None;
                        Container.Margin = new Padding(0);
                        this.Controls.Add(Container);
                        ResizeConainer(Container.Name);
                        UIHelper.BeginUpdate(this);
                        Container.FillCockpitContainer();
                        UIHelper.EndUpdate(this);
                        Container.Focus();
                    }
                }
                else
                {
                    if (this.Controls["DeviceContainerExpert"] == null)
                    {
                        ExpertContainer Container = new ExpertContainer();
                        Container.Name = "DeviceContainerExpert";
                        Container.Dock = DockStyle.None;
                        Container.Margin = new Padding(0);
                        this.Controls.Add(Container);
                        ResizeConainer(Container.Name);
                        UIHelper.BeginUpdate(this);
                        Container.FillExpertContainer();
                        UIHelper.EndUpdate(this);
                        Container.Focus();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception during construction or filling is shown in a message box instead of
                // reaching the caller.
                MessageBox.Show(e.Message, "CreateDeviceContainer error.");
            }
        }

        /// <summary>
        /// Handles the wizard's progress event by forwarding to SetInProgress.
        /// </summary>
        private void OnSetHmiInProgress(Boolean set)
        {
            SetInProgress(set);
        }

        private void DestroyDeviceContainer()
        {
            // Disposed (which removes them): a view only removed kept its hot keys and took them
            // from the view shown next.
            if (this.Controls["DeviceContainerExpert"] != null)
                this.Controls["DeviceContainerExpert"].Dispose();
            
            if (this.Controls["DeviceContainerCockpit"] != null)
                this.Controls["DeviceContainerCockpit"].Dispose();

            if (this.Controls["DeviceContainerWizard"] != null)
                this.Controls["DeviceContainerWizard"].Dispose();
        }

        private void toggleExpertWizard_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With a device connected, the progress strip is shown around the onChangeHmiMode call,
        /// which receives the newly selected index. Without a device, any open container is simply
        /// disposed.
        /// </summary>
        private void multiSwitchMode_Click(object sender, EventArgs e)
        {
            if (_deviceConnected == true)
            {
                SetInProgress(true);
                if (onChangeHmiMode != null)
                {
                    onChangeHmiMode(multiSwitchMode.SelectedIndex);
                    
                }
                SetInProgress(false);
            }
            else
                DestroyDeviceContainer();
        }

        /// <summary>
        /// Returns false and adds nothing once seven buttons have been created. Each button starts
        /// disabled, so callers must enable it. Its Tag holds the row that ResizeButton and the
        /// Resize loop use for vertical placement.
        /// </summary>
        private Boolean AddControlButtons(String btnName, Image btnImage, Int32 row, EventHandler callback)
        {
            Int32 iMargin = (Int32)(0.007f * this.ClientSize.Height);
            if (iSelectButtonCnt < iMaxSelectButtonCnt)
            {
                ButtonWithLable btnArrow = new ButtonWithLable();
                btnArrow.AnimationCurtainEnabled = false;
                btnArrow.AnimationRippleEnabled = true;
                btnArrow.BackColor = Color.FromArgb(32, 32, 32);
                btnArrow.BorderColor = Color.FromArgb(32, 32, 32);
                btnArrow.BorderWidth = 3;
                btnArrow.ForeColor = Color.White;
                Font myFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                btnArrow.Font = myFont;
                btnArrow.ImagePadding = new System.Windows.Forms.Padding(5);
                btnArrow.Margin = new System.Windows.Forms.Padding(3);
                btnArrow.Padding = new System.Windows.Forms.Padding(0);
                btnArrow.Size = new System.Drawing.Size(94, 94);
                btnArrow.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
                btnArrow.TextAligmentVertical = System.Drawing.StringAlignment.Far;
                btnArrow.Image = btnImage;
                btnArrow.ImageDockStyle = DockStyle.Fill;
                btnArrow.Name = btnName;
                // Stored as an Int32; Resize reads it back through ToString and Int16.TryParse.
                btnArrow.Tag = row;
                btnArrow.Dock = DockStyle.None;
                btnArrow.Enabled = false;
                btnArrow.Click += callback;
                this.Controls.Add(btnArrow);
                // Positions the button at once. While the client size is still 0×0, ResizeButton
                // does nothing and the first Resize places it instead.
                ResizeButton(btnName, row);
                iSelectButtonCnt += 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Diese Funktion prüft die Gerätekonfiguration "Portanzahl", 
        /// die immer gesetzt sein sollte. Unter üblichen Fällen würde die
        /// Konfiguration "PortCount" über die Funktion "CreatePortCounterButton()"
        /// gesetzt werden. Falls der Prozez zur Konfiguration
        /// "PortCount" (CreatePortCounterButton) nicht funktionieren sollte,
        /// diese Funktion setzt einen "Defaultwert" für die Geräte-Konfiguration.
        /// </summary>
        private void CheckPortCount()
        {
            // Zero is treated as unset and replaced by 2; any non-zero count is left alone.
            if (scm_interface.PortCount == 0)
            {
                scm_interface.WriteScmConfigFB2(2);
            }
        }

        /// <summary>
        /// Setzt den Taster "PortCount", der die Anzahl der IOL-Ports an IOL-Modul Z.MO-IOL-S-2
        /// setzt. Die Aktualisierung des Tasters wird gemacht, falls die Anzahl der IOL Ports 
        /// die 1 nicht übersteigt. Die Benutzung des Tasters bleibt über die ganze Zeit frei der
        /// Benutzung verfügbar. 
        /// </summary>
        private void CreatePortCounterButton()
        {
            IoLinkMasterUtility IOL_UTIL = new IoLinkMasterUtility();
            // Only two device IDs from GetVirtualFunktionsBlockDeviceID create or update the
            // button. For other devices, an existing button is only enabled and repositioned
            // further down.
            Int32 iDeviceID = IOL_UTIL.GetVirtualFunktionsBlockDeviceID();
            //gerät muss IOL2x sein
            if (iDeviceID == 655362 || iDeviceID == 655363)
            {
                // A count of 1 selects the one-port image. Every other value, including 0, shows
                // the two-port image.
                Byte bPortCount = scm_interface.PortCount;
                
                Image imgframe = bPortCount==1?Resources.onePort_config:Resources.twoPorts_config;
                // The button is created in row 3 on the first call; later calls only update its
                // image. Either way, the label text is applied again below.
                if (this.Controls["btn_PortCount"] == null)
                    AddControlButtons("btn_PortCount", imgframe, 3, new EventHandler(CallbackPortCounterSet_Click));
                else
                    (this.Controls["btn_PortCount"] as ButtonWithLable).Image = imgframe;
                (this.Controls["btn_PortCount"] as ButtonWithLable).Text = _language.GetText("localisetiontext_button_PortCount");
            }
            
            // Runs for any existing button, even when the device check above failed.
            if (this.Controls["btn_PortCount"] != null)
            {
                (this.Controls["btn_PortCount"] as ButtonWithLable).Enabled = true;
                Int16 iRow = 0;
                if(Int16.TryParse((this.Controls["btn_PortCount"] as ButtonWithLable).Tag.ToString(), out iRow))
                    ResizeButton((this.Controls["btn_PortCount"] as ButtonWithLable).Name, iRow);
            }
        }

        private void CreateDeviceButtons()
        {
            // Rows 1 and 2 place search and service below the mode switch. Both come from
            // AddControlButtons disabled and are enabled here.
            AddControlButtons("btn_Search", Properties.Resources.search, 1, new EventHandler(CallbackGripper_Click));
            AddControlButtons("btn_Service", Properties.Resources.Einstellungen, 2, new EventHandler(CallbackService_Click));
            if (this.Controls["btn_Search"] != null)
                (this.Controls["btn_Search"] as ButtonWithLable).Enabled = true;
            if (this.Controls["btn_Service"] != null)
            {
                (this.Controls["btn_Service"] as ButtonWithLable).Enabled = true;
                Int16 iRow = 0;
                if (Int16.TryParse((this.Controls["btn_Service"] as ButtonWithLable).Tag.ToString(), out iRow))
                    ResizeButton((this.Controls["btn_Service"] as ButtonWithLable).Name, iRow);
            }
        }

        /// <summary>
        /// Toggles between 1 and 2; any other stored value, such as 0, becomes 1. The write's
        /// return value is not used, and the button image changes in OnPortModeChanged, not here.
        /// </summary>
        private void CallbackPortCounterSet_Click(Object sender, EventArgs e)
        {
            Byte bPortCount = scm_interface.PortCount;
            //"PortCount" umschalten
            bPortCount = bPortCount == 1 ? (Byte)2 : (Byte)1;
            Int32 iDummy = scm_interface.WriteScmConfigFB2(bPortCount);
        }

        /// <summary>
        /// Handles the interface's port mode event: 1 shows the one-port image and any other value
        /// the two-port image. An open port list is then hidden.
        /// </summary>
        private void OnPortModeChanged(Int32 param1)
        {
            Image imgframe = param1 == 1 ? Resources.onePort_config : Resources.twoPorts_config;
            // The is-check also covers a missing button, since Controls returns null for an
            // unknown name.
            if (this.Controls["btn_PortCount"] is ButtonWithLable)
                (this.Controls["btn_PortCount"] as ButtonWithLable).Image = imgframe;
            PortSelectionVisible = false;
        }

        /// <summary>
        /// Only raises onOpenPasswordDialog; what follows is up to the subscriber.
        /// </summary>
        private void CallbackService_Click(Object sender, EventArgs e)
        {
            if (onOpenPasswordDialog != null) 
                onOpenPasswordDialog();
        }

        private void Callback_Click(Object sender, EventArgs e)
        {
            MessageBox.Show("hey, Button", "Callback place holder");
        }

        private void Callback_BackArrowClick(Object sender, EventArgs e)
        {
            MessageBox.Show("hey, Button", "Callback place holder");
        }

        /// <summary>
        /// Ignored unless PortSelectionEnable is true. The list view is created on demand, and each
        /// item's Tag is "port" plus the index so OnDevicePortSelected can recover it; for example,
        /// index 2 becomes "port2".
        /// </summary>
        public void SetPortItem(Int32 index, Bitmap img, String text)
        {
            if (PortSelectionEnable == true)
            {
                CreateDevicePortSelectionListView();
                if (this.Controls["DevicePortSelectionListView"] != null)
                {
                    (this.Controls["DevicePortSelectionListView"] as ImageView).AddItem(new ImageView.LstItem() { Tag = "port" + index.ToString(), index = index, Text = text, image = img });
                    (this.Controls["DevicePortSelectionListView"] as ImageView).Invalidate();
                }
            }
        }

        /// <summary>
        /// Passes the index straight to ImageView.RemoveItem; nothing happens when no list exists.
        /// </summary>
        public void RemovePortItem(Int32 index)
        {
            if (this.Controls["DevicePortSelectionListView"] != null)
            {
                (this.Controls["DevicePortSelectionListView"] as ImageView).RemoveItem(index);
            }
        }

        /// <summary>
        /// Empties the list from the last index down to 0 (2, 1, 0 for three items), then takes the
        /// view out of Controls. The next SetPortItem creates a new one.
        /// </summary>
        public void DeletePortItemsList()
        {
            if (this.Controls["DevicePortSelectionListView"] != null)
            {
                Int32 ItemsCount = (this.Controls["DevicePortSelectionListView"] as ImageView).ItemsCounter;
                for (Int32 i = ItemsCount - 1; i >= 0; i--)
                    (this.Controls["DevicePortSelectionListView"] as ImageView).RemoveItem(i);
                this.Controls.Remove(this.Controls["DevicePortSelectionListView"]);
            }
        }

        /// <summary>
        /// Callback für den Switch-Portknopf, können
        /// man alle IO-Links hier durchsuchen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallbackGripper_Click(Object sender, EventArgs e)
        {
            // Hides an open list first so the scan starts with the selection closed. The scan
            // itself is left to the onScannDevicesForHmi subscriber, which receives 1.
            if (PortSelectionVisible)
                PortSelectionVisible = false;
            if (onScannDevicesForHmi != null)
            {
                onScannDevicesForHmi(1);
            }
        }

        /// <summary>
        /// Does nothing, and leaves the stored visibility unchanged, while PortSelectionEnable is
        /// false. Each call also refreshes the port-count button and the default port count before
        /// touching the list.
        /// </summary>
        private void ShowPortSelection(Boolean visible)
        {
            if (PortSelectionEnable == true)
            {
                //Taster "PortCount" wird auch gleichzeitig nochmals erstellt
                CreatePortCounterButton();
                //falls noch kein "PortCount" gesezt wurde, wird es hier ein weiteres mal versucht
                CheckPortCount();
                //Portanzahl anzeigen und auswählbar machen (falls möglich)
                if (this.Controls["DevicePortSelectionListView"] != null)
                {
                    if (visible)
                    {
                        // A single port needs no choice: it is selected and handled at once, which
                        // removes the list and raises onActivateDevicePort. Zero or several items
                        // take the other branch.
                        if ((this.Controls["DevicePortSelectionListView"] as ImageView).ItemsCounter == 1)
                        {
                            (this.Controls["DevicePortSelectionListView"] as ImageView).SelectItem(0);
                            OnDevicePortSelected();
                        }
                        else
                        {
                            //Portanzahl ist größer 1
                            Point location = new Point(0, 0);
                            // The list opens 5 px to the right of the search button, at the
                            // button's height. A button at (5, 108) that is 108 px wide puts the
                            // list at (118, 108).
                            if (this.Controls["btn_Search"] != null)
                            {
                                location = (this.Controls["btn_Search"] as ButtonWithLable).Location;
                                location.X += (this.Controls["btn_Search"] as ButtonWithLable).Width + 5;
                            }
                            // Without a search button the location stays (0, 0), and the list is
                            // not shown.
                            if (location != new Point(0, 0))
                            {
                                this.Controls["DevicePortSelectionListView"].Location = location;
                                this.Controls["DevicePortSelectionListView"].Visible = true;
                                this.Controls["DevicePortSelectionListView"].BringToFront();
                                this.Controls["DevicePortSelectionListView"].Refresh();
                            }
                        }
                        // Clears the progress strip at the end of the show path, whether a port
                        // was taken at once or the list opened.
                        SetInProgress(false);
                    }
                    else
                        this.Controls["DevicePortSelectionListView"].Visible = false;
                }
                _bPortSelectionVisible = visible;
            }
        }

        /// <summary>
        /// Creates the hidden list view once and wires its selection and focus-loss events. Every
        /// call then resizes it, which also applies the stored visibility again through
        /// ShowPortSelection.
        /// </summary>
        private void CreateDevicePortSelectionListView()
        {
            if (this.Controls["DevicePortSelectionListView"] == null)
            {
                ImageView imgview = new ImageView();

                imgview.Name = "DevicePortSelectionListView";
                imgview.BackColor = Color.FromArgb(56, 56, 56);
                imgview.BorderWidth = 1;
                imgview.ForeColor = Color.White;
                imgview.ImageSize = new Size(100, 100);
                imgview.ItemsHeight = 100;
                imgview.ItemBorderWidth = 1;
                imgview.AnimationRippleEnabled = true;
                Bitmap bitmap = new Bitmap(100, 100);
                Graphics graphics = Graphics.FromImage(bitmap);
                using (var _pen = new Pen(Color.FromArgb(142, 142, 142), 2)) graphics.DrawRectangle(_pen, new Rectangle(0, 0, 100, 100));
                ImageList testlist = new ImageList();
                testlist.ImageSize = new Size(100, 100);
                testlist.Images.Add(bitmap);
                // Stays hidden until ShowPortSelection(true) positions it.
                imgview.Visible = false;

                imgview.onImageViewItemSelected += OnDevicePortSelected;
                imgview.onImageViewListOutOfFocus += new ImageView.EventImageViewItemSelected(DevicePortSelectionOutOfFocus);
                this.Controls.Add(imgview);
            }
            ResizeDevicePortSelectionListView();
        }

        /// <summary>
        /// Losing focus closes the list the same way as setting PortSelectionVisible to false.
        /// </summary>
        private void DevicePortSelectionOutOfFocus()
        {
            if (this.Controls["DevicePortSelectionListView"] != null)
            {
                PortSelectionVisible = false;
            }
        }

        /// <summary>
        /// Auswahl eines "Ports"
        /// </summary>
        private void OnDevicePortSelected()
        {
            // Strips "port" from the selected item's tag and converts the rest back to the index,
            // so "port2" gives 2.
            if (this.Controls["DevicePortSelectionListView"] != null)
            {
                ImageView.LstItem selectedItem = (this.Controls["DevicePortSelectionListView"] as ImageView).SelectedItem;
                String sTag = selectedItem.Tag.ToString().Replace("port", "");
                UInt16 uiIndex = Convert.ToUInt16(sTag);
                PortSelectionVisible = false;
                // The list is removed before the event is raised, so a subscriber that adds ports
                // again gets a new list from SetPortItem.
                this.Controls.Remove(this.Controls["DevicePortSelectionListView"]);
                if (onActivateDevicePort != null)
                    onActivateDevicePort(uiIndex);
            }
        }

        public Object OnKeyDownFunktion { get; set; }

        /// <summary>
        /// A 0×0 client area is skipped, so no control is shrunk to zero size.
        /// </summary>
        private void HMI_MainView_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0))
                return;

            // All sizes scale with the client area: the margin is 0.7 % of the height, and fonts
            // use 773 px as reference height. At 1272×761 the margin is 5, the factor about 0.985
            // and the switch font 19.7 px.
            Int32 iMargin = (Int32)(0.007f * this.ClientSize.Height);
            float fscalFaktor = ((float)this.ClientSize.Height / (float)773);
            float fFontHeight = 20 * fscalFaktor;
            Font myFont = ControlsUtilityFunktions.CreateNewFont(fFontHeight, 1f, FontStyle.Regular);

            multiSwitchMode.Location = new Point(iMargin, iMargin);
            // The switch spans three 8.5 % columns and 13 % of the height, giving 324×98 at
            // 1272×761.
            multiSwitchMode.Size = new Size((Int32)(ClientSize.Width * 3 * 0.085f), (Int32)(ClientSize.Height * 0.13f));

            // The progress strip starts after five columns and is two columns wide, giving x 540
            // and 216×98 at 1272×761.
            pbProgress.Location = new Point((Int32)(ClientSize.Width * 5 * 0.085f), iMargin);
            pbProgress.Size = new Size((Int32)(ClientSize.Width * 2 * 0.085f), (Int32)(ClientSize.Height * 0.13f));

            // Repositions every ButtonWithLable with a numeric Tag, including btnClose, whose Tag
            // parses but whose position ResizeButton overrides by name.
            foreach (Control c in this.Controls)
            {
                if (c is ButtonWithLable)
                {
                    Int16 iRow = 0;
                    if (Int16.TryParse((c as ButtonWithLable).Tag.ToString(), out iRow))
                        ResizeButton((c as ButtonWithLable).Name, iRow);
                }
            }
            // Each existing container and the port list follow the new size.
            if (this.Controls["DeviceContainerExpert"] != null)
                ResizeConainer("DeviceContainerExpert");
            if (this.Controls["DeviceContainerCockpit"] != null)
                ResizeConainer("DeviceContainerCockpit");
            if (this.Controls["DeviceContainerWizard"] != null)
                ResizeConainer("DeviceContainerWizard");
            if (this.Controls["DevicePortSelectionListView"] != null)
            {
                ResizeDevicePortSelectionListView();
            }

            this.multiSwitchMode.Font = myFont;
        }

        /// <summary>
        /// Places the container right of the button column and below the top row, each with a
        /// double margin. At 1272×761 that gives location (118, 108) and size 1153×652.
        /// </summary>
        private void ResizeConainer(String contName)
        {
            if (this.ClientSize != new Size(0, 0))
            {
                Int32 iMargin = (Int32)(0.007f * this.ClientSize.Height);
                if (this.Controls[contName] != null)
                {
                    UIHelper.BeginUpdate(this);
                    Int32 iDoubleMargin = (2 * iMargin);
                    this.SuspendLayout();
                    this.Controls[contName].Location = new Point((Int32)(ClientSize.Width * 0.085f) + iDoubleMargin, (Int32)(ClientSize.Height * 0.13f) + iDoubleMargin);
                    this.Controls[contName].Size = new Size((Int32)(ClientSize.Width * 0.915f - iDoubleMargin), (Int32)(ClientSize.Height * 0.87f - iDoubleMargin));
                    this.ResumeLayout();
                    UIHelper.EndUpdate(this);
                }
            }
        }

        /// <summary>
        /// Callers must pass the name of an existing child, since the lookup has no null check. Row
        /// r sits at (r+1) margins plus r times 13 % of the height; at 761 px high, row 1 gives y
        /// 108 and row 2 gives y 212.
        /// </summary>
        private void ResizeButton(String btnName, Int32 row)
        {
            if (this.ClientSize != new Size(0, 0))
            {
                float fscalFaktor = ((float)this.ClientSize.Height / (float)773);
                float fFontHeight = 12 * fscalFaktor;
                Font myFont = ControlsUtilityFunktions.CreateNewFont(fFontHeight, 1f, FontStyle.Regular);

                Int32 iMargin = (Int32)(0.007f * this.ClientSize.Height);
                Int32 iYPos = ((row + 1) * iMargin) + (Int32)(row * this.ClientSize.Height * 0.13f);

                // btnClose is pinned to the bottom instead: 761 × 0.87 − 5 gives y 657.
                if (btnName == "btnClose")
                {
                    iYPos = (Int32)(ClientSize.Height * 0.87f - iMargin);
                }
                this.Controls[btnName].Location = new Point(iMargin, iYPos);
                // Every button is one 8.5 % column wide and 13 % of the height tall, 108×98 at
                // 1272×761.
                this.Controls[btnName].Size = new Size((Int32)(ClientSize.Width * 0.085f), (Int32)(ClientSize.Height * 0.13f));
                this.Controls[btnName].Font = myFont;
            }
        }

        /// <summary>
        /// Besides sizing the list, it calls ShowPortSelection with the stored visibility, so a
        /// resize also refreshes the port-count button and repositions or shows the list.
        /// </summary>
        private void ResizeDevicePortSelectionListView()
        {
            if (this.ClientSize.Height > 0)
            {
                float fscalFaktor = ((float)this.ClientSize.Height / (float)773);
                float fFontHeight = 18 * fscalFaktor;
                Font myFont = ControlsUtilityFunktions.CreateNewFont(fFontHeight, 1f, FontStyle.Regular);
                ShowPortSelection(_bPortSelectionVisible);
                if (this.Controls["DevicePortSelectionListView"] != null)
                {
                    // Item height uses the same 773 px reference: at 761 px high, the image is
                    // 98×98 and each item 100 px, with 2 px added for the border.
                    Int32 iLstItemHeight = (Int32)(100f * fscalFaktor);
                    (this.Controls["DevicePortSelectionListView"] as ImageView).ItemsHeight = iLstItemHeight + 2;
                    (this.Controls["DevicePortSelectionListView"] as ImageView).ImageSize = new Size(iLstItemHeight, iLstItemHeight);
                    (this.Controls["DevicePortSelectionListView"] as ImageView).Font = myFont;
                }
            }
        }
        /// <summary>
        /// State 1 shows the red search icon; any other value restores the normal icon. Nothing
        /// happens if there is no search button.
        /// </summary>
        public void SetSearchImage(Int32 state)
        {
            if (this.Controls["btn_Search"] != null)
            {
                if (state == 1)
                {
                    (this.Controls["btn_Search"] as ButtonWithLable).Image = Properties.Resources.search_red;
                }
                else
                {
                    (this.Controls["btn_Search"] as ButtonWithLable).Image = Properties.Resources.search;
                }
            }
        }
    }
}
