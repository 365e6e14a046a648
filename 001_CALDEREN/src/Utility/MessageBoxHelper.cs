using System.Windows.Forms;

namespace CALDEREN.Utility
{
    public static class MessageBoxHelper
    {
        /// <summary>
        /// Called before MessageBox.Show so that the box appears over the form. The message boxes
        /// of this toolkit open over the active form already, so nothing is left to do here.
        /// </summary>
        public static void PrepToCenterMessageBoxOnForm(Form form)
        {
        }
    }
}
