/*
 * A wizard step that shows whether the pump reports signal H3 and offers a button that sends drop
 * and vacuum-off commands to the pump. On load it asks the pump for device information,
 * initialises it for the guide, refreshes the indicator and texts, then subscribes to the pump's
 * device-state event. VisibleChanged keeps that subscription only while the control is visible;
 * when the control is disposing it also sends vacuum off and disposes the panel's children. Each
 * refresh colours the status indicator and sets the wizard's bForcedNoNext flag. Resize scales the
 * fonts with the control's height.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public class Wizard_Pump_DropOff : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tlVacuumOff;

        private StatusButton stepStatePartPresent;
        private Label lblStep3_1Coment;

        private ButtonWithLable btnVacuumOff;
        private PointCircle pointCircle3;
        private Wizard_Pump_Common WizardPumpCommon;

        private Interfaces.Pump_Interface _pumpInterface = Interfaces.Pump_Interface.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private languages _lang = languages.GetInstance();
        private System.ComponentModel.IContainer components = null;

        public Wizard_Pump_DropOff()
        {
            InitializeComponent();

            btnVacuumOff.BackColor = Theme.galdelia_button_background;
            btnVacuumOff.ForeColor = Theme.galdelia_button_text;
            btnVacuumOff.BorderColor = Theme.galdelia_button_boarder;

            tlVacuumOff.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        private void Wizard_Pump_DropOff_Load(object sender, EventArgs e)
        {
            // The panel stays hidden while the pump is initialised and the texts are set, and is
            // shown again as the last step.
            tlVacuumOff.Visible = false;

            _pumpInterface.GetMoreDeviceInformation();
            _pumpInterface.InitPumpForGuide();

            UpdateView();
            ChangeFormLanguage();
            // Removing before adding keeps a single subscription even when Load and VisibleChanged
            // both run; removing a handler that is not attached does nothing.
            _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
            _pumpInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;

            tlVacuumOff.Visible = true;
        }

        private void OnDeviceStateChanged()
        {
            // Events that arrive while the control is hidden or disposing are ignored.
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        private void UpdateView()
        {
            // H3 on gives clrOn and clears bForcedNoNext; H3 off gives clrWrong and sets it.
            stepStatePartPresent.StatusColor = _pumpInterface.bSignal_H3 ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
            _wInterface.bForcedNoNext = !_pumpInterface.bSignal_H3;
        }


        public void ChangeFormLanguage()
        {
            btnVacuumOff.Text = _lang.GetLanguageText("localisetiontext_btnVacuumOff").ToUpper();
            lblStep3_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step3_1");
            stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_step_state");

            // The control's own Controls holds only tlVacuumOff, so the second loop is what
            // reaches the nested controls; only direct children of the panel are visited.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable cLang)
                {
                    cLang.ChangeFormLanguage();
                    c.Invalidate();
                }
            }
            foreach (Control c in tlVacuumOff.Controls)
            {
                if (c is ILanguageChangable cLang)
                {
                    cLang.ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }
        private void Wizard_Pump_DropOff_Resize(object sender, EventArgs e)
        {
            // A 0×0 client size would give k = 0 and zero-sized fonts, so resizing stops there.
            if (ClientSize == new System.Drawing.Size(0, 0)) return;

            // 519 px is the reference height: at 519 px k = 1 and the big font is 20; at the
            // designer height of 624 px k ≈ 1.20 and it is about 24. Float division keeps the
            // fraction.
            float k = ClientSize.Height / 519f;

            float sizeBig = 20 * k;
            Font fontBoldBig = ControlsUtilityFunktions.CreateNewFont(sizeBig, 1, FontStyle.Bold);

            float sizeMiddle = 16 * k;
            Font fontBoldMiddle = ControlsUtilityFunktions.CreateNewFont(sizeMiddle, 1, FontStyle.Bold);


            float sizeSmal = 12 * k;
            Font fontRegSmal = ControlsUtilityFunktions.CreateNewFont(sizeSmal, 1, FontStyle.Regular);

            float sizeMiddleB = 20 * k;
            Font fontRegMiddleB = ControlsUtilityFunktions.CreateNewFont(sizeMiddleB, 1, FontStyle.Regular);

            float sizeMiddle2 = 16 * k;
            Font fontRegMiddle2 = ControlsUtilityFunktions.CreateNewFont(sizeMiddle2, 1, FontStyle.Regular);

            lblStep3_1Coment.Font = fontBoldMiddle;

            stepStatePartPresent.Font = fontRegSmal;

            // Only buttons and numbered circles in the panel get fonts here; the label and status
            // indicator are set directly above.
            foreach (Control c in tlVacuumOff.Controls)
            {
                if (c is ButtonWithLable btnl)
                {
                    btnl.Font = fontRegMiddleB;
                }
                else if (c is PointCircle pcBtn)
                {
                    pcBtn.Font = fontBoldBig;
                }
            }
        }

        private void Wizard_Pump_DropOff_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _pumpInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
                UpdateView();
            }
            else
            {
                _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
            }
            // This check runs apart from the visibility branch, so teardown happens whenever
            // VisibleChanged fires during disposal.
            if (Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _pumpInterface.SetVacuumCmd(false);
                // ToList takes a snapshot, because removing controls while enumerating the live
                // collection would change it mid-loop.
                foreach (Control c in tlVacuumOff.Controls.Cast<Control>().ToList())
                {
                    tlVacuumOff.Controls.Remove(c);
                    c.Dispose();
                }
            }
        }

        private void btnVacuumOff_Click(object sender, EventArgs e)
        {
            // The drop command goes out first, then vacuum off; CM autoset is requested only while
            // its acknowledge flag is not yet set.
            _pumpInterface.SetDrop(1);
            _pumpInterface.SetVacuumCmd(false);

            if (!_pumpInterface.bCM_Autoset_Ack)
            {
                _pumpInterface.SetCMAutoset(1);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlVacuumOff = new System.Windows.Forms.TableLayoutPanel();
            this.stepStatePartPresent = new CALDEREN.Layouts.StatusButton();
            this.lblStep3_1Coment = new System.Windows.Forms.Label();
            this.btnVacuumOff = new CALDEREN.Layouts.ButtonWithLable();
            this.pointCircle3 = new CALDEREN.Layouts.PointCircle();
            this.WizardPumpCommon = new CALDEREN.Wizard.Wizard_Pump_Common();
            this.tlVacuumOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlVacuumOff
            // 
            this.tlVacuumOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlVacuumOff.ColumnCount = 8;
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumOff.Controls.Add(this.stepStatePartPresent, 7, 4);
            this.tlVacuumOff.Controls.Add(this.lblStep3_1Coment, 2, 1);
            this.tlVacuumOff.Controls.Add(this.btnVacuumOff, 2, 4);
            this.tlVacuumOff.Controls.Add(this.pointCircle3, 1, 1);
            this.tlVacuumOff.Controls.Add(this.WizardPumpCommon, 1, 0);
            this.tlVacuumOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVacuumOff.Location = new System.Drawing.Point(0, 0);
            this.tlVacuumOff.Name = "tlVacuumOff";
            this.tlVacuumOff.RowCount = 7;
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.Size = new System.Drawing.Size(1009, 624);
            this.tlVacuumOff.TabIndex = 1;
            // 
            // stepStatePartPresent
            // 
            this.stepStatePartPresent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepStatePartPresent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepStatePartPresent.BorderWidth = 3;
            this.stepStatePartPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStatePartPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepStatePartPresent.ForeColor = System.Drawing.Color.White;
            this.stepStatePartPresent.Location = new System.Drawing.Point(924, 460);
            this.stepStatePartPresent.Margin = new System.Windows.Forms.Padding(0);
            this.stepStatePartPresent.Name = "stepStatePartPresent";
            this.stepStatePartPresent.Size = new System.Drawing.Size(85, 99);
            this.stepStatePartPresent.StatusColor = System.Drawing.Color.White;
            this.stepStatePartPresent.StatusText = null;
            this.stepStatePartPresent.TabIndex = 35;
            this.stepStatePartPresent.Text = "Part";
            this.stepStatePartPresent.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepStatePartPresent.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblStep3_1Coment
            // 
            this.lblStep3_1Coment.AutoSize = true;
            this.tlVacuumOff.SetColumnSpan(this.lblStep3_1Coment, 4);
            this.lblStep3_1Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep3_1Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep3_1Coment.Location = new System.Drawing.Point(103, 315);
            this.lblStep3_1Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep3_1Coment.Name = "lblStep3_1Coment";
            this.lblStep3_1Coment.Size = new System.Drawing.Size(697, 56);
            this.lblStep3_1Coment.TabIndex = 33;
            this.lblStep3_1Coment.Text = "coment";
            this.lblStep3_1Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVacuumOff
            // 
            this.btnVacuumOff.AnimationCurtainEnabled = false;
            this.btnVacuumOff.AnimationRippleEnabled = true;
            this.btnVacuumOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(196)))), ((int)(((byte)(230)))));
            this.btnVacuumOff.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnVacuumOff.BorderWidth = 3;
            this.tlVacuumOff.SetColumnSpan(this.btnVacuumOff, 2);
            this.btnVacuumOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVacuumOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuumOff.ForeColor = System.Drawing.Color.White;
            this.btnVacuumOff.Image = global::CALDEREN.Properties.Resources.ablegen;
            this.btnVacuumOff.ImageDockStyle = System.Windows.Forms.DockStyle.Left;
            this.btnVacuumOff.ImagePadding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnVacuumOff.Location = new System.Drawing.Point(103, 463);
            this.btnVacuumOff.Name = "btnVacuumOff";
            this.btnVacuumOff.Padding = new System.Windows.Forms.Padding(5);
            this.btnVacuumOff.Size = new System.Drawing.Size(295, 93);
            this.btnVacuumOff.TabIndex = 27;
            this.btnVacuumOff.Text = "vacuum off";
            this.btnVacuumOff.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnVacuumOff.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnVacuumOff.Click += new System.EventHandler(this.btnVacuumOff_Click);
            // 
            // pointCircle3
            // 
            this.pointCircle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.pointCircle3.BorderColor = System.Drawing.Color.White;
            this.pointCircle3.BorderWidth = 3;
            this.pointCircle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointCircle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointCircle3.ForeColor = System.Drawing.Color.White;
            this.pointCircle3.Location = new System.Drawing.Point(53, 315);
            this.pointCircle3.Name = "pointCircle3";
            this.pointCircle3.Size = new System.Drawing.Size(44, 56);
            this.pointCircle3.TabIndex = 31;
            this.pointCircle3.Text = "3";
            // 
            // WizardPumpCommon
            // 
            this.WizardPumpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.WizardPumpCommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlVacuumOff.SetColumnSpan(this.WizardPumpCommon, 7);
            this.WizardPumpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardPumpCommon.Location = new System.Drawing.Point(53, 3);
            this.WizardPumpCommon.Name = "WizardPumpCommon";
            this.WizardPumpCommon.Size = new System.Drawing.Size(953, 306);
            this.WizardPumpCommon.TabIndex = 32;
            // 
            // Wizard_Pump_DropOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tlVacuumOff);
            this.Name = "Wizard_Pump_DropOff";
            this.Size = new System.Drawing.Size(1009, 624);
            this.Load += new System.EventHandler(this.Wizard_Pump_DropOff_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Pump_DropOff_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Pump_DropOff_Resize);
            this.tlVacuumOff.ResumeLayout(false);
            this.tlVacuumOff.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
