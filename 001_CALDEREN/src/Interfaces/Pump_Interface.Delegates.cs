/*
 * Defines the callback signatures Pump_Interface uses for change notifications and raw IO byte
 * arrays.
 */
namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {

        public delegate void EventSomethigChanged();

        public delegate void EventSomethigChangedWithParam(int param);

        /// <summary>
        /// Callers invoking through this delegate type may omit param2, which then arrives as 0.
        /// </summary>
        public delegate void EventSomethigChangedWithTwoParam(int param1, int param2 = 0);

        public delegate void OnNewInputsOutputsEvent(byte[] IO);

    }
}
