
/*
 * Declares the delegate signatures that this partial class's events use for callbacks.
 */
namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Carries a boolean value along with the integer index it belongs to.
        /// </summary>
        public delegate void EventBoolChangedWithParams(bool value, int index);
        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void EventSomethigChanged();

        /// <summary>
        /// Passes a raw byte array; the delegate fixes no length or layout for it.
        /// </summary>
        public delegate void OnNewInputsOutputsEvent(byte[] IO);

    }
}
