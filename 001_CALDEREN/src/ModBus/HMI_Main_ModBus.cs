/*
 * Main window of the Modbus HMI. A column of buttons on the left switches one content area on the
 * right between a settings panel, a device search panel and a device panel, and a password-gated
 * service window can open beside it. Only one content container sits in Controls at a time, and
 * its name is kept in activContainerName. Every switch goes through RemoveActiveContainer, which
 * unhooks and stops the old container before disposing it. Search results and settings report back
 * through events into ActivateDevicePort, which rebuilds the device panel. Layout is recomputed
 * from ClientSize on every resize, and UpdateView recolors button borders to mark what is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Constants;
using CALDEREN.Crypt;
using CALDEREN.Enums;
using CALDEREN.Permission;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.ModBus
{
    public partial class HMI_Main_ModBus : Form
    {
        public delegate void EventSomethigChanged(int param1, int param2 = 0);
        public event EventSomethigChanged onUpdateRequestEvent = null;

        /// <summary>
        /// The value is ModBusSettings, ModBusSearch or ModBusDevice, or empty when nothing is
        /// shown; every Controls[name] lookup relies on it matching the Name given to the container
        /// when it was added.
        /// </summary>
        private string activContainerName = string.Empty;       // store the name of the active controll container 

        /// <summary>
        /// Set when onPermissionChange opens a ServiceForm and cleared by CloseServiceView; it
        /// drives the service button's highlight and the toggle in btnService_Click.
        /// </summary>
        private bool bServiceViewActive = false;

        /// <summary>
        /// Shared settings singleton: OnEndOfSelection writes found port values into it,
        /// SaveServiceFormSettings stores the service window state there, and ApplyProgrammSettings
        /// reads that state back.
        /// </summary>
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        /// <summary>
        /// The permission and wizard singletons live longer than this form, so the handlers
        /// attached in Load are detached again in FormClosing and btnClose_Click.
        /// </summary>
        PermissionClass UserPermission = PermissionClass.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();

        public HMI_Main_ModBus()
        {
            InitializeComponent();

            // Replaces the icon that InitializeComponent loaded from resources with the theme
            // icon.
            Icon = Theme.icon;

            this.DoubleBuffered = true;
            // ResizeRedraw repaints the whole form on every size change instead of only the newly
            // exposed area.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// onmain form load
        /// </summary>
        private void HMI_Main_ModBus_Load(object sender, EventArgs e)
        {
            // Handlers are attached on each Load; both detach paths assume they were attached
            // once.
            UserPermission.onPermissionChangeEvent += new PermissionClass.EventPermissionChange(onPermissionChange);
            _wInterface.onUpdateRequestEvent += new WizardInterface.EventSomethigChanged(onUpdateRequest);

            activContainerName = string.Empty;                      // at form start there is no active container

            ResizeComponents();                                     // set the size of all components
            UpdateView();                                           // set the color off all components
            // Opens the device panel as the first content; false means no search is running, so
            // the panel is created.
            ActivateDevicePort(false);
        }

        /// <summary>
        /// Any update request from the wizard, whatever its parameters, rebuilds the device panel.
        /// </summary>
        private void onUpdateRequest(int param1, int param2)
        {
            ActivateDevicePort(false);
        }

        /// <summary>
        /// on main form size changed
        /// </summary>
        private void HMI_Main_ModBus_Resize(object sender, EventArgs e)
        {
            ResizeComponents();

            if (activContainerName != string.Empty)
                // if an container is active resize it
                ResizeConainer(activContainerName);
        }

        /// <summary>
        /// set the size and the location off all buttons
        /// </summary>
        private void ResizeComponents()
        {
            // if form size is zero then do not resize components
            if (ClientSize == new System.Drawing.Size(0, 0))
                return;

            // Spacing unit used throughout the layout: 0.7% of the client height, e.g. (int)(0.007
            // * 773) = 5 pixels at the designed height.
            int panel_off_set = (int)(0.007f * ClientSize.Height);

            if (ClientSize.Height > 0)
            {
                // resize and replace close button

                float screen_scale_faktor = ClientSize.Height / (float)773;
                // Font grows linearly from 12 at the designed client height of 773; at a height of
                // 1546 the factor is 2 and the font size 24.
                float user_text_font_size = 12 * screen_scale_faktor;
                Font userTextFont = ControlsUtilityFunktions.CreateNewFont(user_text_font_size, 1.0f, FontStyle.Regular);

                int button_size = (int)(94.0f * screen_scale_faktor);
                btnClose.Size = new System.Drawing.Size(button_size, button_size);
                // The loop below also passes btnClose through ResizeButton, which then sets its
                // final size and location in the button column.
                btnClose.Location = new System.Drawing.Point(ClientSize.Height - button_size - panel_off_set, panel_off_set);
                btnClose.Font = userTextFont;
            }

            foreach (Control cnt in this.Controls)
            {
                if (cnt is Layouts.ButtonWithLable)
                {
                    // if its an button
                    short tList = 0;
                    // The Tag holds the button's row in the column; buttons whose Tag does not
                    // parse as a short are left untouched. btnClose carries 11, but ResizeButton
                    // places it by name.
                    if (short.TryParse((cnt as Layouts.ButtonWithLable).Tag.ToString(), out tList))
                        ResizeButton((cnt as Layouts.ButtonWithLable).Name, tList);
                }
            }
        }

        /// <summary>
        /// Content area right of the button column: 91.5% of the width and the full height, less
        /// one offset on each side. At 1272x773 with an offset of 5 this gives 1153x763.
        /// </summary>
        Size GetContainerSize()
        {
            int panel_off_set = (int)(0.007f * ClientSize.Height);
            return new Size((int)(ClientSize.Width * 0.915f - 2 * panel_off_set), ClientSize.Height - 2 * panel_off_set);
        }

        /// <summary>
        /// Starts just past the buttons, which sit at x = offset and are 8.5% of the width wide. At
        /// 1272 wide: buttons span 5 to 113, and the container starts at 108 + 10 = 118.
        /// </summary>
        Point GetContainerLocation()
        {
            int panel_off_set = (int)(0.007f * ClientSize.Height);

            return new Point((int)(ClientSize.Width * 0.085f) + 2 * panel_off_set, panel_off_set);

        }

        /// <summary>
        /// resize and replace an container 
        /// </summary>
        /// <param name="contName">the name of the container</param>
        private void ResizeConainer(string contName)
        {
            // no resize if size is 0
            if (ClientSize != new System.Drawing.Size(0, 0))
            {
                int panel_off_set = (int)(0.007f * ClientSize.Height);

                // A name that is no longer in Controls is skipped without error.
                if (this.Controls[contName] != null)
                {
                    this.Controls[contName].Size = GetContainerSize();
                    this.Controls[contName].Location = GetContainerLocation();
                }

            }
        }

        /// <summary>
        /// resize and replace an button
        /// </summary>
        /// <param name="btnName">the name of the botton</param>
        /// <param name="row">the row of the button</param>
        private void ResizeButton(string btnName, int row)
        {
            // no resize if size is 0
            if (ClientSize != new System.Drawing.Size(0, 0))
            {
                // resize font

                float screen_scale_faktor = ClientSize.Height / (float)773;
                float user_text_font_size = 12 * screen_scale_faktor;
                Font userTextFont = ControlsUtilityFunktions.CreateNewFont(user_text_font_size, 1.0f, FontStyle.Regular);

                int panel_off_set = (int)(0.007f * ClientSize.Height);

                // Rows are stacked one offset apart, each 13% of the client height. At 1272x773
                // (offset 5), row 1 gets top = 2*5 + (int)100.49 = 110 and size 108x100.
                int top = (row + 1) * panel_off_set + (int)(row * ClientSize.Height * 0.13f);
                // The close button is pinned near the bottom instead: 87% down minus the offset,
                // (int)(672.51 - 5) = 667 at a height of 773.
                if (btnName == "btnClose")
                    top = (int)(ClientSize.Height * 0.87f - panel_off_set);

                this.Controls[btnName].Location = new System.Drawing.Point(panel_off_set, top);
                this.Controls[btnName].Size = new System.Drawing.Size((int)(ClientSize.Width * 0.085f), (int)(ClientSize.Height * 0.13f));
                this.Controls[btnName].Font = userTextFont;
            }
        }

        /// <summary>
        /// Runs only when the window really closes, not when btnClose_Click hides it.
        /// </summary>
        private void HMI_Main_ModBus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The singletons outlive this window: its handlers go with it.
            UserPermission.onPermissionChangeEvent -= onPermissionChange;
            _wInterface.onUpdateRequestEvent -= onUpdateRequest;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // While the selection menu is open, this window hands control back to it instead of
            // closing.
            if (Application.OpenForms["MainSelection"] != null)
            {
                RemoveActiveContainer();
                // Saving must come before CloseServiceView, because SaveServiceFormSettings reads
                // position and size from the still-open ServiceForm; in the other order it would
                // record the service view as closed.
                SaveServiceFormSettings();
                CloseServiceView();
                // The hidden window is not shown again (the menu opens a new one): its handlers go.
                UserPermission.onPermissionChangeEvent -= onPermissionChange;
                _wInterface.onUpdateRequestEvent -= onUpdateRequest;

                Application.OpenForms["MainSelection"].Show();
                this.Hide();
            }
            else
            {
                Close();
            }
        }

        private void HMI_Main_ModBus_VisibleChanged(object sender, EventArgs e)
        {
            // Refreshes the button highlights each time the form becomes visible again, e.g. after
            // being hidden and shown.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
            if (this.Disposing)
            {
                // form is close
            }
        }

        /// <summary>
        /// remove the active container
        /// </summary>
        private void RemoveActiveContainer()
        {
            if (activContainerName != string.Empty)
            {
                if (this.Controls[activContainerName] != null)
                {
                    // Each container type is shut down before disposal: the device panel
                    // disconnects, the search panel is unhooked and its search aborted, and the
                    // settings panel loses its ActivateDevicePort handler so it can no longer call
                    // back into this form.
                    switch (activContainerName)
                    {
                        case "ModBusDevice":
                            (this.Controls[activContainerName] as ModBus_DeviceContainer).Disconnect();
                            break;
                        case "ModBusSearch":
                            (this.Controls[activContainerName] as ModBus_Search).onEndOfSelection -= OnEndOfSelection;
                            (this.Controls[activContainerName] as ModBus_Search).AbortSearching();
                            break;
                        case "ModBusSettings":
                            (this.Controls[activContainerName] as ModBus_Settings).onActivateDevicePort -= ActivateDevicePort;
                            break;
                    }

                    this.Controls[activContainerName].Dispose();
                    this.Controls.Remove(this.Controls[activContainerName]);
                    // Cleared last so callers can test for an empty name to know nothing is shown;
                    // when the named control is not found, the name is kept.
                    activContainerName = string.Empty;
                }
            }
        }

        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            // Clicking while the settings panel is shown does nothing, so the panel is not
            // rebuilt.
            if (activContainerName == "ModBusSettings")
            {
                // do not add again if active
            }
            else
            {
                if (activContainerName != string.Empty)
                {
                    // there is an other active container
                    RemoveActiveContainer();
                }

                if (this.Controls["ModBusSettings"] == null)
                {
                    ModBus_Settings pPortForm = new ModBus_Settings();
                    pPortForm.Name = "ModBusSettings";
                    // The settings panel reports back through this event; the handler removes the
                    // panel and, unless a search is flagged, shows the device panel.
                    pPortForm.onActivateDevicePort += new ModBus_Settings.EventActivateDevicePort(ActivateDevicePort);
                    this.Controls.Add(pPortForm);
                    activContainerName = "ModBusSettings";
                }

                // Size and location are applied only here, after the panel has been added.
                ResizeConainer(activContainerName);
                UpdateView();
            }
        }

        /// <summary>
        /// Tears down whatever container is shown and, unless bSearch is true, builds a new device
        /// panel. Because RemoveActiveContainer clears activContainerName first, a call with false
        /// normally replaces even an existing device panel with a fresh one.
        /// </summary>
        private void ActivateDevicePort(bool bSearch)
        {
            RemoveActiveContainer();
            if (bSearch)
            {
                //do not add panel while a search is active
            }
            else
            {
                if (activContainerName == "ModBusDevice")
                {
                }
                else
                {
                    if (activContainerName != string.Empty)
                    {
                        // there is an other active container
                        RemoveActiveContainer();
                    }

                    if (this.Controls["ModBusDevice"] == null)
                    {
                        // Layout is suspended while the panel is built and filled, so it appears
                        // in one step, already sized by GetContainerSize and GetContainerLocation.
                        UIHelper.BeginUpdate(this);
                        ModBus_DeviceContainer pDeviceContainer = new ModBus_DeviceContainer();
                        pDeviceContainer.Name = "ModBusDevice";
                        pDeviceContainer.Size = GetContainerSize();
                        pDeviceContainer.Location = GetContainerLocation();
                        // When the device panel reports the device gone, OnNoPdi_Disconnected
                        // rebuilds it through this same method.
                        pDeviceContainer.onNoPdi_Disconnected += OnNoPdi_Disconnected;
                        pDeviceContainer.LoadDynamicContent();                              // create content           
                        activContainerName = "ModBusDevice";

                        this.Controls.Add(pDeviceContainer);
                        UIHelper.EndUpdate(this);

                        // With the device panel in place, the stored service permission is applied
                        // again.
                        ApplyProgrammSettings();
                    }
                }
            }
            UpdateView();
        }

        void OnNoPdi_Disconnected()
        {
            ActivateDevicePort(false);
        }


        /// <summary>
        /// update the foreground of the buttons dependent of the active state of the container
        /// </summary>
        private void UpdateView()
        {
            Color clrOn = Color.Gold;
            Color clrOff = Color.FromArgb(0, 134, 205);

            // The connect button follows the device panel's actual connection state, not which
            // container is shown; the other buttons follow activContainerName or
            // bServiceViewActive.
            bool IsDeviceFound = false;
            if (this.Controls["ModBusDevice"] != null)
            {
                IsDeviceFound = (this.Controls["ModBusDevice"] as ModBus_DeviceContainer).IsMbDeviceConnected();
            }

            // set color of buttons depending on what is active
            btnConfiguration.BorderColor = activContainerName == "ModBusSettings" ? LayoutConstants.clrOn : LayoutConstants.clrDarkBtnColor;
            btnConnect.BorderColor = IsDeviceFound ? LayoutConstants.clrOn : LayoutConstants.clrDarkBtnColor;
            btnSearch.BorderColor = activContainerName == "ModBusSearch" ? LayoutConstants.clrOn : LayoutConstants.clrDarkBtnColor;
            btnService.BorderColor = bServiceViewActive ? LayoutConstants.clrOn : LayoutConstants.clrDarkBtnColor;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            ActivateDevicePort(false);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

            if (activContainerName == "ModBusSearch")
            {
                // return if form is active
                return;
            }

            if (activContainerName != string.Empty)
            {
                // there is an other active container
                RemoveActiveContainer();
            }

            // Results come back through onEndOfSelection; RemoveActiveContainer detaches this
            // handler again before aborting the search.
            if (this.Controls["ModBusSearch"] == null)
            {
                ModBus_Search pUsbSearch = new ModBus_Search();
                pUsbSearch.Name = "ModBusSearch";
                this.Controls.Add(pUsbSearch);
                pUsbSearch.onEndOfSelection += OnEndOfSelection;
                activContainerName = "ModBusSearch";
            }

            ResizeConainer(activContainerName);
            UpdateView();
        }

        private void OnEndOfSelection(ModBus_Search.FoundedDevice finded_device)
        {
            // A found value overwrites the stored setting only when usable: baudrate 0 counts as
            // unknown, slave ids outside 1..247 (the Modbus unicast address range) are ignored,
            // and an empty port name keeps the old one.
            if (finded_device.portBaudrate != 0)
            {
                ProgrammSettingsUtil.ProgSettings.modbus_baudrate = (int)finded_device.portBaudrate;
            }
            if (finded_device.slaveId > 0 && finded_device.slaveId < 248)
            {
                ProgrammSettingsUtil.ProgSettings.modbus_slave_id = finded_device.slaveId;
            }
            if (!String.IsNullOrEmpty(finded_device.comPort))
            {
                ProgrammSettingsUtil.ProgSettings.modbus_com_port = finded_device.comPort;
            }

            // The device panel is rebuilt only after the settings have been written.
            ActivateDevicePort(false);
        }

        private void btnService_Click(object sender, EventArgs e)
        {
            // Works as a toggle: a second click closes the open service view.
            if (bServiceViewActive == true)
            {
                CloseServiceView();
            }
            else
            {
                using (Password_DialogForm passwordForm = new Password_DialogForm())
                {
                    DialogResult dr = passwordForm.ShowDialog();

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                    }
                    else if (dr == System.Windows.Forms.DialogResult.Cancel)
                    {
                    }
                    // Both dialog results are handled the same way; onPermissionChange then
                    // decides from the current permission level whether to open the service view.
                    onPermissionChange();
                }
            }
        }

        private void ApplyProgrammSettings()
        {
            // The stored sp value goes through ZgCrypt.encryptDecrypt and is handed to
            // SetPermission, restoring what SaveServiceFormSettings last stored.
            ZgCrypt crypt = new ZgCrypt();
            string password = crypt.encryptDecrypt(ProgrammSettingsUtil.ProgSettings.sp);

            bool pFormAlreadyOpen = false;
            // password dialog already open
            foreach (Form form in Application.OpenForms)
            {
                // While a Password_DialogForm is open, the permission is left to that dialog and
                // the stored password is not applied.
                if (form.GetType() == typeof(Password_DialogForm))
                {
                    pFormAlreadyOpen = true;
                }
            }

            // permission not already openend
            if (!pFormAlreadyOpen)
                UserPermission.SetPermission(password);

        }

        /// <summary>
        /// Only the first ServiceForm found is closed; the flag is cleared and colors are refreshed
        /// even when none was open.
        /// </summary>
        public void CloseServiceView()
        {
            // find and close old form
            foreach (Form pForm in Application.OpenForms)
            {
                if (pForm.GetType() == typeof(ServiceForm))
                {
                    pForm.Close();
                    break;
                }
            }

            bServiceViewActive = false;

            UpdateView();
        }

        /// <summary>
        /// Save all setting of the service view wednow
        /// </summary>
        private void SaveServiceFormSettings()
        {
            PermissionClass permission = PermissionClass.GetInstance();

            ZgCrypt crypt = new ZgCrypt();

            // The defaults describe a closed service view. They are overwritten only while a
            // ServiceForm is open, with its password, position and size, which onPermissionChange
            // and ApplyProgrammSettings read back later.
            ProgrammSettingsUtil.ProgSettings.so = false;
            ProgrammSettingsUtil.ProgSettings.sp = crypt.encryptDecrypt(" ");

            foreach (Form pForm in Application.OpenForms)
            {
                if (pForm.GetType() == typeof(ServiceForm))
                {
                    ProgrammSettingsUtil.ProgSettings.so = true;
                    ProgrammSettingsUtil.ProgSettings.sp = permission.GetPermissionPassword();
                    ProgrammSettingsUtil.ProgSettings.sf_pos_x = pForm.Location.X;
                    ProgrammSettingsUtil.ProgSettings.sf_pos_y = pForm.Location.Y;
                    ProgrammSettingsUtil.ProgSettings.sf_height = pForm.Size.Height;
                    ProgrammSettingsUtil.ProgSettings.sf_width = pForm.Size.Width;
                    break;
                }
            }
        }
        /// <summary>
        /// Opens at most one service window: it returns if a ServiceForm already exists and does
        /// nothing while GetPermission is 0.
        /// </summary>
        void onPermissionChange()
        {
            PermissionClass permission = PermissionClass.GetInstance();

            foreach (Form pForm in Application.OpenForms)
            {
                if (pForm.GetType() == typeof(ServiceForm))
                {
                    // the from allready exists
                    return;
                }
            }

            if ((int)permission.GetPermission() != 0)
            {
                List<E_SERVICEVIEWS> viewsToGenerate = new List<E_SERVICEVIEWS>();

                // add branches depending on what a user is allowed to see
                // the lower the user the higher the permission must be 

                switch (permission.GetPermission())
                {
                    // Service, debug and production add the modbus_communication view, and user
                    // adds none; user_tools is always appended, so the list has one or two
                    // entries.
                    case E_PERMISSIONS.service:
                        viewsToGenerate.Add(E_SERVICEVIEWS.modbus_communication);
                        break;
                    case E_PERMISSIONS.debug:
                        viewsToGenerate.Add(E_SERVICEVIEWS.modbus_communication);
                        break;
                    case E_PERMISSIONS.user:
                        break;
                    case E_PERMISSIONS.production:
                        viewsToGenerate.Add(E_SERVICEVIEWS.modbus_communication);
                        break;
                }
                viewsToGenerate.Add(E_SERVICEVIEWS.user_tools);

                ServiceForm pServicForm = new ServiceForm( viewsToGenerate );

                // Width is a fifth of this form's width per view, so a 1290-wide form gives 516
                // for two views and 258 for one; the height matches this form.
                Size size = this.Size;

                // branches plus tools
                if (viewsToGenerate.Count > 0)
                    size.Width = (this.Size.Width / 5 * (viewsToGenerate.Count));
                
                pServicForm.Size = size;

                int width = 0;
                // Total working width of all screens, e.g. 3840 for two 1920-wide screens.
                foreach (Screen screen in Screen.AllScreens)
                {
                    width += screen.WorkingArea.Width;
                }

                // set previous screen position of recreate it at the middle posion
                if (ProgrammSettingsUtil.ProgSettings.sf_pos_x > width - 400 || ProgrammSettingsUtil.ProgSettings.sf_pos_x < 0 || ProgrammSettingsUtil.ProgSettings.sf_pos_y < 0)
                {
                    // The saved position is dropped when x lies beyond total width minus 400 or
                    // either coordinate is negative; with a total of 3840, x = 3500 centers the
                    // window while x = 3000 is reused.
                    pServicForm.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    pServicForm.StartPosition = FormStartPosition.Manual;
                    pServicForm.Location = new Point(ProgrammSettingsUtil.ProgSettings.sf_pos_x, ProgrammSettingsUtil.ProgSettings.sf_pos_y);

                }

                pServicForm.Name = "ServiceForm";
                // Closing the service window through its own frame clears the flag and colors
                // through CloseServiceView.
                pServicForm.FormClosed += (s, args) => OnServiceViewClosedExtern();
                pServicForm.swVersion = string.Format("v.{0}", VersionBuilder.GetversionFromVersionInfo());
                // The view list is turned into content before the window is shown.
                pServicForm.CreateView();
                pServicForm.Show();

                bServiceViewActive = true;
                UpdateView();
            }
        }

        private void OnServiceViewClosedExtern()
        {
            CloseServiceView();
        }
    }
}
