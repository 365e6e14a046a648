/*
 * Wraps a USB IO-Link master from the clsTMGIOLUSBIF20 library behind IOLinkMasterInterface.
 * TryToConnect takes the first master the library reports and creates it. ScanConnectionAllPorts
 * then wraps each non-null library port in a TMG_USB_IolinkPort, subscribes to its events and
 * connects it, reporting progress from 0 to 99 percent along the way. Port calls look up the
 * wrapper by id in Ports and forward to it. Most calls that reach the library first wait on a
 * static mutex and raise onMasterCommunicationEvent for any result other than none. Disconnect
 * drops the port wrappers only, while Destroy also releases the library master.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Threading;

using CALDEREN.Enums;
using TMGIOLUSBIF20_DOTNET;
using CALDEREN.Interfaces;

namespace CALDEREN
{
    public class TMG_USB_IolinkMaster : IOLinkMasterInterface
    {
        /// <summary>
        /// Library entry object; only used to enumerate the attached USB masters in TryToConnect.
        /// </summary>
        private clsTMGIOLUSBIF20 IF20 = new clsTMGIOLUSBIF20();

        /// <summary>
        /// Null until TryToConnect picks a master, and null again after Destroy; GetIOLMasterInfo
        /// and GetFoundMastersList use this to tell whether a master is present.
        /// </summary>
        private clsTMGIOLUSBIF20.clsUSBIOLMaster IOLM = null;

        /// <summary>
        /// Wrappers in scan order, each identified by its index in IOLM.Port; GetPort searches this
        /// list linearly by that id.
        /// </summary>
        public List<TMG_USB_IolinkPort> Ports = new List<TMG_USB_IolinkPort>();
        /// <summary>
        /// Static, so one lock is shared by every instance in the process. Some methods give up on
        /// timeout, while others go ahead anyway and release only if they got the lock.
        /// </summary>
        private static Mutex mutIoLinkTMG_Dll = new Mutex();
        /// <summary>
        /// Set as a whole by TryToConnect and afterwards changed by each port event in
        /// OnCommunicationEvent.
        /// </summary>
        private E_IOLINK_MASTER_STATS _State = E_IOLINK_MASTER_STATS.e_state_none;


        /// <summary>
        /// Upper bound for each mutex wait before a call either gives up or proceeds unlocked.
        /// </summary>
        const int MutexWaitTimeInMsec = 500;


        // Definition of a delegate.
        public delegate void EventCommunicationEvent(E_IOL_COMMUNICATION_ERROR com_error, int PortNumber);
        /// <summary>
        /// Receives a percentage from 0 to 99 while TryToConnect runs.
        /// </summary>
        public delegate void CommunicationProgressEvent(int Prozent);


        // Definition of the delegate-based event
        public event EventCommunicationEvent onMasterCommunicationEvent;
        public event CommunicationProgressEvent onUsbCommunicationProgressEvent;


        public TMG_USB_IolinkMaster()
        {
        }

        /// <summary>
        /// for the interface IOLinkMasterInterface
        /// </summary>
        public int Port_Counter { get => Ports.Count; set { } }
        /// <summary>
        /// Both setters are empty, so assignments made through the interface are silently ignored.
        /// </summary>
        public E_IOLINK_MASTER_STATS State { get => _State; set { } }

        /// <summary>
        /// Fire Masterevent
        /// </summary>
        /// <param name="com_error"></param>
        private void SetMasterEvent(E_IOL_COMMUNICATION_ERROR com_error, int PortNumber)
        {
            // Invoke the event if listener exist
            onMasterCommunicationEvent?.Invoke(com_error, PortNumber); // The Rising event
        }

        /// <summary>
        /// Raises the progress event only when a handler is attached.
        /// </summary>
        private void SetCommunicationProgress(int value)
        {
            // Invoke the event if listener exist
            onUsbCommunicationProgressEvent?.Invoke(value); // The Rising event
        }

        /// <summary>
        /// scann and connext at masterport
        /// </summary>
        /// <returns></returns>
        public E_IOLINK_MASTER_STATS TryToConnect()
        {

            // This local hides the field, so port events raised during the scan change the field,
            // but the field is then overwritten with this result.
            E_IOLINK_MASTER_STATS _State = E_IOLINK_MASTER_STATS.e_state_ok;

            clsTMGIOLUSBIF20.clsDllInfo DllInfo = new clsTMGIOLUSBIF20.clsDllInfo();

            SetCommunicationProgress(0);
            System.Console.WriteLine("USB Master TryToConnect");
            clsTMGIOLUSBIF20.clsUSBIOLMaster[] newUSBMaster = IF20.GetUSBMaster();

            SetCommunicationProgress(10);
            // No USB master found: the port number -1 in the event marks a master-level failure
            // rather than a port failure.
            if (newUSBMaster.Length == 0)
            {
                _State = E_IOLINK_MASTER_STATS.e_state_error;
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.iol_master_not_available, -1);
            }
            else
            {
                // Only the first master reported is used, even when several are attached.
                IOLM = newUSBMaster[0];

                clsTMGIOLUSBIF20.eError ErrorCode = IOLM.IOL_Create();
                if (ErrorCode != clsTMGIOLUSBIF20.eError.eE_NO_ERROR)
                {
                    // Creation failed; unlike the case with no master, no event is raised here.
                    _State = E_IOLINK_MASTER_STATS.e_device_not_available;
                }
                else
                {
                    ScanConnectionAllPorts();

                    // A master without any usable port still counts as a failure for the caller.
                    if (Ports.Count == 0)
                        _State = E_IOLINK_MASTER_STATS.e_state_no_masterports;
                }
            }

            this._State = _State;

            // Progress ends at 99, not 100.
            SetCommunicationProgress(99);

            return _State;
        }

        /// <summary>
        /// Returns true when Ports holds at least one wrapper afterwards; TryToConnect ignores this
        /// value and checks Ports.Count itself.
        /// </summary>
        private bool ScanConnectionAllPorts()
        {
            bool bReturn = false;

            if (IOLM != null)
            {
                for (int iPort = 0; iPort < IOLM.Port.Count(); iPort++)
                {
                    var p = IOLM.Port[iPort];
                    if (p != null)
                    {
                        // Ids that already have a wrapper are skipped, so a repeated scan adds no
                        // duplicates.
                        if (GetPort(iPort) == null)
                        {
                            //new port found
                            TMG_USB_IolinkPort NewIoLinkPort = new TMG_USB_IolinkPort(p, iPort);
                            // Subscribing before Connect lets any event raised by Connect reach
                            // OnCommunicationEvent.
                            NewIoLinkPort.onCommunicationPortEvent += OnCommunicationEvent;
                            NewIoLinkPort.Connect();
                            Ports.Add(NewIoLinkPort);
                        }
                        
                    }

                    System.Console.WriteLine("Done USB Scann Port" + iPort.ToString());

                    if (IOLM.Port.Count() > 0)
                    {
                        //Progress between 10 - 90%
                        SetCommunicationProgress(10 + (iPort + 1) * (80 / IOLM.Port.Count()));
                    }
                }

                if (Ports.Count > 0)
                    bReturn = true;
            }

            return bReturn;
        }


        /// <summary>
        /// Unsubscribes and removes the first wrapper with this id; the break right after Remove
        /// ends the foreach before the changed list is enumerated again.
        /// </summary>
        private void RemovePort(int nr)
        {
            foreach(TMG_USB_IolinkPort port in Ports)
            {
                if(port.GetPortId() == nr)
                {
                    port.onCommunicationPortEvent -= OnCommunicationEvent;
                    Ports.Remove(port);
                    break;
                }
            }
        }


        public void DisconnectPortDevice(int PortNr)
        {
            // Disconnects the device but leaves the wrapper in Ports, so later calls still find it
            // by id.
            TMG_USB_IolinkPort porti = GetPort(PortNr);
            if (porti != null)
                porti.Disconnect();
        }
        public void Disconnect()
        {
            // Each port is unsubscribed before it disconnects, so events raised by disconnecting
            // are not forwarded. IOLM stays set, unlike in Destroy.
            foreach (TMG_USB_IolinkPort port in Ports)
            {
                port.onCommunicationPortEvent -= OnCommunicationEvent;
                port.Disconnect();
            }

            Ports.Clear();
        }

        public void Destroy()
        {
            foreach (TMG_USB_IolinkPort port in Ports)
            {
                port.onCommunicationPortEvent -= OnCommunicationEvent;
                port.Disconnect();
            }

            Ports.Clear();

            // After IOL_Destroy the master reference is dropped, so a new TryToConnect is needed
            // before ports can be used again.
            if (IOLM != null)
            {
                IOLM.IOL_Destroy();
                IOLM = null;
            }
        }



        private void OnCommunicationEvent(int portId, E_COMMUNICATION_EVENTS com_event)
        {

            // Maps port events to master state: connected gives ok with no_error, lost connection
            // gives e_port_lost_connection, and every other event gives e_state_error with
            // unknown_error. The last event to arrive decides _State.
            if (com_event == E_COMMUNICATION_EVENTS.e_connected)
            {
                _State = E_IOLINK_MASTER_STATS.e_state_ok;
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.no_error, portId);
            }
            else
            if (com_event == E_COMMUNICATION_EVENTS.e_lost_connection)
            {
                _State = E_IOLINK_MASTER_STATS.e_port_lost_connection;
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_connection_lost, portId);
            }
            else
            {
                _State = E_IOLINK_MASTER_STATS.e_state_error;
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.unknown_error, portId);
            }

        }

        /// <summary>
        /// get a port by his id number
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private TMG_USB_IolinkPort GetPort(int nr)
        {
            // Returns the first wrapper whose id matches, or null when none does.
            foreach (TMG_USB_IolinkPort port in Ports)
            {
                if (port.GetPortId() == nr)
                    return port;
            }

            return null;
        }

        /// <summary>
        /// read inputs port
        /// </summary>
        /// <param name="Port"></param>
        /// <returns></returns>
        public byte[] GetPortInputs(int Port)
        {
            // Unlike ReadPortInputs, this takes no mutex and raises no event; the status from
            // ReadInputs is discarded and whatever Inputs holds afterwards is returned.
            var port = GetPort(Port);
            if (port != null)
            {
                port.ReadInputs();
                return port.Inputs;
            }
            else
                return null;

        }
        /// <summary>
        /// reads fist 16 bytes privat ECode Read
        /// </summary>
        /// <param name="Port"></param>
        /// <returns></returns>
        public byte[] ReadDirectParameterPage1(int Port)
        {
            // An unknown port id yields null here, so the call below throws a
            // NullReferenceException; the getters down to GetPortDeviceSIOModeSupported behave the
            // same way.
            var port = GetPort(Port);
            return port.ReadDirectParameterPage1();
        }

        public E_DEVICE_STATE GetPortDeviceState(int Port)
        {
            // Returned unchanged when no wrapper has this id.
            E_DEVICE_STATE E_PortState = E_DEVICE_STATE.UNKNOWN;

            TMG_USB_IolinkPort port = GetPort(Port);
            if (port != null)
            {
                E_PortState = port.GetDeviceState();
            }
            return E_PortState;
        }

        public Int32 GetPortDeviceVendorId(int Port)
        {
            var port = GetPort(Port);
            return port.GetDeviceVendorId();
        }

        public Int32 GetPortDeviceId(int Port)
        {
            var port = GetPort(Port);
            return port.GetDeviceId();
        }

        public string GetPortDeviceRevisionId(int Port)
        {
            var port = GetPort(Port);
            return port.GetDeviceRevisionId();
        }

        public Int32 GetPortDevicePDInLength(int Port)
        {
            var port = GetPort(Port);
            return port.GetDevicePDInLength();
        }

        public Int32 GetPortDevicePDOutLength(int Port)
        {
            var port = GetPort(Port);
            return port.GetDevicePDOutLength();
        }
        public bool GetPortDeviceSIOModeSupported(int Port)
        {
            var port = GetPort(Port);
            return port.GetDeviceSIOModeSupported();
        }


        /// <summary>
        /// Read Inputs from port
        /// </summary>
        /// <param name="Port"></param>
        public void ReadPortInputs(int Port)
        {
            // Mutex --------------
            if (!mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec))
                return;

            // Reached only after the mutex was taken; on timeout the method returns without
            // reading and without raising an event.
            var port = GetPort(Port);
            E_IOL_COMMUNICATION_ERROR retStatus = E_IOL_COMMUNICATION_ERROR.none;

            try
            {
                if (port != null)
                {
                    // ReadInputs already maps the DLL's result to a communication error. Only
                    // values other than none are raised as events.
                    retStatus = port.ReadInputs();
                    if (retStatus != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(retStatus, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            finally
            {
                // Released in finally so an exception from the port call cannot leave the lock
                // held for other callers.
                mutIoLinkTMG_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// Read ISDU from port
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="Index"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public void ReadPortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            // Mutex --------------
            if (!mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec))
                return;

            // On a mutex timeout the method has already returned, leaving data and ErrorCode
            // exactly as the caller passed them.
            var port = GetPort(Port);
            try
            {
                if (port != null)
                {
                    E_IOL_COMMUNICATION_ERROR retStatus = port.ReadIsdu(Index, Subindex, ref data, ref ErrorCode);
                    if (retStatus != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(retStatus, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }

            }
            finally
            {
                mutIoLinkTMG_Dll.ReleaseMutex();
            }
        }


        /// <summary>
        /// write outputs
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="data"></param>
        public void WritePortOutputs(int Port, ref byte[] data)
        {
            // Mutex --------------
            bool bLocked = mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec);

            // Runs even when the wait timed out. bLocked guards the release because releasing a
            // mutex the thread does not own throws an ApplicationException.
            var port = GetPort(Port);
            try
            {
                if (port != null)
                {
                    E_IOL_COMMUNICATION_ERROR retStatus = port.Write(ref data);
                    if (retStatus != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(retStatus, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            finally
            {
                if (bLocked)
                    mutIoLinkTMG_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reads the Outputs
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="data"></param>
        public void ReadPortOutputs(int Port, ref byte[] data)
        {
            // Mutex --------------
            if (!mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec))
                return;

            var port = GetPort(Port);
            try
            {
                if (port != null)
                {
                    // Reads the output process data back into the caller's buffer through the same
                    // lock and event rules as the other port calls.
                    E_IOL_COMMUNICATION_ERROR retStatus = port.Read(ref data);
                    if (retStatus != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(retStatus, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            finally
            {
                mutIoLinkTMG_Dll.ReleaseMutex();
            }
        }


        /// <summary>
        /// write isdu to port
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="Index"></param>
        /// <param name="data"></param>
        public void WritePortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            // Like WritePortOutputs, the write goes ahead after a timeout, just without holding
            // the lock.
            bool bLocked = mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec);
            var port = GetPort(Port);
            try
            {
                if (port != null)
                {
                    E_IOL_COMMUNICATION_ERROR retStatus = port.WriteIsdu(Index, Subindex, ref data, ref ErrorCode);
                    if (retStatus != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(retStatus, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            finally
            {
                if (bLocked)
                    mutIoLinkTMG_Dll.ReleaseMutex();
            }
        }

        public E_IOL_COMMUNICATION_ERROR ReadPortMode(int Port, bool OnlyStatus)
        {
            bool bLocked = mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec);

            var port = GetPort(Port);
            try
            {
                // For an unknown port the caller still gets none back, even though
                // port_not_available is raised as an event.
                E_IOL_COMMUNICATION_ERROR retStatus = E_IOL_COMMUNICATION_ERROR.none;

                if (port != null)
                {
                    retStatus = port.GetPortMode(OnlyStatus);
                    if (retStatus != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(retStatus, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
                return retStatus;
            }
            finally
            {
                if (bLocked)
                    mutIoLinkTMG_Dll.ReleaseMutex();
            }

        }

        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode(int Port)
        {
            // Takes no mutex and raises no event; an unknown port id returns none.
            // SetPortConfigurationOperateMode follows the same pattern.
            E_IOL_COMMUNICATION_ERROR retStatus = E_IOL_COMMUNICATION_ERROR.none;

            var port = GetPort(Port);
            if (port != null)
            {
                retStatus = port.SetPortConfigurationPreoperateMode();
            }

            return retStatus;
        }

        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode(int Port)
        {
            E_IOL_COMMUNICATION_ERROR retStatus = E_IOL_COMMUNICATION_ERROR.none;

            var port = GetPort(Port);
            if (port != null)
            {
                retStatus = port.SetPortConfigurationOperateMode();
            }

            return retStatus;
        }


        public List<string> GetIOLMasterInfo()
        {
            List<string> InfoList = new List<string>();

            bool bLocked = mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec);
            try
            {
                clsTMGIOLUSBIF20.clsDllInfo DllInfo = new clsTMGIOLUSBIF20.clsDllInfo();
                InfoList.Add("Info about IOLUSBIF20.DLL:");
                InfoList.Add("    Revision of C DLL:       " + DllInfo.C_DLL_Version);
                InfoList.Add("    Revision of .NET DLL:    " + DllInfo.NET_DLL_Version);
                InfoList.Add(" ");

                // _State also changes with port events, so after a lost connection the master
                // lines are left out even though IOLM is still set.
                if (_State == E_IOLINK_MASTER_STATS.e_state_ok && IOLM != null)
                {
                    InfoList.Add("IO-Link USB V2 Master");
                    InfoList.Add("    Firmware Revision:      " + IOLM.RevisionFirmware);
                    InfoList.Add("    IO-Link Stack Revision: " + IOLM.RevisionIOLStack);
                }

                return InfoList;
            }
            finally
            {
                if (bLocked)
                    mutIoLinkTMG_Dll.ReleaseMutex();
            }

        }

        public bool IsPortEventAvaible(int Port)
        {

            // False for an unknown port id.
            bool retStatus = false;
   
            var port = GetPort(Port);
            if (port != null)
            {
                retStatus = port.IsPortEventAvaible();
            }

            return retStatus;
        }

        public ushort ReadLastEventCode(int Port)
        {
            ushort EventCode = 0;

            bool bLocked = mutIoLinkTMG_Dll.WaitOne(MutexWaitTimeInMsec);

            try
            {
                // Indexes the library's own port array directly instead of going through Ports,
                // and passes that port's DeviceState by reference so the read can update it. A
                // null IOLM or an out-of-range index throws.
                IOLM.LastEvent.IOL_ReadEvent(ref IOLM.Port[Port].DeviceState);
                EventCode = IOLM.LastEvent.EventCode;
            }
            finally
            {
                if (bLocked)
                    mutIoLinkTMG_Dll.ReleaseMutex();
            }

            return EventCode;
        }


        public void RescanAllPorts() 
        {
        }

        public int[] GetAllPortIds()
        {
            // The array is sized by Ports.Count and filled in list order, which after a single
            // scan is ascending port index; the break keeps idx within the array.
            int[] iPorts = new int[Port_Counter];
            int idx = 0;
            foreach (TMG_USB_IolinkPort port in Ports)
            {
                iPorts[idx] = port.GetPortId();
                idx++;
                if (idx >= Port_Counter)
                    break;
            }

            return iPorts;
        }

        public int GetMastersCount()
        {
            // Fixed at one, since TryToConnect uses only the first USB master.
            return 1;  //  1 master for usb
        }


        public void GetSelectedMaster(out int index, out string info)
        {
            index = 0;
            info = "USB master";
        }
        public bool SetSelectedMaster(int index)
        {
            // Only index 0 is accepted, and nothing changes either way.
            return (index == 0) ? true : false;
        }

        public List<string> GetFoundMastersList()
        {
            List<string> info = new List<string>();
            // Empty before a successful TryToConnect and after Destroy.
            if (IOLM != null)
            {
                info.Add("USB master");
            }

            return info;
        }
    }
}
