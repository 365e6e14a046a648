/*
 * A titled, read-only text panel: callers set the caption through InfoCaption, append lines with
 * AddStringToInfos and empty the text with ClearInfos. On resize, the body and caption fonts scale
 * with the ratio of the current height to the designer height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Service
{
    public partial class StatusDLL : UserControl
    {
        protected int normalControlHeight = 100 + 108;

        public StatusDLL()
        {
            InitializeComponent();
            normalControlHeight = Size.Height;
        }

        #region Properties
        public String InfoCaption { get { return lblCaption.Text; } set { lblCaption.Text = value; } }
        #endregion

        #region public methods
        public void ClearInfos()
        {
            richtbInfo.Clear();
        }

        public void AddStringToInfos(String str)
        {
            // Each call reassigns the whole Text with str and a newline appended, so an empty str
            // still adds a blank line.
            richtbInfo.Text += str + "\n";
        }
        #endregion

        private void StatusDLL_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new System.Drawing.Size(0, 0)) return;
            // At a client height of 104 against 208, the factor is 0.5, giving 7 for the body font
            // and 8 for the caption font.
            float lHeightfactor = ((float)ClientSize.Height / normalControlHeight);

            float Texthöhe = 14 * lHeightfactor;
            Font stdfont = Utility.ControlsUtilityFunktions.CreateNewFont(Texthöhe, 1, FontStyle.Regular);

            float Texthöhe2 = 16 * lHeightfactor;
            Font headerfont = Utility.ControlsUtilityFunktions.CreateNewFont(Texthöhe2, 1, FontStyle.Regular);

            richtbInfo.Font = stdfont;
            lblCaption.Font = headerfont;
        }
    }
}
