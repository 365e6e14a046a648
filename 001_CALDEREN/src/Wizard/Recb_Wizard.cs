/*
 * Hosts a step-by-step setup wizard for a vacuum device inside a tab control, building tab pages
 * on demand. CreateDeviceWizard writes the page sequence into _Pages, which depends on the device
 * profile. It then loads only the first page. NextStep creates the following tab through LoadPage
 * just before selecting it, and PreviousStep only moves back over tabs that already exist. A
 * page's own control can shorten the sequence while it is being loaded. When the control is
 * loaded, and again on each new work-piece-settings event from the shared Recb interface, the
 * wizard is rebuilt from scratch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public class Recb_Wizard : UserControl, IDevicesWizards, ILanguageChangable
    {
        /// <summary>
        /// Both interfaces come from GetInstance, so they are shared with the rest of the program;
        /// HMI_Master and the guide circle set here are seen there too.
        /// </summary>
        private readonly Interfaces.Recb_Interface _recbInterface = Interfaces.Recb_Interface.GetInstance();
        private readonly SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private TabPageWithoutIndex tabWizardPages;

        //Page-List
        public int stepNumber { get; set; }
        /// <summary>
        /// Ordered page sequence for the current profile; index i in this list is meant to match
        /// tab index i, because tabs are only ever appended in this order.
        /// </summary>
        private readonly List<E_WIZARD_PAGES> _Pages = new List<E_WIZARD_PAGES>();
        private languages lang = languages.GetInstance();
        private IContainer components = null;

        public Recb_Wizard()
        {
            InitializeComponent();
            ControlExtensions.DoubleBuffered(this, true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _recbInterface.onStartNewWorkPieceSettings -= OnStartNewWPSettings;
        }

        /// <summary>
        /// Redraws only the visible tab; a SelectedIndex of -1 means no tab is selected, so nothing
        /// is refreshed.
        /// </summary>
        public void UpdateView()
        {
            if (tabWizardPages != null)
            {
                if (tabWizardPages.SelectedIndex != -1)
                    tabWizardPages.SelectedTab.Refresh();
            }
        }

        /// <summary>
        /// Index of the last page: 7 pages for a plain profile give 6, and the 11 pages of RECB_2C
        /// give 10.
        /// </summary>
        public int GetStepCounter()
        {
            return _Pages.Count - 1;
        }

        /// <summary>
        /// Loads the next page in _Pages and then selects it, so a tab always exists before its
        /// index is reached. For example, from index 0 with 7 pages, _Pages[1]
        /// (recb_vacuum_setting) is added as tab 1 and selected. IsTabToShow returns true for every
        /// name, so the loop body runs once per call.
        /// </summary>
        public void NextStep()
        {
            if(tabWizardPages != null)
            {
                do
                {
                    int act = tabWizardPages.SelectedIndex;
                    if (_Pages.Count > act + 1)
                    {
                        // LoadPage returns early if a tab with that name already exists, so moving
                        // forward again after going back does not duplicate tabs.
                        LoadPage(_Pages[act+1]);
                    }
                    if(act < tabWizardPages.TabCount)
                    {
                        tabWizardPages.SelectedIndex++; 
                    }
                    // Leaving the first page marks the HMI as master on the shared interface.
                    if(act == 0)
                    {
                        _scm_interface.HMI_Master = true;
                    }
                }
                while (tabWizardPages.SelectedTab != null && IsTabToShow(tabWizardPages.SelectedTab.Name) == false 
                    && tabWizardPages.SelectedIndex < tabWizardPages.TabCount);
            }
        }

        /// <summary>
        /// Moves back one tab and stops at index 0; no pages are created or removed here.
        /// </summary>
        public void PreviousStep()
        {
            if(tabWizardPages != null)
            {
                do
                {
                    int act = tabWizardPages.SelectedIndex;
                    if (act > 0)
                        tabWizardPages.SelectedIndex--;
                }
                while (tabWizardPages.SelectedTab != null && IsTabToShow(tabWizardPages.SelectedTab.Name) == false 
                    && tabWizardPages.SelectedIndex > 0);
            }
        }

        private bool IsTabToShow(string tabname)
        {
            return true;
        }

        /// <summary>
        /// Passes the language change to the controls on each tab page, then to those direct
        /// children of the wizard that implement ILanguageChangable.
        /// </summary>
        public void ChangeFormLanguage()
        {
            //Children
            foreach (TabPage tpage in tabWizardPages.TabPages)
            {
                ChangeTabPageTexts(tpage);
            }

            //Here no childs, this-itself
            foreach (Control c in this.Controls)
            {
                if(c is ILanguageChangable)
                {
                    ((c as ILanguageChangable)).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Every child control is invalidated, whether or not it changed its language; the page is
        /// then looked up by its name, which is the enum name given in LoadPage.
        /// </summary>
        private void ChangeTabPageTexts(TabPage page)
        {
            //Childs
            foreach (Control c in page.Controls)
            {
                if (c is ILanguageChangable)
                    (c as ILanguageChangable).ChangeFormLanguage();
                c.Invalidate();
            }
            //Update
            tabWizardPages.TabPages[page.Name].Invalidate();
        }

        /// <summary>
        /// Resets the step counter and the page list before building, because CreateDeviceWizard
        /// appends to _Pages rather than replacing it.
        /// </summary>
        private void Recb_Wizard_Load(object sender, EventArgs e)
        {

            stepNumber = 0;
            _Pages.Clear();
            //HMI is Master on wizzard or not?
            _scm_interface.HMI_Master = true;
            CreateDeviceWizard();

            // This handler is removed again when the control is disposed.
            _recbInterface.onStartNewWorkPieceSettings += OnStartNewWPSettings;
        }

        /// <summary>
        /// Clears both the list and the tabs before rebuilding; without RemoveAllPages, _Pages
        /// would keep the old sequence and the new one would be appended after it.
        /// </summary>
        private void OnStartNewWPSettings()
        {
            //Pages löschen
            RemoveAllPages();
            ///Generate LayoutControls
            CreateDeviceWizard();
        }

        /// <summary>
        /// The base sequence has six pages. RECB_2C appends four ej2 pages, and the summary always
        /// comes last, giving 7 or 11 entries in total.
        /// </summary>
        private void CreateDeviceWizard()
        {
            List<E_WIZARD_PAGES> pages = new List<E_WIZARD_PAGES>
            {
                E_WIZARD_PAGES.recb_vacuum_on,
                E_WIZARD_PAGES.recb_vacuum_setting,
                E_WIZARD_PAGES.recb_vacuum_off,
                E_WIZARD_PAGES.recb_vacuum_on_CM_Autoset,
                E_WIZARD_PAGES.recb_vacuum_off_CM_Autoset,
                E_WIZARD_PAGES.recb_vacuum_blowoff_setting
            };
            if(_recbInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_2C)
            {
                pages.AddRange(new List<E_WIZARD_PAGES>
                {
                    E_WIZARD_PAGES.recb_vacuum_on_ej2,
                    E_WIZARD_PAGES.recb_vacuum_setting_ej2,
                    E_WIZARD_PAGES.recb_vacuum_off_ej2,
                    E_WIZARD_PAGES.recb_vacuum_blowoff_setting_ej2
                });
            }
            pages.AddRange(new List<E_WIZARD_PAGES>
                {
                E_WIZARD_PAGES.recb_vacuum_summary
                });

            // Any existing tabs are dropped here, but _Pages is not cleared; callers must clear it
            // first.
            tabWizardPages.TabPages.Clear();
            if (pages.Count > 0)
            {
                //Liste holen
                foreach (E_WIZARD_PAGES item in pages)
                {
                    _Pages.Add(item);
                }
                //Aktuelle Tabpage anzeigen
                LoadPage(_Pages[0]);
            }
            //Wizardanzeige auf erste Seite setzen
            this.tabWizardPages.SelectedIndex = 0;
            //Stepcounter zurücksetzen
            stepNumber = this.tabWizardPages.SelectedIndex;
        }

        /// <summary>
        /// Removing entries shifts the later indices in _Pages down. The tabs that follow then line
        /// up with the shorter sequence, as long as this runs before those pages are loaded.
        /// </summary>
        private void Remove_CM_Autoset_Pages()
        {
            _Pages.Remove(E_WIZARD_PAGES.recb_vacuum_on_CM_Autoset);
            _Pages.Remove(E_WIZARD_PAGES.recb_vacuum_off_CM_Autoset);
        }

        /// <summary>
        /// Creates one tab named after the enum value, sets which guide circle is active on the
        /// interface (0 or 1), and adds the page's control docked to fill the tab.
        /// </summary>
        private void LoadPage(E_WIZARD_PAGES page)
        {
            TabPage pg = new TabPage();
            pg.Name = page.ToString();
            // A page that is already present is not built again, and the guide circle is not
            // touched.
            if (tabWizardPages.TabPages[pg.Name] != null) return;
            switch (page)
            {
                case E_WIZARD_PAGES.recb_vacuum_on:
                    _recbInterface.SetActiveGuideCircle(0);
                    Recb_Vacuum_On vacuum_on = new Recb_Vacuum_On();
                    vacuum_on.Dock = DockStyle.Fill;
                    vacuum_on.Name = "ctrl_stp_vacuum_on";
                    vacuum_on.CM_Autoset_FormMode = false;
                    Console.WriteLine("LoadPage CM_Autoset_FormMode = false");
                    pg.Controls.Add(vacuum_on);
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_setting:
                    _recbInterface.SetActiveGuideCircle(0);
                    Recb_Vacuum_setup ctrl_stp_vacuum_setup = new Recb_Vacuum_setup();
                    ctrl_stp_vacuum_setup.Dock = DockStyle.Fill;
                    ctrl_stp_vacuum_setup.Name = "ctrl_stp_vacuum_setup";
                    pg.Controls.Add(ctrl_stp_vacuum_setup);
                    // The setup control is read back by name right after it is added. If it
                    // reports vacuumMorethen750, both CM_Autoset pages are dropped from the
                    // sequence before NextStep can load them.
                    if ((pg.Controls["ctrl_stp_vacuum_setup"]as Recb_Vacuum_setup).vacuumMorethen750  == true)
                    {
                        Remove_CM_Autoset_Pages();
                    }
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_off:
                    _recbInterface.SetActiveGuideCircle(0);
                    Recb_DropOff vacuum_off = new Recb_DropOff();
                    vacuum_off.Dock = DockStyle.Fill;

                    // The drop-off page switches to CM_Autoset form mode only when the CM_Autoset
                    // pages were removed by the setting step, so that mode is still covered on
                    // this page.
                    if(!_Pages.Contains(E_WIZARD_PAGES.recb_vacuum_on_CM_Autoset))
                    {
                        vacuum_off.CM_Autoset_FormMode = true;
                        Console.WriteLine("LoadPage CM_Autoset_FormMode = true");
                    }
                    else
                    {
                        vacuum_off.CM_Autoset_FormMode = false;
                        Console.WriteLine("LoadPage CM_Autoset_FormMode = false");
                    }

                    pg.Controls.Add(vacuum_off);
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_blowoff_setting:
                    _recbInterface.SetActiveGuideCircle(0);
                    Recb_BlowOff blowoff_ajustment = new Recb_BlowOff();
                    blowoff_ajustment.Dock = DockStyle.Fill;
                    pg.Controls.Add(blowoff_ajustment);
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_on_ej2:
                    _recbInterface.SetActiveGuideCircle(1);
                    Recb_Vacuum_On vacuum_on_ej2 = new Recb_Vacuum_On();
                    vacuum_on_ej2.Dock = DockStyle.Fill;
                    pg.Controls.Add(vacuum_on_ej2);
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_setting_ej2:
                    break;

                case E_WIZARD_PAGES.recb_vacuum_off_ej2:
                    break;

                case E_WIZARD_PAGES.recb_vacuum_blowoff_setting_ej2:
                    break;

                // The CM_Autoset variant reuses the vacuum-on control with form mode on and the
                // over-750 flag forced to false.
                case E_WIZARD_PAGES.recb_vacuum_on_CM_Autoset:
                    _recbInterface.SetActiveGuideCircle(0);
                    Recb_Vacuum_On vacuum_on_CM_Autoset = new Recb_Vacuum_On();
                    vacuum_on_CM_Autoset.Dock = DockStyle.Fill;
                    vacuum_on_CM_Autoset.CM_Autoset_FormMode = true;
                    vacuum_on_CM_Autoset.vacuumMoreThen750 = false;
                    Console.WriteLine("LoadPage CM_Autoset_FormMode = true");
                    pg.Controls.Add(vacuum_on_CM_Autoset);
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_off_CM_Autoset:
                    _recbInterface.SetActiveGuideCircle(0);
                    Recb_DropOff vacuum_off_CM_Autoset = new Recb_DropOff();
                    vacuum_off_CM_Autoset.Dock = DockStyle.Fill;
                    vacuum_off_CM_Autoset.CM_Autoset_FormMode = true;

                    Console.WriteLine("LoadPage CM_Autoset_FormMode = true");
                    pg.Controls.Add(vacuum_off_CM_Autoset);
                    tabWizardPages.TabPages.Add(pg);
                    break;

                case E_WIZARD_PAGES.recb_vacuum_summary:
                    //Summary
                    Wizard_Summary sum = new Wizard_Summary();
                    sum.Dock = DockStyle.Fill;
                    // The summary receives the masked device id and only the communication-module
                    // mode, so only that data is shown.
                    sum.devType = _recbInterface.GetDeviceIdMasked();
                    //Hier alle relevanten DrawCanvasTypes übergeben,
                    //von denen Daten ausgegeben werden sollen.
                    Wizard_Summary.ESummaryMode[] modes =
                    {       
                    Wizard_Summary.ESummaryMode.communication_modul
                };
                    sum.AddShowSummaryModes(modes);
                    pg.Controls.Add(sum);
                    tabWizardPages.TabPages.Add(pg);
                    break;
            }
        }

        /// <summary>
        /// Keeps stepNumber equal to the selected tab; -1, which is reported for example when the
        /// tabs are cleared, is ignored so the last valid step is kept.
        /// </summary>
        private void tabWizardPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Aktuelle Seite merken für Button-Anzeige
            if (tabWizardPages.SelectedIndex > -1)
            {
                stepNumber = tabWizardPages.SelectedIndex;
            }
        }

        /// <summary>
        /// Snapshots taken with ToList let tabs and controls be removed or disposed while they are
        /// being iterated; the page list is cleared first so that no later lookup can reach the
        /// disposed tabs.
        /// </summary>
        private void RemoveAllPages()
        {
            _Pages.Clear(); //Liste leeren
            foreach (TabPage item in tabWizardPages.TabPages.Cast<TabPage>().ToList())
            {
                foreach (Control cnt in item.Controls.Cast<Control>().ToList())
                {
                    item.Controls.Remove(cnt);
                    //Child auch nochmal
                    foreach (Control cl in cnt.Controls)
                    {
                        foreach (Control gchild in cnt.Controls)
                        {
                            gchild.Dispose();
                        }
                        cl.Dispose();
                    }
                    cnt.Dispose();
                }
                item.Dispose();
            }
        }

        private void Recb_Wizard_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0))
            {
                //do nothing;
            }
        }

        /// <summary>
        /// The teardown runs only while the control is being disposed. It unsubscribes from the
        /// rebuild event, disposes every page and the tab control, and asks the interface to
        /// reinitialise its guide state.
        /// </summary>
        private void Recb_Wizard_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {

            }
            if (Disposing)
            {
                _recbInterface.onStartNewWorkPieceSettings -= OnStartNewWPSettings;
                RemoveAllPages();
                tabWizardPages.Dispose();
                _recbInterface.InitRecbForGuide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single tab control fills the wizard, and the Load, VisibleChanged,
        /// Resize and SelectedIndexChanged handlers are wired to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabWizardPages = new TabPageWithoutIndex();
            this.SuspendLayout();
            // 
            // tabWizardPages
            // 
            this.tabWizardPages.Dock = DockStyle.Fill;
            this.tabWizardPages.Location = new Point(0, 0);
            this.tabWizardPages.Margin = new Padding(0);
            this.tabWizardPages.Name = "tabWizardPages";
            this.tabWizardPages.Padding = new Point(0, 0);
            this.tabWizardPages.SelectedIndex = 0;
            this.tabWizardPages.Size = new Size(762, 531);
            this.tabWizardPages.TabIndex = 2;
            this.tabWizardPages.SelectedIndexChanged += new EventHandler(this.tabWizardPages_SelectedIndexChanged);
            // 
            // Recb_Wizard
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tabWizardPages);
            this.Name = "Recb_Wizard";
            this.Size = new Size(762, 531);
            this.Load += new EventHandler(this.Recb_Wizard_Load);
            this.VisibleChanged += new EventHandler(this.Recb_Wizard_VisibleChanged);
            this.Resize += new EventHandler(this.Recb_Wizard_Resize);
            this.ResumeLayout(false);
        }
    }
}
