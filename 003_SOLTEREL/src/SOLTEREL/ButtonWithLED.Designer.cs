using System;
using System.Drawing;

namespace SOLTEREL
{
    public class ButtonWithLED : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.LED = new System.Windows.Forms.Label();
            this.btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LED
            // 
            this.LED.BackColor = System.Drawing.Color.Lime;
            this.LED.Location = new System.Drawing.Point(17, 11);
            this.LED.Name = "LED";
            this.LED.Size = new System.Drawing.Size(18, 18);
            // 
            // btn
            // 
            this.btn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn.Location = new System.Drawing.Point(40, 3);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(160, 34);
            this.btn.TabIndex = 3;
            this.btn.Text = "button1";
            // 
            // ButtonWithLED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btn);
            this.Controls.Add(this.LED);
            this.Name = "ButtonWithLED";
            this.Size = new System.Drawing.Size(200, 40);
            this.Resize += new System.EventHandler(this.ButtonWithLED_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LED;
        private System.Windows.Forms.Button btn;

        public System.Drawing.Color clrOn = System.Drawing.Color.Lime;
        public System.Drawing.Color clrOff = System.Drawing.Color.Silver;

        public ButtonWithLED()
        {
            InitializeComponent();
        }

		public	object Tag
		{
            set { btn.Tag = value; btn.Invalidate(); }
            get { return btn.Tag; }
		}

        public string Text
        {
            set { btn.Text = value; btn.Invalidate(); }
            get { return btn.Text; }
        }
        
        public bool Value
		{
			get 
			{ 
				return (LED.BackColor == clrOn);
			}

			set 
			{
				if (LED!=null)
				{
					if (value == true)
					{
						LED.BackColor = clrOn; 
					}
					else
					{
						LED.BackColor = clrOff; 
					}

					LED.Invalidate(); 
					LED.Refresh(); 
				}
			}
		}

        public event EventHandler Click
        {
            add { btn.Click += value; }
            remove { btn.Click -= value; }
        }

        private void ButtonWithLED_Resize(object sender, EventArgs e)
        {
            resize();
        }

        private void resize()
        {
            int w, h;

            Size defSize = new Size(200, 40);
            Point defLEDLocation = new Point(17, 11);
            Size defBtnSize = new Size(160, 34);
            Size defLEDSize= new Size(18, 18);

            w = this.Size.Width;
            h = this.Size.Height;
            
            Size newBtnSize=new Size();
            newBtnSize.Width = w - (defSize.Width - defBtnSize.Width);
            newBtnSize.Height = h - (defSize.Height - defBtnSize.Height);
            btn.Size = newBtnSize;
            
            Point newLEDLocation=new Point();
            newLEDLocation.X = defLEDLocation.X;
            newLEDLocation.Y = Convert.ToInt32((h-defLEDSize.Height)/2d);
            LED.Location = newLEDLocation;
        }
    }
}
