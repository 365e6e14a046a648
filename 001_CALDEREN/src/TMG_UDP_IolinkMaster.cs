/*
 * Discovers IO-Link masters over UDP through the wrapped IF20 library, keeps the ones it could
 * create, and exposes the ports of one selected master through TMG_UDP_IolinkPort objects.
 * TryToConnect must run first: it probes a fixed default address, then the broadcast address of
 * each wired or unknown IPv4 interface, calls IOL_Create on each master found, and scans the
 * selected master's ports into Ports. Later per-port calls find their port object by id with
 * GetPort and report failures as onMasterCommunicationEvent. Most of these calls take a static
 * mutex, which all instances share, around the DLL access; discovery, scanning and the mode
 * setters do not take it. Progress goes out through onUdpCommunicationProgressEvent as 0, 10,
 * per-port steps up to 90, then 95.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using MIRARIX;
using System.Windows.Forms;
using CALDEREN.Connection;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Enums;
using clsUDPIOLMaster = MIRARIX.clsTMGIOLUDPIF20.clsUDPIOLMaster;
using clsPort = MIRARIX.clsTMGIOLUDPIF20.clsPort;
using clsDllInfo = MIRARIX.clsTMGIOLUDPIF20.clsDllInfo;
using eError = MIRARIX.clsTMGIOLUDPIF20.eError;

namespace CALDEREN
{
    /// <summary>
    /// Master object for UDP-attached IO-Link masters; holds the created masters, the index of the
    /// selected one, and the port wrappers built for that master.
    /// </summary>
    public class TMG_UDP_IolinkMaster : IOLinkMasterInterface
    {

        private const int MutexWaitTimeInMsec = 500;

        /// <summary>
        /// Adds nothing to TMG_UDP_WrapperClass; it is the type of the IF20 instance used for
        /// discovery.
        /// </summary>
        protected class dllIoLinkClass : TMG_UDP_WrapperClass
        {
            public dllIoLinkClass()
            {

            }
        }


        /// <summary>
        /// Eventhandler to generate a full master event with sender device id
        /// </summary>
        public delegate void EventCommunicationEvent(E_IOL_COMMUNICATION_ERROR com_error, int PortNumber);

        /// <summary>
        /// Eventhandler to generate a progress event with sender device id
        /// </summary>
        public delegate void CommunicationProgressEvent(int Prozent);

        /// <summary>
        /// event for master communication event.
        /// </summary>
        public event EventCommunicationEvent onMasterCommunicationEvent;

        /// <summary>
        /// event for communication progress
        /// </summary>
        public event CommunicationProgressEvent onUdpCommunicationProgressEvent;

        /// <summary>
        /// Used only for GetUDPMasterEx; after discovery the master objects it returned are called
        /// directly.
        /// </summary>
        private dllIoLinkClass IF20 = new dllIoLinkClass();
        /// <summary>
        /// Index into IOLMs, or -1 when no master is selected; every access checks 0 &lt;=
        /// selectedMaster &lt; IOLMs.Count() first.
        /// </summary>
        private int selectedMaster = -1;
        /// <summary>
        /// Only masters whose IOL_Create returned ERR_NONE, in discovery order; GetFoundMastersList
        /// and SetSelectedMaster share these indices.
        /// </summary>
        private List<clsUDPIOLMaster> IOLMs = new List<clsUDPIOLMaster>();
        /// <summary>
        /// Port wrappers of the selected master only, looked up by port id rather than by list
        /// position.
        /// </summary>
        public List<TMG_UDP_IolinkPort> Ports = new List<TMG_UDP_IolinkPort>();

        /// <summary>
        /// Written by TryToConnect and by OnCommunicationEvent, so it reflects the most recent port
        /// event, not a summary of all ports.
        /// </summary>
        private E_IOLINK_MASTER_STATS _State = E_IOLINK_MASTER_STATS.e_state_none;
        /// <summary>
        /// Always derived from Ports, so writes to it have no effect.
        /// </summary>
        public int Port_Counter
        {
            get { return Ports.Count(); }
            set { }
        }
        /// <summary>
        /// Read-only in effect; the setter discards the value.
        /// </summary>
        public E_IOLINK_MASTER_STATS State
        {
            get { return _State; }
            set { }
        }

        /// <summary>
        /// Static, so one lock guards the DLL for all instances in the process. WaitOne has no
        /// timeout here and blocks until the lock is free. A Mutex must be released on the thread
        /// that took it, which is why every use releases in a finally block.
        /// </summary>
        private static Mutex mutIoLinkTMG_UDP_Dll = new Mutex();

        /// <summary>
        /// set master event function gernerates a full master event with sender device id
        /// </summary>
        /// <param name="com_error"></param>
        /// <param name="PortNumber"></param>
        private void SetMasterEvent(E_IOL_COMMUNICATION_ERROR com_error, int PortNumber)
        {
            // Copies nothing and checks for subscribers, because raising an event with none
            // attached would throw NullReferenceException.
            if (onMasterCommunicationEvent != null)
                onMasterCommunicationEvent(com_error, PortNumber);
            return;
        }

        /// <summary>
        /// set communication progress
        /// </summary>
        /// <param name="value">Progress in Prozent</param>
        private void SetCommunicationProgress(int value)
        {
            if (onUdpCommunicationProgressEvent != null)
                onUdpCommunicationProgressEvent(value);
            return;
        }

        /// <summary>
        /// gets an IOLM object list for all network interfaces and defAddr
        /// </summary>
        /// <returns></returns>
        private clsUDPIOLMaster[] GetIOLMListFromAllNetworkInterfaces()
        {
            // Stays as the last GetUDPMasterEx result, so the caller gets an empty array when no
            // probe finds a master.
            clsUDPIOLMaster[] IOLMs = null;
            // The default address is probed before any interface, and a hit there returns right
            // away without looking at the network interfaces.
            uint defAddr = Convert.ToUInt32("FFFFFF0A", 16);
            Console.WriteLine("default IP IF20.GetUDPMasterEx Parameter: " + defAddr.ToString("X"));
            IOLMs = IF20.GetUDPMasterEx(defAddr);
            if (IOLMs.Length == 0)
                Console.WriteLine("defAddr not found");
            else
            {
                Console.WriteLine("found Master on default IP: 10.0.0.5");
                return IOLMs;
            }

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                Console.WriteLine("NetzworkInterface type: " + networkInterface.NetworkInterfaceType.ToString());
                // Only Ethernet-type interfaces and those of unknown type are probed; wireless,
                // loopback and the rest are skipped.
                if ((networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet) ||
                    (networkInterface.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT) ||
                    (networkInterface.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet) ||
                    (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Unknown))
                {
                    foreach (UnicastIPAddressInformation ip in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        // IPv6 addresses are skipped because the probe parameter is a 32-bit
                        // value.
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            String ipAdress = ip.Address.ToString();
                            Console.WriteLine("Ip: " + ipAdress);

                            IPAddress addr = IPAddress.Parse(ipAdress);
                            System.Byte[] addression = addr.GetAddressBytes();

                            IPAddress mask = IPAddress.Parse(ip.IPv4Mask.ToString());
                            System.Byte[] maskByte = mask.GetAddressBytes();

                            Console.WriteLine("IP Mask: " + mask.ToString());

                            // GetAddressBytes yields the most significant byte first. Both arrays
                            // are reversed together, so the per-byte OR below pairs the same bytes
                            // either way; only the order in which the bytes reach the string
                            // changes.
                            if (BitConverter.IsLittleEndian)
                            {
                                // Flip little-endian to big-endian(network order)
                                Array.Reverse(addression);
                                Array.Reverse(maskByte);
                            }

                            for (int i = 0; i < 4; i++)
                            {
                                addression[i] = (byte)(addression[i] | ~maskByte[i]);
                            }

                            String Addr = FunctionUtilitys.ByteArrayToString(addression);
                            // Convert.ToUInt32 with base 16 needs the string to hold only hex
                            // digits and at most eight of them, or it throws.
                            uint Address = Convert.ToUInt32(Addr, 16);
                            Console.WriteLine("IF20.GetUDPMasterEx Parameter: " + Address.ToString("X"));

                            IOLMs = IF20.GetUDPMasterEx(Address);
                            if (IOLMs.Length == 0)
                                Console.WriteLine("not found");
                            else
                            {
                                Console.WriteLine("found Master");
                                // Stops at the first address on this interface that answers; the
                                // check below then stops the interface loop too, so only the first
                                // responding subnet is used.
                                break;
                            }
                        }
                    }
                    if (IOLMs.Length != 0)
                    {
                        break;
                    }
                }
            }
            return IOLMs;
        }

        /// <summary>
        /// try to connect to the server
        /// </summary>
        /// <returns>master state</returns>
        public E_IOLINK_MASTER_STATS TryToConnect()
        {
            // Starts optimistic; only the failure branches below overwrite it, and a failure for
            // one master is not reset by a later success.
            E_IOLINK_MASTER_STATS res = E_IOLINK_MASTER_STATS.e_state_ok;
            Console.WriteLine("UDP Master TryToConnect");

            clsDllInfo DLLInfo = new clsDllInfo();
            SetCommunicationProgress(0);
            // The local array shadows the IOLMs field; the field is cleared next and refilled only
            // with masters that are created.
            clsUDPIOLMaster[] IOLMs = GetIOLMListFromAllNetworkInterfaces();
            this.IOLMs.Clear();
            SetCommunicationProgress(10);
            if (IOLMs == null)
            {
                res = E_IOLINK_MASTER_STATS.e_state_error;
                // A null result and an empty result are handled the same way: error state, and an
                // event with port number -1 meaning the whole master.
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.iol_master_not_available, -1);
            }
            else if (IOLMs.Length == 0)
            {
                res = E_IOLINK_MASTER_STATS.e_state_error;
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.iol_master_not_available, -1);
            }
            else
            {
                // Bei nur einem Master diesen wählen
                if (IOLMs.Count() == 1)
                    selectedMaster = 0;

                for (int i = 0; i < IOLMs.Count(); i++)
                {
                    clsUDPIOLMaster IOLM = IOLMs[i];
                    eError Error = IOLM.IOL_Create();

                    if (Error != eError.ERR_NONE)
                    {
                        res = E_IOLINK_MASTER_STATS.e_device_not_available;
                    }
                    else
                    {
                        // save master in list
                        this.IOLMs.Add(IOLM);

                        // Runs after each created master but always scans the selected one;
                        // GetPort inside the scan keeps repeated runs from adding a port twice.
                        ScanConnectionAllPorts();

                        // Counts the discovered array, not the created list: a single master with
                        // no usable ports is reported as e_state_no_masterports.
                        if ((IOLMs.Count() == 1) && (Ports.Count == 0))
                            res = E_IOLINK_MASTER_STATS.e_state_no_masterports;
                    }
                }
            }
            _State = res;
            SetCommunicationProgress(95);            
            Console.WriteLine("Done UDP Master TryToConnect");
            return (res);
        }



        private bool ScanConnectionAllPorts()
        {
            
            bool res = false;
            // Does nothing and returns false unless a valid master is selected.
            if ((IOLMs.Count() > selectedMaster) && (selectedMaster > -1))
            {
                Int32 Port_Counter = IOLMs[selectedMaster].Port.Count();
                Console.WriteLine("IOLM.Port.Count() = " + Port_Counter.ToString());
                for (int i = 0; i < Port_Counter; i++)
                {
                    clsPort Port = IOLMs[selectedMaster].Port[i];
                    Console.WriteLine("Start UDP Scann Port" + i.ToString());
                    // prüfe ob Port bereits in der ports liste war, dann interessiert der nur den event handler aktualisieren 
                    if (Port != null)
                    {
                        if (GetPort(i) == null)
                        {
                            TMG_UDP_IolinkPort Iolink_UDP_Port = new TMG_UDP_IolinkPort(Port, i);
                            // The handler is attached before Connect, so events raised while
                            // connecting already reach OnCommunicationEvent.
                            Iolink_UDP_Port.onCommunicationPortEvent += OnCommunicationEvent;
                            Iolink_UDP_Port.Connect();
                            Ports.Add(Iolink_UDP_Port);                           
                        }
                    }
                    Console.WriteLine("Done UDP Scann Port" + i.ToString());
                    if (Port_Counter > 0)
                    {
                        // Shares the range from 10 to 90 among the ports using integer division.
                        // Example: 4 ports send 30, 50, 70, 90; 3 ports send 36, 62, 88, because
                        // 80/3 is 26.
                        SetCommunicationProgress(10 + ((i + 1) * (80 / Port_Counter)));
                    }
                }

                // True when Ports holds any entry, including ports added by an earlier scan.
                if (Ports.Count() > 0)
                    res = true;
            }
            return res;
        }

        private void RemovePort(int nr)
        {
            // Matches by port id; only the first match is removed.
            foreach (TMG_UDP_IolinkPort port in Ports)
            {
                if (port.GetPortId() == nr)
                {
                    port.onCommunicationPortEvent -= OnCommunicationEvent;
                    Ports.Remove(port);
                    // Leaving right after Remove keeps the foreach from moving on over a list
                    // changed under it, which would throw InvalidOperationException.
                    break;
                }
            }
        }

        /// <summary>
        /// disconnects the device from port and device port
        /// </summary>
        public void DisconnectPortDevice(int PortNr)
        {
            // Unknown port numbers are ignored; the wrapper stays in Ports after its Disconnect.
            TMG_UDP_IolinkPort port = GetPort(PortNr);
            if (port != null)
                port.Disconnect();
        }

        /// <summary>
        /// disconnects all devices from ports (master connection keeps online)
        /// </summary>
        public void Disconnect()
        {
            // Only detaches the handlers and empties Ports; the master objects in IOLMs stay
            // created, so RescanAllPorts or SetSelectedMaster can rebuild ports without a new
            // TryToConnect.
            foreach (TMG_UDP_IolinkPort port in Ports)
            {
                port.onCommunicationPortEvent -= OnCommunicationEvent;         
            }
            Ports.Clear();
        }

        /// <summary>
        /// disconnects the master and releases all resources
        /// </summary>
        public void Destroy()
        {
            Disconnect();
            // Leaves a 200 ms pause between dropping the port wrappers and destroying the masters.
            Thread.Sleep(200);
            foreach (clsUDPIOLMaster IOLM in IOLMs)
            {
                if (IOLM != null)
                {
                    // A failed IOL_Destroy is only logged; the loop goes on with the rest, and
                    // IOLMs is not cleared.
                    eError Error = IOLM.IOL_Destroy();
                    if (Error != eError.ERR_NONE)
                    {
                        Console.WriteLine("IOL UDP Master destroy error.");
                    }
                }
            }
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
        }



        /// <summary>
        /// Maps every port event onto the whole master's state and passes it on with the port id;
        /// any event other than connected or lost connection counts as an unknown error.
        /// </summary>
        private void OnCommunicationEvent(int portId, E_COMMUNICATION_EVENTS com_event)
        {

            if (com_event == E_COMMUNICATION_EVENTS.e_connected)
            {
                _State = E_IOLINK_MASTER_STATS.e_state_ok;
                SetMasterEvent(E_IOL_COMMUNICATION_ERROR.no_error, portId);
            }
            else if (com_event == E_COMMUNICATION_EVENTS.e_lost_connection)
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
        /// Linear search by port id; null means no wrapper exists, for example before a scan or
        /// after Disconnect.
        /// </summary>
        private TMG_UDP_IolinkPort GetPort(int nr)
        {
            foreach (TMG_UDP_IolinkPort port in Ports)
            {
                if (port.GetPortId() == nr)
                    return port;
            }
            return null;
        }

        /// <summary>
        /// Reads fresh inputs and returns the port's Inputs buffer, without taking the mutex and
        /// without raising an event; null means unknown port.
        /// </summary>
        public byte[] GetPortInputs(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            if (port != null)
            {
                port.ReadInputs();
                return port.Inputs;
            }
            return null;
        }

        /// <summary>
        /// Unlike the guarded calls, an unknown port number here and in the getters below makes
        /// GetPort return null, and the call then throws NullReferenceException to the caller.
        /// </summary>
        public byte[] ReadDirectParameterPage1(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.ReadDirectParameterPage1();
        }

        public E_DEVICE_STATE GetPortDeviceState(int Port)
        {
            // UNKNOWN is returned for a port number that has no wrapper.
            E_DEVICE_STATE res = E_DEVICE_STATE.UNKNOWN;

            TMG_UDP_IolinkPort port = GetPort(Port);
            if (port != null)
            {
                res = port.GetDeviceState();
            }

            return res;
        }

        public int GetPortDeviceVendorId(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.GetDeviceVendorId();
        }

        public int GetPortDeviceId(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.GetDeviceId();
        }

        public string GetPortDeviceRevisionId(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.GetDeviceRevisionId();
        }

        public int GetPortDevicePDInLength(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.GetDevicePDInLength();
        }

        public int GetPortDevicePDOutLength(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.GetDevicePDOutLength();
        }

        public bool GetPortDeviceSIOModeSupported(int Port)
        {
            TMG_UDP_IolinkPort port = GetPort(Port);
            return port.GetDeviceSIOModeSupported();
        }

        public void ReadPortInputs(int Port)
        {
            // The port lookup and the read both happen while the lock is held.
            mutIoLinkTMG_UDP_Dll.WaitOne();

            TMG_UDP_IolinkPort port = GetPort(Port);
            // The local shares the handler method's name but is only a result code; none means
            // success and raises no event.
            E_IOL_COMMUNICATION_ERROR OnCommunicationEvent = E_IOL_COMMUNICATION_ERROR.none;
            try
            {
                if (port != null)
                {
                    // ReadInputs already maps the DLL's return value.
                    OnCommunicationEvent = port.ReadInputs();

                    if (OnCommunicationEvent != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(OnCommunicationEvent, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller sees no failure apart from a
                // master event raised before the throw.
                Console.WriteLine("Exception in ReadPortInputs für Port " + Port.ToString() + ". " + ex.Message);
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// On return, data and ErrorCode hold whatever the port's ReadIsdu put into them; for an
        /// unknown port they are left as passed in.
        /// </summary>
        public void ReadPortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            mutIoLinkTMG_UDP_Dll.WaitOne();

            TMG_UDP_IolinkPort port = GetPort(Port);

            try
            {
                if (port != null)
                {

                    E_IOL_COMMUNICATION_ERROR OnCommunicationEvent = port.ReadIsdu(Index, Subindex, ref data, ref ErrorCode);

                    if(OnCommunicationEvent != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(OnCommunicationEvent, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in ReadPortIsdu für Port " + Port.ToString() + ". " + ex.Message);
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// Has no catch block: an exception goes on to the caller after the finally releases the
        /// mutex.
        /// </summary>
        public void WritePortOutputs(int Port, ref byte[] data)
        {
            mutIoLinkTMG_UDP_Dll.WaitOne();

            TMG_UDP_IolinkPort port = GetPort(Port);

            try
            {
                if (port != null)
                {

                    E_IOL_COMMUNICATION_ERROR OnCommunicationEvent = port.Write(ref data);

                    if (OnCommunicationEvent != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(OnCommunicationEvent, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// Fills data through the port's Read; errors other than none become a master event for
        /// this port.
        /// </summary>
        public void ReadPortOutputs(int Port, ref byte[] data)
        {
            mutIoLinkTMG_UDP_Dll.WaitOne();

            TMG_UDP_IolinkPort port = GetPort(Port);

            try
            {
                if (port != null)
                {

                    E_IOL_COMMUNICATION_ERROR OnCommunicationEvent = port.Read(ref data);

                    if (OnCommunicationEvent != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(OnCommunicationEvent, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in ReadPortOutputs für Port " + Port.ToString() + ". " + ex.Message);
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// Same pattern as ReadPortIsdu, with the port's WriteIsdu filling ErrorCode.
        /// </summary>
        public void WritePortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {

            mutIoLinkTMG_UDP_Dll.WaitOne();

            TMG_UDP_IolinkPort port = GetPort(Port);

            try
            {
                if (port != null)
                {

                    E_IOL_COMMUNICATION_ERROR OnCommunicationEvent = port.WriteIsdu(Index, Subindex, ref data, ref ErrorCode);

                    if (OnCommunicationEvent != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(OnCommunicationEvent, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in WritePortIsdu für Port " + Port.ToString() + ". " + ex.Message);
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
        }

        /// <summary>
        /// checks the port status, if only status != E_IOL_COMMUNICATION_ERROR.none the state of all variables are not valid.
        /// set also ports's properties like inputs and device memory.
        /// </summary>
        /// <param name="Port">number of port</param>
        /// <returns></returns>
        public E_IOL_COMMUNICATION_ERROR ReadPortMode(int Port, bool OnlyStatus)
        {
            mutIoLinkTMG_UDP_Dll.WaitOne();
            // Stays none for an unknown port and when an exception is caught, so callers must not
            // read none alone as success; the port_not_available event is raised instead.
            E_IOL_COMMUNICATION_ERROR res = E_IOL_COMMUNICATION_ERROR.none;
            TMG_UDP_IolinkPort port = GetPort(Port);
            try
            {
                if (port != null)
                {
                    res = port.GetPortMode(OnlyStatus);
                    if (res != E_IOL_COMMUNICATION_ERROR.none)
                        SetMasterEvent(res, Port);
                }
                else
                {
                    SetMasterEvent(E_IOL_COMMUNICATION_ERROR.port_not_available, Port);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in ReadPortMode für Port " + Port.ToString() + ". " + ex.Message);
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
            return res;
        }

        /// <summary>
        /// sets a port to preoperate mode.
        /// </summary>
        /// <param name="Port">number of port</param>
        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode(int Port)
        {
            // Runs without the mutex; an unknown port returns none and raises no event.
            E_IOL_COMMUNICATION_ERROR res = E_IOL_COMMUNICATION_ERROR.none;
            TMG_UDP_IolinkPort port = GetPort(Port);
            if (port != null)
            {
                res = port.SetPortConfigurationPreoperateMode();
            }
            return res;
        }

        /// <summary>
        /// sets a port to operate mode.
        /// </summary>
        /// <param name="Port">number of port</param>
        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode(int Port)
        {
            // Same as the preoperate setter: no lock, and none for an unknown port.
            E_IOL_COMMUNICATION_ERROR res = E_IOL_COMMUNICATION_ERROR.none;
            TMG_UDP_IolinkPort port = GetPort(Port);
            if (port != null)
            {
                res = port.SetPortConfigurationOperateMode();
            }
            return res;
        }

        public List<string> GetIOLMasterInfo()
        {
            List<string> res = new List<string>();
            // The list is built under the lock; the return inside try still releases it through
            // finally.
            mutIoLinkTMG_UDP_Dll.WaitOne();
            try
            {
                clsDllInfo DLLInfo = new clsDllInfo();

                res.Add("Info about IOLUDPIF20.DLL:");
                res.Add("    Revision of C DLL:       " + DLLInfo.C_DLL_Version);
                res.Add("    Revision of .NET DLL:    " + DLLInfo.NET_DLL_Version);
                res.Add(" ");
                // Master details appear only when the last state is ok and a valid master is
                // selected; otherwise only the DLL versions are listed.
                if ((_State == E_IOLINK_MASTER_STATS.e_state_ok) && (IOLMs.Count() > selectedMaster) && (selectedMaster > -1))
                {
                    res.Add("IO-Link UDP Master");
                    res.Add("    IP Address:      " + IOLMs[selectedMaster].Name);
                    res.Add("    NetworkName:      " + IOLMs[selectedMaster].NetworkName);
                    res.Add("    Firmware Revision:      " + IOLMs[selectedMaster].RevisionFirmware);
                    res.Add("    IO-Link Stack Revision: " + IOLMs[selectedMaster].RevisionIOLStack);
                }
                return res;
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }

        }


        public bool IsPortEventAvaible(int Port)
        {
            // False for an unknown port as well as when the port reports no event.
            bool res = false;
            TMG_UDP_IolinkPort port = GetPort(Port);
            if (port != null)
            {
                res = port.IsPortEventAvaible();
            }
            return res;
        }

        public UInt16 ReadLastEventCode(int Port)
        {
            UInt16 res = 0;
            mutIoLinkTMG_UDP_Dll.WaitOne();
            try
            {
                // Port is used as a position in the selected master's port array, not looked up
                // with GetPort; an index out of range throws after the finally releases the lock.
                if ((IOLMs.Count() > selectedMaster) && (selectedMaster > -1))
                {
                    // IOL_ReadEvent gets the port's DeviceState field by reference, and the code
                    // is then read from LastEvent; 0 is returned when no master is selected.
                    IOLMs[selectedMaster].LastEvent.IOL_ReadEvent(ref IOLMs[selectedMaster].Port[Port].DeviceState);
                    res = IOLMs[selectedMaster].LastEvent.EventCode;
                }
            }
            finally
            {
                mutIoLinkTMG_UDP_Dll.ReleaseMutex();
            }
            return res;
        }

        public void RescanAllPorts()
        {
            // The old wrappers are dropped with their handlers still attached, and new ones are
            // built and connected by the scan.
            Ports.Clear();
            Port_Counter = 0;
            ScanConnectionAllPorts();
        }

        public int[] GetAllPortIds()
        {
            // Sized from Ports.Count; the break guard keeps pos inside the array.
            int[] res = new int[Port_Counter];

            int pos = 0;
            foreach (TMG_UDP_IolinkPort port in Ports)
            {
                res[pos] = port.GetPortId();
                pos++;
                if (pos >= Port_Counter)
                    break;
            }
            return res;
        }

        public int GetMastersCount()
        {
            return IOLMs.Count();
        }

        public void GetSelectedMaster(out int index, out string info)
        {
            index = selectedMaster;
            info = "";
            if ((IOLMs.Count() > selectedMaster) && (selectedMaster > -1))
            {
                info = "UDP master ip: " + IOLMs[selectedMaster].Name;
            }
        }
        /// <summary>
        /// Indices at or beyond the master count return false and leave the selection and ports
        /// unchanged; a valid index rebuilds Ports for the new master.
        /// </summary>
        public bool SetSelectedMaster(int index)
        {
            if (index < IOLMs.Count())
            {
                selectedMaster = index;
                RescanAllPorts();
                return true;
            }
            return false;
        }

        public List<string> GetFoundMastersList()
        {
            // Entries follow IOLMs order, so a position in this list can be passed to
            // SetSelectedMaster as long as no entry was skipped as null.
            List<string> res = new List<string>();
            for (int i = 0; i < IOLMs.Count(); i++)
            {
                if (IOLMs[i] != null)
                {
                    res.Add("UDP master ip: " + IOLMs[i].Name);
                }
            }
            return res;
        }

    }


}
