namespace CALDEREN.Wizard
{
    /// <summary>
    /// Communication module view of a gripper on a master without the SCM (PB1): the PDU call of
    /// Wizard_Gripper_Summary_Tia beside the module's picture.
    /// </summary>
    public class Wizard_Gripper_Summary_PB1 : Wizard_Gripper_Summary_Tia
    {
        public Wizard_Gripper_Summary_PB1()
        {
            Name = "Wizard_Gripper_Summary_PB1";
            picture = Properties.Resources.smart_communication_module;
        }
    }
}
