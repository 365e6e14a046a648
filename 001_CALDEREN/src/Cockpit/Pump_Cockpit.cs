/*
 * Hosts the pump cockpit: a device-name label, a work-position status button and, once
 * FillPumpCockpit runs, an embedded pump monitor plus, for a UDP master, an SCM I/O panel, all
 * placed by name in one table layout. Load subscribes to the pump and SCM singletons' events.
 * Those events, visibility changes and the button handlers all funnel into UpdateView, which only
 * acts while the control is visible and not disposing. The Disposed handler and VisibleChanged
 * during disposal both remove the same three subscriptions. The drop-off and vacuum handlers
 * re-read the device's last process data before toggling, so a toggle starts from the device's
 * reported state.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Wizard;
using CALDEREN.Layouts;
using CALDEREN.Constants;
using CALDEREN.Utility;
using System.Drawing;

namespace CALDEREN.Cockpit
{
    public partial class Pump_Cockpit : UserControl, ILanguageChangable
    {
        TableLayoutPanel tl_PumpCockpit;
        StatusButton stateWpNumber;
        Label lblDeviceName;
        /// <summary>
        /// Shared singletons: state read or written here is seen by every other user of these
        /// interfaces.
        /// </summary>
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();
        languages _lang = languages.GetInstance();
        Pump_Interface _pumpInterface = Pump_Interface.GetInstance();

        /// <summary>
        /// Local copies of the last process data, refreshed by LoadLastPdoValues and flipped by the
        /// toggle handlers.
        /// </summary>
        bool bDropOffActive = false;
        bool bVacuumActive = false;

        public Pump_Cockpit()
        {
            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _pumpInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onHMIStateChanged -= OnHMIState;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
            };
        }

        /// <summary>
        /// Child controls are looked up by name, so repeated calls create each one once and only
        /// re-apply the spans. The monitor fills columns 0 to 3 and rows 1 to 6; the SCM panel
        /// fills columns 4 to 8 and rows 1 to 4, leaving column 9 for the status button at row 5.
        /// </summary>
        public void FillPumpCockpit()
        {
            // Add the EditMonitorCtrl to control if the EditMonitorControl is doesent allready exist
            if (tl_PumpCockpit.Controls["PumpMonitorCtrl"] == null)
            {
                Expert.Expert_Pump_Device ctrl_MonitorEditCtrl = new Expert.Expert_Pump_Device();
                ctrl_MonitorEditCtrl.Name = "PumpMonitorCtrl";
                ctrl_MonitorEditCtrl.Dock = DockStyle.Fill;
                ctrl_MonitorEditCtrl.bControlWordVisible = false; // hide control word
                tl_PumpCockpit.Controls.Add(ctrl_MonitorEditCtrl, 0, 1);
            }

            // set size of the control
            tl_PumpCockpit.SetColumnSpan(tl_PumpCockpit.Controls["PumpMonitorCtrl"], 4);
            tl_PumpCockpit.SetRowSpan(tl_PumpCockpit.Controls["PumpMonitorCtrl"], 6);

            // add scm control if the hmi is connected via a SCM master
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                // Add the SCM IOs if the control doesent allready exist
                if (tl_PumpCockpit.Controls["PumpScmIOs"] == null)
                {
                    Wizard_Pump_SCM_IOs ctrl_Scm_IOs = new Wizard_Pump_SCM_IOs();
                    ctrl_Scm_IOs.Name = "PumpScmIOs";
                    ctrl_Scm_IOs.Dock = DockStyle.Fill;
                    tl_PumpCockpit.Controls.Add(ctrl_Scm_IOs, 4, 1);
                }
                // set size of the control
                tl_PumpCockpit.SetColumnSpan(tl_PumpCockpit.Controls["PumpScmIOs"], 5);
                tl_PumpCockpit.SetRowSpan(tl_PumpCockpit.Controls["PumpScmIOs"], 4);
            }

            // update control with the current device and hmi state
            UpdateView();
        }

        public void ChangeFormLanguage()
        {
            // The label text is rebuilt from the translation and the device product text on each
            // language change.
            lblDeviceName.Text = _lang.GetText("localisetiontext_vacuum_generator") + " " + _pumpInterface.sDeviceProductText;
            UpdateWPStatusText();

            // change all controls in the cockpit form
            foreach (Control element in this.Controls)
            {
                if (element is ILanguageChangable)
                {
                    (element as ILanguageChangable).ChangeFormLanguage();
                    element.Invalidate();
                }
            }

            // change all controls im the main Layout
            foreach (Control element in tl_PumpCockpit.Controls)
            {
                if (element is ILanguageChangable)
                {
                    (element as ILanguageChangable).ChangeFormLanguage();
                    element.Invalidate();
                }
            }
        }

        private void UpdateView()
        {
            // Guard shared by every refresh path so event callbacks never touch a hidden or
            // disposing control.
            if (this.Visible && !this.Disposing)
            {
                UpdateWPStatusText();
                LoadLastPdoValues();

                if (tl_PumpCockpit.Controls["PumpScmIOs"] != null)
                {
                    (tl_PumpCockpit.Controls["PumpScmIOs"] as Wizard_Pump_SCM_IOs).OutputsVisible =  _scm_interface.HMI_Master ? false : true;
                }
            }            
        }

        private void UpdateWPStatusText()
        {
            stateWpNumber.Text = _lang.GetText("localisetiontext_state_active_WP") + " ";
            // A work-position number of 0 or below shows "--"; for example 3 gives the active-WP
            // text followed by " 3".
            stateWpNumber.Text += _pumpInterface.activeWpNumber > 0 ? _pumpInterface.activeWpNumber.ToString() : "--";
            // The status colour is the "on" colour unless the pump reports an SCM error output.
            stateWpNumber.StatusColor = !_pumpInterface.bScmErrorOutput ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
        }

        private void Pump_Cockpit_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            // Removed again by the Disposed handler and by VisibleChanged during disposal.
            _pumpInterface.onDeviceStateChangedEvent += onDeviceStateChanged;

            // is true if hmi is connected which are supporting more than 1 scm devices
            bool bMoreScm = false;

            // connect to the SCM when the hmi is connected via a SCM Master
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                // Starts with the SCM as master and pushes that state to the monitor control,
                // which must already exist from FillPumpCockpit to receive it.
                _scm_interface.HMI_Master = false;
                _scm_interface.RecallScmOutputs();
                _scm_interface.onOutputsChanged += onOutputsChanged;
                _scm_interface.onHMIStateChanged += OnHMIState;
                OnHMIState(false);

                // technology with one port for digital and analog output
                if (_scm_interface.PortCount == 1) bMoreScm = true;
            }

            // Outputs are only visible if the hmi have a scm_udp master
            stateWpNumber.Visible = bMoreScm;
        }

        private void OnHMIState(bool value)
        {
            if (tl_PumpCockpit.Controls["PumpMonitorCtrl"] != null)
            {
                (tl_PumpCockpit.Controls["PumpMonitorCtrl"] as Expert.Expert_Pump_Device).OnHMIState(value);
            }
        }

        /// <summary>
        /// Update the display if the smart com module is master
        /// </summary>
        /// <param name="value"></param>
        private void onOutputsChanged(UInt32 value)
        {
            // Bits 8 to 11 hold the work-position number, range 0 to 15; for example 0x0312 masks
            // to 0x300 and shifts to 3.
            int wpNumber = ((int)value & 0xF00) >> 8;

            // The view is refreshed only when the number actually changes.
            if (_pumpInterface.activeWpNumber != wpNumber)
            {
                _pumpInterface.activeWpNumber = wpNumber;
                UpdateView();
            }
        }

        /// <summary>
        /// Update form if the device state changes
        /// </summary>
        private void onDeviceStateChanged()
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void Pump_Cockpit_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
            // Fonts scale with the height against a base of 584 pixels; at 677 pixels the factor
            // is about 1.16, giving 16 to 18.5 points and 12 to 13.9 points.
            float f_ScaleVal = this.ClientSize.Height / 584f;

            float f_V1_Size = 16f * f_ScaleVal;
            Font FV1_Font = ControlsUtilityFunktions.CreateNewFont(f_V1_Size, 1.0f, FontStyle.Regular);

            float f_V2_Size = 16f * f_ScaleVal;
            Font FV2_Font = ControlsUtilityFunktions.CreateNewFont(f_V2_Size, 1.0f, FontStyle.Regular);

            float f_Lable_Size = 12f * f_ScaleVal;
            Font lable_Font = ControlsUtilityFunktions.CreateNewFont(f_Lable_Size, 1.0f, FontStyle.Regular);

            // The type checks are independent, so a control matching more than one type ends with
            // the font of the last matching check.
            foreach (Control element in tl_PumpCockpit.Controls)
            {
                if (element is ButtonWithLable)
                {
                    (element as ButtonWithLable).Font = FV1_Font;
                }
                if (element is StatusButton)
                {
                    (element as StatusButton).Font = lable_Font;
                }
                if (element is Label)
                {
                    (element as Label).Font = FV2_Font;
                }
            }
        }

        private void Pump_Cockpit_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                LoadLastPdoValues();
                UpdateView();
            }

            // chancel all interface connection -> otherwise paint error if the user don't click a homebutton.
            if (this.Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onHMIStateChanged -= OnHMIState;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
                // Disconnect changed event of the monitorCtrl
                if (tl_PumpCockpit.Controls["PumpMonitorCtrl"] != null) (tl_PumpCockpit.Controls["PumpMonitorCtrl"] as Expert.Expert_Pump_Device).Dispose();
                // Disconnect changed event of the scmIOs
                if (tl_PumpCockpit.Controls["PumpScmIOs"] != null) (tl_PumpCockpit.Controls["PumpScmIOs"] as Wizard_Pump_SCM_IOs).Dispose();
            }
        }

        private void btnPlug_Click(object sender, EventArgs e)
        {
            // toggle HMI master
            if (_scm_interface.HMI_Master)
            {
                _scm_interface.HMI_Master = false;

                if (tl_PumpCockpit.Controls["PumpScmIOs"] != null)
                {
                    (tl_PumpCockpit.Controls["PumpScmIOs"] as Wizard_Pump_SCM_IOs).OutputsVisible = true;
                    _scm_interface.RecallScmOutputs();
                }
            }
            else
            {
                _scm_interface.HMI_Master = true;
                if (tl_PumpCockpit.Controls["PumpScmIOs"] != null)
                {
                    (tl_PumpCockpit.Controls["PumpScmIOs"] as Wizard_Pump_SCM_IOs).OutputsVisible = false;
                }
            }

            UpdateView();
        }

        private void LoadLastPdoValues()
        {
            // Read as dynamic, so Drop_Off and Vacuum are resolved at run time; a null result
            // leaves both flags at their previous values.
            dynamic pdoValue = _pumpInterface.GetDevicePDOValue();
            if (pdoValue != null)
            {
                bDropOffActive = pdoValue.Drop_Off;
                bVacuumActive = pdoValue.Vacuum;
            }
        }

        private void VacuumToggle()
        {
            // Reloading first means the toggle inverts the device's reported vacuum state, not a
            // possibly stale local one.
            LoadLastPdoValues();

            bVacuumActive = !bVacuumActive;
            _pumpInterface.SetVacuumCmd(bVacuumActive);

            UpdateView();
        }

        private void btnDropOff_Click(object sender, EventArgs e)
        {
            LoadLastPdoValues();

            bDropOffActive = !bDropOffActive;
            // The drop-off command is sent as 1 for on and 0 for off.
            _pumpInterface.SetDrop(bDropOffActive ? 1 : 0);

            UpdateView();
        }

        private void btnVacuum_Click(object sender, EventArgs e)
        {
            VacuumToggle();
        }
    }
}
