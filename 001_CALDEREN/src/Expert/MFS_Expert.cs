/*
 * Hosts the expert screen for a magnet field sensor: a header label with the device name, three
 * bottom buttons, and at most one child view, either a PDU view or an ISDU table container.
 * AddView creates each child view under the control name "expert_pdu" or "expert_isdu" and records
 * it in ExpertActiveViewList. ControlResize lays the view out and shows it, and RemoveView undoes
 * both records. UpdateView recolours the button borders from that list and from the shared
 * HMI_Master flag, and runs after every change. Load must run first: it adds the PDU view, makes
 * the HMI master and subscribes to the external service-view-closed event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using System.Drawing;
using CALDEREN.Utility;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Wizard;
using CALDEREN.Languages;

namespace CALDEREN.Expert{
    /// <summary>
    /// Implements ILanguageChangable so a parent can push a language change, which is then passed
    /// on to the child views.
    /// </summary>
    public class MFS_Expert : System.Windows.Forms.UserControl, ILanguageChangable{

    #region Variables

        /// <summary>
        /// Process-wide singletons, so HMI_Master, MasterType and the device name are shared with
        /// every other user of these instances.
        /// </summary>
        private WizardInterface _wInterface = CALDEREN.Wizard.WizardInterface.GetInstance();
        private MagnetFieldSensor_Interface _decapperInterface = MagnetFieldSensor_Interface.GetInstance();
        private SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        private languages _lang = languages.GetInstance();
        private string selectedItemPreset = string.Empty;

        /// <summary>
        /// Views currently added as child controls. AddView and RemoveView keep it in step with the
        /// named controls, and UpdateView reads it to colour the ISDU and Param borders.
        /// </summary>
        private System.Collections.Generic.List<E_EXPERTVIEWS> ExpertActiveViewList = new System.Collections.Generic.List<E_EXPERTVIEWS>();

        private System.ComponentModel.IContainer components = null;

        Timer tmrHotkeyUpCheck;
        ButtonWithLable btnPlug;
        ButtonWithLable btnIsdu;
        ButtonWithLable btnParameters;
        Label lblDeviceName;

    #endregion

    #region Constructor

        public MFS_Expert()
        {
            this.InitializeComponent();
            // Double buffering limits flicker while the buttons and child views are resized.
            this.DoubleBuffered = true;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            this.Disposed += (s, e) => _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);
        }

    #endregion

    #region Event-Region

        /// <summary>
        /// Changes the form language.
        /// </summary>
        public void ChangeFormLanguage(){
            // The Param caption is fixed rather than looked up, while the other two come from the
            // language tables; the device name is read again on every language change.
            this.btnParameters.Text = "Param";
            this.btnIsdu.Text = _lang.GetLanguageText("localisetiontext_button_ISDU");
            this.btnPlug.Text = _lang.GetLanguageText("localisetiontext_button_Plug_HMI");

            this.lblDeviceName.Text = "Magnetfeldsensor: " + _decapperInterface.sDeviceName;

            //notify all childitems of the language change
            foreach (Control itm in this.Controls){
                // Only children that implement the interface are updated, and each is invalidated
                // so its new text is repainted.
                if (itm is ILanguageChangable){
                    (itm as ILanguageChangable).ChangeFormLanguage();
                    itm.Invalidate();
                }
            }
        }


        /// <summary>
        /// Order matters: captions are set, the PDU view is added and HMI_Master is set to true
        /// before UpdateView colours the plug border from that flag.
        /// </summary>
        private void MFS_Expert_Load(object sender, System.EventArgs e){
            //User language loaded
            this.ChangeFormLanguage();

            //Standard Add Plug
            this.AddView(E_EXPERTVIEWS.pdu);


            //The HMI is the Master
            _scm_interface.HMI_Master = true;
            // OnServiceViewClosedExtern removes this subscription after its first call.
            _wInterface.onServiceViewClosedExternEvent += new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);

            //Load Setting if extended view is active
            bool test = this.ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            this.UpdateView();
        }
        private void onDecapperPdiChange(int iChanges){
            if (this.Visible && !this.Disposing){
                this.UpdateView();
            }
        }
        private void MFS_Expert_Resize(object sender, System.EventArgs e){
            // Skips layout while the client area is empty, so no fonts or bounds are computed from
            // a zero size.
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
            // Scale is relative to a 584-pixel reference height: at height 584 the font size is
            // 16, at 292 it is 8.
            float fScale = ((float)this.ClientSize.Height / (float)584);
            float fFontSize = (float)16 * fScale;
            System.Drawing.Font SplitHighlightedFont = ControlsUtilityFunktions.CreateNewFont(fFontSize, 1, System.Drawing.FontStyle.Regular);

            #region Display and Header
            float fFontSize2 = (float)16 * fScale;
            System.Drawing.Font lblFont = ControlsUtilityFunktions.CreateNewFont(fFontSize2, 1, System.Drawing.FontStyle.Regular);

            // Header band spans the top 6 percent of the height and 36 percent of the width.
            this.lblDeviceName.Top = 0;
            this.lblDeviceName.Left = 0;
            this.lblDeviceName.Height = (int)(this.ClientSize.Height * 0.06f);
            this.lblDeviceName.Width = (int)(this.ClientSize.Width * 0.36f);
            this.lblDeviceName.Font = lblFont;

            #endregion

            #region Bottom Buttons

            //Expert-PlugButton
            this.btnPlug.Top = (int)(this.ClientSize.Height * 0.86f);
            // All three buttons share the band from 86 to 100 percent of the height and are 8
            // percent wide; only their left offsets of 20, 36 and 45 percent differ. For a 1000 by
            // 600 client the plug button sits at x 200, y 516, sized 80 by 84.
            this.btnPlug.Left = (int)(this.ClientSize.Width * 0.2f);
            this.btnPlug.Height = (int)(this.ClientSize.Height * 0.14f);
            this.btnPlug.Width = (int)(this.ClientSize.Width * 0.08f);
            this.btnPlug.Font = SplitHighlightedFont;

            //Expert-Parameters
            this.btnParameters.Top = (int)(this.ClientSize.Height * 0.86f);
            this.btnParameters.Left = (int)(this.ClientSize.Width * 0.36f);
            this.btnParameters.Height = (int)(this.ClientSize.Height * 0.14f);
            this.btnParameters.Width = (int)(this.ClientSize.Width * 0.08f);
            this.btnParameters.Font = SplitHighlightedFont;

            //btnIsdu
            this.btnIsdu.Top = (int)(this.ClientSize.Height * 0.86f);
            this.btnIsdu.Left = (int)(this.ClientSize.Width * 0.45f);
            this.btnIsdu.Height = (int)(this.ClientSize.Height * 0.14f);
            this.btnIsdu.Width = (int)(this.ClientSize.Width * 0.08f);
            this.btnIsdu.Font = SplitHighlightedFont;

            #endregion
            // Child views are placed after the buttons, using the same client size.
            ControlResize();

        }
        private void ControlResize(){
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            // Each view that exists fills the full width between 7 and 86 percent of the height,
            // between header and buttons. It is made visible here because AddView adds it hidden.
            if (this.Controls["expert_pdu"] != null){
                {
                    this.Controls["expert_pdu"].Top = (int)(this.ClientSize.Height * 0.07f);
                    this.Controls["expert_pdu"].Left = 0;
                    this.Controls["expert_pdu"].Height = (int)(this.ClientSize.Height * 0.79f);
                    this.Controls["expert_pdu"].Width = this.ClientSize.Width;
                    this.Controls["expert_pdu"].Visible = true;
                }
            }

            if (this.Controls["expert_isdu"] != null){
                {
                    this.Controls["expert_isdu"].Top = (int)(this.ClientSize.Height * 0.07f);
                    this.Controls["expert_isdu"].Left = 0;
                    this.Controls["expert_isdu"].Height = (int)(this.ClientSize.Height * 0.79f);
                    this.Controls["expert_isdu"].Width = this.ClientSize.Width;
                    this.Controls["expert_isdu"].Visible = true;
                }
            }

        }
        private void MFS_Expert_VisibleChanged(object sender, EventArgs e){
        if (this.Visible && !this.Disposing){
                this.UpdateView();
            }
            // During disposal the event subscription is dropped and both child views are disposed.
            if (this.Disposing)
            {
                _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);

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

        
        public void ControlsEnabledStates(){
        }
        public void UpdateView(){
            // ISDU and Param borders show clrOn while their view is in the list. The plug border
            // shows clrWrong whenever the HMI is not master.
            this.btnIsdu.BorderColor = (ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu)) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            this.btnParameters.BorderColor = (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu)) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            this.btnPlug.BorderColor = (_scm_interface.HMI_Master) ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
            // The plug button is shown only for the UDP master type.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                btnPlug.Visible = true;
            else
            {
                btnPlug.Visible = false;
            }
            
            ControlsEnabledStates();
        }

    #endregion

    #region Methods
        private void AddView(E_EXPERTVIEWS _view){
            switch (_view){
                #region pdu
                case E_EXPERTVIEWS.pdu:
                    // The control name is the key later used by ControlResize, RemoveView and the
                    // disposal path, and the null check stops a second view of the same kind from
                    // being added.
                    if (this.Controls["expert_pdu"] == null){
                        CALDEREN.Expert.Expert_MFS_PDU pdu = new CALDEREN.Expert.Expert_MFS_PDU();
                        pdu.Name = "expert_pdu";
                        // Hidden until ControlResize gives it bounds, so it never appears at its
                        // default size.
                        pdu.Visible = false;
                        this.Controls.Add(pdu);
                        this.ExpertActiveViewList.Add(E_EXPERTVIEWS.pdu);
                    }
                    break;
                #endregion pdu
                #region isdu
                // Unlike the PDU case, the ISDU table fetch starts on every call, even when the
                // container already exists.
                case E_EXPERTVIEWS.isdu:
                    if (this.Controls["expert_isdu"] == null){
                        ISDU_Container isdu = new ISDU_Container();
                        isdu.Name = "expert_isdu";
                        isdu.Visible = false;
                        this.Controls.Add(isdu);
                        //Add linkstate to List for open views
                        this.ExpertActiveViewList.Add(_view);
                    }
                    (this.Controls["expert_isdu"] as ISDU_Container).StartGetIsduTable(_decapperInterface);
                    break;
                #endregion isdu
            }
            // Lays out and shows the new view at once instead of waiting for the next Resize.
            ControlResize();
        }

        /// <summary>
        /// Removes an active view from the expert view.
        /// </summary>
        /// <param name="view">The view to remove.</param>
        private void RemoveView(E_EXPERTVIEWS view)
        {
            switch (view)
            {
                #region pdu
                case E_EXPERTVIEWS.pdu:
                    // Acts only on listed views. The control is taken out of Controls before it is
                    // disposed, so later name lookups return null.
                    if (this.ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        this.ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                        if (this.Controls["expert_pdu"] != null) { Control ctrl = this.Controls["expert_pdu"]; this.Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;
                #endregion pdu
                #region isdu
                case E_EXPERTVIEWS.isdu:
                    if (this.ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu))
                    {
                        this.ExpertActiveViewList.Remove(E_EXPERTVIEWS.isdu);
                        if (this.Controls["expert_isdu"] != null) { Control ctrl = this.Controls["expert_isdu"]; this.Controls.Remove(ctrl); ctrl.Dispose(); }
                    }
                    break;
                    #endregion isdu
            }
        }

        /// <summary>
        /// Called when the service view was closed externally.
        /// </summary>
        /// <param name="param1">The first parameter.</param>
        /// <param name="param2">The optional second parameter.</param>
        private void OnServiceViewClosedExtern(int param1, int param2 = 0){
            // Removing with a fresh delegate works because delegates compare equal by target and
            // method. The handler therefore runs once for each subscription made in Load.
            this.UpdateView();
            _wInterface.onServiceViewClosedExternEvent -= new WizardInterface.EventSomethigChanged(this.OnServiceViewClosedExtern);
        }

    #endregion

    #region Buttonevent
        private void btnIsdu_Click(object sender, EventArgs e){
            // The PDU view is removed first, so the click leaves ISDU shown alone, or no view at
            // all if ISDU was already open.
            this.RemoveView(E_EXPERTVIEWS.pdu);

            if (this.ExpertActiveViewList.Contains(E_EXPERTVIEWS.isdu)){
                this.RemoveView(E_EXPERTVIEWS.isdu);
            }else
                this.AddView(E_EXPERTVIEWS.isdu);
            this.UpdateView();
        }
        private void btnPlug_Click(object sender, EventArgs e){
            // Toggles the shared master flag, then UpdateView recolours the plug border to match.
            if (this._scm_interface.HMI_Master){
                this._scm_interface.HMI_Master = false;
            }else{
                this._scm_interface.HMI_Master = true;
            }
            this.UpdateView();
        }
        private void btnParameters_Click(object sender, EventArgs e){
            // Mirrors btnIsdu_Click: the ISDU view is closed first, then the PDU view is toggled.
            this.RemoveView(E_EXPERTVIEWS.isdu);

            if (this.ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu)){
                this.RemoveView(E_EXPERTVIEWS.pdu);
            } else
                this.AddView(E_EXPERTVIEWS.pdu);
            this.UpdateView();
        }


    #endregion

    #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three buttons and the header label with design-time bounds and fonts, which
        /// the Resize handler later overrides. It also wires the Load, VisibleChanged and Resize
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnParameters = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = System.Drawing.Color.White;
            this.btnPlug.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPlug.Location = new System.Drawing.Point(235, 578);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new System.Drawing.Size(87, 90);
            this.btnPlug.TabIndex = 41;
            this.btnPlug.Text = "plug";
            this.btnPlug.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnPlug.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnPlug.UseVisualStyleBackColor = false;
            this.btnPlug.Click += new System.EventHandler(this.btnPlug_Click);
            // 
            // btnIsdu
            // 
            this.btnIsdu.AnimationCurtainEnabled = false;
            this.btnIsdu.AnimationRippleEnabled = true;
            this.btnIsdu.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnIsdu.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = System.Drawing.Color.White;
            this.btnIsdu.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIsdu.Location = new System.Drawing.Point(514, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 40;
            this.btnIsdu.Text = "ISDU";
            this.btnIsdu.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnIsdu.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnIsdu.UseVisualStyleBackColor = false;
            this.btnIsdu.Click += new System.EventHandler(this.btnIsdu_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.AnimationCurtainEnabled = false;
            this.btnParameters.AnimationRippleEnabled = true;
            this.btnParameters.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnParameters.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnParameters.BorderWidth = 3;
            this.btnParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParameters.ForeColor = System.Drawing.Color.White;
            this.btnParameters.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnParameters.Location = new System.Drawing.Point(421, 578);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(87, 90);
            this.btnParameters.TabIndex = 39;
            this.btnParameters.Text = "PDU";
            this.btnParameters.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnParameters.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnParameters.UseVisualStyleBackColor = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = false;
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.None;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(66, 24);
            this.lblDeviceName.TabIndex = 42;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MFS_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.btnPlug);
            this.Controls.Add(this.btnIsdu);
            this.Controls.Add(this.btnParameters);
            this.Name = "MFS_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.MFS_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.MFS_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.MFS_Expert_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    #endregion
    }
}
