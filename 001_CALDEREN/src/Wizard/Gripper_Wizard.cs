/*
 * Hosts the gripper setup wizard as a tab control whose pages are built one at a time from the
 * list the gripper interface singleton provides. On Load the first page is built and the control
 * subscribes to onStartNewWorkPieceSettings, which tears all pages down and rebuilds the wizard
 * from a fresh list; the subscription is removed again on disposal. NextStep builds the tab for
 * the next _Pages entry before selecting it and, when IsTabToShow rejects the result, keeps going,
 * so gripping_force is stepped over when the current device mode handles a position workpiece.
 * UpdateView refreshes the selected page, updates the summary's fine-tuning view when the expert
 * setting has changed, and reports a device state change on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Gripper_Wizard : UserControl, IDevicesWizards, ILanguageChangable
    {
        /// <summary>
        /// Shared singletons: the wizard interface gets default PDU values, the gripper interface
        /// supplies pages, names and device modes, and the communication module interface gets
        /// HMI_Master.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        #region Attribute
        /// <summary>
        /// Index of the selected tab, kept by CreateDeviceWizard and
        /// tabWizardPages_SelectedIndexChanged; -1 means no tab is selected.
        /// </summary>
        public int stepNumber { get; set; }
        /// <summary>
        /// Ordered pages of the wizard; only the entries up to the furthest step reached have a
        /// TabPage.
        /// </summary>
        private List<E_WIZARD_PAGES> _Pages = new List<E_WIZARD_PAGES>();

        languages lang = languages.GetInstance();
        /// <summary>
        /// Last seen expert fine-tuning setting as a short; -1 until the constructor reads the
        /// current value.
        /// </summary>
        private short last_fTuning_state = -1;

        #endregion

        #region public UI functions
        /// <summary>
        /// Gripper settings wizard init.
        /// </summary>
        public Gripper_Wizard()
        {
            InitializeComponent();
            this.tabWizardPages.Visible = false;
            this.DoubleBuffered(true);
            // Seeding the cache here means UpdateView redraws the summary only after the setting
            // changes during the control's life.
            last_fTuning_state = Convert.ToInt16(ProgrammSettingsUtil.ProgSettings.expert_fine_tunung);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onStartNewWorkPieceSettings -= new Interfaces.Gripper_Interface.EventSomethigChanged(OnStartNewWPSettings);
        }

        /// <summary>
        /// Update user controll view
        /// </summary>
        public void UpdateView()
        {
            if (this.tabWizardPages != null)
            {
                if (this.tabWizardPages.SelectedIndex != -1)
                {
                    this.tabWizardPages.SelectedTab.Refresh();

                    // Only the summary page carries a control named Wizard_Summary_Control, so the
                    // fine-tuning check runs only while that page is selected.
                    if (this.tabWizardPages.TabPages[this.tabWizardPages.SelectedIndex].Controls["Wizard_Summary_Control"] != null)
                    {
                        short newState = Convert.ToInt16(ProgrammSettingsUtil.ProgSettings.expert_fine_tunung);
                        if (last_fTuning_state != newState)
                        {
                            (this.tabWizardPages.TabPages[this.tabWizardPages.SelectedIndex].Controls["Wizard_Summary_Control"] as Wizard_Summary).UpdateFineTuningView();
                            last_fTuning_state = newState;
                        }
                    }
                }
            }
            // Reports a device state change on every call, whether or not a tab is selected.
            _gripperInterface.SetDeviceStateChanged(0, 0);
        }

        /// <summary>
        /// Index of the last step, e.g. 9 pages give 8; an empty list gives -1.
        /// </summary>
        public int GetStepCounter()
        {
            return _Pages.Count - 1;
        }
        /// <summary>
        /// Gripper settings next step
        /// </summary>
        public void NextStep()
        {
            if (this.tabWizardPages != null)
            {
                do
                {
                    // The next page is built before the increment so the selection lands on an
                    // existing tab; on a revisit LoadPage finds the name already present and adds
                    // nothing.
                    int actualIndex = this.tabWizardPages.SelectedIndex;
                    if (_Pages.Count > actualIndex + 1)
                    {
                        LoadPage(_Pages[actualIndex + 1]);
                    }

                    if (actualIndex < this.tabWizardPages.TabCount)
                    {
                        this.tabWizardPages.SelectedIndex++;
                    }

                    // Leaving the first page resets the PDU defaults and sets HMI_Master.
                    if (actualIndex == 0)
                    {
                        _wInterface.SetDefaultPduValues(0);
                        _scm_interface.HMI_Master = true;
                    }                   
                }
                while (this.tabWizardPages.SelectedTab != null && !IsTabToShow(this.tabWizardPages.SelectedTab.Name) && this.tabWizardPages.SelectedIndex < this.tabWizardPages.TabCount);
            }
        }
        /// <summary>
        /// Gripper settings previous step
        /// </summary>
        public void PreviousStep()
        {
            if (this.tabWizardPages != null)
            {
                do
                {
                    int actualIndex = this.tabWizardPages.SelectedIndex;
                    // Moving back also passes over hidden tabs but stops at index 0 even when that
                    // tab is hidden.
                    if (actualIndex > 0)
                        this.tabWizardPages.SelectedIndex--;                  
                }
                while (this.tabWizardPages.SelectedTab != null && !IsTabToShow(this.tabWizardPages.SelectedTab.Name) && this.tabWizardPages.SelectedIndex > 0);
            }
        }

        /// <summary>
        /// Change UI form language
        /// </summary>
        public void ChangeFormLanguage()
        {
            // The device label is the localized gripper word followed by the device name, as
            // CreateDeviceWizard sets it.
            lblDeviceName.Text = lang.GetText("localisetiontext_GRIPPER") + " " + _gripperInterface.sDeviceName;
            foreach(TabPage Page in tabWizardPages.TabPages)
            {
                ChangeTabPageTexts(Page);
            }

            // Only direct children are reached here; the controls inside each tab page are handled
            // by ChangeTabPageTexts.
            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            // The step label follows the retitled selected tab.
            if (this.tabWizardPages.SelectedTab != null)
                lblStepName.Text = this.tabWizardPages.SelectedTab.Text;
        }        

        private void ChangeTabPageTexts(TabPage page)
        {
            // Tab pages are looked up by Name, which LoadPage sets to the E_WIZARD_PAGES member
            // name.
            tabWizardPages.TabPages[page.Name].Text = GetTabLocalizationText(page.Name);

            foreach (Control c in page.Controls)
            {
                if (c is ILanguageChangable)
                    (c as ILanguageChangable).ChangeFormLanguage();

                c.Invalidate();
            }
            tabWizardPages.TabPages[page.Name].Invalidate();
        }
        #endregion

        #region Private UI functions

        /// <summary>
        /// The tab control stays hidden while the first page is built, then is shown.
        /// </summary>
        private void Gripper_Wizard_Load(object sender, EventArgs e)
        {
            this.tabWizardPages.Visible = false;
            stepNumber = 0;
            _Pages.Clear();
            _scm_interface.HMI_Master = true;
            CreateDeviceWizard();
            this.tabWizardPages.Visible = true;

            // Subscribed only after the first build, so a new workpiece notification always finds
            // a built wizard to replace.
            _gripperInterface.onStartNewWorkPieceSettings += new Interfaces.Gripper_Interface.EventSomethigChanged(OnStartNewWPSettings);            
        }


        /// <summary>
        /// Both parameters are ignored; the wizard is rebuilt from scratch. RemoveAllPages empties
        /// _Pages first, which CreateDeviceWizard needs because it appends the new list.
        /// </summary>
        private void OnStartNewWPSettings(int param1, int param2 = 0)
        {
            this.tabWizardPages.Visible = false;
            RemoveAllPages();
            CreateDeviceWizard();
            this.tabWizardPages.Visible = true;
        }

        /// <summary>
        /// Cresate Gripper settings wizard to configurate device
        /// </summary>
        private void CreateDeviceWizard()
        {
            List<E_WIZARD_PAGES> pageList = _gripperInterface.GetWizardPagesList();

            lblDeviceName.Text = lang.GetText("localisetiontext_GRIPPER") + " " + _gripperInterface.sDeviceName;

            // Existing tabs are dropped before the first page of the new list is built.
            this.tabWizardPages.TabPages.Clear();
            if (pageList.Count > 0)
            {
                foreach (E_WIZARD_PAGES page in pageList)
                {
                    _Pages.Add(page);
                }

                LoadPage(_Pages[0]);
            }
            // stepNumber stays -1 when no tab ends up selected, and the step label then keeps its
            // old text.
            this.tabWizardPages.SelectedIndex = 0;
            stepNumber = this.tabWizardPages.SelectedIndex;
            if( stepNumber != -1)
                lblStepName.Text = this.tabWizardPages.SelectedTab.Text;
        }

        private string GetTabLocalizationText(string pageName)
        {
            // Enum.Parse throws ArgumentException for a name that is no E_WIZARD_PAGES member;
            // members without a case below get an empty title.
            E_WIZARD_PAGES pageEnum = (E_WIZARD_PAGES)Enum.Parse(typeof(E_WIZARD_PAGES), pageName);
            switch (pageEnum)
            {
                case (E_WIZARD_PAGES.g_start):
                    return lang.GetText("localisetiontext_BASIC_DEFINITION");
                case (E_WIZARD_PAGES.g_profil):
                    return lang.GetText("localisetiontext_GRASPING_MODE");
                case (E_WIZARD_PAGES.workpiece_properties):
                    return lang.GetText("localisetiontext_WORKPIECE_PROPERTIES");
                case (E_WIZARD_PAGES.position_tolerance):
                    return lang.GetText("localisetiontext_WORKPIECE_TOLERANCE");
                case (E_WIZARD_PAGES.base_pos_jog):
                    return lang.GetText("localisetiontext_DISSTANCE_TO_WORKPIECE");
                case (E_WIZARD_PAGES.teach_pos_jog):
                    return lang.GetText("localisetiontext_WORKPIECE_POSITION");
                case (E_WIZARD_PAGES.gripping_force):
                    return lang.GetText("localisetiontext_GRASPING_POWER");
                case (E_WIZARD_PAGES.gripping_velocity):
                    return lang.GetText("localisetiontext_GRASPING_SPEED");
                case (E_WIZARD_PAGES.summary):
                    return lang.GetText("localisetiontext_SUMMARY");
                default:
                    return "";
            }
        }           

        private void LoadPage(E_WIZARD_PAGES page)
        {
            // The page is created before the duplicate check; when a tab of that name exists, or
            // the member builds no page, it is never added.
            TabPage tp = new TabPage();
            tp.Name = page.ToString();
            if (tabWizardPages.TabPages[tp.Name] == null)
            {
                tp.Text = GetTabLocalizationText(tp.Name);
                switch (page)
                {
                    case E_WIZARD_PAGES.g_start:
                        tp.Controls.Add(new Wizard_Gripper_Start()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.g_profil:
                        tp.Controls.Add(new Wizard_Gripper_DeviceMode()
                        {
                            Dock = DockStyle.Fill
                        });                        
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    // workpiece_properties builds no page, so no tab is added for it.
                    case E_WIZARD_PAGES.workpiece_properties:
                        break;
                    
                    case E_WIZARD_PAGES.position_tolerance:
                        tp.Controls.Add(new Wizard_Gripper_WpTolerance()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.base_pos_jog:
                        tp.Controls.Add(new Wizard_Gripper_DistanceToWp()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.teach_pos_jog:
                        
                        tp.Controls.Add(new Wizard_Gripper_WpPosition()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.gripping_force:
                        tp.Controls.Add(new Wizard_Gripper_GraspingPower()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.gripping_velocity:
                        tp.Controls.Add(new Wizard_Gripper_GraspingSpeed()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.summary:

                        // The summary control is named so UpdateView can find it; its device type
                        // is the gripper interface's iDevice cast to E_DEVICE.
                        Wizard_Summary wSummary = new Wizard_Summary()
                        {
                            Dock = DockStyle.Fill,
                            devType = (E_DEVICE)_gripperInterface.iDevice,
                            Name = "Wizard_Summary_Control"
                        };

                        // The summary shows four modes, passed in this order.
                        Wizard_Summary.ESummaryMode[] modes = new Wizard_Summary.ESummaryMode[] { Wizard_Summary.ESummaryMode.communication_modul, Wizard_Summary.ESummaryMode.table, Wizard_Summary.ESummaryMode.tia, Wizard_Summary.ESummaryMode.twincat2 };
                        wSummary.AddShowSummaryModes(modes);

                        tp.Controls.Add(wSummary);
                        tabWizardPages.TabPages.Add(tp);
                        break;
                    default:
                        break;
                }
            }
        }

        private void tabWizardPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During clearing or removal SelectedIndex can be -1; that case is ignored so
            // SelectedTab is not read while null.
            if (this.tabWizardPages.SelectedIndex > -1)
            {
                stepNumber = this.tabWizardPages.SelectedIndex;
                lblStepName.Text = this.tabWizardPages.SelectedTab.Text;
            }
        }

        private bool IsTabToShow(string tabname)
        {
            // The current device mode is looked up from its byte; when none matches, every tab is
            // shown.
            Gripper_Interface.DevMode temp = _gripperInterface.SearchDevModeInTheList(_gripperInterface.byteDeviceMode);
            if (temp != null)
            {
                // For a POSITION workpiece only the gripping_force tab is hidden.
                if(temp.iWorkpieceType == Gripper_Interface.DevMode.EWorkpieceType.POSITION)
                    if (tabname.Equals("gripping_force"))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// _Pages is emptied and every tab page with its child controls is removed and disposed;
        /// ToList copies each collection so removing controls does not change the one being
        /// enumerated.
        /// </summary>
        private void RemoveAllPages()
        {
            _Pages.Clear();
            foreach (TabPage tp in tabWizardPages.TabPages.Cast<TabPage>().ToList())
            {
                foreach (Control c in tp.Controls.Cast<Control>().ToList())
                {
                    tp.Controls.Remove(c);
                    foreach (Control c1 in c.Controls)
                    {
                        foreach (Control c2 in c.Controls)
                        {
                            c2.Dispose();
                        }
                        c1.Dispose();
                    }
                    c.Dispose();
                }
                tp.Dispose();
            }
        }

        private void Gripper_Wizard_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in Load.
                _gripperInterface.onStartNewWorkPieceSettings -= new Interfaces.Gripper_Interface.EventSomethigChanged(OnStartNewWPSettings);
                RemoveAllPages();
                this.tabWizardPages.Dispose();
            }
        }

        private void Gripper_Wizard_Resize(object sender, EventArgs e)
        {
            // A zero client size is skipped so no zero-size font is made.
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;

            int value_left = 30;
            // Font size scales with height against a 584-pixel reference: height 584 gives 16,
            // height 438 gives 12.
            float ratio = (float)this.ClientSize.Height / 584;
            float size = 16 * ratio;
            Font f = ControlsUtilityFunktions.CreateNewFont(size, 1f, FontStyle.Bold);

            lblStepName.Top = lblDeviceName.Top = 0;
            lblDeviceName.Left = value_left;
            // The step label starts 30 px plus a quarter of the width from the left: width 859
            // gives 30 + 214 = 244.
            lblStepName.Left = value_left + (int)((float)this.ClientRectangle.Width * 0.25f);
            lblStepName.Font = f;
            lblDeviceName.Font = f;
        }

        #endregion
    }
}
