/*
 * Draws a status indicator: a 20-pixel square label coloured on or off, next to a text label. The
 * on state is read back from the square's colour.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SOLTEREL
{
    public class LEDREDwithText : UserControl
    {
        /// <summary>
        /// Value compares the LED's current colour with clrOn. If clrOn is changed after Value was
        /// set, Value reads false until it is set again.
        /// </summary>
        public Color clrOn = Color.Red;
        public Color clrOff = Color.Silver;

        public LEDREDwithText()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the LED label exists. The setter ignores calls
            // while lblLED is null.
            this.Value = false;
            this.LableText = "default";
        }

        public string LableText
        {
            get
            {
                return lblText.Text;
            }
            set
            {
                lblText.Text = value;
                lblText.Invalidate();
            }
        }

        public bool Value
        {
            //Returns the state of the indicator
            get
            {
                return (this.lblLED.BackColor == clrOn);
            }
            //Sets the indicator led. If set to true the indicator's backcolor
            //is red, if set to false it is silver.
            set
            {
                if (null != this.lblLED)
                {
                    if (value == true)
                        this.lblLED.BackColor = clrOn;
                    else
                        this.lblLED.BackColor = clrOff;
                    this.lblLED.Invalidate();
                    // Refresh repaints the label immediately instead of waiting for the message
                    // queue.
                    this.lblLED.Refresh();
                }
            }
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.lblLED = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblText.Location = new System.Drawing.Point(27, 1);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(130, 20);
            this.lblText.Text = "label1";
            // 
            // lblLED
            // 
            this.lblLED.BackColor = System.Drawing.Color.Silver;
            this.lblLED.Location = new System.Drawing.Point(1, 1);
            this.lblLED.Name = "lblLED";
            this.lblLED.Size = new System.Drawing.Size(20, 20);
            // 
            // LEDREDwithText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblLED);
            this.Name = "LEDREDwithText";
            this.Size = new System.Drawing.Size(160, 22);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblLED;
    }
}
