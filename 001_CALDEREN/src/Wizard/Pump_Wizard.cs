/*
 * Runs a four-step pump vacuum wizard as a tab control inside a user control, loading pages one at
 * a time as the user moves forward. Load and the start-new-workpiece event both rebuild the step
 * list in _Pages through CreateDeviceWizard, which creates only the first tab. NextStep then adds
 * each later tab just before selecting it, so tab indexes and _Pages indexes stay aligned. Both
 * triggers set the IO-Link master flag on the shared module interface. On disposal the control
 * unsubscribes, tears down its pages and calls InitPumpForGuide on the pump interface.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Languages;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Pump_Wizard : UserControl, IDevicesWizards, ILanguageChangable
    {
        Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        /// <summary>
        /// Holds the full planned step order, while the tab control holds only the pages loaded so
        /// far, always a prefix of this list.
        /// </summary>
        private List<E_WIZARD_PAGES> _Pages = new List<E_WIZARD_PAGES>();
        languages lang = languages.GetInstance();
        /// <summary>
        /// Mirrors the selected tab index and is reset to 0 on each rebuild.
        /// </summary>
        public int stepNumber { get; set; }

		public Pump_Wizard()
        {
            InitializeComponent();
            tabWizardPages.Visible = false;
            this.DoubleBuffered = true;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _pumpInterface.onStartNewWorkPieceSettings -= OnStartNewWPSettings;
        }
		public void UpdateView()
        {
            if (tabWizardPages != null)
            {
                if (tabWizardPages.SelectedIndex != -1)
                    tabWizardPages.SelectedTab.Refresh();
            }
        }
        /// <summary>
        /// With the four pump steps this returns 3, the index of the last step; with no steps it
        /// returns -1.
        /// </summary>
        public int GetStepCounter()
        {
            return _Pages.Count - 1;
        }
        public void NextStep()
        {
            if(tabWizardPages != null)
            {
                bool b;
                // IsTabToShow returns true for every name, so b ends false and the loop body runs
                // once per call.
                do
                {
                    int index = tabWizardPages.SelectedIndex;
                    // Loads the following page on demand. From index 0 with one tab loaded, the
                    // setting page becomes tab 1 before the selection moves to it.
                    if (_Pages.Count > index + 1)
                    {
                        LoadPage(_Pages[index + 1]);
                    }
                    if (index < tabWizardPages.TabCount)
                    {
                        tabWizardPages.SelectedIndex++;
                    }
                    // Leaving the first page re-asserts master mode, as Load does.
                    if (index == 0)
                    {
                        //IO-Link Master aktivieren
                        _scm_interface.HMI_Master = true;
                    }
                    b = (tabWizardPages.SelectedTab != null) && (IsTabToShow(tabWizardPages.SelectedTab.Name) == false) && (tabWizardPages.SelectedIndex < tabWizardPages.TabCount);
                } while (b);             
            }
        }

        public void PreviousStep()
        {
            if (tabWizardPages != null)
            {
                bool b;
                do
                {
                    int index = tabWizardPages.SelectedIndex;
                    // Earlier pages stay loaded, so stepping back and then forward again finds
                    // them by name in LoadPage and adds no duplicate tab.
                    if (index > 0)
                        tabWizardPages.SelectedIndex--;
                    b = (tabWizardPages.SelectedTab != null) && (IsTabToShow(tabWizardPages.SelectedTab.Name) == false) && (tabWizardPages.SelectedIndex > 0);
                } while (b);      
            }
        }

        private bool IsTabToShow(string tabname)
        {
            return true;
        }

        public void ChangeFormLanguage()
        {
            // Updates the controls on every tab, loaded or not yet visible, and then the direct
            // children of this control.
            foreach (TabPage page in tabWizardPages.TabPages)
            {
                ChangeTabPageTexts(page);
            }
            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        private void ChangeTabPageTexts(TabPage page)
        {
            foreach (Control ctrl in page.Controls)
            {
                if (ctrl is ILanguageChangable) (ctrl as ILanguageChangable).ChangeFormLanguage();
                ctrl.Invalidate();
            }
            tabWizardPages.TabPages[page.Name].Invalidate();
        }

        private void Pump_Wizard_Load(object sender, EventArgs e)
        {
            tabWizardPages.Visible = false;
            stepNumber = 0;
            // CreateDeviceWizard appends to _Pages without clearing it, so the list must be
            // emptied first or it would grow to eight steps.
            _Pages.Clear();
            //IO-Link Master aktivieren
            _scm_interface.HMI_Master = true;
            CreateDeviceWizard();
            tabWizardPages.Visible = true;

            // Subscribed only after the first build, so a rebuild request can only act on an
            // already created wizard.
            _pumpInterface.onStartNewWorkPieceSettings += OnStartNewWPSettings;
        }

        private void OnStartNewWPSettings()
        {
            tabWizardPages.Visible = false;
            // RemoveAllPages also empties _Pages, which CreateDeviceWizard needs before it appends
            // the steps again.
            RemoveAllPages();
            CreateDeviceWizard();
            tabWizardPages.Visible = true;
        }

        /// <summary>
        /// baut den Device Wizard auf.
        /// </summary>
        private void CreateDeviceWizard()
        {
            List<E_WIZARD_PAGES> Pages = new List<E_WIZARD_PAGES>()
            {
                E_WIZARD_PAGES.pump_vacuum_on,
                E_WIZARD_PAGES.pump_vacuum_setting,
                E_WIZARD_PAGES.pump_vacuum_off,
                E_WIZARD_PAGES.pump_vacuum_summary,
            };

            // Only the first step gets a tab here; NextStep loads the rest in order.
            tabWizardPages.TabPages.Clear();
            if (Pages.Count > 0)
            {
                foreach (E_WIZARD_PAGES page in Pages)
                {
                    _Pages.Add(page);
                }
                LoadPage(_Pages[0]);
            }
            // Forces the wizard back to the first step and resets stepNumber to match.
            tabWizardPages.SelectedIndex = 0;
            stepNumber = tabWizardPages.SelectedIndex;
        }

        /// <summary>
        /// läd die angeforderte Page in den TabControl
        /// </summary>
        private void LoadPage(E_WIZARD_PAGES page)
        {
            TabPage tabPage = new TabPage();
            tabPage.Name = page.ToString();
            // The tab name is the enum name, and the TabPages string indexer returns null when no
            // tab has that name, so a page already loaded is never added twice.
            if (tabWizardPages.TabPages[tabPage.Name] == null)
            {
                switch (page)
                {
                    case E_WIZARD_PAGES.pump_vacuum_on:  // Vakuum einschalten
                        tabPage.Controls.Add(new Wizard_Pump_Vacuum_On() { Dock = DockStyle.Fill });
                        tabWizardPages.TabPages.Add(tabPage);
                        break;
                    case E_WIZARD_PAGES.pump_vacuum_setting: // Vakuum wählen
                        tabPage.Controls.Add(new Wizard_Pump_Vacuum_setup() { Dock = DockStyle.Fill });
                        tabWizardPages.TabPages.Add(tabPage);
                        break;
                    case E_WIZARD_PAGES.pump_vacuum_off: // Vakuum ausschalten
                        tabPage.Controls.Add(new Wizard_Pump_DropOff() { Dock = DockStyle.Fill });
                        tabWizardPages.TabPages.Add(tabPage);
                        break;
                    case E_WIZARD_PAGES.pump_vacuum_summary: // Zusammenfassung
                        // The summary page is the only one given a device type from the pump
                        // interface and two summary modes.
                        Wizard_Summary summ = new Wizard_Summary() { Dock = DockStyle.Fill, devType = _pumpInterface.GetDeviceIdMasked()}; 
                        Wizard_Summary.ESummaryMode[] summaries = new Wizard_Summary.ESummaryMode[] { Wizard_Summary.ESummaryMode.communication_modul, Wizard_Summary.ESummaryMode.table};
                        summ.AddShowSummaryModes(summaries);
                        tabPage.Controls.Add(summ);
                        tabWizardPages.TabPages.Add(tabPage);
                        break;
                }
            }
        }

        private void tabWizardPages_SelectedIndexChanged(object sender, EventArgs e)
        {
			// SelectedIndex is -1 while the tab control is empty, for example during a rebuild;
			// stepNumber keeps its last value then.
			if(tabWizardPages.SelectedIndex > -1)
			{
                stepNumber = tabWizardPages.SelectedIndex;
            }
        }

        private void RemoveAllPages()
        {
            _Pages.Clear();           
            // Both collections are copied to lists first because removing or disposing controls
            // changes the live collections being walked.
            foreach (TabPage tabPage in tabWizardPages.TabPages.Cast<TabPage>().ToList())
            {
                foreach (Control outerControl in tabPage.Controls.Cast<Control>().ToList())
                {
                    tabPage.Controls.Remove(outerControl);
                    foreach (Control innerControl in outerControl.Controls)
                    {
                        foreach (Control deepInnerControl in outerControl.Controls)
                        {
                            deepInnerControl.Dispose();
                        }
                        innerControl.Dispose();
                    }
                    outerControl.Dispose();
                }
                tabPage.Dispose();
            }
        }

        private void Pump_Wizard_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0))  // minimized
            {
            }
        }

        private void Pump_Wizard_VisibleChanged(object sender, EventArgs e)
        {
            if(Visible && !Disposing)
            {
            }
            // This branch runs only while the control is being disposed.
            if(Disposing)
            {
                // Unsubscribing before the teardown keeps a rebuild request from creating pages on
                // the tab control that is about to be disposed.
                _pumpInterface.onStartNewWorkPieceSettings -= OnStartNewWPSettings;
                RemoveAllPages();
                tabWizardPages.Dispose();
                _pumpInterface.InitPumpForGuide();
            }
        }
    }
}
