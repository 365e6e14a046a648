using System;
using System.Windows.Forms;

namespace SOLTEREL
{
    public partial class DebugForm : Form
    {
        #region Event 'CloseMe'
        // Define a delegate for closing event.
        public delegate void CloseMeEvent();
        // Define an event based on the above delegate.
        public event CloseMeEvent onCloseMe;
        #endregion

        /// <summary>
        /// Copied to the label only on Load, so it must be set before the form is shown.
        /// </summary>
        public string debugText = string.Empty;
        
        public DebugForm()
        {
            InitializeComponent();
        }

        private void DebugForm_Load(object sender, EventArgs e)
        {
            lblDebugText.Text = debugText;
        }

        /// <summary>
        /// Only raises onCloseMe; the subscriber must close the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // handle event
            if (onCloseMe != null)
            {
                onCloseMe();
            }
        }
    }
}
