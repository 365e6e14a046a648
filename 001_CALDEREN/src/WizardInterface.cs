/*
 * Acts as a process-wide hub for the wizard. One static instance, returned by GetInstance, holds
 * shared state: the active device interface, automatic time, service-view flag, master type and
 * bForcedNoNext. Other parts of the program call its methods to raise the matching events, and
 * most methods do nothing when no one has subscribed. Setting actDevInterface, Inititialize and
 * ResetInterface all raise onActiveIntarfaceChangedEvent so listeners can reread the device. Calls
 * that need a device return -1 or null while none is set.
 */
using System;
using static CALDEREN.IoLinkMasterCommonClass;
using System.Windows.Forms;
using CALDEREN.Interfaces;

namespace CALDEREN.Wizard
{
    public class WizardInterface
    {
        #region Konstruktor

        /// <summary>
        /// Created once at type initialisation. GetInstance always returns this object, even though
        /// the public constructor allows others.
        /// </summary>
        private static readonly WizardInterface instance = new WizardInterface();

        public WizardInterface()
        {
        }
        #endregion Konstruktor

        #region Variablen
        /// <summary>
        /// Written by the gripper start page from its error state.
        /// </summary>
        public bool bForcedNoNext = false;

        /// <summary>
        /// Assigning through the property raises onActiveIntarfaceChangedEvent via SetDevInterface,
        /// even when the value is unchanged.
        /// </summary>
        public IDeviceInterface actDevInterface { get => _actDevInterface; set => SetDevInterface(value); }
        private IDeviceInterface _actDevInterface;

        /// <summary>
        /// Starts at 0, below the setter's lower bound, until the property is set or ResetInterface
        /// runs.
        /// </summary>
        private int _iAutomaticTime;
        public bool bServiceViewActive = false;

        public E_MasterTypes MasterType = E_MasterTypes.no_master;
        #endregion Variablen

        #region Events

        public event EventSomethigChanged onGetWorkPiecesStatusEvent;
        public event EventSomethigChanged onNewWorkPiecesStatusEvent;
        public event EventSomethigChanged onWorkPiecesImportCompleteEvent;
        public event EventSomethigChanged onCloseServiceViewEvent;
        public event EventSomethigChanged onServiceViewClosedExternEvent;
        public event EventSomethigChanged onIolToolKitUsingEvent;

        public event EventSomethigChanged onSetDefaultPduValuesEvent;
        public event EventSomethigChanged onUpdateRequestEvent;

        public event EventGetObject OnGetWorkPiece;
        /// <summary>
        /// With several subscribers, the out value from the last one invoked is the one returned.
        /// </summary>
        public delegate void EventGetObject(int param1, out object Object);

        public event EventSetReset onSetHmiBusyEvent;

        public event EventSetReset onCycleTimerControlEvent;
        public event EventExchangeIodd onExchangeIoddEvent;

        public delegate void EventSomethigChanged(int param1, int param2 = 0);

        public delegate void EventObjectChanged(object o);

        public delegate void EventActiveIntarfaceChanged();
        public event EventActiveIntarfaceChanged onActiveIntarfaceChangedEvent;

        public delegate void EventSetReset(bool param, int progress);

        public delegate void EventExchangeIodd();

        #endregion Events
        #region Member

        public int iAutomaticTime
        {
            get => _iAutomaticTime;
            set => SetAutomaticTime(value);
        }

        /// <summary>
        /// Clamps to 300..10000 ms. For example, 50 becomes 300, 20000 becomes 10000, and 4000 is
        /// kept.
        /// </summary>
        private void SetAutomaticTime(int value)
        {
            if (value < 300)
                _iAutomaticTime = 300;
            else if (value > 10000)
                _iAutomaticTime = 10000;
            else
                _iAutomaticTime = value;
        }
        private void SetDevInterface(IDeviceInterface value)
        {
            _actDevInterface = value;

            onActiveIntarfaceChangedEvent?.Invoke();

        }
        #endregion Member
        #region Methoden


        public static WizardInterface GetInstance()
        {
            return instance;
        }

        public void Inititialize()
        {
            // Writes the field directly, so the event is raised explicitly on the next line.
            _actDevInterface = null;
            onActiveIntarfaceChangedEvent?.Invoke();
        }

        public void ResetInterface()
        {
            _actDevInterface = null;
            // Resets to 4000, which lies inside the clamp range, so it is assigned directly.
            _iAutomaticTime = 4 * 1000;
            onActiveIntarfaceChangedEvent?.Invoke();
        }

        /// <summary>
        /// Returns -1 as long as no device interface is active.
        /// </summary>
        public int GetMasterPort()
        {
            if (_actDevInterface != null)
            {
                return actDevInterface.GetMasterPort();
            }
            else
                return (-1);
        }

        public void SetHMIBusy(bool busy, int  progress)
        {
            if (onSetHmiBusyEvent != null)
            {
                onSetHmiBusyEvent(busy, progress);
            }
        }

        /// <summary>
        /// The event is always raised with 0, whatever param1 is.
        /// </summary>
        public void SetDefaultPduValues(int param1)
        {
            if( onSetDefaultPduValuesEvent != null)
                onSetDefaultPduValuesEvent(0);
        }

        /// <summary>
        /// Returns value limited to min..max. For example, with 0..100, 150 becomes 100 and -5
        /// becomes 0. The max test comes first, so if min &gt; max, large values end at max.
        /// </summary>
        public int SetValueInLimitsUInt(int min, int max, int value)
        {
            if (value > max)
                value = max;
            else if (value < min)
                value = min;

            return value;
        }

        public void GetWorkPiecesStatus()
        {
            if (onGetWorkPiecesStatusEvent != null)
            {
                onGetWorkPiecesStatusEvent(0);
            }
        }

        public void NewWorkPiecesStatus()
        {
            onNewWorkPiecesStatusEvent?.Invoke(0);
        }

        public void WorkPiecesImportComplete()
        {
            onWorkPiecesImportCompleteEvent?.Invoke(0);
        }

        public void GetWorkPiece(int iWpNumber, out object Wp)
        {
            // The out parameter must be assigned on every path, so Wp stays null when nobody
            // handles the request.
            Wp = null;
            if (OnGetWorkPiece != null)
            {
                OnGetWorkPiece(iWpNumber, out Wp);
            }
        }

        public void CloseServiceView()
        {
            if (onCloseServiceViewEvent != null)
            {
                onCloseServiceViewEvent(0);
            }
        }

        public void ServiceViewClosed()
        {
            onServiceViewClosedExternEvent?.Invoke(0);
        }

        public void SetUsingIolToolKitUsing(int iTarget)
        {
            if (onIolToolKitUsingEvent != null)
            {
                onIolToolKitUsingEvent(iTarget);
            }
        }

        public void UpdeteExpertRequest()
        {
            onUpdateRequestEvent?.Invoke(0);
        }

        public void SetCycleTimerControl(bool control)
        {
            if (onCycleTimerControlEvent != null)
            {
                onCycleTimerControlEvent(control, 0);
            }
        }

        /// <summary>
        /// Raises the event only while a device interface is active.
        /// </summary>
        public void ExchangeIodd()
        {
            if (_actDevInterface != null)
            {
                if (onExchangeIoddEvent != null)
                    onExchangeIoddEvent();
            }
        }

        public System.Drawing.Image GetDeviceImage()
        {
            if (_actDevInterface != null)
                return actDevInterface.GetDeviceImage();
            else
                return null;
        }
        #endregion Methoden
    }
}
