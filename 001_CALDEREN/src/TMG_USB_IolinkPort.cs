/*
 * Wraps one port of a USB IO-Link master library so it can be used through the port interface:
 * connecting, cyclic process data, ISDU requests and operate or preoperate mode switching. Most
 * data calls also sample the port's device state, some before and some after the request. They
 * raise onCommunicationPortEvent with this port's id only when that state differs from the last
 * one seen. Data-exchange calls into the library lock on the shared port object, so they run one
 * at a time with any other code that locks on the same instance. Error_Getway turns each library
 * error code into the program's own communication error enum.
 */
using System;
using TMGIOLUSBIF20_DOTNET;
using CALDEREN.Enums;

namespace CALDEREN
{
    public class TMG_USB_IolinkPort : Interfaces.IOLinkPortInterface
    {
        /// <summary>
        /// Replaced on every ReadInputs call: it is null after a failed or empty read, otherwise a
        /// new array holding the port's input bytes.
        /// </summary>
        public byte[] Inputs;
        private int _PortId;
        /// <summary>
        /// Library port object that all calls go through; it is also the lock object for request
        /// and data-copy steps.
        /// </summary>
        private clsTMGIOLUSBIF20.clsPort _PortRef;

        /// <summary>
        /// Starts from a cast value, not a named member, so the first sampled state counts as a
        /// change whenever it differs from that value.
        /// </summary>
        private clsTMGIOLUSBIF20.eDeviceState _PortLastDeviceState = (clsTMGIOLUSBIF20.eDeviceState)128;

        public delegate void EventCommunicationEvent(int portId, E_COMMUNICATION_EVENTS com_event);

        public event EventCommunicationEvent onCommunicationPortEvent;

        public int GetPortId()
        {
            return _PortId;
        }

        /// <summary>
        /// Stores the state only when it differs, so each transition is reported once and a state
        /// that holds across calls raises no further events.
        /// </summary>
        bool CheckDeviceStateChanged(clsTMGIOLUSBIF20.eDeviceState state)
        {
            if (state != _PortLastDeviceState)
            {
                _PortLastDeviceState = state;
                return true;
            }
            return false;
        }

        public TMG_USB_IolinkPort(clsTMGIOLUSBIF20.clsPort portRef, int id)
        {
            this._PortRef = portRef;
            this._PortId = id;
        }

        /// <summary>
        /// If no handler is subscribed, the event is dropped.
        /// </summary>
        void SetPortEvent(E_COMMUNICATION_EVENTS com_event)
        {
            if (onCommunicationPortEvent != null)
            {
                onCommunicationPortEvent(_PortId, com_event);
            }
        }

        /// <summary>
        /// A failure is reported only through the e_no_end_device_found event, because the method
        /// returns nothing. On success it blocks the caller for one second and then reads the
        /// inputs once, and the result of that read is discarded.
        /// </summary>
        public void Connect()
        {
            // Clearing first means only the operate mode set below is applied, not settings left
            // over from earlier.
            _PortRef.Configuration.Clear();
            _PortRef.Configuration.ConfiguredMode = clsTMGIOLUSBIF20.eConfiguredMode.OPERATE;
            clsTMGIOLUSBIF20.eError error = clsTMGIOLUSBIF20.eError.UNDEFINED;
            error = _PortRef.Configuration.IOL_SetPortConfig();
            if (error != clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                SetPortEvent(E_COMMUNICATION_EVENTS.e_no_end_device_found);
            }
            else
            {
                System.Threading.Thread.Sleep(1000);
                ReadInputs();
            }
        }

        /// <summary>
        /// Applies a cleared configuration. A failure is only written to the console and is not
        /// passed to the caller.
        /// </summary>
        public void Disconnect()
        {
            _PortRef.Configuration.Clear();
            clsTMGIOLUSBIF20.eError error = _PortRef.Configuration.IOL_SetPortConfig();
            if (error != clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                Console.WriteLine("IOL Port USB Master disconnect error.");
            }
        }

