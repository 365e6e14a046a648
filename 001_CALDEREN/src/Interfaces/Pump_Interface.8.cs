using System;
using System.Windows.Forms;
using CALDEREN.Classes;
using CALDEREN.Enums;
using CALDEREN.Class;
using CALDEREN.Core;

namespace CALDEREN.Interfaces
{
    /// <summary>
    /// Interface for the Pump.
    /// </summary>
    public partial class Pump_Interface : IDeviceInterface,IWorkPieceInterface
    {

        public void SetPDI()
        {
            bool changed = false;

            // Without a device nothing is compared and no change is reported.
            if (dev != null)
            {
                if (dev.pd.Signal_H2 != _Signal_H2) { _Signal_H2 = dev.pd.Signal_H2; changed = true; }
                if (dev.pd.Signal_H1 != _Signal_H1) { _Signal_H1 = dev.pd.Signal_H1; changed = true; }
                if (dev.pd.Control_Mode != _Control_Mode) { _Control_Mode = dev.pd.Control_Mode; changed = true; }
                if (dev.pd.CM_Autoset_Ack != _CM_Autoset_Ack) { _CM_Autoset_Ack = dev.pd.CM_Autoset_Ack; changed = true; }
                if (dev.pd.EPC_Select_Ack != _EPC_Select_Ack) { _EPC_Select_Ack = dev.pd.EPC_Select_Ack; changed = true; }
                if (dev.pd.Signal_H3 != _Signal_H3) { _Signal_H3 = dev.pd.Signal_H3; changed = true; }
                if (dev.pd.Device_Status != _Device_Status) { _Device_Status = dev.pd.Device_Status; changed = true; }
                if (dev.pd.EPC_Value_1 != _EPC_Value_1) { _EPC_Value_1 = dev.pd.EPC_Value_1; changed = true; }
                if (dev.pd.EPC_Value_2 != _EPC_Value_2) { _EPC_Value_2 = dev.pd.EPC_Value_2; changed = true; }
                // Freedrive flags are read only on the PUMP_PMI profile; on others the stored
                // flags keep their last values.
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    if (dev.pd.Freedrive_desired != _Freedrive_desired) { _Freedrive_desired = dev.pd.Freedrive_desired; changed = true; }
                    if (dev.pd.Freedrive_activated != _Freedrive_activated) { _Freedrive_activated = dev.pd.Freedrive_activated; changed = true; }
                }
            }
            // Fields are already updated here, so if the notification throws, the change is only
            // logged and is not reported again on the next call unless a value differs once more.
            try
            { if (changed) SetDeviceStateChanged(); }
            catch (Exception ex) { Console.WriteLine("Exception in Pump SetPDI: " + ex.Message); }
        }

    }
}
