/*
 * Shows the latest DMS measurement value and a step-status indicator, and hosts an Expert_DMS_MDC
 * control inside its table layout. On Load it applies localized texts, adds the MDC control and
 * subscribes to the shared DMS interface's PDI change event. Each event, and each time the control
 * becomes visible, calls UpdateView. Resize scales fonts against a reference height of 519 pixels.
 * The event handler is removed in Dispose, in VisibleChanged while disposing, and before
 * resubscribing in Load.
 */
using System;

namespace CALDEREN.Wizard {
    public class Wizard_DMS_Limits : System.Windows.Forms.UserControl, CALDEREN.Interfaces.ILanguageChangable {
        private System.Windows.Forms.TableLayoutPanel tl_Limits;
        private CALDEREN.Layouts.LabelWithFrame lblMeasurmentValue;
        private CALDEREN.Layouts.StatusButton stepState;
        private System.Windows.Forms.Label lblMeasurmentValueCaption;

        /// <summary>
        /// Sets its own captions from language keys, then passes the change on to children that
        /// implement ILanguageChangable. Controls holds only direct children, so a second loop is
        /// needed to reach the controls placed inside tl_Limits.
        /// </summary>
        public void ChangeFormLanguage() {
            lblMeasurmentValueCaption.Text = _lang.GetLanguageText("localisetiontext_measurement_value");
            stepState.Text = _lang.GetLanguageText("localisetiontext_step_state");
            foreach (System.Windows.Forms.Control ctrl in Controls) {
                if (ctrl is CALDEREN.Interfaces.ILanguageChangable) {
                    (ctrl as CALDEREN.Interfaces.ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            foreach (System.Windows.Forms.Control ctrl in tl_Limits.Controls) {
                if (ctrl is CALDEREN.Interfaces.ILanguageChangable) {
                    (ctrl as CALDEREN.Interfaces.ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Both fields hold singleton instances that other controls can share, so the event
        /// subscription outlives this control unless it is removed.
        /// </summary>
        private Languages.languages _lang = Languages.languages.GetInstance();
        private Interfaces.DMS_Interface _dms_interface = Interfaces.DMS_Interface.GetInstance();
        private System.ComponentModel.IContainer components = null;

        public Wizard_DMS_Limits() {
            InitializeComponent();
        }
        private void Wizard_DMS_Limits_Load(object sender, EventArgs e) {
            ChangeFormLanguage();

            // Shows a blank until the first UpdateView supplies a value.
            lblMeasurmentValue.Text = " ";

            AddMdcToControl();
            // Removing before adding leaves exactly one subscription if Load runs again. Removing
            // a handler that is not subscribed has no effect.
            _dms_interface.onDmsPdiChangeEvent -= new Interfaces.DMS_Interface.EventSomethigChanged(onDmsPdiChange);
            _dms_interface.onDmsPdiChangeEvent += new Interfaces.DMS_Interface.EventSomethigChanged(onDmsPdiChange);
        }
        private void AddMdcToControl() {
            // The name lookup stops a second MDC control being added. The span settings below
            // still run on every call. The control sits at column 2, row 2 and spans rows 2 to 6.
            if (tl_Limits.Controls["ctrl_mdc"] == null) {
                var mdcCtrl = new CALDEREN.Expert.Expert_DMS_MDC();
                mdcCtrl.Name = "ctrl_mdc";
                mdcCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
                tl_Limits.Controls.Add(mdcCtrl, 2, 2);
            }
            tl_Limits.SetColumnSpan(tl_Limits.Controls["ctrl_mdc"], 1);
            tl_Limits.SetRowSpan(tl_Limits.Controls["ctrl_mdc"], 5);
        }
        private void Wizard_DMS_Limits_Resize(object sender, EventArgs e) {
            if (ClientSize == new System.Drawing.Size(0, 0)) return;
            // The division is done in float. For example, a height of 519 gives a factor of 1, so
            // the normal font is 16 and the big font is 36. A height of 1038 gives 32 and 72.
            Single FormFaktor = ClientSize.Height / 519f;

            Single fontSizeNormal = 16 * FormFaktor;
            System.Drawing.Font fontNormal = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeNormal, 1f, System.Drawing.FontStyle.Regular);
            Single fontSizeMiddle = 20 * FormFaktor;
            System.Drawing.Font fontMiddle = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeMiddle, 1f, System.Drawing.FontStyle.Regular);
            Single fontSizeSmall = 12 * FormFaktor;
            System.Drawing.Font fontSmall = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeSmall, 1f, System.Drawing.FontStyle.Regular);
            Single fontSizeBig = 36 * FormFaktor;
            System.Drawing.Font fontBig = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeBig, 1f, System.Drawing.FontStyle.Regular);
            Single fontSizeConfigDataView = 14 * FormFaktor;
            System.Drawing.Font fontConfigDataView = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeConfigDataView, 1F, System.Drawing.FontStyle.Regular);

            // The first matching type test wins. A control that matches several of these types
            // gets the font of the earliest test. Controls matching none of them keep their
            // current font.
            foreach (var ctrl in tl_Limits.Controls) {
                if (ctrl is Layouts.ButtonWithLable) (ctrl as Layouts.ButtonWithLable).Font = fontNormal;
                else if (ctrl is Layouts.LabelWithFrame) (ctrl as Layouts.LabelWithFrame).Font = fontBig;
                else if (ctrl is System.Windows.Forms.Label) (ctrl as System.Windows.Forms.Label).Font = fontMiddle;
                else if (ctrl is TrackBarWithHeaderAndDisplay) (ctrl as TrackBarWithHeaderAndDisplay).Font = fontConfigDataView;
            }
        }

        private void Wizard_DMS_Limits_VisibleChanged(object sender, EventArgs e) {
            if (Visible && !Disposing) {
                UpdateView();
            }
            if (Disposing) {
                // Removing a new delegate works because delegates compare equal by target and
                // method. Dispose and Load also unsubscribe the handler.
                _dms_interface.onDmsPdiChangeEvent -= new Interfaces.DMS_Interface.EventSomethigChanged(onDmsPdiChange);
            }
        }
        /// <summary>
        /// Refreshes only while shown. A hidden control ignores updates and catches up in
        /// VisibleChanged when it reappears.
        /// </summary>
        private void onDmsPdiChange() {
            if (Visible && !Disposing) {
                UpdateView();
            }
        }
        private void UpdateView() {
            // aktuellen Messwert anzeigen
            string textValue = _dms_interface.last_dms.i32_meas_subs_value.ToString();
            if (_dms_interface.PdiMeasSingleValues.ContainsKey(textValue))
                textValue = _dms_interface.PdiMeasSingleValues[textValue];
            lblMeasurmentValue.Text = textValue;

            // Sets the status colour on every refresh, not only on the first one.
            stepState.StatusColor = Constants.LayoutConstants.clrOn;
        }

        //
        // Dispose
        //
        protected override void Dispose(bool disposing) {
            // Detaches from the singleton so that it no longer calls into this control after
            // disposal.
            if (disposing) {
                _dms_interface.onDmsPdiChangeEvent -= new Interfaces.DMS_Interface.EventSomethigChanged(onDmsPdiChange);
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        //
        private void InitializeComponent() {
            tl_Limits = new System.Windows.Forms.TableLayoutPanel();
            lblMeasurmentValueCaption = new System.Windows.Forms.Label();
            lblMeasurmentValue = new CALDEREN.Layouts.LabelWithFrame();
            stepState = new CALDEREN.Layouts.StatusButton();
            tl_Limits.SuspendLayout();
            SuspendLayout();
            // 
            // tl_Limits
            // 
            tl_Limits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tl_Limits.ColumnCount = 4;
            tl_Limits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tl_Limits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            tl_Limits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            tl_Limits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_Limits.Controls.Add(lblMeasurmentValueCaption, 0, 2);
            tl_Limits.Controls.Add(lblMeasurmentValue, 0, 3);
            tl_Limits.Controls.Add(stepState, 3, 7);
            tl_Limits.Dock = System.Windows.Forms.DockStyle.Fill;
            tl_Limits.Location = new System.Drawing.Point(0, 0);
            tl_Limits.Name = "tl_Limits";
            tl_Limits.RowCount = 8;
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tl_Limits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tl_Limits.Size = new System.Drawing.Size(1054, 561);
            tl_Limits.TabIndex = 2;
            // 
            // lblMeasurmentValueCaption
            // 
            lblMeasurmentValueCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMeasurmentValueCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMeasurmentValueCaption.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            lblMeasurmentValueCaption.Location = new System.Drawing.Point(3, 56);
            lblMeasurmentValueCaption.Name = "lblMeasurmentValueCaption";
            lblMeasurmentValueCaption.Size = new System.Drawing.Size(310, 28);
            lblMeasurmentValueCaption.TabIndex = 354;
            lblMeasurmentValueCaption.Text = "Measurment value";
            lblMeasurmentValueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeasurmentValue
            // 
            lblMeasurmentValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            lblMeasurmentValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            lblMeasurmentValue.BorderWidth = 3;
            lblMeasurmentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMeasurmentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMeasurmentValue.ForeColor = System.Drawing.Color.White;
            lblMeasurmentValue.Location = new System.Drawing.Point(3, 87);
            lblMeasurmentValue.Name = "lblMeasurmentValue";
            lblMeasurmentValue.Size = new System.Drawing.Size(310, 78);
            lblMeasurmentValue.TabIndex = 27;
            lblMeasurmentValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            lblMeasurmentValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // stepState
            // 
            stepState.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            stepState.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            stepState.BorderWidth = 3;
            stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            stepState.ForeColor = System.Drawing.Color.White;
            stepState.Location = new System.Drawing.Point(948, 448);
            stepState.Margin = new System.Windows.Forms.Padding(0);
            stepState.Name = "stepState";
            stepState.Size = new System.Drawing.Size(106, 113);
            stepState.StatusColor = System.Drawing.Color.White;
            stepState.StatusText = null;
            stepState.TabIndex = 3;
            stepState.Text = null;
            stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // Wizard_DMS_Limits
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            Controls.Add(tl_Limits);
            Name = "Wizard_DMS_Limits";
            Size = new System.Drawing.Size(1054, 561);
            Load += new System.EventHandler(Wizard_DMS_Limits_Load);
            VisibleChanged += new System.EventHandler(Wizard_DMS_Limits_VisibleChanged);
            Resize += new System.EventHandler(Wizard_DMS_Limits_Resize);
            tl_Limits.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
