/*
 * The constructor builds the designed layout, then blanks both labels until language and diagnosis
 * values fill them.
 */
using System.Windows.Forms;

namespace CALDEREN
{
    public partial class DiagnosisControl : System.Windows.Forms.UserControl
    {
        public DiagnosisControl()
        {
            InitializeComponent();
            lblDiagnosis.Text = "";
            lblCaption.Text = "";
        }
    }
}
