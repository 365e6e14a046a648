/*
 * Shows a wizard summary page: a row of mode buttons over a single cell of tl_Summary that holds
 * one child summary view at a time. A button click removes the current child and builds a new one,
 * chosen by the mode, devType and the wizard's MasterType; UpdateView then highlights the matching
 * button. Load translates the texts, sets which buttons show, subscribes to the wizard's update
 * request and opens the communication module view. Each time the control becomes visible again it
 * rebuilds the current view. The button row shows only when more than one mode was passed to
 * AddShowSummaryModes and expert fine tuning is off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Utility;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Languages;
using CALDEREN.Enums;


namespace CALDEREN.Wizard
{
    public partial class Wizard_Summary : UserControl, ILanguageChangable
    {
        #region Variables
        /// <summary>
        /// Instances come from GetInstance; the wizard interface supplies MasterType, the active
        /// device and the update request event that this control subscribes to.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        languages lang = languages.GetInstance();
        #endregion Variables

        #region EnumsAndConstants
        /// <summary>
        /// The value 4 is unused. The order here differs from the column order of the buttons, so
        /// neither can be used as an index into the other.
        /// </summary>
        public enum ESummaryMode
        {
            none = -1,
            table = 0,
            tia = 1,
            ixbeza = 2,
            twincat2 = 3,            
            communication_modul = 5,
            ur = 6
        }
        /// <summary>
        /// The cell that holds the child view: row 2 is the 90% row under the title (row 0, 50 px)
        /// and the button row (row 1). RemoveAndDestroyControl and every Add use this same pair, so
        /// changing it in one place alone would leave old views behind.
        /// </summary>
        public const int viewColumn = 0;
        public const int viewRow = 2;
        #endregion EnumsAndConstants

        #region SelectSummaryMode
        /// <summary>
        /// Starts at none, so the first click on any button builds a view. The click handlers
        /// compare against it so that clicking the active button does not rebuild anything.
        /// </summary>
        private ESummaryMode summaryShowMode = ESummaryMode.none;
        /// <summary>
        /// Only Count and Contains read this list. Fewer than two entries keeps the button row
        /// hidden.
        /// </summary>
        public List<ESummaryMode> listSummaryShowModes = new List<ESummaryMode>();
        #endregion SelectSummaryMode

        /// <summary>
        /// Passed to the table view. The values GALDELIA_ECBPi and GALDELIA_ECBPMi select the pump
        /// variants instead of the gripper variants.
        /// </summary>
        public CALDEREN.Enums.E_DEVICE devType = CALDEREN.Enums.E_DEVICE.NONE;

        public Wizard_Summary()
        {
            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            this.Disposed += (s, e) => this._wInterface.onUpdateRequestEvent -= new WizardInterface.EventSomethigChanged(onUpdateRequest);
        }

        #region LanguageInterface
        /// <summary>
        /// Sets the two texts that have keys, then forwards the call to every ILanguageChangable in
        /// three collections: the direct children, the tl_Summary cells (which include the current
        /// child view) and the button row. Invalidate makes each changed control repaint with its
        /// new text.
        /// </summary>
        public void ChangeFormLanguage()
        {
            // Hier kommt dann die Sprachumstellung fuer das Form hin   
            btnTable.Text = lang.GetText("localisetiontext_Table"); 
            //Button Beschriftung

            lblSummaryTitle.Text = lang.GetText("localisetiontext_SUMMARY");

            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
            foreach (Control c in tl_Summary.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
            foreach (Control c in tl_SummaryButtons.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

        }
        #endregion LanguageInterface

        /// <summary>
        /// Replaces the list rather than appending to it. Duplicates are stored as given, so
        /// [table, table] gives Count 2 and still makes the button row visible.
        /// </summary>
        public void AddShowSummaryModes(ESummaryMode[] modes)
        {
            listSummaryShowModes.Clear();
            foreach (ESummaryMode m in modes)
            {
                this.listSummaryShowModes.Add(m);
            }
        }

        /// <summary>
        /// The button whose mode equals summaryShowMode gets clrOn and all others get clrStandart.
        /// With none, every button stays standard.
        /// </summary>
        private void UpdateView()
        {
            btnComModul.BorderColor = summaryShowMode == ESummaryMode.communication_modul ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnURRobot.BorderColor = summaryShowMode == ESummaryMode.ur ? LayoutConstants.clrOn : LayoutConstants.clrStandart;            
            btnTable.BorderColor = summaryShowMode == ESummaryMode.table ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnSiemensTIA.BorderColor = summaryShowMode == ESummaryMode.tia ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnBeckhoffTC2.BorderColor = summaryShowMode == ESummaryMode.twincat2 ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnIxbeza.BorderColor = summaryShowMode == ESummaryMode.ixbeza ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
        }
        private void btnSmartComModul_Click(object sender, EventArgs e)
        {
            if (summaryShowMode == ESummaryMode.communication_modul) return;
            this.CreateCommunicationModuleView();
        }

        private void btnTable_Click(object sender, EventArgs e)
        {
            if (summaryShowMode == ESummaryMode.table) return;
            CreateTableView();
        }

        private void btnSiemensTIA_Click(object sender, EventArgs e)
        {
            if (summaryShowMode == ESummaryMode.tia) return;
            CreateTiaView();
        }
        private void btnBeckhoffTC2_Click(object sender, EventArgs e)
        {
            if (summaryShowMode == ESummaryMode.twincat2) return;
            CreateTwinCat2View();
        }

        private void btnURRobot_Click(object sender, EventArgs e)
        {
            if (summaryShowMode == ESummaryMode.ur) return;
            CreateURView();
        }

        private void btnIxbeza_Click(object sender, EventArgs e)
        {
            if (summaryShowMode == ESummaryMode.ixbeza) return;
            CreateIxbezaView();
        }

        /// <summary>
        /// Empties the view cell before a new child is added, so the cell never holds two views. A
        /// new helper instance is made on each call.
        /// </summary>
        private void RemoveAndDestroyControl()
        {
            ControlsUtilityFunktions cuf = new ControlsUtilityFunktions();
            cuf.RemoveAndDestroyControlFromTablelayoutPanel(this.tl_Summary, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
        }
        private void CreateTableView()
        {
            RemoveAndDestroyControl();


            {
                // devType is copied before the view is added, so the table sees the device type
                // from the start.
                Wizard_Summary_Table summaryTable = new Wizard_Summary_Table();
                summaryTable.Name = "summary_table";
                summaryTable.Dock = DockStyle.Fill;
                summaryTable.devType = this.devType;
                tl_Summary.Controls.Add(summaryTable, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
            }

            summaryShowMode = ESummaryMode.table;
            this.UpdateView();
        }

        private void CreateTiaView()
        {
            RemoveAndDestroyControl();

            // For these two device types the cell stays empty after the removal above, yet the
            // mode and the button highlight still switch to tia. The Ixbeza, UR and TwinCat2
            // builders below follow the same pattern.
            if (this.devType == E_DEVICE.GALDELIA_ECBPi || this.devType == E_DEVICE.GALDELIA_ECBPMi)
            {

            }
            else { 
            Wizard_Gripper_Summary_Tia summaryTia = new Wizard_Gripper_Summary_Tia();
            summaryTia.Name = "summary_tia";
            summaryTia.Dock = DockStyle.Fill;
            tl_Summary.Controls.Add(summaryTia, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
            }

            summaryShowMode = ESummaryMode.tia;
            this.UpdateView();
        }
        private void CreateIxbezaView()
        {
            RemoveAndDestroyControl();

            if (this.devType == E_DEVICE.GALDELIA_ECBPi || this.devType == E_DEVICE.GALDELIA_ECBPMi)
            {

            }
            else { 
            Wizard_Gripper_Summary_Ixbeza summaryIxbeza = new Wizard_Gripper_Summary_Ixbeza();
            summaryIxbeza.Name = "summary_ixbeza";
            summaryIxbeza.Dock = DockStyle.Fill;
            tl_Summary.Controls.Add(summaryIxbeza, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
            }
        
            summaryShowMode = ESummaryMode.ixbeza;
            this.UpdateView();
        }

        private void CreateURView()
        {
            RemoveAndDestroyControl();

            if (this.devType == E_DEVICE.GALDELIA_ECBPi || this.devType == E_DEVICE.GALDELIA_ECBPMi)
            {

            }
            else { 
            Wizard_Gripper_Summary_URRobot summ = new Wizard_Gripper_Summary_URRobot();
            summ.Name = "summary_ixbeza";
            summ.Dock = DockStyle.Fill;
            tl_Summary.Controls.Add(summ, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
            }

            summaryShowMode = ESummaryMode.ur;
            this.UpdateView();
        }


        private void CreateTwinCat2View()
        {
            RemoveAndDestroyControl();

            if (this.devType == E_DEVICE.GALDELIA_ECBPi || this.devType == E_DEVICE.GALDELIA_ECBPMi)
            {

            }
            else { 
            Wizard_Gripper_Summary_TwinnCat2 summaryTwinCat2 = new Wizard_Gripper_Summary_TwinnCat2();
            summaryTwinCat2.Name = "summary_twincat2";
            summaryTwinCat2.Dock = DockStyle.Fill;
            tl_Summary.Controls.Add(summaryTwinCat2, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
            }

            summaryShowMode = ESummaryMode.twincat2;
            this.UpdateView();
        }

        #region ComModul
        /// <summary>
        /// A UDP master gets the SCM view. Any other master type gets a PB1 view, in the pump
        /// variant for the two GALDELIA device types and the gripper variant for the rest.
        /// </summary>
        private void CreateCommunicationModuleView()
        {
            RemoveAndDestroyControl();

            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                Wizard_Summary_Scm summaryScm = new Wizard_Summary_Scm();
                summaryScm.Name = "summary_scm";
                summaryScm.Dock = DockStyle.Fill;
                // FillSummaryScm is called after the Add, on the child found by the name set
                // above. If that name no longer matches, the as-cast yields null and the call
                // throws.
                tl_Summary.Controls.Add(summaryScm, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);

                (tl_Summary.Controls["summary_scm"] as Wizard_Summary_Scm).FillSummaryScm();
            }
            else
            {
                if (this.devType == E_DEVICE.GALDELIA_ECBPi || this.devType == E_DEVICE.GALDELIA_ECBPMi)
                {
                    Wizard_Pump_Summary_PB1 sum = new Wizard_Pump_Summary_PB1();
                    sum.Name = "summary_pb1";
                    sum.Dock = DockStyle.Fill;
                    tl_Summary.Controls.Add(sum, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
                }
                else
                {
                    Wizard_Gripper_Summary_PB1 summaryPb1 = new Wizard_Gripper_Summary_PB1();
                    summaryPb1.Name = "summary_pb1";
                    summaryPb1.Dock = DockStyle.Fill;
                    tl_Summary.Controls.Add(summaryPb1, Wizard_Summary.viewColumn, Wizard_Summary.viewRow);
                }
            }
            summaryShowMode = ESummaryMode.communication_modul;
            this.UpdateView();
        }

        /// <summary>
        /// Only these four modes are rebuilt. For ixbeza, ur and none the cell keeps whatever it
        /// holds.
        /// </summary>
        private void RecreateView()
        {
            switch (this.summaryShowMode)
            {
                case ESummaryMode.communication_modul:
                    CreateCommunicationModuleView();
                    break;
                case ESummaryMode.table:
                    CreateTableView();
                    break;
                case ESummaryMode.tia:
                    CreateTiaView();
                    break;
                case ESummaryMode.twincat2:
                    CreateTwinCat2View();
                    break;

            }
        }
        #endregion ComModul

        /// <summary>
        /// The order matters: texts first, then button visibility. Ixbeza and UR are then hidden
        /// even if they are listed. A later SetVisibleModes from VisibleChanged can show them again
        /// when they are in the list.
        /// </summary>
        private void Wizard_Summary_Load(object sender, EventArgs e)
        {
            this.ChangeFormLanguage();

            this.SetVisibleModes();
            btnIxbeza.Visible = btnURRobot.Visible = false;

            // Only without expert fine tuning is the label set by master type, SCM for UDP and PB1
            // otherwise. ChangeFormLanguage never touches this button, so otherwise it keeps the
            // designer text.
            if (!this.ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                if (this._wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                    this.btnComModul.Text = "SCM";
                else
                    this.btnComModul.Text = "PB1";
            }

            this.UpdateFineTuningView();
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_PROFILES dt = this._wInterface.actDevInterface.GetDeviceProfile();
                // The title is shown only for pump and RECB profiles. Every other profile hides
                // it.
                lblSummaryTitle.Visible = dt == E_DEVICE_PROFILES.PUMP_PI || dt == E_DEVICE_PROFILES.PUMP_PMI || dt == E_DEVICE_PROFILES.RECB_1C || dt == E_DEVICE_PROFILES.RECB_2C ? true : false;
                // Only the two gripping profiles trigger the PDU item configuration on the gripper
                // interface.
                if(dt == E_DEVICE_PROFILES.ADVANCED_GRIPPING || dt == E_DEVICE_PROFILES.BASIC_GRIPPING)
                this._gripperInterface.ConfigOfListOfPduItems();
            }

            // Subscribed once per Load and removed when the control is disposed.
            this._wInterface.onUpdateRequestEvent += new WizardInterface.EventSomethigChanged(onUpdateRequest);

            // Load always ends in the communication module view, so summaryShowMode is
            // communication_modul once Load is done.
            this.CreateCommunicationModuleView();
        }

        /// <summary>
        /// Both parameters are ignored. Any update request only re-evaluates whether the button row
        /// is shown.
        /// </summary>
        private void onUpdateRequest(int param1, int param2 = 0)
        {
            this.UpdateFineTuningView();
        }

        /// <summary>
        /// With fewer than two modes, or with expert fine tuning on, button visibility is left as
        /// it was. UpdateFineTuningView hides the whole row in those same cases.
        /// </summary>
        private void SetVisibleModes()
        {
            if (this.listSummaryShowModes.Count > 1 && !ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                this.btnComModul.Visible = this.listSummaryShowModes.Contains(ESummaryMode.communication_modul);
                this.btnTable.Visible = this.listSummaryShowModes.Contains(ESummaryMode.table);
                this.btnSiemensTIA.Visible = this.listSummaryShowModes.Contains(ESummaryMode.tia);
                this.btnBeckhoffTC2.Visible = this.listSummaryShowModes.Contains(ESummaryMode.twincat2);
                this.btnURRobot.Visible = this.listSummaryShowModes.Contains(ESummaryMode.ur);
                this.btnIxbeza.Visible = this.listSummaryShowModes.Contains(ESummaryMode.ixbeza);
            }
        }

        /// <summary>
        /// Font size scales with client height against a 519 px reference. For example, height 555
        /// gives a ratio of about 1.069 and a 17.1 pt font. A client area of (0,0) returns early;
        /// otherwise the ratio would be 0.
        /// </summary>
        private void Wizard_Summary_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;
            float ratio = (float)(this.ClientSize.Height) / 519.0f;
            {
                float fontSize = 16f * ratio;
                Font newFont = ControlsUtilityFunktions.CreateNewFont(fontSize, 1, FontStyle.Regular);
                foreach (Control c in this.tl_SummaryButtons.Controls)
                {
                    if (c is ButtonWithLable)
                    {
                        (c as ButtonWithLable).Font = newFont;
                    }
                }
            }
            {
                // The title uses the same size as the buttons but in bold.
                float fontSize = 16f * ratio;
                Font newFont = ControlsUtilityFunktions.CreateNewFont(fontSize, 1, FontStyle.Bold);
                lblSummaryTitle.Font = newFont;
                
            }
        }

        /// <summary>
        /// Each time the control is shown, RecreateView builds a fresh child for the current mode,
        /// so state held in the old child is not kept. While disposing, it unsubscribes, destroys
        /// the child and empties the mode list.
        /// </summary>
        private void Wizard_Summary_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                this.SetVisibleModes();              

                this.RecreateView();
                this.UpdateFineTuningView();
            }
            if (this.Disposing)
            {
                this._wInterface.onUpdateRequestEvent -= new WizardInterface.EventSomethigChanged(onUpdateRequest);
                this.RemoveAndDestroyControl();
                this.listSummaryShowModes.Clear();
            }
        }

        /// <summary>
        /// Uses the same condition as SetVisibleModes: more than one mode and expert fine tuning
        /// off.
        /// </summary>
        public void UpdateFineTuningView()
        {
            if (this.listSummaryShowModes.Count > 1 && !ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
                this.tl_SummaryButtons.Visible = true;
            else this.tl_SummaryButtons.Visible = false;
        }
    }
}
