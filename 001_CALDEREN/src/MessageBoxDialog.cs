/*
 * Modal message dialog with a title, a text and OK/Cancel buttons. The caller sets the text
 * through SetMessage and the button set through buttons before showing it. Load then localises the
 * button captions and, for OK only, removes Cancel. The clicked button's DialogResult becomes the
 * result of ShowDialog.
 */
namespace CALDEREN
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using CALDEREN.Interfaces;
  using CALDEREN.Languages;

  public partial class MessageBoxDialog : Form, ILanguageChangable
  {
    private languages _lang = languages.GetInstance();

    /// <summary>
    /// Read only in Load, so it must be set before the dialog is shown.
    /// </summary>
    public MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
    
    public MessageBoxDialog()
    {
      this.InitializeComponent();
    }

    private void MessageBoxDialog_Load( object sender, EventArgs e )
    {
      this.ChangeFormLanguage();

      if( this.buttons == MessageBoxButtons.OK )
      {
        if( this.groupBox1.Controls["btnCancel"] != null )
        {
          this.groupBox1.Controls.Remove( this.groupBox1.Controls["btnCancel"] );

          int y = this.btnOk.Location.Y;

          // Centres OK in the group box: (644 / 2) - (190 / 2) gives x = 227, while y stays the
          // same.
          this.btnOk.Location = new Point( groupBox1.Location.X + ( groupBox1.ClientRectangle.Width / 2 ) - ( this.btnOk.Width / 2 ), y );
        }
      }

    }

    public void ChangeFormLanguage()
    {
      this.btnOk.Text = this._lang.GetLanguageText( "localisetiontext_button_Ok" );
      this.btnCancel.Text = this._lang.GetLanguageText( "localisetiontext_button_Cancel" );

      // This loop visits only direct children, which here is the group box, not the controls
      // nested inside it.
      foreach( var control in this.Controls )
      {
        if( control is ILanguageChangable )
        {
          ( control as ILanguageChangable ).ChangeFormLanguage();
          ( control as Control ).Invalidate();
        }
      }
    }

    public void SetMessage( string title, string text )
    {
      this.lblMessageTitle.Text = title;
      this.lblMessageText.Text = text;
    }

    private void btnCancel_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnOk_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }
  }
}