        /// <summary>
        /// Checks for a null port object here, although the constructor stores whatever it is
        /// given.
        /// </summary>
        public void Destroy()
        {
            if (_PortRef != null)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Casts the integer back to the library's error enum. Most codes map to the generic error.
        /// Only NO_ERROR and CONNECTION_LOST get their own values. For example, CONNECTION_LOST
        /// gives port_connection_lost, while INVALID_PORT_MODE gives error.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR Error_Getway(Int32 result)
        {
            clsTMGIOLUSBIF20.eError _error = (clsTMGIOLUSBIF20.eError)result;

            switch (_error)
            {
                // Fatal Errors
                case clsTMGIOLUSBIF20.eError.INSUFFICIENT_MEMORY:
                case clsTMGIOLUSBIF20.eError.INTERNAL_ERROR:
                case clsTMGIOLUSBIF20.eError.ILLEGAL_ERROR_CODE:
                case clsTMGIOLUSBIF20.eError.ILLEGAL_STATE:
                case clsTMGIOLUSBIF20.eError.EXCEPTION:
                case clsTMGIOLUSBIF20.eError.INVALID_PORT:
                case clsTMGIOLUSBIF20.eError.INSUFFICIENT_BUFFER_SIZE:
                case clsTMGIOLUSBIF20.eError.NULL_POINTER:
                case clsTMGIOLUSBIF20.eError.INVALID_ARGUMENT:
                case clsTMGIOLUSBIF20.eError.NOT_CONNECTABLE:
                    return E_IOL_COMMUNICATION_ERROR.error;

                // Not Fatal Error
                case clsTMGIOLUSBIF20.eError.CONNECTION_LOST:
                    return E_IOL_COMMUNICATION_ERROR.port_connection_lost;
                case clsTMGIOLUSBIF20.eError.INVALID_PORT_MODE:
                case clsTMGIOLUSBIF20.eError.INVALID_PORT_CONFIG_REQUEST:
                case clsTMGIOLUSBIF20.eError.INVALID_DEV_CONFIG_REQUEST:
                case clsTMGIOLUSBIF20.eError.INVALID_M_SEQUENCE:
                    return E_IOL_COMMUNICATION_ERROR.error;

                case clsTMGIOLUSBIF20.eError.NO_ERROR:
                    return E_IOL_COMMUNICATION_ERROR.no_error;

                case clsTMGIOLUSBIF20.eError.SERVER_TIMEOUT:
                case clsTMGIOLUSBIF20.eError.PERMISSION_DENIED:
                case clsTMGIOLUSBIF20.eError.NETWORK_ERROR:
                case clsTMGIOLUSBIF20.eError.INVALID_HW_REVISION:
                    return E_IOL_COMMUNICATION_ERROR.error;

                // Any integer that matches no case, including values outside the enum, falls
                // through to unknown_error, the same as UNDEFINED.
                default:
                case clsTMGIOLUSBIF20.eError.UNDEFINED:
                    return E_IOL_COMMUNICATION_ERROR.unknown_error;
            }
        }

        /// <summary>
        /// The library's DEVICE_NOT_AVAILABLE maps to LOST_CONNECTION, and DEVICE_LOST_CONNECTION
        /// maps to TRY_CONNECTION. Every other state gives UNKNOWN. The state property is read
        /// again for each comparison.
        /// </summary>
        public E_DEVICE_STATE GetDeviceState()
        {
            if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_NOT_AVAILABLE)
                return E_DEVICE_STATE.LOST_CONNECTION;
            else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_IS_OPERATE)
                return E_DEVICE_STATE.READY;
            else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_LOST_CONNECTION)
                return E_DEVICE_STATE.TRY_CONNECTION;

