using System.Reflection;
using System.Windows.Forms;

namespace CALDEREN.Utility
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Sets the protected DoubleBuffered property of any control, e.g. a TableLayoutPanel,
        /// against flicker.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(control, enable, null);
        }
    }
}
