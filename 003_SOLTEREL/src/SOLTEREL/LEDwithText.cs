/*
 * A user control that shows an on/off state as the background color of a small square label, with
 * a text label beside it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SOLTEREL
{
	public class LEDwithText : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblLED;
		private System.Windows.Forms.Label lblText;

		/// <summary>
		/// Value reads back by comparing against clrOn, so changing clrOn after setting Value true
		/// makes Value read false until it is set again.
		/// </summary>
		public Color clrOn=Color.Lime;
		public Color clrOff=Color.Silver;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LEDwithText()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();

			// Starts the LED in clrOff, so Value reads false until a caller changes it.
			Value = false;
			LableText = "default";

		}

		// properties

		public string LableText
		{
			get
			{
				return lblText.Text;
			}
			set
			{
				lblText.Text = value;
				lblText.Invalidate(false);
			}
		}

		public bool Value
		{
			get
			{
				return (lblLED.BackColor == clrOn);
			}
			
			set
			{
				// The null check lets the setter run safely before InitializeComponent has created
				// the label.
				if(lblLED != null)
				{

								if(value)
									lblLED.BackColor=clrOn;
								else
									lblLED.BackColor=clrOff;

								lblLED.Invalidate(false);
								// Refresh repaints at once instead of waiting for the queued
								// invalidation.
								lblLED.Refresh();
				}
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblLED = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLED
            // 
            this.lblLED.BackColor = System.Drawing.Color.Silver;
            this.lblLED.Location = new System.Drawing.Point(1, 1);
            this.lblLED.Name = "lblLED";
            this.lblLED.Size = new System.Drawing.Size(20, 20);
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblText.Location = new System.Drawing.Point(27, 1);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(130, 20);
            this.lblText.Text = "label1";
            // 
            // LEDwithText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblLED);
            this.Name = "LEDwithText";
            this.Size = new System.Drawing.Size(160, 22);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
