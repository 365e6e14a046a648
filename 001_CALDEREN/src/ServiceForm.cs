/*
 * Hosts a chosen set of service panels stacked in a single-column table, built from the
 * E_SERVICEVIEWS list passed to the constructor. CreateView resets the table and adds one panel
 * per listed view, in list order and at most once each; it reads swVersion for the title at that
 * moment. The form listens to the shared WizardInterface's onCloseServiceViewEvent so that the
 * wizard side can close it. On closing it reports back through wi.ServiceViewClosed and
 * onServiceViewClosedExternEvent, then disposes the hosted panels. Language changes and port
 * selection changes are passed on to the panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Service;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.Wizard;


namespace CALDEREN
{
    public partial class ServiceForm : Form, ILanguageChangable
    {

        /// <summary>
        /// Raised with (0, 0) from FormClosing, so it fires whether the user or the wizard closes
        /// the form.
        /// </summary>
        public delegate void EventSomethigChanged(int param1, int param2 = 0);
        public event EventSomethigChanged onServiceViewClosedExternEvent = null;


        private TableLayoutPanel tl_service = null;

        /// <summary>
        /// Shared instances; the subscription on wi must be removed again, or the shared object's
        /// event keeps a reference to this form.
        /// </summary>
        private Wizard.WizardInterface wi = WizardInterface.GetInstance();

        private languages lang = languages.GetInstance();
        public string swVersion = "";
        private List<E_SERVICEVIEWS> _service_views = new List<E_SERVICEVIEWS>();

        /// <summary>
        /// Handles the wizard's close request. It unsubscribes first, so a repeated request cannot
        /// reach this form, then closes it, which runs ServiceForm_FormClosing.
        /// </summary>
        private void onCloseMe(int param1, int param2 = 0)
        {
            wi.onCloseServiceViewEvent -= onCloseMe;
            Console.WriteLine(" ServiceForm -> onCloseMe");
            Close();
        }

        /// <summary>
        /// The list is copied, so later changes to the caller's list do not alter which views
        /// CreateView builds.
        /// </summary>
        public ServiceForm( List<E_SERVICEVIEWS> listOfViews )
        {
            InitializeComponent();
            Icon = Theme.icon;
            foreach(E_SERVICEVIEWS itemView in listOfViews)
                _service_views.Add(itemView);
            wi.onCloseServiceViewEvent += onCloseMe;
            // Also removed once the form is disposed, as a close by the user never calls onCloseMe.
            Disposed += (s, e) => wi.onCloseServiceViewEvent -= onCloseMe;
        }

        /// <summary>
        /// Clears the wizard's active flag and notifies both the wizard and any external listener
        /// before the panels are torn down.
        /// </summary>
        private void ServiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            Console.WriteLine(" ServiceForm -> FormClosing");
            wi.bServiceViewActive = false;
            wi.ServiceViewClosed();
            if (this.onServiceViewClosedExternEvent != null)
            {
                this.onServiceViewClosedExternEvent(0, 0);
            }
            // The children are copied to an array first, because removing from tl_service.Controls
            // while enumerating it would change the collection mid-loop; each panel is disposed
            // after its removal.
            Control[] serviceControls = new Control[tl_service.Controls.Count];
            tl_service.Controls.CopyTo(serviceControls, 0);
            foreach (Control control in serviceControls)
            {
                tl_service.Controls.Remove(control);
                control.Dispose();
            }
            tl_service.Controls.Clear();
        }

        
        private void ServiceForm_Load(object sender, EventArgs e)
        {
            
            ChangeFormLanguage();
        }

       


        /// <summary>
        /// Passes the language change to direct children of the form and of the table; deeper
        /// controls are reached only if those children pass it on themselves.
        /// </summary>
        public void ChangeFormLanguage()
        {
            foreach (Control control in this.Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
             }
            foreach (Control control in tl_service.Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }

        }
        /// <summary>
        /// Leaves an empty table with no rows and a single 100% column, ready for
        /// AddControlToColumn.
        /// </summary>
        private void ClearTableLayout()
        {
            tl_service.Controls.Clear();
            tl_service.RowStyles.Clear();
            tl_service.ColumnStyles.Clear();
            tl_service.RowCount = 0;
            tl_service.ColumnCount = 0;
            tl_service.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        }
        /// <summary>
        /// Columns from index 1 upward go through the utility's remove-and-destroy helper before
        /// the table is reset.
        /// </summary>
        public void CreateView()
        {
            Console.WriteLine(" ServiceForm -> CreateView");
            this.Text = "Service " + swVersion;
            ControlsUtilityFunktions utility = new Utility.ControlsUtilityFunktions();
            for (int itemR = 1; itemR < tl_service.ColumnCount; itemR ++)
               utility.RemoveAndDestroyControlFromTablelayoutPanel(tl_service, itemR, 0);
            ClearTableLayout();
           // Views are added in the order of the constructor list; values without a case here are
           // skipped.
           foreach (E_SERVICEVIEWS item in _service_views)
            {
                switch(item)
                {
                    case E_SERVICEVIEWS.master_settings: AddIoLinkMasterSetting(); break;
                    case E_SERVICEVIEWS.iol_communication: AddIoLinkCommunication(); break;
                    case E_SERVICEVIEWS.user_tools: AddUserTools(); break;
                    case E_SERVICEVIEWS.device_production: AddDeviceSettings(); break;
                    case E_SERVICEVIEWS.modbus_communication: AddModbusCommunication(); break;
                }
            }
                 
        }

        /// <summary>
        /// Each Add method first checks for its control name, so a duplicate entry in the view list
        /// adds nothing. PortSelectionChanged also finds the device panel by these names.
        /// </summary>
        private void AddModbusCommunication()
        {
            if (tl_service.Controls["crtl_modbus_communication"] == null)
            {
                ModbusCommunication _iolink_master_communication = new ModbusCommunication();
                _iolink_master_communication.Name = "crtl_modbus_communication";
                _iolink_master_communication.Dock = DockStyle.Fill;
                ControlsUtilityFunktions.AddControlToColumn(tl_service, _iolink_master_communication, 0);
                Console.WriteLine(" ServiceForm -> AddModbusCommunication");
            }
        }
        private void AddIoLinkMasterSetting()
        {
            if (tl_service.Controls["crtl_ioLinkMaster_setting"] == null)
            {
                IoLinkMaster_Settings _iolink_master = new IoLinkMaster_Settings();
                _iolink_master.Name = "crtl_ioLinkMaster_setting";
                _iolink_master.Dock = DockStyle.Fill;
                ControlsUtilityFunktions.AddControlToColumn(tl_service, _iolink_master,0);
                Console.WriteLine(" ServiceForm -> AddIoLinkMasterSetting");
            }
        }
        private void AddIoLinkCommunication()
        {
            if (tl_service.Controls["crtl_ioLinkMaster_communication"] == null)
            {
                IoLinkCommunication _iolink_master_communication = new IoLinkCommunication();
                _iolink_master_communication.Name = "crtl_ioLinkMaster_communication";
                _iolink_master_communication.Dock = DockStyle.Fill;
                ControlsUtilityFunktions.AddControlToColumn(tl_service, _iolink_master_communication, 0);
                Console.WriteLine(" ServiceForm -> AddIoLinkCommunication");
            }
        }

        private void AddUserTools()
        { 
            if (tl_service.Controls["crtl_user_tools"] == null)
            {
                UserControlsPanel _user_tools = new UserControlsPanel();
                _user_tools.Name = "crtl_user_tools";
                _user_tools.Dock = DockStyle.Fill;
                ControlsUtilityFunktions.AddControlToColumn(tl_service, _user_tools, 0);
                Console.WriteLine(" ServiceForm -> AddUserTools");
            }
        }
        private void AddDeviceSettings()
        {
            if (tl_service.Controls["crtl_device_setting"] == null)
            {
                DeviceSettings _device_settings = new DeviceSettings();
                _device_settings.Name = "crtl_device_setting";
                _device_settings.Dock = DockStyle.Fill;
                ControlsUtilityFunktions.AddControlToColumn(tl_service, _device_settings, 0);
                Console.WriteLine(" ServiceForm -> AddDeviceSettings");
            }

        }

        private void ServiceForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !Disposing)
            {
            }
            if (Disposing)
            {
                
            }
        }

       

        /// <summary>
        /// Does nothing unless the device settings panel was created by CreateView.
        /// </summary>
        public void PortSelectionChanged()
        {
           if (tl_service.Controls["crtl_device_setting"] != null)
            {
                (tl_service.Controls["crtl_device_setting"] as DeviceSettings).PortSelectionChanged();
                Console.WriteLine(" ServiceForm -> PortSelectionChanged");
            }

        }
    }
}
