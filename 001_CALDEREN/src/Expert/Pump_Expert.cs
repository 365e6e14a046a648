/*
 * Shows the expert screen for a vacuum generator: a fixed row of command buttons under a table
 * area where the device, PDU, ISDU and workpiece views are swapped in and out. Shared singletons
 * supply device data and raise events, and each event handler redraws the screen through
 * UpdateView. The drop-off and vacuum flags are always reloaded from the device's last process
 * data before they are toggled and sent back. Views are placed in the table by column and row, and
 * ExpertActiveViewList records which ones are active so that views sharing a cell are never added
 * together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using static CALDEREN.IoLinkMasterCommonClass;
using CALDEREN.WorkPieceAdmin;
using System.Xml.Serialization;
using CALDEREN.Wizard;

namespace CALDEREN.Expert
{
    public partial class Pump_Expert : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Singletons shared with the rest of the program; this control subscribes to their events
        /// and must unsubscribe when disposed.
        /// </summary>
        Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();

        Utility.ProgrammSettingsUtility ProgrammSettingsUtil = Utility.ProgrammSettingsUtility.GetInstance();

        Languages.languages _lang = Languages.languages.GetInstance();

        /// <summary>
        /// Views currently placed in the table. RemoveView checks this list, not the table itself,
        /// to decide whether anything needs removing.
        /// </summary>
        private List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();

        /// <summary>
        /// A global keyboard hook, so its hot keys fire whichever window has focus; hook_KeyPressed
        /// filters by window title.
        /// </summary>
        private KeyboardHook hook = new KeyboardHook();

        /// <summary>
        /// Table cells for the swappable views. PDU and ISDU share column 6 at row 1, and the
        /// workpiece view shares column 0 with the device view, so views in the same cell exclude
        /// each other.
        /// </summary>
        int pduColumn = 6;
        int deviceColumn = 0;
        int iRow = 1;
        int isduColumn = 6;
        int wpAdminColumn = 0;

        int iAutomaticCmd = 0;

        /// <summary>
        /// Rows 1 to 5 are the content area; row 6 holds the buttons, and a span of 5 from row 1
        /// fills the area without covering them.
        /// </summary>
        int iMaxRowSpan = 5;

        /// <summary>
        /// Local copies of the device's drop-off and vacuum outputs, refreshed by LoadLastPdoValues
        /// and used for the button borders.
        /// </summary>
        bool bDropOffActive = false;
        bool bVacuumActive = false;

        public Pump_Expert()
        {
            InitializeComponent();

            // These are subscribed here but onHMIState is subscribed in the Load handler; the
            // Disposed handler below removes all of them.
            _pumpInterface.onDeviceStateChangedEvent += new Interfaces.Pump_Interface.EventSomethigChanged(onDeviceStateChanged);
            _pumpInterface.onDeviceModeChangedEvent += new Pump_Interface.EventSomethigChangedWithParam(onDeviceModeChanged);
            _pumpInterface.onAutomaticTimeChangeEvent += new Pump_Interface.EventSomethigChangedWithParam(onAutomaticTimeChanged);
            _wInterface.onServiceViewClosedExternEvent += new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);

            ControlExtensions.DoubleBuffered(tl_PumpExpert, true);
            hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
            // Mono raises no VisibleChanged while a control is disposed: the hot keys and handlers end with it.
            Disposed += (s, e) =>
            {
                hook.Dispose();
                _pumpInterface.onDeviceStateChangedEvent -= new Pump_Interface.EventSomethigChanged(onDeviceStateChanged);
                _pumpInterface.onDeviceModeChangedEvent -= new Pump_Interface.EventSomethigChangedWithParam(onDeviceModeChanged);
                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);
                _pumpInterface.onAutomaticTimeChangeEvent -= new Pump_Interface.EventSomethigChangedWithParam(onAutomaticTimeChanged);
                _scm_interface.onHMIStateChanged -= new SmartComModulInterface.EventHMIStateChanged(onHMIState);
            };
            // If registering a hot key fails, the error is only logged and the buttons still work.
            try
            {
                hook.RegisterHotKey(CALDEREN.Enums.E_MODIFIER_KEYS.Control, Keys.Left);
                hook.RegisterHotKey(CALDEREN.Enums.E_MODIFIER_KEYS.Control, Keys.Right);
               
                hook.RegisterHotKey(CALDEREN.Enums.E_MODIFIER_KEYS.Control, Keys.Return);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in RegisterHotKeys:" + e.Message);
            }
        }

        /// <summary>
        /// Sets this control's own texts, then passes the language change to child views.
        /// </summary>
        public void ChangeFormLanguage()
        {
            btnDropOff.Text = _lang.GetLanguageText("localisetiontext_Drop_Off");
            btnPDU.Text = _lang.GetLanguageText("localisetiontext_button_PDU");
            btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");
            btnVacuum.Text = _lang.GetLanguageText("localisetiontext_Vacuum");
            lblDeviceName.Text = _lang.GetLanguageText("localisetiontext_vacuum_generator") + " " + _pumpInterface.sDeviceName;

            foreach (Control b in this.Controls)
            {
                if (b is ILanguageChangable)
                {
                    (b as ILanguageChangable).ChangeFormLanguage();
                    b.Invalidate();
                }
            }
            // The swapped-in views sit inside the table rather than directly in this control, so
            // the table's children are walked as well.
            foreach (Control c in tl_PumpExpert.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Only the PDU view reacts to a mode change; the lookup returns null while the ISDU or
        /// workpiece view is shown instead.
        /// </summary>
        private void onDeviceModeChanged(int param1)
        {
            if (tl_PumpExpert.Controls["expert_pdu"] != null)
            {
                (tl_PumpExpert.Controls["expert_pdu"] as Expert_Pump_PDU).ControlValueChangedExtern(true);
            }
        }

       
        /// <summary>
        /// Events arriving while the control is hidden or being disposed are ignored;
        /// VisibleChanged does the same reload and redraw when it becomes visible again.
        /// </summary>
        private void onDeviceStateChanged()
        {
            if (this.Visible && !this.Disposing)
            {
                LoadLastPdoValues();

                UpdateView();
            }
        }

        /// <summary>
        /// Intervals under 100 ms are raised to 100, e.g. 50 becomes 100 and 2500 stays 2500.
        /// </summary>
        private void onAutomaticTimeChanged(int param1)
        {
            if (param1 < 100)
                param1 = 100;

            tmrAutomatic.Interval = param1;
            // Stored on the wizard interface so that a later CreateDeviceExpert applies the same
            // interval.
            if (_wInterface != null) _wInterface.iAutomaticTime = param1;

        }

        void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {

            FunctionUtilitys fc = new FunctionUtilitys();
            string ActiveWindowTitle = fc.ActiveWindowTitle();

            // Keys are only acted on when the program's main window or a window whose title starts
            // with "Service v." is active.
            if (!ActiveWindowTitle.Equals(Themes.Theme.ProgrammTitle) && !ActiveWindowTitle.StartsWith("Service v."))
            {
                Console.WriteLine("No Hook_Keypressed at ActiveWindowTitle :" + ActiveWindowTitle);
                return;
            }
            
            if (e.Modifier == E_MODIFIER_KEYS.Control)
            {
                switch ((Keys)e.Key)
                {
                    // The handler ignores its arguments, so null is passed for both.
                    case Keys.Return:
                        btnDropOff_Click(null, null);
                        break;
                    // Ctrl+Left and Ctrl+Right both toggle vacuum; neither sets a fixed state.
                    case Keys.Left:
                        VacuumToggle();
                        break;
                    case Keys.Right:
                        VacuumToggle();
                        break;
                }
            }
        }

        /// <summary>
        /// Recomputes every border colour and the label from current state, so handlers can call it
        /// after any change.
        /// </summary>
        public void UpdateView()
        {
            // Uses the product text, so each refresh replaces the device name set by
            // ChangeFormLanguage.
            lblDeviceName.Text = _lang.GetLanguageText("localisetiontext_vacuum_generator") + " " + _pumpInterface.sDeviceProductText;

            //PDU-Zustand setzen
            btnPDU.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            //ISDU-Zustand setzen
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            //WorkpieceAdmin-Zustand setzen
            btnWPiece.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            //plug-Zustand setzen
            btnPlug.BorderColor = _scm_interface.HMI_Master ? LayoutConstants.clrOn : LayoutConstants.clrWrong;

            btnDropOff.BorderColor = bDropOffActive ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnVacuum.BorderColor = bVacuumActive ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            // On a UDP master, drop-off and vacuum are usable only while the HMI is master. On
            // other masters the plug button is hidden and those two buttons are left as they are.
            if (_wInterface.MasterType == E_MasterTypes.master_udp)
                btnDropOff.Enabled = btnVacuum.Enabled = _scm_interface.HMI_Master;           
            else
            {
                btnPlug.Visible = false;
            }
        }

        private void btnVacuumOff_Click(object sender, EventArgs e)
        {
            VacuumToggle();
        }

        /// <summary>
        /// Toggles from the device's last reported state rather than the local flag, e.g. if the
        /// device reports vacuum on, false is sent.
        /// </summary>
        private void VacuumToggle()
        {
            LoadLastPdoValues();
            bVacuumActive = !bVacuumActive;
            _pumpInterface.SetVacuumCmd(bVacuumActive);
            UpdateView();
        }

        public void FillGripperExpert()
        {
            CreateDeviceExpert();
        }

        /// <summary>
        /// Sets up the default layout, device view on the left and PDU view on the right, and
        /// selects the device view.
        /// </summary>
        private void CreateDeviceExpert()
        {
            ExpertActiveViewList.Clear();
            AddView(E_EXPERTVIEWS.device);
            AddView(E_EXPERTVIEWS.pdu);

            UpdateView();
            if(tl_PumpExpert.Controls["expert_device"] != null)
                tl_PumpExpert.Controls["expert_device"].Select();

            // Uses the stored automatic time when it is positive; otherwise falls back to 4000 ms.
            if (_wInterface != null && _wInterface.iAutomaticTime > 0)
                tmrAutomatic.Interval = _wInterface.iAutomaticTime;
            else
                tmrAutomatic.Interval = 4000;

        }

        /// <summary>
        /// Creates a view only if no control with its name is in the table yet, and adds the list
        /// entry only then. Spans and the content refresh are applied every time.
        /// </summary>
        private void AddView(E_EXPERTVIEWS _view)
        {
            switch (_view)
            {
                case E_EXPERTVIEWS.device:
                    if (tl_PumpExpert.Controls["expert_device"] == null)
                    {
                        Expert_Pump_Device device = new Expert_Pump_Device();
                        device.Name = "expert_device";
                        device.Dock = DockStyle.Fill;
                        tl_PumpExpert.Controls.Add(device, deviceColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }

                    // Columns 0 to 5 take 12% plus five times 8%, i.e. 52% of the width; rows 1 to
                    // 5 take 80% of the height.
                    tl_PumpExpert.SetColumnSpan((Control)tl_PumpExpert.Controls["expert_device"], 6);
                    tl_PumpExpert.SetRowSpan((Control)tl_PumpExpert.Controls["expert_device"], iMaxRowSpan);
                    break;
                case E_EXPERTVIEWS.pdu:
                    if (tl_PumpExpert.Controls["expert_pdu"] == null)
                    {
                        Expert_Pump_PDU _pdu = new Expert_Pump_PDU();
                        _pdu.Name = "expert_pdu";
                        _pdu.Dock = DockStyle.Fill;
                        tl_PumpExpert.Controls.Add(_pdu, pduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    // The PDU view covers columns 6 to 11 (48%) over only 2 of the 5 content rows.
                    tl_PumpExpert.SetColumnSpan(tl_PumpExpert.Controls["expert_pdu"], 6);
                    tl_PumpExpert.SetRowSpan(tl_PumpExpert.Controls["expert_pdu"], 2);
                    (tl_PumpExpert.Controls["expert_pdu"] as Expert_Pump_PDU).FillControls();
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (tl_PumpExpert.Controls["expert_isdu"] == null)
                    {
                        ISDU_Container isdu = new ISDU_Container();
                        isdu.Name = "expert_isdu";
                        isdu.Dock = DockStyle.Fill;
                        tl_PumpExpert.Controls.Add(isdu, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_PumpExpert.SetColumnSpan(tl_PumpExpert.Controls["expert_isdu"], 6);
                    // Same columns as the PDU view but all 5 content rows, so the two cannot be
                    // shown together.
                    tl_PumpExpert.SetRowSpan(tl_PumpExpert.Controls["expert_isdu"], iMaxRowSpan);

                    (tl_PumpExpert.Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_pumpInterface);
                    break;
                case E_EXPERTVIEWS.wp:
                    if (tl_PumpExpert.Controls["workpiece_admin"] == null)
                    {
                        // The page count passed to the workpiece view is 15 on a UDP master and 32
                        // otherwise.
                        int iMaxWPPages = 32;
                        if (_wInterface.MasterType == E_MasterTypes.master_udp) iMaxWPPages = 15;
                        WorkPieceAdministration wp_ad = new WorkPieceAdministration(iMaxWPPages, WorkpieceCallback, E_HMI_VIEWMODES.expert);
                        wp_ad.Name = "workpiece_admin";
                        wp_ad.Dock = DockStyle.Fill;
                        tl_PumpExpert.Controls.Add(wp_ad, wpAdminColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }

                    // Spans all 12 columns and covers the device view's cells, so btnWPiece_Click
                    // removes the device view first.
                    tl_PumpExpert.SetColumnSpan(tl_PumpExpert.Controls["workpiece_admin"], tl_PumpExpert.ColumnCount);
                    tl_PumpExpert.SetRowSpan(tl_PumpExpert.Controls["workpiece_admin"], iMaxRowSpan);

                    (tl_PumpExpert.Controls["workpiece_admin"] as WorkPieceAdministration).UpdateControl();
                    break;
            }
        }

        /// <summary>
        /// While iAutomaticCmd is 0, a tick redraws once and then stops the timer.
        /// </summary>
        private void tmrAutomatic_Tick(object sender, EventArgs e)
        {
            if (iAutomaticCmd > 0)
            {
            }
            else
            {
                UpdateView();
                tmrAutomatic.Enabled = false;
            }
        }

        /// <summary>
        /// Unsubscribes itself, so only the first external close of the service view triggers a
        /// redraw here.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);


        }

        private void Pump_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // The current HMI state is pushed to the device view once before subscribing, so that
            // view starts in step with the module.
            onHMIState(_scm_interface.HMI_Master);
            _scm_interface.onHMIStateChanged += new SmartComModulInterface.EventHMIStateChanged(onHMIState);
            btnDropOff.Select();
        }

        private void onHMIState(bool value)
        {
            if (tl_PumpExpert.Controls["expert_device"] != null)
            {
                (tl_PumpExpert.Controls["expert_device"] as Expert_Pump_Device).OnHMIState(value);
            }
         
        }

        /// <summary>
        /// A zero client size is skipped, and fonts are scaled against a 584 px reference height.
        /// </summary>
        private void Pump_Expert_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
            // For example a height of 671 gives 671/584 ≈ 1.149 and a font size of about 18.4; a
            // height of 292 gives 8.
            float fMultiplikator = (float)this.ClientSize.Height / 584f;



            float tmpSizeLabel = 16 * fMultiplikator;
            Font f_lbl = ControlsUtilityFunktions.CreateNewFont(tmpSizeLabel, 1);

            float tmpSizeButton = 16 * fMultiplikator;
            Font f_btn = ControlsUtilityFunktions.CreateNewFont(tmpSizeButton, 1);

            // Only buttons and labels placed directly in the table get the new font; the embedded
            // views are left alone.
            foreach (Control c in tl_PumpExpert.Controls)
            {
                if (c is Layouts.ButtonWithLable)
                {
                    (c as Layouts.ButtonWithLable).Font = f_btn;
                }
                if (c is Label)
                {
                    (c as Label).Font = f_lbl;
                }
            }
        }

        private void Pump_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // On becoming visible, the automatic command counter is reset and the device state is
            // reloaded and redrawn.
            if (this.Visible && !this.Disposing)
            {
                iAutomaticCmd = 0;
                LoadLastPdoValues();

                UpdateView();
            }
            // When disposing, the timer is stopped and all table children are torn down before the
            // event handlers and the hook are released.
            if (this.Disposing)
            {
                tmrAutomatic.Enabled = false;
                if (tl_PumpExpert.Controls["expert_isdu"] != null)
                {
                    tl_PumpExpert.Controls["expert_isdu"].Dispose();
                }
                // Iterates over a copied list because removing controls changes the table's live
                // collection.
                foreach (Control c in tl_PumpExpert.Controls.Cast<Control>().ToList())
                {
                    tl_PumpExpert.Controls.Remove(c);
                    c.Dispose();
                }
                tl_PumpExpert.Controls.Clear();

                _pumpInterface.onDeviceStateChangedEvent -= new Pump_Interface.EventSomethigChanged(onDeviceStateChanged);
                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);
                _pumpInterface.onAutomaticTimeChangeEvent -= new Pump_Interface.EventSomethigChangedWithParam(onAutomaticTimeChanged);
                _scm_interface.onHMIStateChanged -= new SmartComModulInterface.EventHMIStateChanged(onHMIState);

                hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                hook.Dispose();
            }
        }

        /// <summary>
        /// Swaps PDU or workpiece out for ISDU, bringing back the device view if the workpiece view
        /// had removed it.
        /// </summary>
        private void btnIsdu_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.pdu);
            RemoveView(E_EXPERTVIEWS.wp);

            // Repaints the table after removal and before the new views are added.
            tl_PumpExpert.Refresh();
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                AddView(E_EXPERTVIEWS.device);
                AddView(E_EXPERTVIEWS.isdu);
            }
            UpdateView();
        }

        /// <summary>
        /// Acts only if the list holds the view. It then removes the view's entry and destroys the
        /// control at that view's cell, found by column and row rather than by name.
        /// </summary>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            switch (view)
            {
                case E_EXPERTVIEWS.device:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.device))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.device);
                        ControlsUtilityFunktions cu = new ControlsUtilityFunktions();
                        cu.RemoveAndDestroyControlFromTablelayoutPanel(tl_PumpExpert, deviceColumn, iRow);
                    }
                    break;
                case E_EXPERTVIEWS.pdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                        ControlsUtilityFunktions cu = new ControlsUtilityFunktions();
                        cu.RemoveAndDestroyControlFromTablelayoutPanel(tl_PumpExpert, pduColumn, iRow);
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        ControlsUtilityFunktions cu = new ControlsUtilityFunktions();
                        cu.RemoveAndDestroyControlFromTablelayoutPanel(tl_PumpExpert, isduColumn, iRow);
                    }
                    break;
                case E_EXPERTVIEWS.wp:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.wp);
                        ControlsUtilityFunktions cu = new ControlsUtilityFunktions();
                        cu.RemoveAndDestroyControlFromTablelayoutPanel(tl_PumpExpert, wpAdminColumn, iRow);
                    }
                    break;
            }
        }

        /// <summary>
        /// Toggles whether the HMI is master on the smart communication module; UpdateView then
        /// changes the plug border and the enabling of the drop-off and vacuum buttons.
        /// </summary>
        private void btnPlug_Click(object sender, EventArgs e)
        {
            if (_scm_interface.HMI_Master)
            {
                _scm_interface.HMI_Master = false;
            }
            else
            {
                _scm_interface.HMI_Master = true;
            }
            UpdateView();
        }

        /// <summary>
        /// Mirrors btnIsdu_Click, swapping ISDU or workpiece out for the PDU view.
        /// </summary>
        private void btnPDU_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.wp);

            tl_PumpExpert.Refresh();
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                AddView(E_EXPERTVIEWS.device);
                AddView(E_EXPERTVIEWS.pdu);
            }
            UpdateView();
        }
        
        /// <summary>
        /// The result is dynamic, so Drop_Off and Vacuum are resolved at run time. A null result
        /// leaves both flags unchanged.
        /// </summary>
        private void LoadLastPdoValues()
        {
            //Gripper-Werte laden
            dynamic pdoValues = _pumpInterface.GetDevicePDOValue();

            if (pdoValues != null)
            {
                    // Logs only when the drop-off state reported by the device differs from the
                    // local copy.
                    if (bDropOffActive != pdoValues.Drop_Off)
                        Console.WriteLine("---> Drop Off = " + pdoValues.Drop_Off.ToString());

                    bDropOffActive = pdoValues.Drop_Off;
                    bVacuumActive = pdoValues.Vacuum;
            }
        }

        /// <summary>
        /// As with vacuum, toggles from the device's last reported drop-off state, then sends 1 for
        /// on and 0 for off.
        /// </summary>
        private void btnDropOff_Click(object sender, EventArgs e)
        {
            LoadLastPdoValues();
            bDropOffActive = !bDropOffActive;
            _pumpInterface.SetDrop(bDropOffActive ? 1 : 0);
            UpdateView();
        }

        /// <summary>
        /// The device view is removed here as well because the workpiece view covers its cells.
        /// </summary>
        private void btnWPiece_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.pdu);
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.device);
           
            tl_PumpExpert.Refresh();
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp))
            {              
                AddView(E_EXPERTVIEWS.wp);
            }
            UpdateView();
        }
        
        /// <summary>
        /// Passed to the workpiece view when it is created; it removes that view and brings back
        /// the default device and PDU layout.
        /// </summary>
        private void WorkpieceCallback()
        {
            RemoveView(E_EXPERTVIEWS.wp);

            AddView(E_EXPERTVIEWS.device);
            AddView(E_EXPERTVIEWS.pdu);

            UpdateView();
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
        }
    }
}
