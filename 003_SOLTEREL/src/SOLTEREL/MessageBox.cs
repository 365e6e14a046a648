/*
 * Shadows System.Windows.Forms.MessageBox for code in the SOLTEREL namespace, showing the
 * project's own modal dialogs and disposing them once closed.
 */
using System.Windows.Forms;

namespace SOLTEREL
{
    public static class MessageBox
    {
        public static void Show(string text)
        {
            MsgBoxOK MsgBox = new MsgBoxOK(text);
            MsgBox.ShowDialog();
            if (MsgBox != null)
            {
                MsgBox.Dispose();
            }
        }

        public static DialogResult ShowYesNo(string text)
        {
            DialogResult result;
            MsgBoxYesNo MsgBox = new MsgBoxYesNo(text);
            MsgBox.ShowDialog();
            // dr is read before Dispose.
            result = MsgBox.dr;
            MsgBox.Dispose();
            return result;
        }
    }
}
