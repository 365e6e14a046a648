using System.Windows.Forms;

namespace CALDEREN.Utility
{
    /// <summary>
    /// Brackets a batch of changes to a control, so that it lays out once at the end.
    /// </summary>
    public static class UIHelper
    {
        public static void BeginUpdate(Control control)
        {
            control.SuspendLayout();
        }

        public static void EndUpdate(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }
    }
}