            return E_DEVICE_STATE.UNKNOWN;
        }

        public E_IOL_COMMUNICATION_ERROR ReadInputs()
        {
            clsTMGIOLUSBIF20.eError portErr;
            // Only the library request is inside the lock; the state check and the copy into
            // Inputs run after it is released.
            lock (_PortRef)
            {
                portErr = _PortRef.IOL_ReadInputs();
            }
            // The state is checked after the read, so it reflects this transfer.
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                // Only these two states raise events; other changes are recorded silently.
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_NOT_AVAILABLE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_IS_OPERATE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }
            // Cleared before the error check so that bytes from an earlier read never outlive a
            // failed one.
            Inputs = null;
            int length = 0;
            if (portErr == clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                // The copy length comes from Inputs.Length, not from the size of the Data array,
                // so Data must hold at least that many bytes.
                length = _PortRef.Inputs.Length;
                if (length > 0)
                {
                    Inputs = new byte[length];
                    Array.Copy(_PortRef.Inputs.Data, Inputs, length);
                }
            }
            return Error_Getway((Int32)portErr);
        }

        /// <summary>
        /// Index, Subindex, data and ErrorCode go to the library request unchanged; data and
        /// ErrorCode are passed by reference.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR ReadIsdu(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            // Unlike ReadInputs, this checks the state before the request.
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_NOT_AVAILABLE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_IS_OPERATE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }
            clsTMGIOLUSBIF20.eError portErr;
            lock (_PortRef)
            {
                portErr = _PortRef.IOL_ReadReq(Index, Subindex, ref data, ref ErrorCode);
            }
            return Error_Getway((Int32)portErr);
        }

        /// <summary>
        /// Sends no request and takes no lock; it returns the Bytes of the port's direct parameter
        /// page 1 as they stand.
        /// </summary>
        public byte[] ReadDirectParameterPage1()
        {
            return _PortRef.Mode.DirectParameterPage1.Bytes;
        }

        /// <summary>
        /// Reads back the output process data, not the inputs.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR Read(ref byte[] data)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_NOT_AVAILABLE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_IS_OPERATE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }
            clsTMGIOLUSBIF20.eError portErr;
            lock (_PortRef)
            {
                portErr = _PortRef.IOL_ReadOutputs();
            }
            // Runs whatever the read result is and outside the lock, so data is overwritten even
            // when the read failed.
            data = _PortRef.Outputs.Data;
            return Error_Getway((Int32)portErr);
        }

        /// <summary>
        /// The copy and the write share one lock block, so no other locked call can change the
        /// output buffer between them.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR Write(ref byte[] data)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_NOT_AVAILABLE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_IS_OPERATE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }

            // data must not be null or longer than the port's output buffer, or CopyTo throws.
            clsTMGIOLUSBIF20.eError portErr;
            lock (_PortRef)
            {
                // Data shorter than the buffer changes only the leading bytes. For example, 2
                // bytes written into a 4-byte buffer replace bytes 0 and 1, and bytes 2 and 3 keep
                // their earlier values.
                data.CopyTo(_PortRef.Outputs.Data, 0);
                portErr = _PortRef.IOL_WriteOutputs();
            }
            return Error_Getway((Int32)portErr);
        }

        public E_IOL_COMMUNICATION_ERROR WriteIsdu(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
        {
            if (CheckDeviceStateChanged(_PortRef.DeviceState.DeviceState))
            {
                if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_NOT_AVAILABLE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_lost_connection);
                }
                else if (_PortRef.DeviceState.DeviceState == clsTMGIOLUSBIF20.eDeviceState.DEVICE_IS_OPERATE)
                {
                    SetPortEvent(E_COMMUNICATION_EVENTS.e_connected);
                }
            }
            clsTMGIOLUSBIF20.eError portErr;
            lock (_PortRef)
            {
                portErr = _PortRef.IOL_WriteReq(Index, Subindex, ref data, ref ErrorCode);
            }
            return Error_Getway((Int32)portErr);
        }

        /// <summary>
        /// No lock is taken, unlike the other library requests; OnlyStatus is passed straight
        /// through.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR GetPortMode(bool OnlyStatus)
        {
            clsTMGIOLUSBIF20.eError portErr = _PortRef.Mode.IOL_GetMode(OnlyStatus);
            return Error_Getway((Int32)portErr);
        }

        /// <summary>
        /// This getter and the ones below read direct parameter page 1 without sending a request.
        /// </summary>
        public System.Int32 GetDeviceVendorId()
        {
            return _PortRef.Mode.DirectParameterPage1.VendorId();
        }

        public System.Int32 GetDeviceId()
        {
            return _PortRef.Mode.DirectParameterPage1.DeviceId();
        }

        public System.String GetDeviceRevisionId()
        {
            // The revision value is turned into text with ToString.
            return _PortRef.Mode.DirectParameterPage1.RevisionId().ToString();
        }

        public System.Int32 GetDevicePDInLength()
        {
            return _PortRef.Mode.DirectParameterPage1.PDInLength();
        }

        public System.Int32 GetDevicePDOutLength()
        {
            return _PortRef.Mode.DirectParameterPage1.PDOutLength();
        }

        public System.Boolean GetDeviceSIOModeSupported()
        {
            return _PortRef.Mode.DirectParameterPage1.SIOModeSupported();
        }

        /// <summary>
        /// Returns no_error at once when the port is already configured for OPERATE or AUTOSTART.
        /// Otherwise it sends FALLBACK, sets OPERATE and applies the configuration. The first
        /// failing step's error is returned.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode()
        {
            E_IOL_COMMUNICATION_ERROR result = E_IOL_COMMUNICATION_ERROR.no_error;
            if (_PortRef.Configuration.ConfiguredMode == clsTMGIOLUSBIF20.eConfiguredMode.OPERATE || _PortRef.Configuration.ConfiguredMode == clsTMGIOLUSBIF20.eConfiguredMode.AUTOSTART)
                return result;

            clsTMGIOLUSBIF20.eError error;
            lock (_PortRef)
            {
                // If FALLBACK fails, the configuration is left untouched.
                error = _PortRef.IOL_SetCommand(clsTMGIOLUSBIF20.eCommand.FALLBACK);
            }
            if (error != clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                return Error_Getway((Int32)error);
            }
            clsTMGIOLUSBIF20.eConfiguredMode previousMode = _PortRef.Configuration.ConfiguredMode;
            _PortRef.Configuration.ConfiguredMode = clsTMGIOLUSBIF20.eConfiguredMode.OPERATE;
            error = _PortRef.Configuration.IOL_SetPortConfig();
            if (error != clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                // Only the configured-mode value is restored; it is not applied to the port again.
                _PortRef.Configuration.ConfiguredMode = previousMode;
                return Error_Getway((Int32)error);
            }
            return result;
        }

        /// <summary>
        /// Same sequence as the operate switch, with PREOPERATE as the target; AUTOSTART also
        /// returns early here.
        /// </summary>
        public E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode()
        {
            E_IOL_COMMUNICATION_ERROR result = E_IOL_COMMUNICATION_ERROR.no_error;
            if (_PortRef.Configuration.ConfiguredMode == clsTMGIOLUSBIF20.eConfiguredMode.PREOPERATE || _PortRef.Configuration.ConfiguredMode == clsTMGIOLUSBIF20.eConfiguredMode.AUTOSTART)
                return result;

            clsTMGIOLUSBIF20.eError error;
            lock (_PortRef)
            {
                error = _PortRef.IOL_SetCommand(clsTMGIOLUSBIF20.eCommand.FALLBACK);
            }
            if (error != clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                return Error_Getway((Int32)error);
            }
            clsTMGIOLUSBIF20.eConfiguredMode previousMode = _PortRef.Configuration.ConfiguredMode;
            _PortRef.Configuration.ConfiguredMode = clsTMGIOLUSBIF20.eConfiguredMode.PREOPERATE;
            error = _PortRef.Configuration.IOL_SetPortConfig();
            if (error != clsTMGIOLUSBIF20.eError.NO_ERROR)
            {
                _PortRef.Configuration.ConfiguredMode = previousMode;
                return Error_Getway((Int32)error);
            }
            return result;
        }

        /// <summary>
        /// Returns the library's event-available flag without sending a request.
        /// </summary>
        public Boolean IsPortEventAvaible()
        {
            return _PortRef.DeviceState.EventAvailable;
        }
    }
}
