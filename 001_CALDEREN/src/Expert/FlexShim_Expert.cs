/*
 * Hosts an expert view for a flex shim device: a name label, three footer buttons and at most one
 * body view, either a PDU view or an ISDU container. The body views are found in Controls by the
 * names "expert_pdu" and "expert_isdu", and ExpertActiveViewList records which ones are open. Load
 * sets the texts, opens the PDU view, sets HMI_Master to true and subscribes to two singleton
 * events. Those events, the button clicks and visibility changes all end in UpdateView, which
 * recolours the button borders. Resize places every control as a fraction of the client size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static CALDEREN.IoLinkMasterCommonClass;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Expert;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Wizard;


namespace CALDEREN.Expert
{
    public partial class FlexShim_Expert : UserControl, ILanguageChangable
    {
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private FlexShim_Interface _flexShimInterface = FlexShim_Interface.GetInstance();        
        private SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        private languages _lang = languages.GetInstance();
        private string selectedItemPreset = string.Empty;
        /// <summary>
        /// Holds each body view that has been opened. AddView only adds an entry when it creates
        /// the control, so the list holds no duplicates, and UpdateView reads it to pick the border
        /// colours.
        /// </summary>
        private List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();

        public FlexShim_Expert()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // Together with DoubleBuffered, these paint styles draw the control off-screen in
            // WM_PAINT and redraw it on resize, so the rescaled layout does not flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                // Removing a handler that is no longer attached leaves the delegate unchanged, so
                // running this after the VisibleChanged cleanup does no harm.
                _flexShimInterface.onDevicePdiChangeEvent -= onDeviceUnitPdiChange;
            };
        }
        public void ChangeFormLanguage()
        {
            btnParameters.Text = "Param";
            if(GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
                btnIsdu.Text = "Regs";
            else
                btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");
            lblDeviceName.Text = "Flex shim: " + _flexShimInterface.sDeviceName;
           
            // The application-specific tag is shown after the name only when the wrapped result
            // differs from "(***)".
            String tmp = "(" + _flexShimInterface.GetApplicationSpecificTag() + ")";
            if (!tmp.Equals("(***)"))
            {
                lblDeviceName.Text = lblDeviceName.Text + " " + tmp;
            }

            // Passes the language change to every direct child that implements ILanguageChangable,
            // which includes a body view when it implements the interface, and then repaints it.
            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void FlexShim_Expert_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            AddView(E_EXPERTVIEWS.pdu);
            // Every load sets the plug state back to true before the first UpdateView, so the plug
            // border starts in the clrOn colour.
            _scm_interface.HMI_Master = true;
            _flexShimInterface.onDevicePdiChangeEvent += onDeviceUnitPdiChange;
            _wInterface.onServiceViewClosedExternEvent += OnServiceViewClosedExtern;
            bool test = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            UpdateView();
        }
        /// <summary>
        /// The count of changes is ignored. The singleton can raise this while the control is
        /// hidden or being torn down, so the view is only refreshed when it is visible and not
        /// disposing.
        /// </summary>
        private void onDeviceUnitPdiChange(int iChanges)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void FlexShim_Expert_Resize(object sender, EventArgs e)
        {
            // A minimised or collapsed control has a zero client size. Returning early keeps fonts
            // and buttons from being scaled to nothing.
            if (ClientSize == new Size(0, 0)) return;

            // 584 is the reference height for the fonts. At a height of 671, scaleY is about 1.149
            // and both fonts come out at about 18.4.
            float scaleY = this.ClientSize.Height / 584.0f;
            float fontSizeButton_2line = 16 * scaleY;
            Font fontButton_2line = ControlsUtilityFunktions.CreateNewFont(fontSizeButton_2line, 1, System.Drawing.FontStyle.Regular);
            float fontSizeButton_1line = 16 * scaleY;
            Font fontButton_1line = ControlsUtilityFunktions.CreateNewFont(fontSizeButton_1line, 1, System.Drawing.FontStyle.Regular);
            /************************************************************************************/
            //Device name
            lblDeviceName.Location = new Point(0, 0);
            lblDeviceName.Size = new Size((int)(this.ClientSize.Width * 0.36f), (int)(this.ClientSize.Height * 0.06f));
            lblDeviceName.Font = fontButton_1line;

            /************************************************************************************/
            //unterer Button
            int BoarderDistanceBottom = (int)(0.007f * this.ClientSize.Height);
            // The footer buttons are square and take their side from the width. At 1166x671 the
            // side is 93, the bottom gap is (int)(0.007*671)=4, and Y is 671-93-4=574.
            Size ButtonFooterSize = new Size((int)(this.ClientSize.Width * 0.08f), (int)(this.ClientSize.Width * 0.08f)); 
            int ButtonFooterPoisY = (int)(this.ClientSize.Height - ButtonFooterSize.Height - BoarderDistanceBottom);

            /************************************************************************************/
            //Plug Button as SCM emulator
            btnPlug.Location = new Point((int)(this.ClientSize.Width * 0.2f), ButtonFooterPoisY);
            btnPlug.Size = ButtonFooterSize;
            btnPlug.Font = fontButton_2line;

            /************************************************************************************/
            //PDU events Button
            btnParameters.Location = new Point((int)(this.ClientSize.Width * 0.36f), ButtonFooterPoisY);
            btnParameters.Size = ButtonFooterSize;
            btnParameters.Font = fontButton_2line;

            /************************************************************************************/
            //ISDU parameter Button
            btnIsdu.Location = new Point((int)(this.ClientSize.Width * 0.45f), ButtonFooterPoisY);
            btnIsdu.Size = ButtonFooterSize;
            btnIsdu.Font = fontButton_2line;

            // The body views are placed from the same client size, so they follow each resize.
            ControlResize();
        }
        /// <summary>
        /// Fills the space between the label and the footer with whichever body view exists. At a
        /// height of 671, Top is 46 and Height is 530. It also makes the view visible, because
        /// AddView creates each view hidden.
        /// </summary>
        private void ControlResize()
        {
            if (ClientSize == new Size(0, 0)) return;

            if (Controls["expert_pdu"] != null)
            {
                Controls["expert_pdu"].Top = (int)(this.ClientSize.Height * 0.07f);
                Controls["expert_pdu"].Left = 0;
                Controls["expert_pdu"].Height = (int)(this.ClientSize.Height * 0.79f);
                Controls["expert_pdu"].Width = this.ClientSize.Width;
                Controls["expert_pdu"].Visible = true;
            }
            if (Controls["expert_isdu"] != null)
            {
                Controls["expert_isdu"].Top = (int)(this.ClientSize.Height * 0.07f);
                Controls["expert_isdu"].Left = 0;
                Controls["expert_isdu"].Height = (int)(this.ClientSize.Height * 0.79f);
                Controls["expert_isdu"].Width = this.ClientSize.Width;
                Controls["expert_isdu"].Visible = true;
            }
        }
        private void FlexShim_Expert_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
            // Disposing is true here while the control is being torn down. The handlers are
            // detached and the body views disposed, so the singletons hold no callbacks into
            // disposed controls.
            if (this.Disposing)
            {
                _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
                _flexShimInterface.onDevicePdiChangeEvent -= onDeviceUnitPdiChange;

                if (this.Controls["expert_isdu"] != null)
                {
                    this.Controls["expert_isdu"].Dispose();
                }

                if (this.Controls["expert_pdu"] != null)
                {
                    this.Controls["expert_pdu"].Dispose();
                }
            }
        }
        public void ControlsEnabledStates()
        {            
        }
        /// <summary>
        /// Refreshes only the footer. The body views keep their own state.
        /// </summary>
        public void UpdateView()
        {
            btnIsdu.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnParameters.BorderColor = ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnPlug.BorderColor = _scm_interface.HMI_Master ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
            // The plug toggle is shown only for a master_udp master outside the MODBUS protocol.
            // In every other case it is hidden, but HMI_Master keeps its value.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp && !(GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS))
                btnPlug.Visible = true;
            else
            {
                btnPlug.Visible = false;
            }
            ControlsEnabledStates();
        }        
        /// <summary>
        /// The view must be added to Controls before ControlResize, because ControlResize finds the
        /// view by name.
        /// </summary>
        private void AddView(E_EXPERTVIEWS _view)
        {            
            switch (_view)
            {
                case E_EXPERTVIEWS.pdu:
                    if (Controls["expert_pdu"] == null)
                    {
                        Expert_FlexShim_PDU newView = new Expert_FlexShim_PDU();
                        newView.Name = "expert_pdu";
                        newView.Visible = false;
                        Controls.Add(newView);
                        ExpertActiveViewList.Add(E_EXPERTVIEWS.pdu);
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (Controls["expert_isdu"] == null)
                    {
                        ISDU_Container newView = new ISDU_Container();
                        newView.Name = "expert_isdu";
                        newView.Visible = false;
                        Controls.Add(newView);
                        ExpertActiveViewList.Add(_view);
                    }
                    (Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_flexShimInterface);                    
                    break;
                default:
                    break;
            }
            ControlResize();
        }
        /// <summary>
        /// Nothing happens unless the view is listed as active. The control is taken out of
        /// Controls before it is disposed, so later name lookups return null.
        /// </summary>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            switch (view)
            {
                case E_EXPERTVIEWS.pdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                        if (Controls["expert_pdu"] != null) { Control ctrl = Controls["expert_pdu"]; Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;
                case E_EXPERTVIEWS.isdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        if (Controls["expert_isdu"] != null) { Control ctrl = Controls["expert_isdu"]; Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;
                default:
                    break;
            }
        }
       
        /// <summary>
        /// The handler removes itself after its first run, so it refreshes the view once for each
        /// subscription made in Load.
        /// </summary>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0)
        {
            UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= OnServiceViewClosedExtern;
        }

        private void btnPlug_Click(object sender, EventArgs e)
        {
            // Flips the flag that UpdateView shows as a clrOn or clrWrong border.
            if (_scm_interface.HMI_Master)
            {
                //button beschriftet mit ... Master
                _scm_interface.HMI_Master = false;
            }
            else
            {
                //button beschriftet mit ... Slave
                _scm_interface.HMI_Master = true;
            }
            UpdateView();
        }
        private void btnParameters_Click(object sender, EventArgs e)
        {
            // Closing the ISDU view first keeps the two body views exclusive. Clicking Param while
            // the PDU view is open closes it and leaves the body empty, and a second click opens
            // it again.
            RemoveView(E_EXPERTVIEWS.isdu);

            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                RemoveView(E_EXPERTVIEWS.pdu);
            }
            else
                AddView(E_EXPERTVIEWS.pdu);
            UpdateView();
        }

        private void btnIsdu_Click(object sender, EventArgs e)
        {
            // This mirrors the parameters button: the PDU view is closed, then the ISDU view is
            // toggled.
            RemoveView(E_EXPERTVIEWS.pdu);

            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
            {
                RemoveView(E_EXPERTVIEWS.isdu);
            }
            else
                AddView(E_EXPERTVIEWS.isdu);
            UpdateView();
        }
        private void HotKeyPressed(Keys presstKey)
        {
            // A key is forwarded only when the control named "expert_pdu" is an
            // Expert_Decapper_PDU. For any other control under that name, the key is ignored.
            if (Controls["expert_pdu"] is Expert_Decapper_PDU)
            {
                (Controls["expert_pdu"] as Expert_Decapper_PDU).HotKeyPressed(presstKey);
            }
        }       
    }
}
