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

        /// <summary>
        /// KeyDown of the one-line rich text boxes the service views take hex or text values in:
        /// Ctrl+V and Shift+Insert paste the clipboard as plain text without line breaks, so no
        /// formatting or line of the source reaches the value (Enter ends the input in KeyPress).
        /// </summary>
        public static void richTextBoxKeyDown(this RichTextBox box, KeyEventArgs e)
        {
            if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                box.SelectedText = Clipboard.GetText().Replace("\r", "").Replace("\n", "").Replace("\t", "");
                e.SuppressKeyPress = true;
            }
        }
    }
}
