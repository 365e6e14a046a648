/*
 * Hosts a set of expert sub-views for one device in a 12-column table, with a bottom row of
 * buttons that open and close them. The left half (columns 0–5) holds only the device view. The
 * right half (columns 6–11) holds one of config, ISDU, teach, LUT or MDC at a time. Each
 * right-half button first removes the other right-half views, then toggles its own. Sub-views are
 * looked up by Name in tl_DmsExpert.Controls, and ExpertActiveViewList records which ones are
 * open. UpdateView repaints the button borders from that list, from the CSC flag and from the
 * HMI_Master flag after every change. Load subscribes to the interface events, and disposal
 * unsubscribes them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Interfaces;
using CALDEREN.Wizard;
using CALDEREN.Layouts;
using CALDEREN.Constants;

#endregion

#pragma warning disable CA1416 // Windows-spezifische API nicht unter allen Plattformen gültig

namespace CALDEREN.Expert
{
    public partial class DMS_Expert : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Instances obtained through GetInstance; the CSC and service-view events are subscribed
        /// on two of them, so every subscription made here is also removed on disposal.
        /// </summary>
        private readonly Languages.languages _lang = Languages.languages.GetInstance();
        private readonly DMS_Interface dms_interface = DMS_Interface.GetInstance();
        private readonly WizardInterface _wInterface = WizardInterface.GetInstance();
        private readonly SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();

        /// <summary>
        /// Views that AddView has inserted and not yet removed. RemoveView ignores any view not
        /// listed here, and UpdateView colours each button border from it. AddView adds an entry
        /// only when it creates the control, not when the control already exists.
        /// </summary>
        private List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();

        /// <summary>
        /// Column layout across the 12 columns: config, ISDU, teach, LUT and MDC all start at
        /// column 6 and span 6 (6 + 6 = 12). Device starts at column 0 and spans 6, so the two
        /// halves never overlap.
        /// </summary>
        const int configColumn = 6;
        const int configColumnSpan = 6;

        const int deviceColumn = 0;
        const int deviceColumnSpan = 6;

        const int isduColumn = 6;
        const int isduColumnSpan = 6;

        /// <summary>
        /// MDC covers only rows 1–2 instead of the full rows 1–5.
        /// </summary>
        const int iMdcRowSpan = 2;

        /// <summary>
        /// Every sub-view is placed at row 1, below the device-name label in row 0. RemoveView uses
        /// this same row to find a control by its cell.
        /// </summary>
        private int iRow = 1;

        // MaxColSpan
        const int iMaxRowSpan = 5;
        const int iMaxColSpan = 11;

        /// <summary>
        /// True while CSC is shown as active. It is derived as the negation of IsMearsumetValues on
        /// Load and whenever the control becomes visible, and the CSC button flips it.
        /// </summary>
        private bool bCscState = false;

        #region Constructor

        public DMS_Expert()
        {
            // Removing a newly created delegate for the same method and target removes the
            // subscription added in Load, because delegates compare equal on method and target.
            InitializeComponent();

            this.DoubleBuffered = true;
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                dms_interface.onDmsCscChangeEvent -= new DMS_Interface.EventSomethigChanged(OnDmsCscChange);
                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);
            };
        }

        #endregion

        #region Private Events

        #region Load

        /// <summary>
        /// Runs the start-up order: localise texts, subscribe to interface events, read the CSC
        /// state, then paint the buttons with UpdateView.
        /// </summary>
        private void DMS_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // Event Registrieren
            dms_interface.onDmsCscChangeEvent += new DMS_Interface.EventSomethigChanged(OnDmsCscChange);
            _wInterface.onServiceViewClosedExternEvent += new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);

            bCscState = !dms_interface.IsMearsumetValues();

            UpdateView();
        }

        /// <summary>
        /// Repaints only while visible and not being disposed. It reuses the current bCscState
        /// rather than reading it again.
        /// </summary>
        private void OnDmsCscChange()
        {
            if ((this.Visible) && (!this.Disposing))
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Scales the button and label fonts in proportion to the control height, against a
        /// reference height of 584 pixels. For example, a height of 671 gives 671 / 584 ≈ 1.149, so
        /// the font size is 16 × 1.149 ≈ 18.4.
        /// </summary>
        private void DMS_Expert_Resize(object sender, EventArgs e)
        {
            // Avoids an exception on minimize.
            if (ClientSize == new Size(0, 0)) return;

            float w = ClientSize.Height / 584.0f;
            float fontSize = 16.0f * w;
            Font font = ControlsUtilityFunktions.CreateNewFont(fontSize, 1.0f, FontStyle.Regular);

            float fontSizeLabel = 16.0f * w;
            Font fontLabel = ControlsUtilityFunktions.CreateNewFont(fontSizeLabel, 1.0f, FontStyle.Regular);

            // Only direct children of the table are visited, so controls nested inside the hosted
            // sub-views keep their own fonts.
            foreach (Control item in tl_DmsExpert.Controls)
            {
                if (item is ButtonWithLable)
                {
                    (item as ButtonWithLable).Font = font;
                }

                if (item is Label)
                {
                    (item as Label).Font = fontLabel;
                }
            }
        }

        /// <summary>
        /// On becoming visible it re-reads the CSC state and repaints. While disposing, it
        /// unsubscribes from the interface events and removes and disposes every child of the
        /// table.
        /// </summary>
        private void DMS_Expert_VisibleChanged(object sender, EventArgs e)
        {
            if ((this.Visible) && (!this.Disposing))
            {
                bCscState = !dms_interface.IsMearsumetValues();

                UpdateView();
            }

            if ((this.Disposing))
            {
                // Event freigeben
                dms_interface.onDmsCscChangeEvent -= new DMS_Interface.EventSomethigChanged(OnDmsCscChange);
                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);

                // The ISDU container is disposed on its own before the general loop.
                if (tl_DmsExpert.Controls["expert_isdu"] != null)
                {
                    tl_DmsExpert.Controls["expert_isdu"].Dispose();
                }

                // The loop iterates over a copied list because removing items from Controls while
                // enumerating it directly would throw.
                foreach (Control item in tl_DmsExpert.Controls.Cast<Control>().ToList())
                {
                    tl_DmsExpert.Controls.Remove(item);
                    item.Dispose();
                }
            }
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Changes the Languages from all containing controls
        /// and every control that implements ILanguageChangable
        /// </summary>
        public void ChangeFormLanguage()
        {
            // eigene controls aktualisieren
            lblDeviceName.Text = dms_interface.sDeviceName;
            // Button captions come from language keys, so calling this again after a language
            // switch re-translates them.
            btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            btnDevice.Text = _lang.GetLanguageText("localisetiontext_button_DEVICE");
            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");
            btnConfig.Text = _lang.GetLanguageText("localisetiontext_button_config");
            btnTeach.Text = _lang.GetLanguageText("localisetiontext_button_teach");
            btnMDC.Text = _lang.GetLanguageText("localisetiontext_button_mdc");
            btnLut.Text = _lang.GetLanguageText("localisetiontext_button_lut");
            btnCSCactive.Text = _lang.GetLanguageText("localisetiontext_button_csc");

            // Sprache für alle vorhanden controls ändern
            foreach (Control item in this.Controls)
            {
                if (item is ILanguageChangable)
                {
                    (item as ILanguageChangable).ChangeFormLanguage();
                    item.Invalidate();
                }
            }

            foreach (Control item in tl_DmsExpert.Controls)
            {
                if (item is ILanguageChangable)
                {
                    (item as ILanguageChangable).ChangeFormLanguage();
                    item.Invalidate();
                }
            }

        }

        /// <summary>
        /// Creates Device Serach View
        /// </summary>
        public void FillDmsExpert()
        {
            // Public entry point that resets the panel to the device and config views.
            CreateDeviceExpert();
        }

        /// <summary>
        /// Every interface event and every button calls this methode
        /// </summary>
        public void UpdateView()
        {
            // Green/standard borders mark which views are open in ExpertActiveViewList. For
            // example, with device and config open, only those two buttons get clrOn.
            lblDeviceName.Text = dms_interface.sDeviceName;

            btnDevice.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.device) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnConfig.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.config) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnTeach.BorderColor =ExpertActiveViewList.Contains(E_EXPERTVIEWS.teach) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            btnLut.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.lut) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnMDC.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.mdc) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            // The plug border shows HMI_Master as clrOn when true and clrWrong when false, rather
            // than the standard colour.
            btnPlug.BorderColor = _scm_interface.HMI_Master ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
            btnCSCactive.BorderColor = bCscState ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            // View auf Master anpassen.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                btnTeach.Enabled = btnConfig.Enabled = _scm_interface.HMI_Master;
            else
            {
                btnPlug.Visible = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the device object overview view
        /// </summary>
        private void CreateDeviceExpert()
        {

            // Clears the list before re-adding, so only the views added below count as open.
            ExpertActiveViewList.Clear();
            AddView(E_EXPERTVIEWS.device);
            AddView(E_EXPERTVIEWS.config);
            UpdateView();


            // Gives focus to the device view if it exists.
            if (tl_DmsExpert.Controls["expert_device"] != null)
                tl_DmsExpert.Controls["expert_device"].Select();
        }

        /// <summary>
        /// Add Vies depending on E_EXPERTVIEWS
        /// </summary>
        /// <param name="_view"></param>
        private void AddView(E_EXPERTVIEWS _view)
        {
            // Each case creates its control only if no control with that name exists yet, and
            // records the view in the list at that moment. It then reapplies the column and row
            // spans on every call. For example, config lands at column 6, row 1, spanning 6
            // columns × 5 rows.
            switch (_view)
            {
                case E_EXPERTVIEWS.device:
                    if (tl_DmsExpert.Controls[key: "expert_device"] == null)
                    {
                        Expert_DMS_Device expert_DMS_Device = new Expert_DMS_Device()
                        {
                            Name = "expert_device",
                            Dock = DockStyle.Fill,
                        };
                        tl_DmsExpert.Controls.Add(expert_DMS_Device, deviceColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_DmsExpert.SetColumnSpan(tl_DmsExpert.Controls["expert_device"], deviceColumnSpan);
                    tl_DmsExpert.SetRowSpan(tl_DmsExpert.Controls["expert_device"], iMaxRowSpan);
                    break;
                case E_EXPERTVIEWS.config:
                    if (tl_DmsExpert.Controls["expert_config"] == null)
                    {
                        // Config is created hidden, filled through FillControls, and only then
                        // made visible. It is refilled every time AddView(config) runs.
                        Expert_DMS_Config expert_DMS_Config = new Expert_DMS_Config
                        {
                            Name = "expert_config",
                            Dock = DockStyle.Fill,
                            Visible = false,
                        };
                        tl_DmsExpert.Controls.Add(expert_DMS_Config, configColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_DmsExpert.SetColumnSpan(tl_DmsExpert.Controls["expert_config"], configColumnSpan);
                    tl_DmsExpert.SetRowSpan(tl_DmsExpert.Controls["expert_config"], iMaxRowSpan);
                    (tl_DmsExpert.Controls["expert_config"] as Expert_DMS_Config).FillControls();
                    (tl_DmsExpert.Controls["expert_config"] as Expert_DMS_Config).Visible = true;
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (tl_DmsExpert.Controls["expert_isdu"] == null)
                    {
                        ISDU_Container iSDU_Container = new ISDU_Container()
                        {
                            Name = "expert_isdu",
                            Dock = DockStyle.Fill,
                        };

                        tl_DmsExpert.Controls.Add(iSDU_Container, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_DmsExpert.SetColumnSpan(tl_DmsExpert.Controls["expert_isdu"], isduColumnSpan);
                    tl_DmsExpert.SetRowSpan(tl_DmsExpert.Controls["expert_isdu"], iMaxRowSpan);
                    (tl_DmsExpert.Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(dms_interface);

                    break;
                case E_EXPERTVIEWS.teach:
                    if (tl_DmsExpert.Controls["expert_teach"] == null)
                    {
                        Expert_DMS_Teaching expert_DMS_Teaching = new Expert_DMS_Teaching
                        {
                            Name = "expert_teach",
                            Dock = DockStyle.Fill,
                        };
                        // Teach, LUT and MDC reuse the ISDU column and span, so they occupy the
                        // same right-half cell.
                        tl_DmsExpert.Controls.Add(expert_DMS_Teaching, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_DmsExpert.SetColumnSpan(tl_DmsExpert.Controls["expert_teach"], isduColumnSpan);
                    tl_DmsExpert.SetRowSpan(tl_DmsExpert.Controls["expert_teach"], iMaxRowSpan);
                    break;
                case E_EXPERTVIEWS.lut:
                    if (tl_DmsExpert.Controls["expert_lut"] == null)
                    {
                        Wizard_DMS_LUTs expert_DMS_LUT = new Wizard_DMS_LUTs
                        {
                            Name = "expert_lut",
                            Dock = DockStyle.Fill,
                        };
                        tl_DmsExpert.Controls.Add(expert_DMS_LUT, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_DmsExpert.SetColumnSpan(tl_DmsExpert.Controls["expert_lut"], isduColumnSpan);
                    tl_DmsExpert.SetRowSpan(tl_DmsExpert.Controls["expert_lut"], iMaxRowSpan);
                    break;
                case E_EXPERTVIEWS.mdc:
                    if (tl_DmsExpert.Controls["expert_mdc"] == null)
                    {
                        Expert_DMS_MDC expert_DMS_MDC = new Expert_DMS_MDC
                        {
                            Name = "expert_mdc",
                            Dock = DockStyle.Fill,
                        };
                        tl_DmsExpert.Controls.Add(expert_DMS_MDC, isduColumn, iRow);
                        ExpertActiveViewList.Add(_view);
                    }
                    tl_DmsExpert.SetColumnSpan(tl_DmsExpert.Controls["expert_mdc"], isduColumnSpan);
                    // MDC uses iMdcRowSpan, covering rows 1–2 only.
                    tl_DmsExpert.SetRowSpan(tl_DmsExpert.Controls["expert_mdc"], iMdcRowSpan);
                    break;
            }
        }

        #endregion

        #region ExpertView Buttonevents
        /// <summary>
        /// Flips HMI_Master. UpdateView then recolours the plug border and, on a UDP master,
        /// enables or disables the teach and config buttons.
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

        #region Device Navigation
        /// <summary>
        /// Right-half toggle pattern, shared by the config, teach, LUT and MDC handlers: close the
        /// other right-half views, then open or close this one. For example, with config open, one
        /// ISDU click removes config and adds ISDU. A second click removes ISDU and leaves the
        /// right half empty.
        /// </summary>
        private void btnIsdu_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.config);
            RemoveView(E_EXPERTVIEWS.lut);
            RemoveView(E_EXPERTVIEWS.teach);
            RemoveView(E_EXPERTVIEWS.mdc);
            tl_DmsExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                RemoveView(E_EXPERTVIEWS.isdu);
            }
            else
                AddView(E_EXPERTVIEWS.isdu);

            UpdateView();
        }

        /// <summary>
        /// Maps a view to its column and removes whatever control sits at that column and iRow.
        /// Because removal goes by cell position rather than by name, the right-half handlers close
        /// the other column-6 views first.
        /// </summary>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            int iColumn = -1;

            switch (view)
            {
                case E_EXPERTVIEWS.device:
                    iColumn = 0;
                    break;
                case E_EXPERTVIEWS.config:
                    iColumn = 6;
                    break;
                case E_EXPERTVIEWS.isdu:
                    iColumn = 6;
                    break;
                case E_EXPERTVIEWS.teach:
                    iColumn = 6;
                    break;
                case E_EXPERTVIEWS.lut:
                    iColumn = 6;
                    break;
                case E_EXPERTVIEWS.mdc:
                    iColumn = 6;
                    break;
                default:
                    break;
            }
            // An unmapped view leaves iColumn at -1, and a view not in the list is skipped, so the
            // call then does nothing.
            if (iColumn > -1 && ExpertActiveViewList.Contains(view))
            {
                ExpertActiveViewList.Remove(view);

                ControlsUtilityFunktions controlsUtilityFunktions = new ControlsUtilityFunktions();
                controlsUtilityFunktions.RemoveAndDestroyControlFromTablelayoutPanel(tl_DmsExpert, iColumn, iRow);
            }
        }

        /// <summary>
        /// Repaints, then unsubscribes itself, so only the first such event after Load is handled.
        /// Load is the only place that subscribes it.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(OnServiceViewClosedExtern);
        }

        private void lblDeviceName_MouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl + Shift + middle-click on the device name shows the device ID in a message box.
            if (((Control.ModifierKeys & Keys.Shift) == Keys.Shift) && ((Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                if (e.Button == MouseButtons.Middle)
                {
                    MessageBox.Show("Device ID is " + dms_interface.GetDeviceId().ToString(), "IO-Link Device ID");
                }
            }
        }

        /// <summary>
        /// Toggles the local flag and sends it through SetCSC. The border is not repainted here; it
        /// changes on the next UpdateView call, for example from OnDmsCscChange.
        /// </summary>
        private void btnCSCactive_Click(object sender, EventArgs e)
        {
            bCscState = !bCscState;

            dms_interface.SetCSC(bCscState);
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.lut);
            RemoveView(E_EXPERTVIEWS.teach);
            RemoveView(E_EXPERTVIEWS.mdc);
            tl_DmsExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.config))
            {
                RemoveView(E_EXPERTVIEWS.config);
            }
            else
                AddView(E_EXPERTVIEWS.config);

            UpdateView();
        }

        /// <summary>
        /// Device is the only left-half view, so it toggles without closing any right-half view.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.device))
            {
                RemoveView(E_EXPERTVIEWS.device);
            }
            else
                AddView(E_EXPERTVIEWS.device);
            UpdateView();
        }

        private void btnTeach_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.lut);
            RemoveView(E_EXPERTVIEWS.config);
            RemoveView(E_EXPERTVIEWS.mdc);
            tl_DmsExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.teach))
            {
                RemoveView(E_EXPERTVIEWS.teach);
            }
            else
                AddView(E_EXPERTVIEWS.teach);

            UpdateView();
        }

        private void btnLut_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.teach);
            RemoveView(E_EXPERTVIEWS.config);
            RemoveView(E_EXPERTVIEWS.mdc);
            tl_DmsExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.lut))
            {
                RemoveView(E_EXPERTVIEWS.lut);
            }
            else
                AddView(E_EXPERTVIEWS.lut);
            UpdateView();
        }

        private void btnMDC_Click(object sender, EventArgs e)
        {
            RemoveView(E_EXPERTVIEWS.isdu);
            RemoveView(E_EXPERTVIEWS.teach);
            RemoveView(E_EXPERTVIEWS.config);
            RemoveView(E_EXPERTVIEWS.lut);
            tl_DmsExpert.Refresh();
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.mdc))
            {
                RemoveView(E_EXPERTVIEWS.mdc);
            }
            else
                AddView(E_EXPERTVIEWS.mdc);
            UpdateView();
        }
        #endregion 

        #endregion

    }
}

#pragma warning restore CA1416 // Windows-spezifische API nicht unter allen Plattformen gültig
