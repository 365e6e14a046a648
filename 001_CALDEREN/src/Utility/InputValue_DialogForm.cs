/*
 * A small fixed dialog with a message label, an optional text field and OK and Cancel buttons.
 * Callers set Message, the button texts and InputFildVisible before showing it. OK, or Enter
 * through AcceptButton, sets DialogResult to OK and passes the field's text to onEndOfInput.
 * Cancel or Esc gives Cancel without raising the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Themes;

namespace CALDEREN.Utility
{
    /// <summary>
    /// A message with OK and Cancel and, while InputFildVisible, a text field; OK hands the text
    /// to onEndOfInput.
    /// </summary>
    public class InputValue_DialogForm : Form
    {
        public delegate void EventEndOfInput(string value);
        public event EventEndOfInput onEndOfInput;

        private Label lblMessage = new Label();
        private TextBox tbInput = new TextBox();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// Starts true to match the text box, which is visible by default.
        /// </summary>
        private bool inputFildVisible = true;
        public bool InputFildVisible
        {
            get { return inputFildVisible; }
            // This shows or hides the text box only. OK still passes tbInput.Text when it is
            // hidden, which is empty unless text was put there.
            set { inputFildVisible = value; tbInput.Visible = value; }
        }
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }
        public string OkButtonText
        {
            get { return btnOk.Text; }
            set { btnOk.Text = value; }
        }
        public string CancelButtonText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        public InputValue_DialogForm()
        {
            Text = Themes.Theme.ProgrammTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(480, 200);
            BackColor = Theme.background_independed;
            ForeColor = Theme.pelvetix_text_primary_independed;

            lblMessage.SetBounds(20, 15, 440, 90);
            tbInput.SetBounds(20, 110, 440, 24);

            btnOk.Text = "OK";
            btnOk.SetBounds(190, 150, 130, 36);
            btnOk.Click += btnOk_Click;

            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(330, 150, 130, 36);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblMessage, tbInput, btnOk, btnCancel });
            // Enter anywhere in the dialog, the text box included, runs btnOk_Click.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The result is set first and the event raised after, so a handler that closes the
            // form sees OK. With no handler, only the result is set.
            DialogResult = DialogResult.OK;
            if (onEndOfInput != null)
                onEndOfInput(tbInput.Text);
        }
    }
}
