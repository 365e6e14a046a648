/*
 * Clears both ejectors in the output process data (vacuum, blow-off, setting mode and auto-set
 * off, pressure and profile zero), calls Write_PDU, then raises the guide-init event.
 */
using System.Windows.Forms;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public void InitRecbForGuide()
        {
            // Without a device the reset and Write_PDU are skipped, but the event below still
            // fires.
            if (dev != null)
            {
                dev.pd.PdOut.PdOutEjector1.VacuumOnOff = false;
                dev.pd.PdOut.PdOutEjector1.BlowOff = false;
                dev.pd.PdOut.PdOutEjector1.SettingMode = false;
                dev.pd.PdOut.PdOutEjector1.CMAutoset = false;
                dev.pd.PdOut.PdOutEjector1.InputPressureEjector = 0;
                dev.pd.PdOut.PdOutEjector1.ProfileSet = 0;
                dev.pd.PdOut.PdOutEjector2.VacuumOnOff = false;
                dev.pd.PdOut.PdOutEjector2.BlowOff = false;
                dev.pd.PdOut.PdOutEjector2.SettingMode = false;
                dev.pd.PdOut.PdOutEjector2.CMAutoset = false;
                dev.pd.PdOut.PdOutEjector2.InputPressureEjector = 0;
                dev.pd.PdOut.PdOutEjector2.ProfileSet = 0;
                // Called only after both ejectors are cleared, so it works from the fully reset
                // values.
                Write_PDU();
            }
            // The null-conditional call means having no subscribers is harmless.
            onInitDeviceForGuideEvent?.Invoke();
        }
    }
}
