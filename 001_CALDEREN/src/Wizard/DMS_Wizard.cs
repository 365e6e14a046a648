/*
 * Hosts a device setup wizard as a tab control whose pages are built one at a time. On Load the
 * ordered page list is read from the DMS interface singleton into _Pages and only the first page
 * is built. NextStep builds the tab for the next _Pages entry just before moving the selection
 * onto it, so tab indices match _Pages indices, while PreviousStep only moves back over tabs that
 * already exist. The selection handler keeps stepNumber and the step label in step,
 * ChangeFormLanguage retitles every tab and passes the language change down to child controls, and
 * pages are torn down when VisibleChanged fires during disposal.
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
    public partial class DMS_Wizard : UserControl, IDevicesWizards, ILanguageChangable
    {
        /// <summary>
        /// Shared singletons: HMI_Master is set on the communication module interface on load and
        /// when leaving the first page; the DMS interface supplies the device name, the page list
        /// and SetCSC.
        /// </summary>
        private SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private DMS_Interface _dms_interface = DMS_Interface.GetInstance();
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

        #region public UI functions

        public DMS_Wizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update user controll view
        /// </summary>
        public void UpdateView()
        {
            // SelectedIndex -1 means no tab is selected, so SelectedTab would be null and is not
            // refreshed.
            if (this.tabWizardPages != null)
            {
                if (this.tabWizardPages.TabPages.Count > 0)
                {
                    if (this.tabWizardPages.SelectedIndex != -1)
                        this.tabWizardPages.SelectedTab.Refresh();
                }
            }
        }

        /// <summary>
        /// Index of the last step, e.g. 6 pages give 5; an empty list gives -1.
        /// </summary>
        public int GetStepCounter()
        {
            return _Pages.Count - 1;
        }
        /// <summary>
        /// Wizard next step
        /// </summary>
        public void NextStep()
        {
            if (this.tabWizardPages != null)
            {
                // IsTabToShow returns true here, so the loop condition is false and the body runs
                // once per call.
                do
                {
                    // The next page is built before the increment so the selection lands on an
                    // existing tab: on tab 0 with 3 pages, _Pages[1] becomes tab 1, then
                    // SelectedIndex becomes 1. On a revisit LoadPage finds the name already
                    // present and adds nothing.
                    int actualIndex = this.tabWizardPages.SelectedIndex;
                    if (_Pages.Count > actualIndex + 1)
                    {
                        LoadPage(_Pages[actualIndex + 1]);
                    }

                    if (actualIndex < this.tabWizardPages.TabCount)
                    {
                        this.tabWizardPages.SelectedIndex++;
                    }

                    // Leaving the first page sets HMI_Master again.
                    if (actualIndex == 0)
                    {
                        _scm_interface.HMI_Master = true;
                    }
                }
                while (this.tabWizardPages.SelectedTab != null && !IsTabToShow(this.tabWizardPages.SelectedTab.Name) && this.tabWizardPages.SelectedIndex < this.tabWizardPages.TabCount);
            }
        }
        /// <summary>
        /// Wizard previous step
        /// </summary>
        public void PreviousStep()
        {
            if (this.tabWizardPages != null)
            {
                do
                {
                    int actualIndex = this.tabWizardPages.SelectedIndex;
                    // On the first tab the index stays 0; tabs are kept, so stepping forward again
                    // reuses them.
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
            lblDeviceName.Text = _dms_interface.sDeviceName;

            foreach (TabPage Page in tabWizardPages.TabPages)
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
            if (this.tabWizardPages.TabPages.Count > 0)
            {
                if (this.tabWizardPages.SelectedTab != null)
                    lblStepName.Text = this.tabWizardPages.SelectedTab.Text;
            }
        }

        private void ChangeTabPageTexts(TabPage page)
        {
            // Tab pages are looked up by Name, which LoadPage sets to the E_WIZARD_PAGES member
            // name, so the title can be derived from it.
            tabWizardPages.TabPages[page.Name].Text = GetTabLocalizationText(page.Name);

            foreach (Control c in page.Controls)
            {
                if (c is ILanguageChangable)
                    (c as ILanguageChangable).ChangeFormLanguage();

                c.Invalidate();
            }
            tabWizardPages.TabPages[page.Name].Invalidate();
        }

        private string GetTabLocalizationText(string pageName)
        {
            // Enum.Parse throws ArgumentException for a name that is no E_WIZARD_PAGES member;
            // members without a case below get an empty title.
            E_WIZARD_PAGES pageEnum = (E_WIZARD_PAGES)Enum.Parse(typeof(E_WIZARD_PAGES), pageName);
            switch (pageEnum)
            {
                case (E_WIZARD_PAGES.dms_gain_offset):
                    return lang.GetText("localisetiontext_WIZARD_SIGNAL_CONDITION");
                case (E_WIZARD_PAGES.dms_lut_config):
                    return lang.GetText("localisetiontext_WIZARD_LOOKUP_TABLE");
                case (E_WIZARD_PAGES.dms_limits_units_scale):
                    return lang.GetText("localisetiontext_WIZARD_SIGNAL_LIMITER");
                case (E_WIZARD_PAGES.dms_ssc11):
                    // Both switching-mode pages share one localized text and differ only in the
                    // channel prefix.
                    return "SSC1.1 " + lang.GetText("localisetiontext_WIZARD_SWITCHING_MODES");
                case (E_WIZARD_PAGES.dms_ssc12):
                    return "SSC1.2 " + lang.GetText("localisetiontext_WIZARD_SWITCHING_MODES");
                case (E_WIZARD_PAGES.dms_summary):
                    return lang.GetText("localisetiontext_SUMMARY");
                default:
                    return "";
            }
        }

        private void LoadPage(E_WIZARD_PAGES page)
        {
            // The page is created before the duplicate check; when a tab of that name exists, or
            // the enum member has no case, it is never added.
            TabPage tp = new TabPage();
            tp.BackColor = Color.FromArgb(56, 56, 56);
            tp.Name = page.ToString();
            if (tabWizardPages.TabPages[tp.Name] == null)
            {
                tp.Text = GetTabLocalizationText(tp.Name);
                switch (page)
                {
                    case E_WIZARD_PAGES.dms_gain_offset:
                        tp.Controls.Add(new Wizard_DMS_GainOffset()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.dms_lut_config:
                        Wizard_DMS_LUTs wDmsLut = new Wizard_DMS_LUTs()
                        {
                            Dock = DockStyle.Fill,
                        };
                        // The LUT page's HMI-in-progress notifications are passed on through this
                        // control's own onSetHmiInProgress event.
                        wDmsLut.onSetHmiInProgress += new Wizard_DMS_LUTs.EventSetHmiInProgeress(OnSetHmiInProgress);
                        tp.Controls.Add(wDmsLut);
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.dms_limits_units_scale:
                        tp.Controls.Add(new Wizard_DMS_Limits()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.dms_ssc11:
                        // Both channel pages use one control type, told apart by iSscActiveNum 1
                        // or 2; FillControls runs only after the control is on the page and is
                        // found by the Name given here.
                        Wizard_DMS_Mode WDmsSsc1 = new Wizard_DMS_Mode()
                        {
                            Dock = DockStyle.Fill,
                            Name = "ssc1",
                            iSscActiveNum = 1,
                        };
                        tp.Controls.Add(WDmsSsc1);
                        (tp.Controls["ssc1"] as Wizard_DMS_Mode).FillControls();
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.dms_ssc12:
                        Wizard_DMS_Mode WDmsSsc2 = new Wizard_DMS_Mode()
                        {
                            Dock = DockStyle.Fill,
                            Name = "ssc2",
                            iSscActiveNum = 2,
                        };
                        tp.Controls.Add(WDmsSsc2);
                        (tp.Controls["ssc2"] as Wizard_DMS_Mode).FillControls();
                        tabWizardPages.TabPages.Add(tp);
                        break;

                    case E_WIZARD_PAGES.dms_summary:
                        tp.Controls.Add(new Wizard_DMS_Summary()
                        {
                            Dock = DockStyle.Fill
                        });
                        tabWizardPages.TabPages.Add(tp);
                        break;
                    default:
                        break;
                }
            }
        }

        public delegate void EventSetHmiInProgeress(bool set);
        public event EventSetHmiInProgeress onSetHmiInProgress;

        /// <summary>
        /// Re-raises the LUT page's notification; without subscribers it does nothing.
        /// </summary>
        private void OnSetHmiInProgress(bool set)
        {
            if (onSetHmiInProgress != null)
            {
                onSetHmiInProgress(set);
            }
        }

        /// <summary>
        /// Every page counts as shown, so the navigation loops never skip a tab.
        /// </summary>
        private bool IsTabToShow(string tabname)
        {
            return true;
        }
        #endregion

        #region Private UI functions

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

        /// <summary>
        /// Create DMS wizard to configurate device
        /// </summary>
        private void CreateDeviceWizard()
        {
            // The list is appended to _Pages, so _Pages must be cleared before this is called, as
            // Load does.
            List<E_WIZARD_PAGES> pageList = _dms_interface.GetWizardPagesList();

            lblDeviceName.Text = _dms_interface.sDeviceName;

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
            if (stepNumber != -1)
                lblStepName.Text = this.tabWizardPages.SelectedTab.Text;
        }

        /// <summary>
        /// The tab control stays hidden while the first page is built and the device is prepared,
        /// then is shown.
        /// </summary>
        private void DMS_Wizard_Load(object sender, EventArgs e)
        {
            this.tabWizardPages.Visible = false;
            stepNumber = 0;
            _Pages.Clear();
            _scm_interface.HMI_Master = true;
            CreateDeviceWizard();
            _dms_interface.SetCSC(false);
            this.tabWizardPages.Visible = true;
        }

        /// <summary>
        /// A zero client size is skipped so no zero-size font is made.
        /// </summary>
        private void DMS_Wizard_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;

            int value_left = 30;
            // Font size scales with height against a 584-pixel reference: height 584 gives 16,
            // height 292 gives 8.
            float ratio = (float)this.ClientSize.Height / 584;
            float size = 16 * ratio;
            Font f = ControlsUtilityFunktions.CreateNewFont(size, 1f, FontStyle.Bold);

            lblStepName.Top = lblDeviceName.Top = 0;
            lblDeviceName.Left = value_left;
            // The step label starts 30 px plus a quarter of the width from the left: width 800
            // gives 230.
            lblStepName.Left = value_left + (int)((float)this.ClientRectangle.Width * 0.25f);
            lblStepName.Font = f;
            lblDeviceName.Font = f;
        }


        /// <summary>
        /// VisibleChanged raised while the control is disposing is the hook for tearing down the
        /// pages and the tab control.
        /// </summary>
        private void DMS_Wizard_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                RemoveAllPages();
                this.tabWizardPages.Dispose();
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
        #endregion        
    }
}
