using System;
using System.Windows.Forms;

namespace SOLTEREL
{
    /// <summary>
    /// Dialog with a Yes and a No button, shown by MessageBox.ShowYesNo. ControlBox is off, so the
    /// two buttons are the only way to close it; the answer stays in dr (No until Yes is tapped).
    /// MessageBox.ShowYesNo disposes it after reading dr.
    /// </summary>
    public partial class MsgBoxYesNo : Form
    {
        private string message;

        /// <summary>
        /// Answer of the user, read by MessageBox.ShowYesNo before Dispose.
        /// </summary>
        public DialogResult dr = DialogResult.No;

        // Zeigt eine Meldung mit Ja und Nein Button an
        public MsgBoxYesNo(string msg)
        {
            InitializeComponent();
            message = msg;
        }

        /// <summary>
        /// Setzt den Dialog Text
        /// </summary>
        private void MsgBoxYesNo_Load(object sender, EventArgs e)
        {
            LBmsg.Text = message;
        }

        #region Button Down/Up Events

        private void btnYes_Click(object sender, EventArgs e)
        {
            dr = DialogResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            dr = DialogResult.No;
            this.Close();
        }

        #endregion
    }
}
