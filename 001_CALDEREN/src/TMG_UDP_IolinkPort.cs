/*
 * Adapts one port object of the clsTMGIOLUDPIF20 library to IOLinkPortInterface. Connect reads the
 * port configuration and switches it to OPERATE when the port runs in DEVICE mode. The data
 * methods lock on the shared port object around each library call and turn the library error into
 * an E_IOL_COMMUNICATION_ERROR through Error_Getway. ReadInputs, Read, Write, ReadIsdu and
 * WriteIsdu also compare the device state with the last one seen and raise
 * onCommunicationPortEvent when it changes to READY or LOST_CONNECTION. The device identity
 * getters decode direct parameter page 1 held by the port's Mode object. The mode setters reset
 * the device before writing a new configured mode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.NetworkInformation;
using CALDEREN.Connection;
using CALDEREN.Interfaces;
using CALDEREN.Enums;


using MIRARIX;


namespace CALDEREN
{
    public class TMG_UDP_IolinkPort : IOLinkPortInterface
    {
        /// <summary>
        /// Protected nested subclass of TMG_UDP_WrapperClass with only a parameterless constructor
        /// and no members of its own.
        /// </summary>
        protected class dllIoLinkClass : TMG_UDP_WrapperClass
        {
            public dllIoLinkClass() { }
        }

        /// <summary>
        /// Set once by the constructor; passed with every raised event and returned by GetPortId.
        /// </summary>
        private int _PortId = 0;
        /// <summary>
        /// Library port object. Every member except GetPortId, Error_Getway and the empty ones
        /// dereferences it. Reads, writes, ISDU requests, commands and mode queries also lock on
        /// it, so callers on other threads using the same object are serialized.
        /// </summary>
        private clsTMGIOLUDPIF20.clsPort _PortRef;
        /// <summary>
        /// Replaced on every ReadInputs call. It is null unless the read succeeded with a non-zero
        /// length; otherwise it holds a fresh array sized to that length.
        /// </summary>
        public byte[] Inputs;
        /// <summary>
        /// Starts at UNKNOWN, so the first state check that sees READY or LOST_CONNECTION raises an
        /// event.
        /// </summary>
        private clsTMGIOLUDPIF20.eDeviceState _PortLastDeviceState = clsTMGIOLUDPIF20.eDeviceState.UNKNOWN;

        public delegate void EventCommunicationEvent(int portId, E_COMMUNICATION_EVENTS com_event);
        public event EventCommunicationEvent onCommunicationPortEvent;

        public int GetPortId()
        {
            return _PortId;
        }

        /// <summary>
        /// Records the state and returns true only when it differs from the stored one. For
        /// example, UNKNOWN then READY returns true, and a second READY returns false.
        /// </summary>
        bool CheckDeviceStateChanged(clsTMGIOLUDPIF20.eDeviceState state)
        {
            if (state != _PortLastDeviceState)
            {
                _PortLastDeviceState = state;
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Stores the port and id without checks; a null port makes later calls throw.
        /// </summary>
        public TMG_UDP_IolinkPort(clsTMGIOLUDPIF20.clsPort portRef, int id)
        {
            _PortRef = portRef;
            _PortId = id;
        }

        /// <summary>
        /// Handlers run synchronously on the thread that called the read or write method. With no
        /// subscriber the event is dropped.
        /// </summary>
        private void SetPortEvent(E_COMMUNICATION_EVENTS com_event)
        {
            if (onCommunicationPortEvent != null)
            {
                onCommunicationPortEvent(_PortId, com_event);
            }
        }


        /// <summary>
        /// If Write runs, its error replaces the error from Read. A non-None result raises
        /// e_no_end_device_found. On success the method pauses 500 ms and then queries the mode
        /// with status only; the result of that query is not checked.
        /// </summary>
        public void Connect()
        {
            clsTMGIOLUDPIF20.eError dll_error = clsTMGIOLUDPIF20.eError.None;

            dll_error = _PortRef.Configuration.Read();

            // In any mode other than DEVICE the configuration is left as read, and only the Read
            // result decides the outcome.
            if (_PortRef.Mode.ActualMode == clsTMGIOLUDPIF20.eMode.DEVICE)
            {
                if (_PortRef.Configuration.ConfiguredMode != clsTMGIOLUDPIF20.eConfiguredMode.OPERATE)
                {
                    _PortRef.Configuration.ConfiguredMode = clsTMGIOLUDPIF20.eConfiguredMode.OPERATE;
                    dll_error = _PortRef.Configuration.Write();
                }
            }

            if (dll_error != clsTMGIOLUDPIF20.eError.None)
            {
                SetPortEvent(E_COMMUNICATION_EVENTS.e_no_end_device_found);
            }
            else
            {
                Thread.Sleep(500);

                _PortRef.Mode.IOL_GetMode(true);
            }


            Console.WriteLine("Connect result:" + dll_error.ToString());
        }

        public void Disconnect()
        {

        }

        public void Destroy()
        {
            if (_PortRef != null)
            {
            }
        }

        /// <summary>
        /// Casts the int back to the library enum and collapses it into the interface's coarser
        /// codes. For example, ERR_PORT_SYNC_IOL_UART_TIMEOUT gives error_uart_timeout, but
        /// ERR_PORT_NORM_IOL_UART_TIMEOUT falls into the generic error group. Any value not listed,
        /// including the library's UNKNOWN, gives unknown_error.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR Error_Getway(int result)
        {
            clsTMGIOLUDPIF20.eError lerror = (clsTMGIOLUDPIF20.eError)result;
            switch (lerror)
            {
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_DISCON:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_COMTEST:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_DIDO:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_IOL:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_NORM_DISCON:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_NORM_COMTEST:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_NORM_DIDO:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_NORM_IOL:
                    return E_IOL_COMMUNICATION_ERROR.error;
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_IOL_UART_TIMEOUT:
                    return E_IOL_COMMUNICATION_ERROR.error_uart_timeout;
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_IOL_CONNECTION_LOST:
                    return E_IOL_COMMUNICATION_ERROR.port_connection_lost;
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_MNT:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_DISCON_DIDO:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_DISCON_IOL:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_DISCON_MNT:
                    return E_IOL_COMMUNICATION_ERROR.error;
                case clsTMGIOLUDPIF20.eError.None:
                    return E_IOL_COMMUNICATION_ERROR.no_error;
                case clsTMGIOLUDPIF20.eError.ERR_PORT_NORM_IOL_UART_TIMEOUT:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_COMTEST_DIDO:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_COMTEST_IOL:
                case clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_COMTEST_MNT:
                    return E_IOL_COMMUNICATION_ERROR.error;
                default:
                    return E_IOL_COMMUNICATION_ERROR.unknown_error;
            }

        }

        /// <summary>
        /// Reads the library state live, without a lock and without updating the stored last state,
        /// so it never raises events. Any state other than the three listed maps to UNKNOWN.
        /// </summary>
        public E_DEVICE_STATE GetDeviceState()
        {
            if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.LOST_CONNECTION)
                return E_DEVICE_STATE.LOST_CONNECTION;
            else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.READY)
                return E_DEVICE_STATE.READY;
            else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.TRY_CONNECTION)
                return E_DEVICE_STATE.TRY_CONNECTION;

            return E_DEVICE_STATE.UNKNOWN;
        }

        /// <summary>
        /// Here the device state is checked after the locked read; the other data methods check it
        /// before their library call.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR ReadInputs()
        {
            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.IOL_ReadInputs();

            }

            // Edge detection: the last seen state is stored here, so each change is reported once
            // by whichever call sees it first. Read, Write, ReadIsdu and WriteIsdu raise the same
            // two events.
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.LOST_CONNECTION)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if(_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.READY)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }

            // Cleared before the error check, so a failed or empty read leaves null and never data
            // from an earlier read. For example, a successful read with Length 2 copies the first
            // 2 bytes of Inputs.Data.
            Inputs = null;
            int len = 0;
            if (error == clsTMGIOLUDPIF20.eError.None)
            {
                len = _PortRef.Inputs.Length;
                if (len > 0)
                {
                    Inputs = new byte[len];
                    Array.Copy(_PortRef.Inputs.Data, Inputs, len);
                }
            }
            return Error_Getway((int)error);
        }

        /// <summary>
        /// data and ErrorCode are passed by reference to the library request, which can fill them
        /// in. Only the library's eError return decides the returned code.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR ReadIsdu(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.LOST_CONNECTION)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.READY)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }
            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.IOL_ReadReq(Index, Subindex, ref data, ref ErrorCode);
            }

            return Error_Getway((int)error);
        }

        /// <summary>
        /// Returns the Bytes of the page held by the Mode object. The getters below treat null
        /// there as "page not available".
        /// </summary>
        public byte[] ReadDirectParameterPage1()
        {
            return _PortRef.Mode.DirectParameterPage1.Bytes;
        }

        /// <summary>
        /// Reads the port's output process data back from the library rather than the device
        /// inputs.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR Read(ref byte[] data)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.LOST_CONNECTION)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.READY)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }

            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.IOL_ReadOutputs();
            }
            // Assigned after the lock is released and whatever the error was, so data receives the
            // Outputs.Data array even when the read failed.
            data = _PortRef.Outputs.Data;
            return Error_Getway((int)error);
        }

        public E_IOL_COMMUNICATION_ERROR Write(ref byte[] data)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.LOST_CONNECTION)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.READY)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }

            // CopyTo throws if data is longer than the output buffer; a shorter array leaves the
            // remaining output bytes unchanged.
            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            // The copy and the write share one lock, so no other locked call can touch
            // Outputs.Data between them. A null data array throws here.
            lock (_PortRef)
            {
                data.CopyTo(_PortRef.Outputs.Data, 0);
                error = _PortRef.IOL_WriteOutputs();
            }
            return Error_Getway((int)error);
        }

        public E_IOL_COMMUNICATION_ERROR WriteIsdu(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.LOST_CONNECTION)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUDPIF20.eDeviceState.READY)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }

            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.IOL_WriteReq(Index, Subindex, ref data, ref ErrorCode);
                // Replaces whatever the library wrote into ErrorCode with the library's own eError
                // value as an int. ReadIsdu leaves ErrorCode as the library set it.
                ErrorCode = (int)error;
            }
            return Error_Getway((int)error);
        }

        /// <summary>
        /// OnlyStatus is passed straight to the library's mode query; the error is mapped like the
        /// others.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR GetPortMode(bool OnlyStatus)
        {

            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.Mode.IOL_GetMode(OnlyStatus);
            }

            return Error_Getway((int)error);
        }

        /// <summary>
        /// This getter and the five below return 0, an empty string or false while the page bytes
        /// are null. Otherwise they decode the field from page 1 and cast it to the interface type.
        /// </summary>
        public int GetDeviceVendorId()
        {
            if (_PortRef.Mode.DirectParameterPage1.Bytes == null)
                return 0;

            return (int)_PortRef.Mode.DirectParameterPage1.VendorId();
        }

        public int GetDeviceId()
        {
            if (_PortRef.Mode.DirectParameterPage1.Bytes == null)
                return 0;
            return (int)_PortRef.Mode.DirectParameterPage1.DeviceId();
        }

        public string GetDeviceRevisionId()
        {
            if (_PortRef.Mode.DirectParameterPage1.Bytes == null)
                return string.Empty;
            return _PortRef.Mode.DirectParameterPage1.RevisionId().ToString();
        }

        public int GetDevicePDInLength()
        {
            if (_PortRef.Mode.DirectParameterPage1.Bytes == null)
                return 0;

            return (int)_PortRef.Mode.DirectParameterPage1.PDInLength();
        }

        public int GetDevicePDOutLength()
        {
            if (_PortRef.Mode.DirectParameterPage1.Bytes == null)
                return 0;
            return (int)_PortRef.Mode.DirectParameterPage1.PDOutLength();
        }

        public bool GetDeviceSIOModeSupported()
        {
            if (_PortRef.Mode.DirectParameterPage1.Bytes == null)
                return false;
            return _PortRef.Mode.DirectParameterPage1.SIOModeSupported();
        }

        /// <summary>
        /// Returns no_error at once when the cached configured mode is already OPERATE or
        /// INIT_OPERATE; the configuration is not re-read first. Otherwise it sends DEVICE_RESET
        /// under the lock. If the reset fails, the configuration is untouched. If writing OPERATE
        /// fails, the previous mode is restored in the local object so it still shows the last mode
        /// in effect.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode()
        {
            E_IOL_COMMUNICATION_ERROR error_code = E_IOL_COMMUNICATION_ERROR.no_error;
            if (_PortRef.Configuration.ConfiguredMode == clsTMGIOLUDPIF20.eConfiguredMode.OPERATE ||
                _PortRef.Configuration.ConfiguredMode == clsTMGIOLUDPIF20.eConfiguredMode.INIT_OPERATE)
                return error_code;

            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.IOL_SetCommand(clsTMGIOLUDPIF20.eCommand.DEVICE_RESET);
            }

            if (error != clsTMGIOLUDPIF20.eError.None)
            {
                return Error_Getway((int)error);
            }

            clsTMGIOLUDPIF20.eConfiguredMode previousMode = _PortRef.Configuration.ConfiguredMode;
            _PortRef.Configuration.ConfiguredMode = clsTMGIOLUDPIF20.eConfiguredMode.OPERATE;
            error = _PortRef.Configuration.Write();

            if (error != clsTMGIOLUDPIF20.eError.None)
            {
                _PortRef.Configuration.ConfiguredMode = previousMode;
                return Error_Getway((int)error);
            }

            return error_code;
        }

        /// <summary>
        /// Mirrors the OPERATE setter with PREOPERATE as the target. INIT_OPERATE also counts as
        /// already done here, so from INIT_OPERATE neither setter resets the device or writes a
        /// mode.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode()
        {
            E_IOL_COMMUNICATION_ERROR error_code = E_IOL_COMMUNICATION_ERROR.no_error;

            if (_PortRef.Configuration.ConfiguredMode == clsTMGIOLUDPIF20.eConfiguredMode.PREOPERATE
                || _PortRef.Configuration.ConfiguredMode == clsTMGIOLUDPIF20.eConfiguredMode.INIT_OPERATE)
                return error_code;


            clsTMGIOLUDPIF20.eError error = clsTMGIOLUDPIF20.eError.UNKNOWN;
            lock (_PortRef)
            {
                error = _PortRef.IOL_SetCommand(clsTMGIOLUDPIF20.eCommand.DEVICE_RESET);
            }

            if (error != clsTMGIOLUDPIF20.eError.None)
            {
                return Error_Getway((int)error);
            }


            clsTMGIOLUDPIF20.eConfiguredMode previousMode = _PortRef.Configuration.ConfiguredMode;
            _PortRef.Configuration.ConfiguredMode = clsTMGIOLUDPIF20.eConfiguredMode.PREOPERATE;
            error = _PortRef.Configuration.Write();

            if (error != clsTMGIOLUDPIF20.eError.None)
            {
                _PortRef.Configuration.ConfiguredMode = previousMode;
                return Error_Getway((int)error);
            }

            return error_code;
        }

        /// <summary>
        /// Returns the library's event flag as last updated, read without a lock.
        /// </summary>
        public bool IsPortEventAvaible()
        {
            return _PortRef.DeviceState.EventAvailable;
        }
    }
}
