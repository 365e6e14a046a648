using CALDEREN.Interfaces;

namespace CALDEREN.Wizard
{
    /// <summary>
    /// Communication module view of a pump on a master without the SCM (PB1): the pump's profile
    /// table of Wizard_Summary_Table for the connected pump type.
    /// </summary>
    public class Wizard_Pump_Summary_PB1 : Wizard_Summary_Table
    {
        public Wizard_Pump_Summary_PB1()
        {
            Name = "Wizard_Pump_Summary_PB1";
            devType = Pump_Interface.GetInstance().GetDeviceIdMasked();
        }
    }
}
