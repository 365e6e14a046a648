/*
 * Lets the user wire each command output of the current gripper to a physical output address from
 * the shared pool, as one step of a form-to-form wizard. On load the command panel is sized, then
 * CreateView lays out one button per gripper output and CreateAddressPanels one LED button per
 * pool address, and finally addresses already taken by the first gripper are disabled. Clicking a
 * command button selects it; clicking an address then assigns that address to the selected
 * command, first freeing it from any other output of the same gripper. The LEDs show whether each
 * address is in use by the current gripper, and Next or Back hides this form and opens the
 * neighbouring step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SOLTEREL
{
    public class CommandConnections : Form
    {
        /// <summary>
        /// All gripper and address-pool data is read from and written back to this object rather
        /// than kept on the form.
        /// </summary>
        Glob _Glob = Glob.getInstance();

        /// <summary>
        /// The command button waiting for an address; null when none is selected. While it is null,
        /// address clicks change no assignment. It stays set after an assignment, so further
        /// address clicks reassign the same command.
        /// </summary>
        Button btnSelected = null;

        public CommandConnections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Goes back to the previous step: the connection-type screen for MATCH connections,
        /// otherwise the series screen for JAWS grippers or the gripper-type screen for the rest.
        /// The form is disabled and hidden, not closed.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            GripperInterface g = _Glob.GetCurrentGripper();
            if (g.connType == SOLTEREL.Enums.E_CONNTYPE.MATCH)
            {
                ConnType f = new ConnType();
                f.Show();
                this.Enabled = false;
                this.Hide();
            }
            else
            {
                if (g.grpType == SOLTEREL.Enums.E_GRPTYPE.JAWS)
                {
                    SelectSeries f = new SelectSeries();
                    f.Show();
                    this.Enabled = false;
                    this.Hide();
                }
                else
                {
                    GripperType f = new GripperType();
                    f.Show();
                    this.Enabled = false;
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// Panel height must be set before CreateView, because button heights are derived from
        /// pnlCommand's client height. A single gripper gets the taller panel, and Basic scenarios
        /// get 60 pixels less than other scenarios.
        /// </summary>
        private void CommandConnections_Load(object sender, EventArgs e)
        {
            this.Text = _Glob.ver;

            GripperInterface g = _Glob.GetCurrentGripper();
            // The progress value marks the wizard position: 30 for a single gripper, otherwise 20
            // for the first gripper and 60 for the next.
            if (_Glob.nGrippers == 1)
            {
                pb.Value = 30;
                pb.SendToBack();
                if (_Glob.GetCurrentGripper().ControlScenarios == Enums.E_SCENARIOS.SCM_Basic)
                {
                    pnlCommand.Height = 240;
                }
                else
                {
                    pnlCommand.Height = 300;
                }
            }
            else
            {
                if (_Glob.curGrpNo == 0)
                {
                    pb.Value = 20;
                    pb.SendToBack();
                }
                else
                {
                    pb.Value = 60;
                    pb.SendToBack();
                }
                if (_Glob.GetCurrentGripper().ControlScenarios == Enums.E_SCENARIOS.SCM_Basic)
                {
                    pnlCommand.Height = 120;
                }
                else
                {
                    pnlCommand.Height = 180;
                }
            }

            // curGrpNo is zero-based, so the caption shows it plus one.
            lblCaption.Text = "Gripper" + Convert.ToString(_Glob.curGrpNo + 1) + ". Select command connections" + g.Series;
            CreateView();
            // Must run after CreateView, since it walks the address buttons that
            // CreateAddressPanels adds.
            disableButtons();
        }
        /// <summary>
        /// For any gripper after the first, disables each address button whose output index is
        /// already used by an output of gripper 0, so the two cannot share an address. Buttons are
        /// matched by index only, and their LED state is left as it is.
        /// </summary>
        private void disableButtons()
        {
            if (_Glob.curGrpNo == 0)
            {
                return;
            }
            GripperInterface g = _Glob.GetGripper(0);
            foreach (Control c in pnlAddress.Controls)
            {
                int index0 = ((IoAddressDescr)((ButtonWithLED)c).Tag).index;
                for (int i = 0; i < g.Outputs.Length; i++)
                {
                    if (index0 == g.Outputs[i].addr.index)
                    {
                        c.Enabled = false;
                        break;
                    }
                }
            }        
        }

        /// <summary>
        /// Lays the gripper's outputs out in two columns: the first cols outputs fill the left
        /// column from the top, and the rest go in the right column.
        /// </summary>
        private void CreateView()
        {
            GripperInterface g = _Glob.GetCurrentGripper();

            const int iColWidth = 2, iColHeight = 2;

            // cols is the row count per column: 5 outputs give ceil(2.5) = 3, so outputs 0 to 2 go
            // left and 3 to 4 go right.
            int cols = Convert.ToInt32(Math.Ceiling((double)g.iNumberOfOutputs / 2));

            // Height per row: with a 300-pixel panel and 6 outputs, (300 - 12) / 3 = 96, and each
            // button is drawn 6 pixels shorter to leave a gap.
            int iButtonHeight = (pnlCommand.ClientRectangle.Height - g.iNumberOfOutputs * iColHeight) / cols;

            int i = 0;
            foreach (DIO item in g.Outputs)
            {
                if (i < cols)
                {
                    #region Create Controls
                    Button button = new Button();
                    
                    
                    // Half the panel minus margins: a 273-pixel panel gives 136 - 2 - 6 = 128.
                    button.Width = pnlCommand.Width/2 - 2 - 3*iColWidth;
                    button.Height = iButtonHeight - 6;
                    button.Location = new Point(iColWidth, iColHeight + i * iButtonHeight);
                    button.Name = "btn_cmd_" + Convert.ToString(i);
                    button.BackColor = Color.WhiteSmoke;
                    button.TabIndex = 50 + i;
                    button.Tag = item;
                    button.Text = item.name;
                    // Index 0 marks an output with no address assigned, so only assigned outputs
                    // get the (OUTn) suffix.
                    if (item.addr.index > 0)
                        button.Text += " (OUT" + Convert.ToString(item.addr.index) + ")";
                    button.Click += new System.EventHandler(onBtnClick);

                    pnlCommand.Controls.Add(button);
                    i++;
                    #endregion
                }
                else
                {
                    #region Create Controls
                    Button button = new Button();

                    
                    button.Width = pnlCommand.Width / 2 - 2 - 3 * iColWidth;
                    button.Height = iButtonHeight - 6;
                    // The right column starts at half the panel width, and (i - cols) restarts the
                    // row count from the top.
                    button.Location = new Point(iColWidth + (pnlCommand.Width / 2), iColHeight + (i-cols) * iButtonHeight);
                    button.Name = "btn_cmd_" + Convert.ToString(i);
                    button.BackColor = Color.WhiteSmoke;
                    button.TabIndex = 50 + i;
                    button.Tag = item;
                    button.Text = item.name;
                    if (item.addr.index > 0)
                        button.Text += " (OUT" + Convert.ToString(item.addr.index) + ")";
                    button.Click += new System.EventHandler(onBtnClick);

                    pnlCommand.Controls.Add(button);
                    i++;
                    #endregion                    
                }
            }
            // Address buttons are built only after the command buttons exist.
            CreateAddressPanels();
        }

        /// <summary>
        /// Handles selection among the command buttons. Only controls named btn_cmd_ are touched:
        /// the clicked one is highlighted and becomes btnSelected, and all others are reset to the
        /// plain colour.
        /// </summary>
        void onBtnClick(object sender, EventArgs e)
        {
            Color clrSelected = Color.Silver;
            Color clrNotSelected = Color.WhiteSmoke;


            foreach (Control btn in pnlCommand.Controls)
            {
                if (btn.Name.StartsWith("btn_cmd_"))
                {
                    if (btn.Name.Equals(((Button)sender).Name))
                    {
                        // Clicking the already selected button again unassigns it: its address
                        // becomes the empty index-0 descriptor, the label loses its suffix,
                        // nothing stays selected and the LEDs are refreshed.
                        if ((Button)btn == btnSelected)
                        {
                            ((DIO)(((Button)btn).Tag)).addr = new IoAddressDescr(0, "", 0);
                            ((Button)btn).Text = ((DIO)(((Button)btn).Tag)).name;
                            btnSelected = null;

                            ((Button)btn).BackColor = clrNotSelected;
                            UpdateButtonWithLED();
                        }
                        else
                        {
                            ((Button)btn).BackColor = clrSelected;
                            btnSelected = ((Button)sender);
                        }
                    }
                    else
                    {
                        ((Button)btn).BackColor = clrNotSelected;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one LED button per pool address in up to three columns of eight: indices 0 to 7
        /// go left, 8 to 15 go in the middle, and 16 and above go right. Each column is a third of
        /// the panel wide.
        /// </summary>
        private void CreateAddressPanels()
        {
            try
            {
                GripperInterface g = _Glob.GetCurrentGripper();

                const int iColWidth = 2, iColHeight = 2;

                int iButtonHeight;
                // Up to 8 addresses split one column's height, with 2 extra pixels per button.
                // Beyond 8, the height is split across count / 3 rows: for 24 addresses and a
                // 355-pixel panel, (355 - 16) / 8 = 42.
                if (_Glob.addr_pool.iOutputsCount <= 8)
                    iButtonHeight = 2 + (pnlAddress.ClientRectangle.Height - _Glob.addr_pool.iOutputsCount * iColHeight) / _Glob.addr_pool.iOutputsCount;
                else
                    iButtonHeight = (pnlAddress.ClientRectangle.Height - _Glob.addr_pool.iOutputsCount/3 * iColHeight) / (_Glob.addr_pool.iOutputsCount/3);


                int i = 0;
                foreach (IoAddressDescr addr in _Glob.addr_pool.Outputs)
                {
                    if (i < 8)
                    {
                        #region Create Controls
                        ButtonWithLED button = new ButtonWithLED();

                        
                        button.Width = pnlAddress.Width / 3 - 2 * iColWidth;
                        button.Height = iButtonHeight;
                        button.Location = new Point(iColWidth, iColHeight + i * iButtonHeight);
                        button.Name = "radiobtn_cmd_" + Convert.ToString(i);
                        button.BackColor = Color.WhiteSmoke;
                        // The LED starts lit when this address is already assigned to an output of
                        // the current gripper.
                        if (_Glob.IsAddressDistibuted(addr, _Glob.GetCurrentGripper().Outputs))
                            button.Value = true;
                        else
                            button.Value = false;
                        button.Text = "OUT" + Convert.ToString(addr.index);
                        button.TabIndex = 80 + i;
                        button.Tag = addr;
                        button.Click += new System.EventHandler(onRadioBtnClick);

                        pnlAddress.Controls.Add(button);
                        i++;
                        #endregion
                    }
                    else if (i >= 8 && i < 16)
                    {
                        #region Create Controls
                        ButtonWithLED button = new ButtonWithLED();

                        button.Width = pnlAddress.Width / 3 - 2 * iColWidth;
                        button.Height = iButtonHeight;
                        button.Location = new Point(iColWidth + (pnlAddress.Width / 3), iColHeight + (i - 8) * iButtonHeight);
                        button.Name = "radiobtn_cmd_" + Convert.ToString(i);
                        button.BackColor = Color.WhiteSmoke;
                        if (_Glob.IsAddressDistibuted(addr, _Glob.GetCurrentGripper().Outputs))
                            button.Value = true;
                        else
                            button.Value = false;
                        button.Text = "OUT" + Convert.ToString(addr.index);
                        button.TabIndex = 80 + i;
                        button.Tag = addr;
                        button.Click += new System.EventHandler(onRadioBtnClick);

                        pnlAddress.Controls.Add(button);
                        i++;
                        #endregion                    
                    }
                    else
                    {
                        #region Create Controls
                        ButtonWithLED button = new ButtonWithLED();
                        
                        button.Width = pnlAddress.Width / 3 - 2 * iColWidth;
                        button.Height = iButtonHeight;
                        button.Location = new Point(iColWidth + 2 * pnlAddress.Width / 3, iColHeight + (i - 16) * iButtonHeight);
                        button.Name = "radiobtn_cmd_" + Convert.ToString(i);
                        button.BackColor = Color.WhiteSmoke;
                        if (_Glob.IsAddressDistibuted(addr, _Glob.GetCurrentGripper().Outputs))
                            button.Value = true;
                        else
                            button.Value = false;
                        button.Text = "OUT" + Convert.ToString(addr.index);
                        button.TabIndex = 80 + i;
                        button.Tag = addr;
                        button.Click += new System.EventHandler(onRadioBtnClick);

                        pnlAddress.Controls.Add(button);
                        i++;
                        #endregion                    
                    }
                }
            }
            catch (Exception wx)
            {
                // Any exception while building is shown to the user, including a
                // DivideByZeroException when the pool reports zero outputs. Buttons added before
                // the exception stay on the panel.
                System.Windows.Forms.MessageBox.Show(wx.ToString());
            }
        }

        /// <summary>
        /// Assigns the clicked address to the selected command, if there is one, then refreshes the
        /// LEDs in either case.
        /// </summary>
        void onRadioBtnClick(object sender, EventArgs e)
        {
            if (btnSelected != null)
            {
                IoAddressDescr addr0 = (IoAddressDescr)((Button)sender).Tag;

                //if any output of the current gripper uses it - make it 0
                foreach (DIO d in _Glob.GetCurrentGripper().Outputs)
                {
                    // Addresses are matched by ioAdress, so after the assignment at most one
                    // output of this gripper holds this address.
                    if (d.addr.ioAdress == addr0.ioAdress)
                        d.addr = new IoAddressDescr(0, "", 0);
                }

                ((DIO)btnSelected.Tag).addr = addr0;

                // Every command label is rebuilt, because the freeing step above may have cleared
                // the address of an output other than the selected one.
                foreach (Control btn in pnlCommand.Controls)
                {
                    ((Button)btn).Text = ((DIO)((Button)btn).Tag).name;
                    if (((Button)btn).Tag != null)
                        if (((DIO)((Button)btn).Tag).addr.index != 0)
                            ((Button)btn).Text += " (OUT" + ((DIO)((Button)btn).Tag).addr.index + ")";
                }
            }
            UpdateButtonWithLED();
        }

        /// <summary>
        /// Recomputes every LED from the current gripper's outputs instead of tracking single
        /// changes, so it gives the right state after both assignments and unassignments.
        /// </summary>
        private void UpdateButtonWithLED()
        {
            foreach (Control btn in pnlAddress.Controls)
            {
                //is distributed
                if (_Glob.IsAddressDistibuted(((IoAddressDescr)((ButtonWithLED)btn).Tag), _Glob.GetCurrentGripper().Outputs))
                    ((ButtonWithLED)btn).Value = true;
                else
                    ((ButtonWithLED)btn).Value = false;
            }
        }

        /// <summary>
        /// Proceeds to the status step. If any command still has index 0, the user is asked to
        /// confirm, with wording that depends on allDefaultOutputs for this gripper. Answering No
        /// keeps this form open and sets TopMost again.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            

            bool allAssigned = true;

            // One unassigned command is enough to require confirmation.
            foreach (Control btn in pnlCommand.Controls)
            {
                if (((DIO)((Button)btn).Tag).addr.index == 0)
                {
                    allAssigned = false;
                    break;
                }
            }//foreach...

            if (!allAssigned)
            {
                if (!_Glob.allDefaultOutputs(_Glob.curGrpNo))
                {
                    if (MessageBox.ShowYesNo("Continue with not assignment of all outputs?") == DialogResult.No)
                    {
                        TopMost = true;
                        return;
                    }
                }
                else
                {
                    if (MessageBox.ShowYesNo("Do you accept default assignment?") == DialogResult.No)
                    {
                        TopMost = true;
                        return;
                    }
                }
            }
            
            StatusConnections f = new StatusConnections();
            f.Show();
            this.Enabled = false;
            this.Hide();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandConnections));
            this.btnBack = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(0, 415);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 40);
            this.btnBack.TabIndex = 16;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(489, 22);
            this.lblCaption.Text = "Gripper 1. Select command connection";
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnNext.Location = new System.Drawing.Point(548, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = "next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlCommand
            // 
            this.pnlCommand.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCommand.Location = new System.Drawing.Point(6, 55);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(273, 300);
            // 
            // pnlAddress
            // 
            this.pnlAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlAddress.Location = new System.Drawing.Point(285, 55);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(347, 355);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(458, 40);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(283, 57);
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
            // CommandConnections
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
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommandConnections";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CommandConnections_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlCommand;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.ProgressBar pb;
        /// <summary>
        /// label1 is a 1-pixel-wide black label that draws the dividing line between the two
        /// panels.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
