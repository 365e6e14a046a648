/*
 * Builds the password dialog in code: a masked text box and OK and Cancel buttons with localised
 * captions and theme colours. Enter works as OK, and Escape works as Cancel, which closes without
 * calling PermissionClass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Languages;
using CALDEREN.Themes;

namespace CALDEREN.Permission
{
    /// <summary>
    /// Asks for the service password. OK hands it to PermissionClass.SetPermission, which raises
    /// the permission event the service views open on.
    /// </summary>
    public class Password_DialogForm : Form
    {
        private TextBox tbPassword = new TextBox();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        public Password_DialogForm()
        {
            languages lang = languages.GetInstance();
            Text = "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 110);
            BackColor = Theme.background_independed;
            ForeColor = Theme.pelvetix_text_primary_independed;

            // Masks the typed characters with the system password symbol.
            tbPassword.UseSystemPasswordChar = true;
            tbPassword.SetBounds(20, 20, 280, 24);

            btnOk.Text = lang.GetLanguageText("localisetiontext_button_Ok");
            btnOk.SetBounds(20, 64, 130, 30);
            btnOk.Click += btnOk_Click;

            btnCancel.Text = lang.GetLanguageText("localisetiontext_button_Cancel");
            btnCancel.SetBounds(170, 64, 130, 30);
            // A button with a DialogResult closes the modal dialog on click without a handler.
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { tbPassword, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any text is passed, empty included. It is looked up before DialogResult is set, so
            // permission-change handlers run while this dialog is still open.
            PermissionClass.GetInstance().SetPermission(tbPassword.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
