using System;
using System.IO;
using System.Windows.Forms;

namespace CALDEREN.Languages
{
    /// <summary>
    /// Asks for the name of a new language, its flag image and its file name. Create hands them on
    /// through OnNewLanguageCreated (image and file name without extension); the receiver checks
    /// them, adds the language and closes this dialog.
    /// </summary>
    public partial class NewLanguageDialog : Form
    {
        public delegate void EventNewLanguageCreated(languages.LanguageClass lng);
        public event EventNewLanguageCreated OnNewLanguageCreated;

        public NewLanguageDialog()
        {
            InitializeComponent();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Images|*.png;*.bmp;*.jpg;*.gif";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    pbFlag.Load(ofd.FileName);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            languages.LanguageClass lng = new languages.LanguageClass();
            lng.name = tbName.Text.Trim();
            lng.fileName = tbFileName.Text.Trim();
            // The flag keeps the name of the chosen image file.
            lng.imageName = string.IsNullOrEmpty(pbFlag.ImageLocation) ? string.Empty : Path.GetFileNameWithoutExtension(pbFlag.ImageLocation);
            lng.image = pbFlag.Image;
            if (lng.name.Length == 0 || lng.fileName.Length == 0)
            {
                MessageBox.Show("Please enter the language name and the file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (OnNewLanguageCreated != null) OnNewLanguageCreated(lng);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
