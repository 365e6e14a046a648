/*
 * A setup step form where the user maps the current gripper's status inputs to input addresses
 * from the shared address pool. On load it sizes the command panel and progress bar from the
 * gripper count and control scenario. CreateView then builds one button per gripper input in two
 * columns, and CreateAddressPanels builds an LED button per pool address in up to three columns.
 * Clicking an input button selects it, and clicking an address then assigns that address to it.
 * LEDs are recomputed through IsAddressDistibuted. Back and next open neighbouring steps and hide
 * this form, and next asks for confirmation when an input is left without an address.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SOLTEREL.Enums;

namespace SOLTEREL
{
    public class StatusConnections : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared instance supplying the gripper list, the current gripper index and the address
        /// pool that every method here reads.
        /// </summary>
        private Glob _Glob = Glob.getInstance();

        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Panel pnlCommand;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbLogo;

        /// <summary>
        /// Input button chosen on the left panel. While it is null, clicks on address buttons only
        /// refresh the LEDs.
        /// </summary>
        Button btnSelected = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public StatusConnections()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void StatusConnections_Load(object sender, System.EventArgs e)
        {
            this.Text = _Glob.ver;

            GripperInterface ctrl = _Glob.GetCurrentGripper();

            // With one gripper the progress bar sits at 50. With more, the first gripper shows 30
            // and later ones 70. Panel heights are set here, before CreateView, because button
            // heights are computed from the panel's client height.
            if (_Glob.nGrippers == 1)
            {
                pb.Value = 50;
                pb.SendToBack();

                if (_Glob.GetCurrentGripper().ControlScenarios == SOLTEREL.Enums.E_SCENARIOS.SCM_Basic)
                {
                    pnlCommand.Height = 300;
                }
                else
                {
                    pnlCommand.Height = 355;
                }
            }
            else
            {
                if (_Glob.curGrpNo == 0)
                {
                    pb.Value = 30;
                    pb.SendToBack();
                }
                else
                {
                    pb.Value = 70;
                    pb.SendToBack();
                }
                if (_Glob.GetCurrentGripper().ControlScenarios == SOLTEREL.Enums.E_SCENARIOS.SCM_Basic)
                {
                    pnlCommand.Height = 180;
                }
                else
                {
                    pnlCommand.Height = 240;
                }
            }

            // curGrpNo is zero-based, so index 0 is shown as Gripper1. Series is appended with no
            // separator.
            lblCaption.Text = "Gripper" + (_Glob.curGrpNo + 1).ToString() + ". Select status connections"
                            + ctrl.Series;

            // CreateView must run before disableButtons, which walks the buttons it creates.
            CreateView();

            disableButtons();
        }

        private void disableButtons()
        {
            // The first gripper keeps every choice enabled. Later grippers lock choices that
            // gripper 0 already uses.
            if (_Glob.curGrpNo == 0)
                return;

            GripperInterface mainGrp = _Glob.GetGripper(0);
            // Each address button whose index equals any input address index of gripper 0 is
            // disabled. This relies on every control in pnlAddress being a ButtonWithLED tagged
            // with an IoAddressDescr, as CreateAddressPanels builds them.
            foreach (Control ctrl in pnlAddress.Controls)
            {
                int index = ((ctrl as ButtonWithLED).Tag as IoAddressDescr).index;
                int i;
                for (i = 0; i < mainGrp.Inputs.Length; i++)
                {
                    if (index == mainGrp.Inputs[i].addr.index)
                    {
                        ctrl.Enabled = false;
                        break;
                    }
                }
            }

            // Disables the first statMotorOn button that already has a positive address. The break
            // leaves the loop after that one match.
            foreach (Control ctrl in pnlCommand.Controls)
            {
                if ((((Button)(ctrl as Button)).Tag as DIO).type == E_DIO_TYPE.statMotorOn)
                    if ((((Button)(ctrl as Button)).Tag as DIO).addr.index > 0)
                    {
                        ctrl.Enabled = false;
                        break;
                    }
            }

            // Same single-match rule for the statHomingOK button.
            foreach (Control ctrl in pnlCommand.Controls)
            {
                if ((((Button)(ctrl as Button)).Tag as DIO).type == E_DIO_TYPE.statHomingOK)
                    if ((((Button)(ctrl as Button)).Tag as DIO).addr.index > 0)
                    {
                        ctrl.Enabled = false;
                        break;
                    }
            }
        }
        
        private void CreateView()
        {
            GripperInterface ctrl = _Glob.GetCurrentGripper();

            int spacing = 2;

            // Inputs are split into two columns, with nrows being half the count rounded up. For
            // example, 7 inputs give 4 buttons in column 1 and 3 in column 2.
            int nrows = Convert.ToInt32(Math.Ceiling(ctrl.iNumberOfInputs / 2F));
            // The row height subtracts the spacing of every input, not every row. For example, 355
            // px and 7 inputs give (355 - 14) / 4 = 85, so buttons are 79 px tall.
            int height = ((pnlCommand.ClientRectangle.Height - (ctrl.iNumberOfInputs * spacing)) / nrows);

            // ii counts buttons created so far and decides the column, the name suffix and the tab
            // order.
            int ii = 0; //05F, inputs colunm 1
            foreach (DIO input in ctrl.Inputs)
            {
                if (ii < nrows)
                {
                    Button btn = new Button();
                    // Half the panel minus 2 px and three spacings, e.g. 294 / 2 - 2 - 6 = 139.
                    btn.Width = pnlCommand.Width / 2 - 2 - 3 * spacing;
                    btn.Height = height - 6;
                    btn.Location = new Point(spacing, spacing + ii * height);
                    btn.Name = "btn_stat_" + ii.ToString();
                    btn.BackColor = Color.WhiteSmoke;
                    btn.TabIndex = 50 + ii;
                    // The Tag holds the gripper's own DIO object, a reference type, so later
                    // changes to its addr change the gripper's data directly.
                    btn.Tag = input;
                    btn.Text = input.name;
                    // Address index 0 means unassigned, so the suffix is added only for positive
                    // indexes.
                    if(input.addr.index > 0)
                        btn.Text += (" (IN" +input.addr.index.ToString() + ")");
                    btn.Click += new EventHandler(onBtnClick);
                    pnlCommand.Controls.Add(btn);
                    ii++;
                }
                else
                {   // Inputs column 2
                    Button btn = new Button();
                    btn.Width = pnlCommand.Width / 2 - 2 - 3 * spacing;
                    btn.Height = height - 6;
                    // The second column starts at half the panel width and restarts rows at 0
                    // through ii - nrows.
                    btn.Location = new Point(spacing + pnlCommand.Width / 2, spacing + (ii - nrows) * (height));
                    btn.Name = "btn_stat_" + ii.ToString();
                    btn.BackColor = Color.WhiteSmoke;
                    btn.TabIndex = 50 + ii;
                    btn.Tag =input;
                    btn.Text = input.name;
                    if (input.addr.index > 0)
                        btn.Text += (" (IN" +input.addr.index.ToString() + ")");
                    btn.Click += new EventHandler(onBtnClick);
                    pnlCommand.Controls.Add(btn);
                    ii++;
                }
            }

            CreateAddressPanels();
        }
        
        private void CreateAddressPanels()
        {
            GripperInterface ctrl = _Glob.GetCurrentGripper();

            int spacing = 2;
            int height;
            // Up to 8 addresses give one row each plus 2 px. For example, 8 addresses in the 356
            // px panel give (356 - 16) / 8 + 2 = 44. Above 8, the height is based on a third of
            // the count: 24 addresses give (356 - 16) / 8 = 42.
            if (_Glob.addr_pool.iInputsCount <= 8)
            {
                height = 2 + ((pnlAddress.ClientRectangle.Height - (_Glob.addr_pool.iInputsCount * spacing)) / _Glob.addr_pool.iInputsCount);
            }
            else
            {
                height = ((pnlAddress.ClientRectangle.Height - ((_Glob.addr_pool.iInputsCount/3) * spacing)) / (_Glob.addr_pool.iInputsCount/3));
            }

            int ii = 0; // inputs
            foreach (IoAddressDescr addr in _Glob.addr_pool.Inputs)
            {
                // Addresses fill columns of 8 in pool order. Positions 0 to 7 go to the first
                // third, 8 to 15 to the second, and 16 onward to the third, each column restarting
                // its rows at 0.
                if (ii < 8)
                {
                    ButtonWithLED lbl = new ButtonWithLED();
                    lbl.Width = pnlAddress.Width / 3 - (2 * spacing);
                    lbl.Height = height;
                    lbl.Location = new Point(spacing, spacing + (ii) * height);
                    lbl.Name = "radiobtn_stat_" + ii.ToString();
                    lbl.BackColor = Color.WhiteSmoke;
                    // The LED is lit when one of the current gripper's inputs already uses this
                    // address.
                    if (_Glob.IsAddressDistibuted(addr, _Glob.GetCurrentGripper().Inputs))
                        lbl.Value = true;
                    else
                        lbl.Value = false;
                    
                    lbl.Text = "IN" + addr.index.ToString();
                    lbl.TabIndex = 80 + ii;
                    lbl.Tag = addr;
                    // All address buttons share one handler, and the Tag carries the
                    // IoAddressDescr it stands for.
                    lbl.Click += new EventHandler(onRadioBtnClick);
                    pnlAddress.Controls.Add(lbl);
                    ii++;
                }
                else
                    if ((ii >= 8) && (ii < 16))
                    {
                        ButtonWithLED lbl = new ButtonWithLED();
                        lbl.Width = pnlAddress.Width / 3 - (2 * spacing);
                        lbl.Height = height;
                        lbl.Location = new Point(spacing + pnlAddress.Width / 3, spacing + ((ii - 8) * (height)));
                        lbl.Name = "radiobtn_stat_" + ii.ToString();
                        lbl.BackColor = Color.WhiteSmoke;
                        if (_Glob.IsAddressDistibuted(addr, _Glob.GetCurrentGripper().Inputs))
                            lbl.Value = true;
                        else
                            lbl.Value = false;
                        lbl.Text = "IN" + addr.index.ToString();
                        lbl.TabIndex = 80 + ii;
                        lbl.Tag = addr;
                        lbl.Click += new EventHandler(onRadioBtnClick);
                        pnlAddress.Controls.Add(lbl);
                        ii++;
                    }
                    else
                    {
                        ButtonWithLED lbl = new ButtonWithLED();
                        lbl.Width = pnlAddress.Width / 3 - (2 * spacing);
                        lbl.Height = height;
                        lbl.Location = new Point(spacing + pnlAddress.Width * 2 / 3, spacing + ((ii - 16) * (height)));
                        lbl.Name = "radiobtn_stat_" + ii.ToString();
                        lbl.BackColor = Color.WhiteSmoke;
                        if (_Glob.IsAddressDistibuted(addr, _Glob.GetCurrentGripper().Inputs))
                            lbl.Value = true;
                        else
                            lbl.Value = false;
                        lbl.Text = "IN" + addr.index.ToString();
                        lbl.TabIndex = 80 + ii;
                        lbl.Tag = addr;
                        lbl.Click += new EventHandler(onRadioBtnClick);
                        pnlAddress.Controls.Add(lbl);
                        ii++;
                    }
            }
        }

        /// <summary>
        /// Gives the clicked address to the selected input. Any input of the current gripper
        /// already holding the same ioAdress is first reset to the empty descriptor, so one address
        /// maps to at most one input.
        /// </summary>
        private void onRadioBtnClick(object sender, EventArgs e)
        {
            if (btnSelected != null)
            {
                IoAddressDescr addr = (sender as Button).Tag as IoAddressDescr;

                foreach (DIO ctrl in _Glob.GetCurrentGripper().Inputs)
                {
                    if (ctrl.addr.ioAdress == addr.ioAdress)
                        ctrl.addr = new IoAddressDescr(0, "", 0);
                }

                (btnSelected.Tag as DIO).addr = addr;

                // Every input caption is rebuilt from its DIO, because assigning the address may
                // have taken it away from another input.
                foreach (Control ctrl in pnlCommand.Controls)
                {
                    (ctrl as Button).Text = ((ctrl as Button).Tag as DIO).name;
                    if ((ctrl as Button).Tag != null)
                        if (((ctrl as Button).Tag as DIO).addr.index != 0)
                        {
                            (ctrl as Button).Text += (" (IN" + ((ctrl as Button).Tag as DIO).addr.index.ToString() + ")");
                        }
                }
            }
            // Runs even when nothing is selected, so a click without a selection only redraws the
            // LEDs.
            UpdateButtonWithLED();
        }

        /// <summary>
        /// Recomputes every address LED from the current gripper's inputs instead of tracking
        /// single changes.
        /// </summary>
        private void UpdateButtonWithLED()
        {

            foreach (Control ctrl in pnlAddress.Controls)
            {
                if (_Glob.IsAddressDistibuted((ctrl as ButtonWithLED).Tag as IoAddressDescr, _Glob.GetCurrentGripper().Inputs))
                    (ctrl as ButtonWithLED).Value = true;
                else
                    (ctrl as ButtonWithLED).Value = false;
            }
        }

        /// <summary>
        /// Acts as a toggle. Clicking the selected input again clears its address, restores its
        /// caption and deselects it. Clicking another input turns it Silver and selects it, while
        /// every other btn_stat_ button goes back to WhiteSmoke.
        /// </summary>
        private void onBtnClick(object sender, System.EventArgs e)
        {
            Color clr_normal = Color.Silver;
            Color clr_default = Color.WhiteSmoke;

            foreach (Control ctrl in pnlCommand.Controls)
            {
                // Only buttons named btn_stat_ take part, and the clicked one is matched by Name.
                if (ctrl.Name.StartsWith("btn_stat_"))
                    if (ctrl.Name.Equals((sender as Button).Name))
                        if (ctrl as Button == btnSelected)
                        {
                            ((ctrl as Button).Tag as DIO).addr = new IoAddressDescr(0, "", 0);
                            (ctrl as Button).Text = ((ctrl as Button).Tag as DIO).name;
                            // Clearing the selection stops later address clicks from assigning
                            // anything.
                            btnSelected = null;
                            (ctrl as Button).BackColor = clr_default;
                            UpdateButtonWithLED();
                        }
                        else
                        {
                            (ctrl as Button).BackColor = clr_normal;
                            btnSelected = sender as Button;
                        }
                    else
                        (ctrl as Button).BackColor = clr_default;
            }
        }

        /// <summary>
        /// Opens a new CommandConnections form, then disables and hides this one rather than
        /// closing it.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            CommandConnections cmdConn = new CommandConnections();
            cmdConn.Show();
            Enabled = false;
            Hide();
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            // allAssigned stays true only when every status button has a nonzero address.
            bool allAssigned = true;
            foreach (Control ctrl in pnlCommand.Controls)
            {
                if (((ctrl as Button).Tag as DIO).addr.index == 0)
                {
                    allAssigned = false;
                    break;
                }
            }

            if (!allAssigned)
            {
                // Which question is asked depends on allDefaultInputs for the current gripper.
                // Answering No keeps this form open, sets TopMost again and stops before moving
                // on.
                if (_Glob.allDefaultInputs(_Glob.curGrpNo))
                {
                    if (MessageBox.ShowYesNo("Do you accept default assignment ?") == System.Windows.Forms.DialogResult.No)
                    {
                        this.TopMost = true;
                        return;
                    }
                }
                else
                {
                    if (MessageBox.ShowYesNo("Continue with not assignment of all inputs?") == System.Windows.Forms.DialogResult.No)
                    {
                        this.TopMost = true;
                        return;
                    }
                }
            }

            GripperInterface gripper = _Glob.GetCurrentGripper();

            // A MATCH connection type leads to ManualMatch. Otherwise JAWS grippers go to
            // ManualGripperControl and all others to ManualVacuum, each created with false.
            if (gripper.connType == SOLTEREL.Enums.E_CONNTYPE.MATCH)
            {
                ManualMatch mm = new ManualMatch(false);
                mm.Show();
                Enabled = false;
                Hide();
            }
            else
                if (gripper.grpType == E_GRPTYPE.JAWS)
                {
                    ManualGripperControl mg = new ManualGripperControl(false);
                    mg.Show();
                    Enabled = false;
                    Hide();
                }
                else
                {
                    ManualVacuum mv = new ManualVacuum(false);
                    mv.Show();
                    Enabled = false;
                    Hide();
                }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusConnections));
            this.pb = new System.Windows.Forms.ProgressBar();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(458, 40);
            // 
            // pnlAddress
            // 
            this.pnlAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlAddress.Location = new System.Drawing.Point(307, 54);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(326, 356);
            // 
            // pnlCommand
            // 
            this.pnlCommand.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCommand.Location = new System.Drawing.Point(6, 54);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(294, 355);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(0, 415);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 40);
            this.btnBack.TabIndex = 23;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(489, 22);
            this.lblCaption.Text = "Gripper 1. Select status connections";
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnNext.Location = new System.Drawing.Point(548, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 22;
            this.btnNext.Text = "next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(305, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 347);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // StatusConnections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnNext);
            this.Name = "StatusConnections";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.StatusConnections_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
