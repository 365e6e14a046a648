/*
 * Puts two IO-Link master backends, one over USB and one over UDP, behind one interface, and
 * forwards calls to whichever backend TryToConnect managed to open. TryToConnect builds fresh
 * backends and tries USB first. It tries UDP only if USB does not report e_state_ok, and it
 * destroys the backend it does not use. ActiveMaster is the state every forwarding method checks.
 * With no master active, the methods return neutral values such as 0, false, null, an empty string
 * or a not-available code, and the void methods do nothing. Progress and communication-error
 * events from the chosen backend are passed on through this class's own events.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace CALDEREN
{
    public class IoLinkMasterCommonClass : Interfaces.IOLinkMasterInterface
    {
        /// <summary>
        /// Passed on from the active backend's onMasterCommunicationEvent, which is subscribed only
        /// after that backend connects successfully.
        /// </summary>
        public delegate void EventCommunicationEvent(Enums.E_IOL_COMMUNICATION_ERROR com_error, int PortNumber);
        public event EventCommunicationEvent onMasterCommunicationEvent;

        /// <summary>
        /// Raised only while TryToConnect runs, because the progress handlers are detached from
        /// both backends before it returns.
        /// </summary>
        public delegate void CommunicationProgressEvent(int Prozent);
        public event CommunicationProgressEvent onIoLinkMasterCommunicationProgressEvent;

        /// <summary>
        /// The values ActiveMaster can take; no_master makes every forwarding method skip the
        /// backends.
        /// </summary>
        public enum E_MasterTypes
        {
            no_master,
            master_usb,
            master_udp
        }

        /// <summary>
        /// Raised with the new type whenever ActiveMaster changes through TryToConnect, Destroy or
        /// Disconnect, and also when the value stays the same.
        /// </summary>
        public delegate void MasterTypeChangedEvent(E_MasterTypes type);
        public event MasterTypeChangedEvent onMasterTypeChangedEvent;

        /// <summary>
        /// Both fields are replaced on every TryToConnect call, so handlers attached to earlier
        /// instances stay on those old objects.
        /// </summary>
        private TMG_USB_IolinkMaster IolinkMaster_USB = new TMG_USB_IolinkMaster();
        private TMG_UDP_IolinkMaster IolinkMaster_UDP = new TMG_UDP_IolinkMaster();
        /// <summary>
        /// Changed only by TryToConnect, Destroy and Disconnect.
        /// </summary>
        private E_MasterTypes ActiveMaster = E_MasterTypes.no_master;

        /// <summary>
        /// The setter is empty, so assignments are ignored and the value always comes from
        /// ActiveMaster.
        /// </summary>
        public E_MasterTypes MasterType
        {
            set
            {
            }
            get { return ActiveMaster; }
        }

        /// <summary>
        /// The UDP Destroy call sits inside try/finally, so the USB backend is still destroyed if
        /// the UDP call throws. Any exception is written to the console and not rethrown.
        /// </summary>
        public void Destroy()
        {
            try
            {
                try
                {
                    if (IolinkMaster_UDP != null)
                        IolinkMaster_UDP.Destroy();
                }
                finally
                {
                    if (IolinkMaster_USB != null)
                        IolinkMaster_USB.Destroy();
                }
            }
            catch (ObjectDisposedException)
            {
                Console.WriteLine(("Destroy IOL Master ObjectDisposedException."));
            }
            catch (Exception exp)
            {
                Console.WriteLine(("Destroy IOL Master error."+exp.Message));
            }

            // This blocks the calling thread for 200 ms on every call, including the failure path
            // of TryToConnect.
            System.Threading.Thread.Sleep(200);
            ActiveMaster = E_MasterTypes.no_master;
            if (onMasterTypeChangedEvent != null) onMasterTypeChangedEvent(E_MasterTypes.no_master);
        }

        /// <summary>
        /// Returns the status of the last attempt made. If USB fails and UDP also fails, the caller
        /// gets UDP's result, and the USB result is discarded.
        /// </summary>
        public Enums.E_IOLINK_MASTER_STATS TryToConnect()
        {
            // New backends are created without destroying the previous instances; Destroy or
            // Disconnect are the only calls here that release those.
            IolinkMaster_USB = new TMG_USB_IolinkMaster();
            IolinkMaster_UDP = new TMG_UDP_IolinkMaster();

            Enums.E_IOLINK_MASTER_STATS retVal = Enums.E_IOLINK_MASTER_STATS.e_state_none;

            //Usb Master versuch zu connecten
            IolinkMaster_USB.onUsbCommunicationProgressEvent += CommunicationProgress;
            retVal = IolinkMaster_USB.TryToConnect();
            if (retVal == Enums.E_IOLINK_MASTER_STATS.e_state_ok) //Usb Master ist ok
            {
                ActiveMaster = E_MasterTypes.master_usb;
                // The error handler is attached only to the backend that connected, so errors from
                // the unused backend never reach subscribers.
                IolinkMaster_USB.onMasterCommunicationEvent += onMasterCommunicationEventHandler;
                //IoL USB Master ist ok, deshalb schauen wir nicht weiter nach udp
                if (IolinkMaster_UDP != null)
                    IolinkMaster_UDP.Destroy();
                // The progress handler is removed as soon as the connection is settled, so later
                // progress reports from this backend are not passed on.
                IolinkMaster_USB.onUsbCommunicationProgressEvent -= CommunicationProgress;
                if (onMasterTypeChangedEvent != null) onMasterTypeChangedEvent(E_MasterTypes.master_usb);
                return retVal;
            }

            //Udp Master versuch zu connecten
            IolinkMaster_UDP.onUdpCommunicationProgressEvent += CommunicationProgress;
            retVal = IolinkMaster_UDP.TryToConnect();
            if (retVal == Enums.E_IOLINK_MASTER_STATS.e_state_ok)  //Udp Master ist ok
            {
                ActiveMaster = E_MasterTypes.master_udp;
                // The USB backend's progress handler is still attached here; it is removed only
                // when USB connects or when both attempts fail.
                IolinkMaster_UDP.onMasterCommunicationEvent += onMasterCommunicationEventHandler;
                //IoL udp Master ist ok, deshalb können wir  den Usb Master killen, falls er connected wurde
                if (IolinkMaster_USB != null)
                    IolinkMaster_USB.Destroy();
                IolinkMaster_UDP.onUdpCommunicationProgressEvent -= CommunicationProgress;
                if (onMasterTypeChangedEvent != null) onMasterTypeChangedEvent(E_MasterTypes.master_udp);
                return retVal;
            }
            // Both attempts failed, so both progress handlers are removed before cleanup.
            IolinkMaster_UDP.onUdpCommunicationProgressEvent -= CommunicationProgress;
            IolinkMaster_USB.onUsbCommunicationProgressEvent -= CommunicationProgress;
            // Subscribers see no_master twice on this path, once here and once more from Destroy.
            if (onMasterTypeChangedEvent != null) onMasterTypeChangedEvent(E_MasterTypes.no_master);

            // Destroy also tears down the USB backend whose connect failed, and it adds a 200 ms
            // wait.
            Destroy();
            return retVal;
        }

        /// <summary>
        /// Both backends share this one handler for their progress events, so subscribers cannot
        /// tell which backend reported the percentage.
        /// </summary>
        private void CommunicationProgress(int Prozent)
        {
            if (onIoLinkMasterCommunicationProgressEvent != null) onIoLinkMasterCommunicationProgressEvent(Prozent);
        }

        private void onMasterCommunicationEventHandler(Enums.E_IOL_COMMUNICATION_ERROR com_error, int Port)
        {
            if (onMasterCommunicationEvent != null)
            {
                onMasterCommunicationEvent(com_error, Port);
            }
        }

        private int GetActiveMasterPortCounter()
        {
            if (ActiveMaster == E_MasterTypes.master_udp)
                return IolinkMaster_UDP.Port_Counter;
            else if (ActiveMaster == E_MasterTypes.master_usb)
                return IolinkMaster_USB.Port_Counter;
            else
                return 0;
        }

        /// <summary>
        /// The setter is empty; the value is read live from the active backend, or is 0 with no
        /// master.
        /// </summary>
        public int Port_Counter{ get { return GetActiveMasterPortCounter(); }set { } }
 
        private Enums.E_IOLINK_MASTER_STATS GetMasterState()
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.State;
			else if(ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.State;
            else
                return Enums.E_IOLINK_MASTER_STATS.e_device_not_available;
        }

		/// <summary>
		/// With no master, this reports e_device_not_available rather than e_state_none. The setter
		/// ignores assignments.
		/// </summary>
		public Enums.E_IOLINK_MASTER_STATS State { get { return GetMasterState(); } set { } }

        public void DisconnectPortDevice(int PortNr)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				IolinkMaster_UDP.DisconnectPortDevice(PortNr);
			else if(ActiveMaster == E_MasterTypes.master_usb)
				IolinkMaster_USB.DisconnectPortDevice(PortNr);
        }

        /// <summary>
        /// This calls the backend's Disconnect, not Destroy, so the backend objects stay alive
        /// until the next TryToConnect or Destroy. ActiveMaster is reset and the event is raised
        /// even if no master was active.
        /// </summary>
        public void Disconnect()
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				IolinkMaster_UDP.Disconnect();
			else if(ActiveMaster == E_MasterTypes.master_usb)
				IolinkMaster_USB.Disconnect();
            ActiveMaster = E_MasterTypes.no_master;
            if (onMasterTypeChangedEvent != null) onMasterTypeChangedEvent(E_MasterTypes.no_master);
        }

        public byte[] GetPortInputs(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
			{
				return (IolinkMaster_UDP.GetPortInputs(Port));
			}
			else if(ActiveMaster == E_MasterTypes.master_usb)
			{
				return (IolinkMaster_USB.GetPortInputs(Port));
			}
			else
				return null;
        }

        public Enums.E_DEVICE_STATE GetPortDeviceState(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetPortDeviceState(Port);
			else if(ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetPortDeviceState(Port);
            else
                return Enums.E_DEVICE_STATE.LOST_CONNECTION;
        }

        public Int32 GetPortDeviceVendorId(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				return (IolinkMaster_UDP.GetPortDeviceVendorId(Port));
			else if(ActiveMaster == E_MasterTypes.master_usb)
				return (IolinkMaster_USB.GetPortDeviceVendorId(Port));
            else
                return 0;
        }

        public Int32 GetPortDeviceId(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				return (IolinkMaster_UDP.GetPortDeviceId(Port));
			else if(ActiveMaster == E_MasterTypes.master_usb)
				return (IolinkMaster_USB.GetPortDeviceId(Port));
            else
               return 0;
        }

        public String GetPortDeviceRevisionId(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetPortDeviceRevisionId(Port);
			else if(ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetPortDeviceRevisionId(Port);
            else
                return string.Empty;
        }

        public Int32 GetPortDevicePDInLength(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetPortDevicePDInLength(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetPortDevicePDInLength(Port);
            else
                return 0;
        }

        public Int32 GetPortDevicePDOutLength(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetPortDevicePDOutLength(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetPortDevicePDOutLength(Port);
            else
                return 0;
        }

        public Boolean GetPortDeviceSIOModeSupported(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetPortDeviceSIOModeSupported(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetPortDeviceSIOModeSupported(Port);
            else
                return false;
        }

        public void ReadPortInputs(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				  IolinkMaster_UDP.ReadPortInputs(Port);
			else if(ActiveMaster == E_MasterTypes.master_usb)
				  IolinkMaster_USB.ReadPortInputs(Port);
        }

        /// <summary>
        /// With no master, data and ErrorCode keep whatever values the caller passed in, so callers
        /// cannot tell the call was skipped from those values.
        /// </summary>
        public void ReadPortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				IolinkMaster_UDP.ReadPortIsdu(Port, Index, Subindex, ref data, ref ErrorCode);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				IolinkMaster_USB.ReadPortIsdu(Port, Index, Subindex, ref data, ref ErrorCode);
        }

        /// <summary>
        /// data is passed by ref, so the backend may replace the caller's array.
        /// </summary>
        public void WritePortOutputs(int Port, ref byte[] data)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				 IolinkMaster_UDP.WritePortOutputs(Port, ref data);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				IolinkMaster_USB.WritePortOutputs(Port, ref data);
        }
        public void ReadPortOutputs(int Port, ref byte[] data)
        {
            if (ActiveMaster == E_MasterTypes.master_udp)
                IolinkMaster_UDP.ReadPortOutputs(Port, ref data);
            else if (ActiveMaster == E_MasterTypes.master_usb)
                IolinkMaster_USB.ReadPortOutputs(Port, ref data);
        }
       
        public void WritePortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				IolinkMaster_UDP.WritePortIsdu(Port, Index, Subindex, ref data, ref ErrorCode);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				IolinkMaster_USB.WritePortIsdu(Port, Index, Subindex, ref data, ref ErrorCode);
        }

        /// <summary>
        /// iol_master_not_available is the only sign that no backend handled the call.
        /// </summary>
        public Enums.E_IOL_COMMUNICATION_ERROR ReadPortMode(int Port, bool OnlyStatus)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.ReadPortMode(Port, OnlyStatus);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.ReadPortMode(Port, OnlyStatus);
            else
                return Enums.E_IOL_COMMUNICATION_ERROR.iol_master_not_available;
        }

        public Enums.E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.SetPortConfigurationPreoperateMode(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.SetPortConfigurationPreoperateMode(Port);
            else
                return Enums.E_IOL_COMMUNICATION_ERROR.iol_master_not_available;
        }

        public Enums.E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.SetPortConfigurationOperateMode(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.SetPortConfigurationOperateMode(Port);
            else
               return Enums.E_IOL_COMMUNICATION_ERROR.iol_master_not_available;
        }

		public List<string> GetIOLMasterInfo()
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetIOLMasterInfo();
			else if(ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetIOLMasterInfo();
            else
                return null;
        }
        
        public byte[] ReadDirectParameterPage1(int Port)
        {
			if(ActiveMaster == E_MasterTypes.master_udp)
			{
				return (IolinkMaster_UDP.ReadDirectParameterPage1(Port));
			}
			else if(ActiveMaster == E_MasterTypes.master_usb)
			{
				return (IolinkMaster_USB.ReadDirectParameterPage1(Port));
			}
            else
                return null;
        }

        public bool IsPortEventAvaible(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.IsPortEventAvaible(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.IsPortEventAvaible(Port);
            else
                return false;
        }

        public ushort ReadLastEventCode(int Port)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.ReadLastEventCode(Port);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.ReadLastEventCode(Port);
            else
                return 0;
        }

        /// <summary>
        /// Only the UDP backend is asked to rescan; with a USB master this call does nothing.
        /// </summary>
        public void RescanAllPorts()
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				IolinkMaster_UDP.RescanAllPorts();
        }

		public int[] GetAllPortIds()
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetAllPortIds();
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetAllPortIds();
            else
                return null;
        }

        public int GetMastersCount()
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetMastersCount();
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetMastersCount();
            else
                return 0;
        }

        /// <summary>
        /// The out values are set to -1 and "" first, because C# requires them to be assigned on
        /// every path. Callers with no active master get those values.
        /// </summary>
        public void GetSelectedMaster(out int index, out string info)
        {
            int selectedIndex = -1; string selectedInfo = "";
            index = selectedIndex;
            info = selectedInfo;

			if(ActiveMaster == E_MasterTypes.master_udp)
			{
				IolinkMaster_UDP.GetSelectedMaster(out selectedIndex, out selectedInfo);
                index = selectedIndex;
                info = selectedInfo;
			}
			else if(ActiveMaster == E_MasterTypes.master_usb)
			{
				IolinkMaster_USB.GetSelectedMaster(out selectedIndex, out selectedInfo);
                index = selectedIndex;
                info = selectedInfo;
			}
        }

        public bool SetSelectedMaster(int index)
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.SetSelectedMaster(index);
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.SetSelectedMaster(index);
            else
                return false;
        }

        /// <summary>
        /// With no master this returns an empty list, whereas GetIOLMasterInfo and GetAllPortIds
        /// return null in that case.
        /// </summary>
        public List<string> GetFoundMastersList()
        {
			if (ActiveMaster == E_MasterTypes.master_udp)
				return IolinkMaster_UDP.GetFoundMastersList();
			else if (ActiveMaster == E_MasterTypes.master_usb)
				return IolinkMaster_USB.GetFoundMastersList();
            else
                return new List<string>();
        }

        //hidden instance
        private static readonly IoLinkMasterCommonClass instance = new IoLinkMasterCommonClass();

        /// <summary>
        /// The constructor is public, so other instances can exist beside the shared one, and each
        /// creates its own pair of backends.
        /// </summary>
        public IoLinkMasterCommonClass() { }

        //statischer Zugriff auf IoLinkMasterCommonClass
        public static IoLinkMasterCommonClass GetInstance()
        {
            // Always returns the single instance created when the type is initialized.
            return (instance);
        }



        /// <summary>
        /// The lookup table is rebuilt from E_IOL_WRITE_ERROR on every call. ToDictionary throws if
        /// two enum names share a value.
        /// </summary>
        public static string TransformWriteErrorToString(int error)
        {
            string retVal = string.Empty;

            // Create new dictionary and setup the alias name assignment
            Dictionary<int, string> myAliases = Enum.GetValues(typeof(Enums.E_IOL_WRITE_ERROR)).Cast<Enums.E_IOL_WRITE_ERROR>().ToDictionary(e => (int)e, e => e.ToString());

            string strAlias;
            if (myAliases.TryGetValue(error, out strAlias))
            {
                // A known code is printed as its name followed by uppercase hex without a prefix;
                // for example, 255 becomes "FF" and -1 becomes "FFFFFFFF".
                retVal = string.Format("{0} ({1})",strAlias, error.ToString("X"));
            }
            else
            {
                // An unknown code is printed in decimal, so 300 gives "Undefinded error 300".
                retVal = string.Format("Undefinded error {0}",error);
            }
            return retVal;
        }
    }
}
