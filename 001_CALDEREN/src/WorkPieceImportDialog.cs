/*
 * Shows a borderless modal dialog that lists workpiece XML files found under the folder passed to
 * the constructor, and returns the chosen path. On load it first applies localized texts, then
 * fills the list. Import stores the selected path, or an empty string if nothing is selected, in
 * ReturnValue1 and closes with OK. Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using lang = CALDEREN.Languages.languages;

namespace CALDEREN
{
	public partial class WorkPieceImportDialog : Form, ILanguageChangable
	{
		#region Private

		lang _lang = lang.GetInstance();

		string _workPiecesFolderPath = string.Empty;

		#endregion

		#region Construbtor

		public WorkPieceImportDialog(string path)
		{
			InitializeComponent();

			_workPiecesFolderPath = path;
		}
		#endregion

		#region Public

		public string ReturnValue1 { get; set; }

		public void ChangeFormLanguage()
		{
			this.lblCaption.Text = _lang.GetText("localisetiontext_Workpiece_import");
			btnImport.Text = _lang.GetText("localisetiontext_button_Import");
			btnCancel.Text = _lang.GetText("localisetiontext_button_Cancel");
			// The form's only direct child is the group box, so the buttons inside the table
			// layout are reached by the second loop.
			foreach( Control c in this.Controls )
			{
				if( c is ILanguageChangable)
				{
					(c as ILanguageChangable).ChangeFormLanguage();
					c.Invalidate();
				}
			}
			foreach( Control c in this.tl_WpImport.Controls )
			{
				if( c is ILanguageChangable)
				{
					(c as ILanguageChangable).ChangeFormLanguage();
					c.Invalidate();
				}
			}
		}
		#endregion
		
		#region Private

		private void CreateView()
		{
			listBoxFiles.Items.Clear();
			// Dateien einlesen
			if( System.IO.Directory.Exists( _workPiecesFolderPath ) )
			{
				// Searches every subfolder, so matching files nested at any depth appear, each
				// listed by its full path.
				string[] filepaths = System.IO.Directory.GetFiles( _workPiecesFolderPath,"*_SCM_WPs.xml", System.IO.SearchOption.AllDirectories );
				foreach( String filepath in filepaths )
				{
					listBoxFiles.Items.Add( filepath );
				}
			}
		}

		private void btnClose_Click( object sender, EventArgs e )
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void WorkPieceImportDialog_Load( object sender, EventArgs e )
		{
			ChangeFormLanguage();
			CreateView();
		}

		private void btnImport_Click( object sender, EventArgs e )
		{
			// Reset first, so an import with no selection still closes with OK but returns an
			// empty path.
			ReturnValue1 = string.Empty;
			if( listBoxFiles.Items.Count > 0 )
			{
				if( listBoxFiles.SelectedIndex != -1 )
					ReturnValue1 = listBoxFiles.Items[listBoxFiles.SelectedIndex].ToString();
			}
			DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion

	}
}
