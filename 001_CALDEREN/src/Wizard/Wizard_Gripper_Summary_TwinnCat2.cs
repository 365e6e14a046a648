/*
 * Reuses the inherited summary view unchanged; construction only runs the designer setup.
 */
using System.Windows.Forms;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_Summary_TwinnCat2 : Wizard_Gripper_Summary_Tia
    {
        public Wizard_Gripper_Summary_TwinnCat2()
        {
            InitializeComponent();       
        }
      
    }
}
