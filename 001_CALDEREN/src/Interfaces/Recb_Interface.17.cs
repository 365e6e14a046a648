using Modbus.Device;
using MvPubModFunc;
using CALDEREN.Classes;
using CALDEREN.Description.GalneRel;
using CALDEREN.HighLevelLayer.Ejector.CALDEREN_FKT_DATABASE.ASM.DeviceInterface.RecbDifferentialData_Interface;
using CALDEREN.HighLevelLayer.Ejector.CALDEREN_FKT_DATABASE.Description.FunctionalRight;
using CALDEREN.Lib;
using CALDEREN.MasterConfiguration;
using Zuken.E3.Lib;
using GlobalEvents = CALDEREN.GlobalEvents.GlobalEvents;

namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Handler signature receiving a boolean value together with an integer index, so one
        /// handler can serve several flags.
        /// </summary>
        public delegate void EventBoolChangedWithParams(bool value, int index);
        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void EventSomethigChanged();

        /// <summary>
        /// Handler signature receiving process input and output data as a single raw byte array.
        /// </summary>
        public delegate void OnNewInputsOutputsEvent(byte[] IO);

    }
}
