/*
 * Shows an SCM summary page: a themed picture on the left and, on the right, a 9×9 grid holding an
 * IO control chosen by device profile plus two buttons. The profile of WizardInterface's active
 * device decides which state event the constructor subscribes, which IO control FillSummaryScm
 * builds and which interface gets the start-new-workpiece request. Saving replaces the right-hand
 * cell with a WorkPieceAdministration control whose callback starts the next workpiece, and the
 * other button starts it directly. The IO control appears only after FillSummaryScm is called, and
 * Resize rescales the fonts of the grid's direct children from the client height.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CALDEREN.Layouts;
using CALDEREN.Interfaces;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.WorkPieceAdmin;
using CALDEREN.Enums;

namespace CALDEREN.Wizard
{
    public class Wizard_Summary_Scm : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Outer two-column table (30% and 70%, one row): the picture sits in column 0 and tl_scm
        /// in column 1 until the save button puts the workpiece control in that cell.
        /// </summary>
        private TableLayoutPanel tl_sumtabele;
        private PictureBox pictBox;
        /// <summary>
        /// Grid whose cell (0,0) holds the IO control spanning 7×7, with the save and next buttons
        /// in row 8 at columns 6 and 8.
        /// </summary>
        private TableLayoutPanel tl_scm;
        private ButtonWithLable btnSaveToWorkPiece;
        private ButtonWithLable btnNextWP;

        /// <summary>
        /// These are shared singletons. Handlers attached to their events keep this control
        /// reachable until they are detached when the control is disposed.
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        private Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        private SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();

        private IContainer components = null;

        //*************************************************************
        // Language changed
        public void ChangeFormLanguage()
        {
            // Texts are read from the language singleton on every call, so calling again after a
            // language switch refreshes both buttons.
            btnNextWP.Text = _lang.GetLanguageText("localisetiontext_button_Cancel");
            btnSaveToWorkPiece.Text = _lang.GetLanguageText("localisetiontext_button_SaveWP");

            //change alle Controls in action panel
            foreach (Control ctrl in Controls)
            {
                // Controls lists only direct children, so each nested table is walked in its own
                // pass; each language-aware child translates itself and is invalidated so it
                // repaints with the new text.
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            //change alle Controls in action panel
            foreach (Control ctrl in tl_scm.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            // Once the save button has run, this table also holds the workpiece control, which is
            // updated here if it is language-aware.
            foreach (Control ctrl3 in tl_sumtabele.Controls) {
                if (ctrl3 is ILanguageChangable)
                {
                    (ctrl3 as ILanguageChangable).ChangeFormLanguage();
                    ctrl3.Invalidate();
                }
            }
        }

      

        /// <summary>
        /// The profile is read once here, so at most one device-state handler is attached; RECB and
        /// other profiles attach none, and a later change of the active device does not
        /// re-subscribe.
        /// </summary>
        public Wizard_Summary_Scm()
        {
            InitializeComponent();
           
            // With no active device nothing is subscribed, and the page does not react to state
            // events.
            if (_wInterface.actDevInterface != null)
            {
                if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    _pumpInterface.onDeviceStateChangedEvent += onPumpStateChanged;

                }
                else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
                }
                
            }
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                // Both handlers are removed without checking which one the constructor attached.
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _pumpInterface.onDeviceStateChangedEvent -= onPumpStateChanged;
            };


            
        }

        //******************************************************
        // change ui to changed State
        private void onPumpStateChanged()
        {
            // State events can arrive while the page is hidden or being torn down; the view is
            // refreshed only while it is shown and not disposing.
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        //******************************************************
        // change ui to changed State
        private void onDeviceStateChanged(int param1, int param2)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        private void btnSaveToWorkPiece_Click(object sender, EventArgs e)
        {
            // The lookup by Name finds the designer grid only while it still occupies the cell, so
            // the removal at (1,0) frees that cell before the workpiece control is added there,
            // and a second click skips it.
            if (tl_sumtabele.Controls["tl_scm"] != null)
            {
                ControlsUtilityFunktions utilClsF = new ControlsUtilityFunktions();
                utilClsF.RemoveAndDestroyControlFromTablelayoutPanel(tl_sumtabele, 1, 0);
            }

            int max_workpiece_number = 0;

            // The master type sets the upper bound handed to WorkPieceAdministration: a master_udp
            // master gets 15, any other 32.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                max_workpiece_number = 15;
            }
            else
            {
                max_workpiece_number = 32;
            }
          

            WorkPieceAdministration workPieceAdministration = new WorkPieceAdministration(max_workpiece_number, WorkpieceCallback, E_HMI_VIEWMODES.guide);
            workPieceAdministration.Name = "workpiece_admin";
            workPieceAdministration.Dock = DockStyle.Fill;
            tl_sumtabele.Controls.Add(workPieceAdministration, 1, 0);
            // With the designer's two columns and one row this spans 2 − 1 = 1 column and 1 row,
            // so the control fills only the right-hand cell and the picture stays visible.
            tl_sumtabele.SetColumnSpan(tl_sumtabele.Controls["workpiece_admin"], tl_sumtabele.ColumnCount - 1);
            tl_sumtabele.SetRowSpan(tl_sumtabele.Controls["workpiece_admin"], tl_sumtabele.RowCount);

            (tl_sumtabele.Controls["workpiece_admin"] as WorkPieceAdministration).UpdateControl();
        }

        //*****************************************************
        // from workpieceAdmin to here by enter a new Workpiece
        private void WorkpieceCallback()
        {
            // Passed to WorkPieceAdministration as its callback; it clears the right-hand cell
            // only if the SCM grid is still there, then starts the next workpiece.
            if (tl_sumtabele.Controls["tl_scm"] != null)
            {
                ControlsUtilityFunktions utilClsF = new ControlsUtilityFunktions();
                utilClsF.RemoveAndDestroyControlFromTablelayoutPanel(tl_sumtabele, 1, 0);
            }

            switchToNextWP();
        }

        

        /// <summary>
        /// Runs after the constructor: sets the themed picture, replaces designer texts with
        /// localised ones and, for pump profiles only, calls SetCMAutoset(0) on the pump interface.
        /// </summary>
        private void Wizard_Gripper_Summury_Scm_Load(object sender, EventArgs e)
        {
           

            pictBox.Image = Theme.scm_image;
            pictBox.BringToFront();
            pictBox.Invalidate();

          
            ChangeFormLanguage();
           


            if (_wInterface.actDevInterface != null)
            {
                UpdateView();

                if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    _pumpInterface.SetCMAutoset(0);
                }
            }
        }

       

        /// <summary>
        /// Neither the constructor nor Load builds the IO control, so the owner must call this for
        /// it to appear.
        /// </summary>
        public void FillSummaryScm()
        {
           

            CreateSCMIOsCtrl();
        }

        private void CreateSCMIOsCtrl()
        {
            if (_wInterface.actDevInterface != null)
            {
                // The Name lookup makes repeated calls build the control only once; later calls
                // only reapply the span.
                if (tl_scm.Controls["tl_scmIosCtrl"] == null)
                {
                    // Pump and RECB profiles share the pump IO control; every other profile,
                    // including unlisted ones, gets the gripper variant.
                    if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_1C ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_2C)
                    {
                        Wizard_Pump_SCM_IOs pumpScmIOsCtrl = new Wizard_Pump_SCM_IOs();
                        pumpScmIOsCtrl.Name = "tl_scmIosCtrl";
                        pumpScmIOsCtrl.Dock = DockStyle.Fill;
                        pumpScmIOsCtrl.InputsVisible = true;
                        pumpScmIOsCtrl.OutputsVisible = true;
                        tl_scm.Controls.Add(pumpScmIOsCtrl, 0, 0);
                    }
                    else
                    {
                        Wizard_Gripper_SCM_IOs griperScmIOsCtrl = new Wizard_Gripper_SCM_IOs();
                        griperScmIOsCtrl.Name = "tl_scmIosCtrl";
                        griperScmIOsCtrl.Dock = DockStyle.Fill;
                        griperScmIOsCtrl.InputsVisible = true;
                        griperScmIOsCtrl.OutputsVisible = true;
                        tl_scm.Controls.Add(griperScmIOsCtrl, 0, 0);
                    }
                }

                // A 7×7 span covers columns 0–6 and rows 0–6, leaving row 7 (5%) as a gap above
                // the button row 8 (20%).
                tl_scm.SetColumnSpan(tl_scm.Controls["tl_scmIosCtrl"], 7);
                tl_scm.SetRowSpan(tl_scm.Controls["tl_scmIosCtrl"], 7);
            }
        }

        
        private void UpdateView()
        {

          
        }
        

        /// <summary>
        /// When the page is shown with a gripper profile, the gripper's current byteDeviceMode is
        /// passed to DeviceModeChanged with 1; pump and RECB profiles take no action here.
        /// </summary>
        private void Wizard_Gripper_Summury_Scm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                if (_wInterface.actDevInterface != null)
                {
                    if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_1C ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_2C)
                    {
                    }
                    else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.BASIC_GRIPPING)
                    {
                        _gripperInterface.DeviceModeChanged(_gripperInterface.byteDeviceMode, 1);
                    }
                }
            }

            // If visibility changes during disposal, both state handlers are detached and the IO
            // control in the grid is disposed.
            if (Disposing)
            {
                //unsubscribe Events
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _pumpInterface.onDeviceStateChangedEvent -= onPumpStateChanged;

                
                if (tl_scm.Controls["tl_scmIosCtrl"] != null)
                {
                    tl_scm.Controls["tl_scmIosCtrl"].Dispose();
                }

            }
        }

        private void btnPlug_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The profile groups are disjoint, so at most one interface receives
        /// SetStartNewWorkPieceSettings(1); HMI_Master is set to true for every profile, including
        /// ones with no matching branch.
        /// </summary>
        private void switchToNextWP()
        {
            if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                _gripperInterface.SetStartNewWorkPieceSettings(1);
            }
            else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI)
            {
                _pumpInterface.SetStartNewWorkPieceSettings(1);
            }
            if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_1C || _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_2C)
            {
                _recbInterface.SetStartNewWorkPieceSettings(1);
            }

            _scm_interface.HMI_Master = true;
        }

        private void btnNextWP_Click(object sender, EventArgs e)
        {
            switchToNextWP();
        }

        /// <summary>
        /// A zero client size is skipped so no font is built from a zero scale.
        /// </summary>
        private void Wizard_Gripper_Summary_Scm_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;

            // Fonts scale linearly with height: at 519 pixels the factor is 1 (fonts 16, 16, 12,
            // 20); at 1038 it is 2 (32, 32, 24, 40).
            float scaleFaktor = (float)ClientSize.Height / 519.0f;

            float buttonrFontSize = 16 * scaleFaktor;
            Font buttonFont = ControlsUtilityFunktions.CreateNewFont(buttonrFontSize, 1.0f, FontStyle.Regular);

            float lblFontSize = 16 * scaleFaktor;
            Font lbltFont = ControlsUtilityFunktions.CreateNewFont(lblFontSize, 1.0f, FontStyle.Regular);


            float statusbuttonFontSize = 12 * scaleFaktor;
            Font statusbuttonFont = ControlsUtilityFunktions.CreateNewFont(statusbuttonFontSize, 1.0f, FontStyle.Regular);

            float tsFontSize = 20 * scaleFaktor;
            Font tsFont = ControlsUtilityFunktions.CreateNewFont(tsFontSize, 1.0f, FontStyle.Regular);

            // Only direct children of tl_scm are resized; the IO control and anything not of these
            // four types keep their font.
            foreach (Control ctrl in tl_scm.Controls)
            {
                if (ctrl is ButtonWithLable)
                {
                    (ctrl as ButtonWithLable).Font = buttonFont;
                }
                else if (ctrl is Label)
                {
                    (ctrl as Label).Font = lbltFont;
                }
                else if (ctrl is StatusButton)
                {
                    (ctrl as StatusButton).Font = statusbuttonFont;
                }
                else if (ctrl is ToggleSwitch)
                {
                    (ctrl as ToggleSwitch).Font = tsFont;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container if one was set, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tl_scm's columns add up to 100% (eight at 12.17391% plus a 2.608696%
        /// gap), and its rows add up to 100% (six at 10%, then 15%, 5% and 20%).
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_sumtabele = new TableLayoutPanel();
            this.pictBox = new PictureBox();
            this.tl_scm = new TableLayoutPanel();
            this.btnNextWP = new ButtonWithLable();
            this.btnSaveToWorkPiece = new ButtonWithLable();
            this.tl_sumtabele.SuspendLayout();
            ((ISupportInitialize)(this.pictBox)).BeginInit();
            this.tl_scm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_sumtabele
            // 
            this.tl_sumtabele.ColumnCount = 2;
            this.tl_sumtabele.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tl_sumtabele.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tl_sumtabele.Controls.Add(this.pictBox, 0, 0);
            this.tl_sumtabele.Controls.Add(this.tl_scm, 1, 0);
            this.tl_sumtabele.Dock = DockStyle.Fill;
            this.tl_sumtabele.Location = new Point(0, 0);
            this.tl_sumtabele.Name = "tl_sumtabele";
            this.tl_sumtabele.RowCount = 1;
            this.tl_sumtabele.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tl_sumtabele.Size = new Size(1114, 532);
            this.tl_sumtabele.TabIndex = 33;
            // 
            // pictBox
            // 
            this.pictBox.Dock = DockStyle.Fill;
            this.pictBox.Location = new Point(20, 20);
            this.pictBox.Margin = new Padding(20);
            this.pictBox.Name = "pictBox";
            this.pictBox.Padding = new Padding(5);
            this.pictBox.Size = new Size(294, 492);
            this.pictBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictBox.TabIndex = 0;
            this.pictBox.TabStop = false;
            // 
            // tl_scm
            // 
            this.tl_scm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_scm.ColumnCount = 9;
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.608696F));
            this.tl_scm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.17391F));
            this.tl_scm.Controls.Add(this.btnNextWP, 8, 8);
            this.tl_scm.Controls.Add(this.btnSaveToWorkPiece, 6, 8);
            this.tl_scm.Dock = DockStyle.Fill;
            this.tl_scm.Location = new Point(337, 3);
            this.tl_scm.Name = "tl_scm";
            this.tl_scm.RowCount = 9;
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tl_scm.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_scm.Size = new Size(774, 526);
            this.tl_scm.TabIndex = 1;
            // 
            // btnNextWP
            // 
            this.btnNextWP.AnimationCurtainEnabled = false;
            this.btnNextWP.AnimationRippleEnabled = true;
            this.btnNextWP.BackColor = Color.FromArgb(104, 104, 104);
            this.btnNextWP.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnNextWP.BorderWidth = 3;
            this.btnNextWP.Dock = DockStyle.Fill;
            this.btnNextWP.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNextWP.ForeColor = Color.White;
            this.btnNextWP.ImagePadding = new Padding(5);
            this.btnNextWP.Location = new Point(681, 419);
            this.btnNextWP.Name = "btnNextWP";
            this.btnNextWP.Size = new Size(90, 104);
            this.btnNextWP.TabIndex = 35;
            this.btnNextWP.Text = "Cancel";
            this.btnNextWP.TextAligmentHorisontal = StringAlignment.Center;
            this.btnNextWP.TextAligmentVertical = StringAlignment.Center;
            this.btnNextWP.Click += new EventHandler(this.btnNextWP_Click);
            // 
            // btnSaveToWorkPiece
            // 
            this.btnSaveToWorkPiece.AnimationCurtainEnabled = false;
            this.btnSaveToWorkPiece.AnimationRippleEnabled = true;
            this.btnSaveToWorkPiece.BackColor = Color.FromArgb(102, 102, 102);
            this.btnSaveToWorkPiece.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnSaveToWorkPiece.BorderWidth = 3;
            this.btnSaveToWorkPiece.Dock = DockStyle.Fill;
            this.btnSaveToWorkPiece.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveToWorkPiece.ForeColor = Color.White;
            this.btnSaveToWorkPiece.ImagePadding = new Padding(5);
            this.btnSaveToWorkPiece.Location = new Point(567, 419);
            this.btnSaveToWorkPiece.Name = "btnSaveToWorkPiece";
            this.btnSaveToWorkPiece.Size = new Size(88, 104);
            this.btnSaveToWorkPiece.TabIndex = 34;
            this.btnSaveToWorkPiece.Text = "Save to WP";
            this.btnSaveToWorkPiece.TextAligmentHorisontal = StringAlignment.Center;
            this.btnSaveToWorkPiece.TextAligmentVertical = StringAlignment.Center;
            this.btnSaveToWorkPiece.Click += new EventHandler(this.btnSaveToWorkPiece_Click);
            // 
            // Wizard_Summary_Scm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_sumtabele);
            this.Name = "Wizard_Summary_Scm";
            this.Size = new Size(1114, 532);
            this.Load += new EventHandler(this.Wizard_Gripper_Summury_Scm_Load);
            this.VisibleChanged += new EventHandler(this.Wizard_Gripper_Summury_Scm_VisibleChanged);
            this.Resize += new EventHandler(this.Wizard_Gripper_Summary_Scm_Resize);
            this.tl_sumtabele.ResumeLayout(false);
            ((ISupportInitialize)(this.pictBox)).EndInit();
            this.tl_scm.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
