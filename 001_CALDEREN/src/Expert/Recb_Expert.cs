/*
 * Builds an expert screen that shows one detail view at a time (device, ISDU table or workpiece
 * administration) in the middle rows of a 12-column, 7-row table layout, below a device-name label
 * and above a row of buttons that switch views, toggle HMI-master mode and send vacuum and
 * drop-off commands to one or two ejectors. For display, LoadLastPdoValues copies the device's
 * last process-data outputs into the bDropOffActive and bVacuumActive flags, and UpdateView
 * repaints button borders from those flags, the active-view list and the HMI-master state. The
 * device, vacuum and drop events from the shared interfaces each reload the flags and then call
 * UpdateView. The toggle buttons also reload first, then invert one flag and send it, so a press
 * starts from the device's latest reported state. Subscriptions are made in the constructor and in
 * Load, and are detached on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CALDEREN.Constants;
using static CALDEREN.Description.GalneRel;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.WorkPieceAdmin;
using static CALDEREN.IoLinkMasterCommonClass;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Diese Klasse ist die Containerklasse der Ansicht "Experten"
    /// Sie beinhaltet die 3 verschiedenen Ansichten:
    ///     1. Device Ansicht
    ///     2. ISDU-Ansicht
    ///     3. Workpiece-Administration
    /// </summary>
    public class Recb_Expert : UserControl, ILanguageChangable
    {
        #region Globale Variablen

        /// <summary>
        /// These fields hold instances returned by GetInstance; handlers subscribed on their events
        /// keep this control referenced until they are removed again.
        /// </summary>
        Recb_Interface _recbInterface = Interfaces.Recb_Interface.GetInstance();
        Wizard.WizardInterface _wInterface = Wizard.WizardInterface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        Utility.ProgrammSettingsUtility ProgrammSettingsUtil = Utility.ProgrammSettingsUtility.GetInstance();
        private languages _lang = languages.GetInstance();

        /// <summary>
        /// Lists the detail views currently placed in the table. AddView appends an entry only when
        /// it creates the control, and RemoveView removes the entry before destroying the control,
        /// so Contains on this list decides whether a view is treated as present.
        /// </summary>
        private List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();

        //last know Stateinfo of Expert
        private int deviceColumn = 0;
        /// <summary>
        /// Row 1 is the first row between the label (row 0) and the button row (row 6); with
        /// iMaxRowSpan 5 a detail view covers rows 1 to 5.
        /// </summary>
        private int iRow = 1;
        /// <summary>
        /// All view columns are 0, so every detail view sits in cell (0,1) and spans all columns;
        /// the view-switch handlers remove the other views before adding one.
        /// </summary>
        private int isduColumn = 0;
        private int wpAdminColumn = 0;
        private int iMaxRowSpan = 5;
        /// <summary>
        /// Index 0 is ejector 1 and index 1 is ejector 2; LoadLastPdoValues overwrites these flags
        /// from process data whenever a value is returned.
        /// </summary>
        private bool[] bDropOffActive = new bool[2] {false, false};
        /// <summary>
        /// True means the vacuum button is drawn as on. For NC types the flag equals the PDO
        /// VacuumOnOff bit, for all other types it is the inverse.
        /// </summary>
        private bool[] bVacuumActive = new bool[2] {false, false};

        #endregion

        #region Controls

        private IContainer components = null;
        private TableLayoutPanel tl_RecbExpert;
        private CALDEREN.Layouts.ButtonWithLable btnWPiece;
        private CALDEREN.Layouts.ButtonWithLable btnPlug;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnPDU;
        private CALDEREN.Layouts.ButtonWithLable btnDropOffE2;
        private CALDEREN.Layouts.ButtonWithLable btnVacuumE2;
        private Label lblDeviceName;
        private System.Windows.Forms.Timer tmrAutomatic;
        private CALDEREN.Layouts.ButtonWithLable btnDropOffE1;
        private CALDEREN.Layouts.ButtonWithLable btnVacuumE1;

        #endregion

        /// <summary>
        /// Sets this control's own texts, then forwards the language change to ILanguageChangable
        /// children at two levels: direct children and children of the table layout. Invalidate
        /// makes each changed child repaint with its new text.
        /// </summary>
        public void ChangeFormLanguage()
        {
            btnDropOffE1.Text = _lang.GetLanguageText("localisetiontext_Drop_Off");
            btnDropOffE2.Text = _lang.GetLanguageText("localisetiontext_Drop_Off");
            btnPDU.Text = _lang.GetLanguageText("localisetiontext_button_PDU");
            btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");
            btnVacuumE1.Text = _lang.GetLanguageText("localisetiontext_Vacuum");
            btnVacuumE2.Text = _lang.GetLanguageText("localisetiontext_Vacuum");
            lblDeviceName.Text = _lang.GetLanguageText("localisetiontext_vacuum_generator") + " " + _recbInterface.sDeviceProductText;

            //markierte Controls innerhalb dieses Formulars bekommen die Funktionalität um die Texte zu ändern
            foreach (Control Ctr in this.Controls)
            {
                if (Ctr is ILanguageChangable)
                {
                    (Ctr as ILanguageChangable).ChangeFormLanguage();
                    Ctr.Invalidate();
                }
            }
            //Jedes object in den tablelayout panel wird upgedated
            foreach (Control Ctr in tl_RecbExpert.Controls)
            {
                // The detail views that AddView creates live in the table, so this second loop is
                // the one that reaches them.
                if (Ctr is ILanguageChangable)
                {
                    (Ctr as ILanguageChangable).ChangeFormLanguage();
                    Ctr.Invalidate();
                }
            }
        }

        /// <summary>
        /// InitializeComponent runs before the subscriptions, so every control exists before any
        /// subscribed handler can touch it.
        /// </summary>
        public Recb_Expert()
        {
            InitializeComponent();
            // These are singleton events that outlive this control. They are detached when the
            // control is disposed.
            _recbInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
            _recbInterface.onDeviceModeChangedEvent += onDeviceModeChanged;
            _recbInterface.onVacuumOnEvent += onVacuumOnExtern;
            _recbInterface.onVacuumOffEvent += onVacuumOffExtern;
            _recbInterface.onSetDropEvent += OnSetDropOffExtern;
            _wInterface.onServiceViewClosedExternEvent += OnServiceViewClosedExtern;
            ControlExtensions.DoubleBuffered(tl_RecbExpert, true);
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _recbInterface.onDeviceModeChangedEvent -= onDeviceModeChanged;
                _recbInterface.onVacuumOnEvent -= onVacuumOnExtern;
                _recbInterface.onVacuumOffEvent -= onVacuumOffExtern;
                _recbInterface.onSetDropEvent -= OnSetDropOffExtern;
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _scm_interface.onHMIStateChanged -= onHMIState;
            };
        }

        /// <summary>
        /// Texts are set first. onHMIState is then called once with the current HMI_Master value so
        /// that rights and flags are applied before the change event is subscribed.
        /// InitVacuumOnOf_NCNO runs last, so its defaults replace the vacuum flags just loaded
        /// until the next reload.
        /// </summary>
        private void Recb_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            onHMIState(_scm_interface.HMI_Master);
            _scm_interface.onHMIStateChanged += onHMIState;
            btnDropOffE2.Select();
            InitVacuumOnOf_NCNO();
        }

        /// <summary>
        /// NC gives false and every other type gives true. This is what LoadLastPdoValues would
        /// yield with the VacuumOnOff bit clear, so both ejectors start as if that bit were 0.
        /// </summary>
        private void InitVacuumOnOf_NCNO()
        {
            var bStandard = (_recbInterface.recbType == E_RecbType.NC) ? false : true;
            bVacuumActive[0] = bStandard;
            bVacuumActive[1] = bStandard;
        }

        /// <summary>
        /// Event Method: Übergang vom Konfigurations-Modus zum Service-Modus
        /// </summary>
        /// <param name="value">true=HMI-Master ist für die Parametrierung verantwortlich</param>
        private void onHMIState(bool value)
        {
            // The new master state is passed on as NFC rights. Process data is loaded before and
            // after the device view refreshes, and the buttons are repainted last.
            _recbInterface.SetNFCRights(value);
            LoadLastPdoValues();
            if (tl_RecbExpert.Controls["expert_device"] != null)
            {
                (tl_RecbExpert.Controls["expert_device"] as Recb_Device).onHMIStateExtern();
            }
            LoadLastPdoValues();
            UpdateView();
        }

        /// <summary>
        /// Funktion: Füllt die Werte aller Ansichten im Formular "Experten"
        /// </summary>
        public void FillRecbExpert()
        {
            // Public entry point; it rebuilds the view list so that it holds only the device view.
            CreateDeviceExpert();
        }


        /// <summary>
        /// Funktion: Baust die einzelnen Stationen zur Device-Ansicht
        /// </summary>
        private void CreateDeviceExpert()
        {
            // The list is cleared but no control is removed. If "expert_device" already exists,
            // AddView only resets its spans and does not add the device entry back to the list.
            ExpertActiveViewList.Clear();
            AddView(E_EXPERTVIEWS.device);

            UpdateView();

            if (tl_RecbExpert.Controls["expert_device"] != null)
                tl_RecbExpert.Controls["expert_device"].Select();

            // Uses iAutomaticTime when it is positive; 0 or a negative value gives 4000 ms. Either
            // value replaces the 2000 ms set in InitializeComponent.
            tmrAutomatic.Interval = ((_wInterface != null) && (_wInterface.iAutomaticTime > 0)) ? _wInterface.iAutomaticTime : 4000;
        }


        /// <summary>
        /// Event Method: Änderungen der Sichtbarkeit dieses Controlls
        /// </summary>
        private void Recb_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // On becoming visible the view catches up on any state changes that
            // onDeviceStateChanged skipped while it was hidden.
            if (Visible && !Disposing)
            {
                LoadLastPdoValues();
                UpdateView();
            }
            if (Disposing)
            {
                // The timer is stopped and the ISDU view disposed before the remaining table
                // children are removed and disposed.
                tmrAutomatic.Enabled = false;
                if (tl_RecbExpert.Controls["expert_isdu"] != null)
                {
                    tl_RecbExpert.Controls["expert_isdu"].Dispose();
                }
                // The loop walks backwards because removing the control at index i leaves indices
                // 0 to i-1 unchanged for the iterations still to come.
                for (int i = tl_RecbExpert.Controls.Count - 1; i >= 0; i--)
                {
                    Control con = tl_RecbExpert.Controls[i];
                    tl_RecbExpert.Controls.Remove(con);
                    con.Dispose();
                }
                tl_RecbExpert.Controls.Clear();

                _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _recbInterface.onVacuumOnEvent -= onVacuumOnExtern;
                _recbInterface.onVacuumOffEvent -= onVacuumOffExtern;
                _recbInterface.onSetDropEvent -= OnSetDropOffExtern;
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _scm_interface.onHMIStateChanged -= onHMIState;
            }
        }

        /// <summary>
        /// Both parameters are ignored. The handler detaches itself after its first call, so later
        /// service-view closes do not repaint this control unless it is subscribed again.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }

        /// <summary>
        /// Event Method: Änderung der ClientGröße (Anpassen aller Teilcomponenten)
        /// </summary>
        private void Recb_Expert_Resize(object sender, EventArgs e)
        {
            // A zero client size would give a scale factor and font size of 0.
            if (ClientSize == new Size(0, 0))
                return;

            // Font size scales with height against a 584 px reference: at 584 px the size is 16,
            // at 876 px the factor is 1.5 and the size is 24. Only table children that are
            // ButtonWithLable or Label receive the new font.
            float scaleFactor = ClientSize.Height / 584.0F;

            float size1 = 16 * scaleFactor;            
            Font font = ControlsUtilityFunktions.CreateNewFont(size1, 1, FontStyle.Regular);

            float size2 = 16 * scaleFactor;
            Font font2 = ControlsUtilityFunktions.CreateNewFont(size2, 1, FontStyle.Regular);

            //Durchlaufe alle Unterelemente des TL und setze die neuen Schriftgrößen
            foreach (Control ctr in tl_RecbExpert.Controls)
            {
                if (ctr is CALDEREN.Layouts.ButtonWithLable)
                {
                    (ctr as CALDEREN.Layouts.ButtonWithLable).Font = font2;
                }
                if(ctr is Label)
                {
                    (ctr as Label).Font = font;
                }
            }
        }

        /// <summary>
        /// Event Method: Währe der Laufzeit hat sich der Device-Mode der IoLink-Schnittstelle geändert
        /// </summary>
        private void onDeviceModeChanged(int param1)
        {
        }

        /// <summary>
        /// Events are ignored while the control is hidden or disposing; the VisibleChanged handler
        /// reloads the data when it is shown again.
        /// </summary>
        private void onDeviceStateChanged()
        {
            if(this.Visible && !Disposing)
            {
                LoadLastPdoValues();
                UpdateView();             
            }
        }

        /// <summary>
        /// Methode: Aktualisiert das das Expert Desgine
        /// </summary>
        public void UpdateView()
        {
            //Update Device Produkt:
            lblDeviceName.Text = _lang.GetLanguageText("localisetiontext_vacuum_generator") + " " + _recbInterface.sDeviceProductText;

            //Anzeigen welche Ansichte aktuell aktiv ist!
            btnPDU.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            // View-button borders follow membership in ExpertActiveViewList, not which control is
            // actually in the table.
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnWPiece.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            // The plug button is always coloured, with clrWrong while this HMI is not master.
            btnPlug.BorderColor = (_scm_interface.HMI_Master) ? LayoutConstants.clrOn : LayoutConstants.clrWrong;

            //update Drop Off und Vacuum Button
            btnDropOffE1.BorderColor = bDropOffActive[0] ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnVacuumE1.BorderColor = bVacuumActive[0] ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            // Second-ejector buttons are shown only for the RECB_2C profile; their borders are
            // still updated while they are hidden.
            btnDropOffE2.Visible = btnVacuumE2.Visible = _recbInterface.deviceProfile == E_DEVICE_PROFILES.RECB_2C;            
            btnDropOffE2.BorderColor = bDropOffActive[1] ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnVacuumE2.BorderColor = bVacuumActive[1] ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            // With a UDP master the ejector commands are enabled only while HMI_Master is true.
            // With other masters the plug button is hidden and the enabled state is left
            // unchanged.
            if(_wInterface.MasterType == E_MasterTypes.master_udp)
            {
                btnDropOffE1.Enabled = btnVacuumE1.Enabled = _scm_interface.HMI_Master;
                btnDropOffE2.Enabled = btnVacuumE2.Enabled = _scm_interface.HMI_Master;
            }
            else
            {
                btnPlug.Visible = false;
            }
        }

        /// <summary>
        /// The value and index are not used; the flags for both ejectors are reloaded from process
        /// data instead.
        /// </summary>
        private void OnSetDropOffExtern(bool value, int index)
        {
            LoadLastPdoValues();
            UpdateView();
        }

        private void onVacuumOffExtern(int index)
        {
            LoadLastPdoValues();
            UpdateView();
        }

        private void onVacuumOnExtern(int index)
        {
            LoadLastPdoValues();
            UpdateView();
        }

        /// <summary>
        /// Index 0 is always read; index 1 is read only for the RECB_2C profile. A null result
        /// leaves that ejector's flags unchanged. The direct cast throws InvalidCastException if a
        /// non-null value of another type is returned.
        /// </summary>
        private void LoadLastPdoValues()
        {
            /*********************erster Ejector******************************/
            PdOutEjector result = (PdOutEjector)_recbInterface.GetDevicePDOValue(0);
            if (result != null)
            {
                // Writes to the console only when the drop-off state differs from the stored flag.
                if (bDropOffActive[0] != result.BlowOff) Console.WriteLine("---> Drop Off ejector1 = " + result.BlowOff.ToString());
                bDropOffActive[0] = result.BlowOff;
                // Example: for a type other than NC with VacuumOnOff true, the flag becomes false
                // and the vacuum border shows clrStandart.
                bVacuumActive[0] = (_recbInterface.recbType == E_RecbType.NC) ? result.VacuumOnOff : !result.VacuumOnOff;
            }

            /*********************zweiter Ejector******************************/
            if (_recbInterface.deviceProfile == E_DEVICE_PROFILES.RECB_2C)
            {
                PdOutEjector result2 = (PdOutEjector)_recbInterface.GetDevicePDOValue(1);
                if (result2 != null)
                {
                    if (bDropOffActive[1] != result2.BlowOff) Console.WriteLine("---> Drop Off ejector2 = " + result2.BlowOff.ToString());
                    bDropOffActive[1] = result2.BlowOff;
                    bVacuumActive[1] = (_recbInterface.recbType == E_RecbType.NC) ? result2.VacuumOnOff : !result2.VacuumOnOff;
                }
                
            }
        }

        /// <summary>
        /// Event Method: Einsatz kann vom Benutzer von Konfigurations-Modus auf Service-Modus
        /// umgeschaltet werden
        /// </summary>
        private void btnPlug_Click(object sender, EventArgs e)
        {
            // Flips the shared master flag and repaints at once, without waiting for an event.
            _scm_interface.HMI_Master = !_scm_interface.HMI_Master;
            UpdateView();
        }

        /// <summary>
        /// The control for a view is created and added to the list only if no control with its name
        /// exists. Spans are reset on every call, and the ISDU table load or workpiece
        /// UpdateControl is triggered on every call, including calls that reuse an existing
        /// control.
        /// </summary>
        private void AddView(E_EXPERTVIEWS _view)
        {
            switch (_view)
            {
                case E_EXPERTVIEWS.device:
                    if (tl_RecbExpert.Controls["expert_device"] == null)
                    {
                        Recb_Device device = new Recb_Device();
                        device.Name = "expert_device";
                        device.Dock = DockStyle.Fill;
                        tl_RecbExpert.Controls.Add(device, deviceColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_RecbExpert.SetColumnSpan(tl_RecbExpert.Controls["expert_device"], tl_RecbExpert.ColumnCount);
                    tl_RecbExpert.SetRowSpan(tl_RecbExpert.Controls["expert_device"], iMaxRowSpan);
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (tl_RecbExpert.Controls["expert_isdu"] == null)
                    {
                        ISDU_Container isdu = new ISDU_Container();
                        isdu.Name = "expert_isdu";
                        isdu.Dock = DockStyle.Fill;
                        tl_RecbExpert.Controls.Add(isdu, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_RecbExpert.SetColumnSpan(tl_RecbExpert.Controls["expert_isdu"], tl_RecbExpert.ColumnCount);
                    tl_RecbExpert.SetRowSpan(tl_RecbExpert.Controls["expert_isdu"], iMaxRowSpan);                    
                    (tl_RecbExpert.Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_recbInterface);
                    break;
                case E_EXPERTVIEWS.wp:
                    if (tl_RecbExpert.Controls["workpiece_admin"] == null)
                    {
                        // The workpiece view gets 15 slots with a UDP master and 32 slots
                        // otherwise; WorkpieceCallback is passed in to bring back the device view.
                        int slotCount = (_wInterface.MasterType == E_MasterTypes.master_udp) ? 15 : 32;
                        WorkPieceAdministration wpa = new WorkPieceAdministration(slotCount, WorkpieceCallback, E_HMI_VIEWMODES.expert);
                        wpa.Name = "workpiece_admin";
                        wpa.Dock = DockStyle.Fill;
                        tl_RecbExpert.Controls.Add(wpa, wpAdminColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_RecbExpert.SetColumnSpan(tl_RecbExpert.Controls["workpiece_admin"], tl_RecbExpert.ColumnCount);
                    tl_RecbExpert.SetRowSpan(tl_RecbExpert.Controls["workpiece_admin"], iMaxRowSpan);
                    (tl_RecbExpert.Controls["workpiece_admin"] as WorkPieceAdministration).UpdateControl();
                    break;
            }
        }

        /// <summary>
        /// Acts only when the view is in the list. The utility then destroys whatever control sits
        /// at that view's cell, and because all columns are 0 this is always cell (0,1).
        /// </summary>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            switch (view)
            {
                case E_EXPERTVIEWS.device:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.device))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.device);
                        (new ControlsUtilityFunktions()).RemoveAndDestroyControlFromTablelayoutPanel(tl_RecbExpert, deviceColumn, iRow);
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        (new ControlsUtilityFunktions()).RemoveAndDestroyControlFromTablelayoutPanel(tl_RecbExpert, isduColumn, iRow);
                    }
                    break;
                case E_EXPERTVIEWS.wp:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.wp);
                        (new ControlsUtilityFunktions()).RemoveAndDestroyControlFromTablelayoutPanel(tl_RecbExpert, wpAdminColumn, iRow);
                    }
                    break;
            }
        }

        /// <summary>
        /// Event Method: Es soll die ISDU-Ansicht angezeigt werden
        /// </summary>
        private void btnIsdu_Click(object sender, EventArgs e)
        {
            // Removing the other two views frees cell (0,1), and Refresh repaints the table before
            // the ISDU view and its table load start.
            RemoveView(E_EXPERTVIEWS.wp);
            RemoveView(E_EXPERTVIEWS.device);
            tl_RecbExpert.Refresh();
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                AddView(E_EXPERTVIEWS.isdu);
            }
            UpdateView();
        }

        /// <summary>
        /// Funktion: Vacuum-Button kann gedrückt oder losgelassen werden
        /// </summary>
        private void VacuumToggle(int ejectorNum)
        {
            // iejector num can be 1 or 2, but as index variables we want to use 0 or 1.
            // we also need to use a inverter variable, that we are allowed to change the state from access through different views
            var indexE = (ejectorNum == 1) ? 0 : 1;

            // Reloading first makes the toggle act on the device's current state. Example: NC type
            // with VacuumOnOff true gives flag true, which inverts to false, so
            // SetVacuumCmd(false, 0) is sent.
            LoadLastPdoValues();

            bVacuumActive[indexE] = !bVacuumActive[indexE];
            _recbInterface.SetVacuumCmd(bVacuumActive[indexE], indexE);
            
            UpdateView();
        }

        /// <summary>
        /// Funktion: Drop-Off-Button kann gedrückt oder losgelassen werden
        /// </summary>        
        private void DropOffToggle(int ejectorNum)
        {
            // Any value other than 1 maps to index 1.
            var indexE = (ejectorNum == 1) ? 0 : 1;

            LoadLastPdoValues();

            // Example: BlowOff true is reloaded into the flag, which inverts to false, so
            // SetDrop(false, index) is sent.
            bDropOffActive[indexE] = !bDropOffActive[indexE];
            _recbInterface.SetDrop(bDropOffActive[indexE], indexE);
            
            UpdateView();
        }

        private void btnVacuumE1_Click(object sender, EventArgs e)
        {
            VacuumToggle(1);
        }

        private void btnDropOffE1_Click(object sender, EventArgs e)
        {
            DropOffToggle(1);
        }

        private void btnVacuumE2_Click(object sender, EventArgs e)
        {
            VacuumToggle(2);
        }

        private void btnDropOffE2_Click(object sender, EventArgs e)
        {
            DropOffToggle(2);
        }

        /// <summary>
        /// Event Method: Es soll die PDU-Ansicht angezeigt werden
        /// </summary>
        private void btnPDU_Click(object sender, EventArgs e)
        {
            // The device view is added through AddView, which reuses the existing "expert_device"
            // control when one is still in the table.
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.wp);
            tl_RecbExpert.Refresh();
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                AddView(E_EXPERTVIEWS.device);
            }
            UpdateView();
        }

        /// <summary>
        /// Event Method: Es soll die Workpiece-Administration angezeigt werden
        /// </summary>
        private void btnWPiece_Click(object sender, EventArgs e)
        {
            // The ISDU and device views are removed before the workpiece view is placed in the
            // shared cell.
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.device);
            tl_RecbExpert.Refresh();
            if (!ExpertActiveViewList.Contains(E_EXPERTVIEWS.wp))
            {
                AddView(E_EXPERTVIEWS.wp);
            }
            UpdateView();
        }

        /// <summary>
        /// Event Method: Die Ansicht wird aus der Workpiece-Administration verlassen
        /// und die Standart-Anzeige "PDU" soll wieder angezeigt werden
        /// </summary>
        private void WorkpieceCallback()
        {
            // Called by the workpiece administration when it is left; it frees the cell and
            // restores the device view.
            RemoveView(E_EXPERTVIEWS.wp);
            AddView(E_EXPERTVIEWS.device);
            UpdateView();
        }

        /// <summary>
        /// components owns the timer, so disposing it disposes the timer. base.Dispose disposes the
        /// child controls and raises Disposed, which runs the unsubscribe lambda from the
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column widths add up to 100 percent (12 plus 11 times 8), and so do the row heights (6
        /// plus 5 times 16 plus 14). Buttons sit in row 6 at columns 1, 3, 4, 6, 7, 8, 10 and 11.
        /// The designer texts stay until ChangeFormLanguage replaces them in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tl_RecbExpert = new TableLayoutPanel();
            this.btnWPiece = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPDU = new CALDEREN.Layouts.ButtonWithLable();
            this.btnDropOffE2 = new CALDEREN.Layouts.ButtonWithLable();
            this.btnVacuumE2 = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new Label();
            this.tmrAutomatic = new System.Windows.Forms.Timer(this.components);
            this.btnDropOffE1 = new CALDEREN.Layouts.ButtonWithLable();
            this.btnVacuumE1 = new CALDEREN.Layouts.ButtonWithLable();
            this.tl_RecbExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_RecbExpert
            // 
            this.tl_RecbExpert.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_RecbExpert.ColumnCount = 12;
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tl_RecbExpert.Controls.Add(this.btnDropOffE1, 4, 6);
            this.tl_RecbExpert.Controls.Add(this.btnVacuumE1, 3, 6);
            this.tl_RecbExpert.Controls.Add(this.btnWPiece, 6, 6);
            this.tl_RecbExpert.Controls.Add(this.btnPlug, 1, 6);
            this.tl_RecbExpert.Controls.Add(this.btnIsdu, 8, 6);
            this.tl_RecbExpert.Controls.Add(this.btnPDU, 7, 6);
            this.tl_RecbExpert.Controls.Add(this.btnDropOffE2, 11, 6);
            this.tl_RecbExpert.Controls.Add(this.btnVacuumE2, 10, 6);
            this.tl_RecbExpert.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_RecbExpert.Dock = DockStyle.Fill;
            this.tl_RecbExpert.Location = new Point(0, 0);
            this.tl_RecbExpert.Name = "tl_RecbExpert";
            this.tl_RecbExpert.RowCount = 7;
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 6F));
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            this.tl_RecbExpert.RowStyles.Add(new RowStyle(SizeType.Percent, 14F));
            this.tl_RecbExpert.Size = new Size(1166, 671);
            this.tl_RecbExpert.TabIndex = 3;
            // 
            // btnWPiece
            // 
            this.btnWPiece.AnimationCurtainEnabled = false;
            this.btnWPiece.AnimationRippleEnabled = true;
            this.btnWPiece.BackColor = Color.FromArgb(102, 102, 102);
            this.btnWPiece.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnWPiece.BorderWidth = 3;
            this.btnWPiece.Dock = DockStyle.Fill;
            this.btnWPiece.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnWPiece.ForeColor = Color.White;
            this.btnWPiece.ImagePadding = new Padding(5);
            this.btnWPiece.Location = new Point(607, 578);
            this.btnWPiece.Name = "btnWPiece";
            this.btnWPiece.Size = new Size(87, 90);
            this.btnWPiece.TabIndex = 39;
            this.btnWPiece.Text = "w.piece";
            this.btnWPiece.TextAligmentHorisontal = StringAlignment.Center;
            this.btnWPiece.TextAligmentVertical = StringAlignment.Center;
            this.btnWPiece.Click += new EventHandler(this.btnWPiece_Click);
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = Color.FromArgb(104, 104, 104);
            this.btnPlug.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Dock = DockStyle.Fill;
            this.btnPlug.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = Color.White;
            this.btnPlug.ImagePadding = new Padding(5);
            this.btnPlug.Location = new Point(142, 578);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new Size(87, 90);
            this.btnPlug.TabIndex = 38;
            this.btnPlug.Text = "plug";
            this.btnPlug.TextAligmentHorisontal = StringAlignment.Center;
            this.btnPlug.TextAligmentVertical = StringAlignment.Center;
            this.btnPlug.Click += new EventHandler(this.btnPlug_Click);
            // 
            // btnIsdu
            // 
            this.btnIsdu.AnimationCurtainEnabled = false;
            this.btnIsdu.AnimationRippleEnabled = true;
            this.btnIsdu.BackColor = Color.FromArgb(102, 102, 102);
            this.btnIsdu.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Dock = DockStyle.Fill;
            this.btnIsdu.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = Color.White;
            this.btnIsdu.ImagePadding = new Padding(5);
            this.btnIsdu.Location = new Point(793, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new Size(87, 90);
            this.btnIsdu.TabIndex = 34;
            this.btnIsdu.Text = "ISDU";
            this.btnIsdu.TextAligmentHorisontal = StringAlignment.Center;
            this.btnIsdu.TextAligmentVertical = StringAlignment.Center;
            this.btnIsdu.Click += new EventHandler(this.btnIsdu_Click);
            // 
            // btnPDU
            // 
            this.btnPDU.AnimationCurtainEnabled = false;
            this.btnPDU.AnimationRippleEnabled = true;
            this.btnPDU.BackColor = Color.FromArgb(102, 102, 102);
            this.btnPDU.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnPDU.BorderWidth = 3;
            this.btnPDU.Dock = DockStyle.Fill;
            this.btnPDU.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPDU.ForeColor = Color.White;
            this.btnPDU.ImagePadding = new Padding(5);
            this.btnPDU.Location = new Point(700, 578);
            this.btnPDU.Name = "btnPDU";
            this.btnPDU.Size = new Size(87, 90);
            this.btnPDU.TabIndex = 32;
            this.btnPDU.Text = "PDU";
            this.btnPDU.TextAligmentHorisontal = StringAlignment.Center;
            this.btnPDU.TextAligmentVertical = StringAlignment.Center;
            this.btnPDU.Click += new EventHandler(this.btnPDU_Click);
            // 
            // btnDropOffE2
            // 
            this.btnDropOffE2.AnimationCurtainEnabled = false;
            this.btnDropOffE2.AnimationRippleEnabled = true;
            this.btnDropOffE2.BackColor = Color.FromArgb(104, 104, 104);
            this.btnDropOffE2.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnDropOffE2.BorderWidth = 3;
            this.btnDropOffE2.Dock = DockStyle.Fill;
            this.btnDropOffE2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDropOffE2.ForeColor = Color.White;
            this.btnDropOffE2.ImagePadding = new Padding(5);
            this.btnDropOffE2.Location = new Point(1072, 578);
            this.btnDropOffE2.Name = "btnDropOffE2";
            this.btnDropOffE2.Size = new Size(91, 90);
            this.btnDropOffE2.TabIndex = 7;
            this.btnDropOffE2.Text = "Drop Off";
            this.btnDropOffE2.TextAligmentHorisontal = StringAlignment.Center;
            this.btnDropOffE2.TextAligmentVertical = StringAlignment.Center;
            this.btnDropOffE2.Click += new EventHandler(this.btnDropOffE2_Click);
            // 
            // btnVacuumE2
            // 
            this.btnVacuumE2.AnimationCurtainEnabled = false;
            this.btnVacuumE2.AnimationRippleEnabled = true;
            this.btnVacuumE2.BackColor = Color.FromArgb(104, 104, 104);
            this.btnVacuumE2.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnVacuumE2.BorderWidth = 3;
            this.btnVacuumE2.Dock = DockStyle.Fill;
            this.btnVacuumE2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuumE2.ForeColor = Color.White;
            this.btnVacuumE2.ImagePadding = new Padding(5);
            this.btnVacuumE2.Location = new Point(979, 578);
            this.btnVacuumE2.Name = "btnVacuumE2";
            this.btnVacuumE2.Size = new Size(87, 90);
            this.btnVacuumE2.TabIndex = 8;
            this.btnVacuumE2.Text = "vacuum";
            this.btnVacuumE2.TextAligmentHorisontal = StringAlignment.Center;
            this.btnVacuumE2.TextAligmentVertical = StringAlignment.Center;
            this.btnVacuumE2.Click += new EventHandler(this.btnVacuumE2_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_RecbExpert.SetColumnSpan(this.lblDeviceName, 5);
            this.lblDeviceName.Dock = DockStyle.Fill;
            this.lblDeviceName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = Color.White;
            this.lblDeviceName.Location = new Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new Size(505, 40);
            this.lblDeviceName.TabIndex = 37;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tmrAutomatic
            // 
            this.tmrAutomatic.Interval = 2000;
            // 
            // btnDropOffE1
            // 
            this.btnDropOffE1.AnimationCurtainEnabled = false;
            this.btnDropOffE1.AnimationRippleEnabled = true;
            this.btnDropOffE1.BackColor = Color.FromArgb(104, 104, 104);
            this.btnDropOffE1.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnDropOffE1.BorderWidth = 3;
            this.btnDropOffE1.Dock = DockStyle.Fill;
            this.btnDropOffE1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDropOffE1.ForeColor = Color.White;
            this.btnDropOffE1.ImagePadding = new Padding(5);
            this.btnDropOffE1.Location = new Point(421, 578);
            this.btnDropOffE1.Name = "btnDropOffE1";
            this.btnDropOffE1.Size = new Size(87, 90);
            this.btnDropOffE1.TabIndex = 40;
            this.btnDropOffE1.Text = "Drop Off";
            this.btnDropOffE1.TextAligmentHorisontal = StringAlignment.Center;
            this.btnDropOffE1.TextAligmentVertical = StringAlignment.Center;
            this.btnDropOffE1.Click += new EventHandler(this.btnDropOffE1_Click);
            // 
            // btnVacuumE1
            // 
            this.btnVacuumE1.AnimationCurtainEnabled = false;
            this.btnVacuumE1.AnimationRippleEnabled = true;
            this.btnVacuumE1.BackColor = Color.FromArgb(104, 104, 104);
            this.btnVacuumE1.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnVacuumE1.BorderWidth = 3;
            this.btnVacuumE1.Dock = DockStyle.Fill;
            this.btnVacuumE1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuumE1.ForeColor = Color.White;
            this.btnVacuumE1.ImagePadding = new Padding(5);
            this.btnVacuumE1.Location = new Point(328, 578);
            this.btnVacuumE1.Name = "btnVacuumE1";
            this.btnVacuumE1.Size = new Size(87, 90);
            this.btnVacuumE1.TabIndex = 41;
            this.btnVacuumE1.Text = "vacuum";
            this.btnVacuumE1.TextAligmentHorisontal = StringAlignment.Center;
            this.btnVacuumE1.TextAligmentVertical = StringAlignment.Center;
            this.btnVacuumE1.Click += new EventHandler(this.btnVacuumE1_Click);
            // 
            // Recb_Expert
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_RecbExpert);
            this.Name = "Recb_Expert";
            this.Size = new Size(1166, 671);
            this.Load += new EventHandler(this.Recb_Expert_Load);
            this.VisibleChanged += new EventHandler(this.Recb_Expert_VisibleChanged);
            this.Resize += new EventHandler(this.Recb_Expert_Resize);
            this.tl_RecbExpert.ResumeLayout(false);
            this.tl_RecbExpert.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
