/*
 * Holds the identity and latest process data of one attached device for the UI, and raises events
 * when that data changes. Inititialize copies identity fields from a Device and keeps a reference
 * to it. ResetInterface clears them again. Getters that read the stored device directly need
 * Inititialize to have run first, because it starts out null. SetPDInput decodes an input frame
 * into the device's process data, mirrors the values into private fields behind the read-only
 * properties, and signals subscribers when any of them differ. Collet positions are kept in an
 * eight-slot ring buffer and averaged on request.
 */
using System;
using System.Drawing;
using CALDEREN.Enums;
using CALDEREN.Description;
using System.Collections.Generic;
using static CALDEREN._PARAMETERS;


namespace CALDEREN.Interfaces
{
    public class HSC_Interface : IDeviceInterface
    {
        public enum E_AXLE_FUNCTIONS
        {
            FUNC_0 = 0,
            FUNC_STOP,
            FUNC_1,
            FUNC_2,
            FUNC_INIT

        }
        //locale device
        private Description.Device dev = null;

        //interface parameter
        public Image imageDevice = null;
        public int iDevice = 0;
        public string sDeviceName = string.Empty;
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        private E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        public string SerialNumber = string.Empty;

        private ushort _uiStatusWord = 0;
        private ushort _uiSpeed = 0;
        private long _i64ActPosition = 0;
        /// <summary>
        /// The setter is empty, so assignments from outside are ignored. The value only changes
        /// inside SetPDInput, and the same holds for uiSpeed and i64ActPosition.
        /// </summary>
        public ushort uiStatusWord
        {
            get { return _uiStatusWord; }
            set { }
        }

        public ushort uiSpeed
        {
            get { return _uiSpeed; }
            set { }
        }

        public long i64ActPosition
        {
            get { return _i64ActPosition; }
            set { }
        }

        public delegate void EventSomethigChanged();
        public event EventSomethigChanged onDeviceStateChangedEvent;

        public delegate void OnNewInputsOutputsEvent(byte[] IO);
        public event OnNewInputsOutputsEvent onNewInputsEvent;

        public event OnNewInputsOutputsEvent onNewOutputsEvent;

        //Singelton 
        private static readonly HSC_Interface instance = new HSC_Interface();


        public HSC_Interface()
        {
        }
  

        /// <summary>
        /// Returns the instance created when the type is initialized. The constructor is public, so
        /// instances made with new are separate objects and share none of its state.
        /// </summary>
        public static HSC_Interface GetInstance()
        {
            return instance;
        }




        /// <summary>
        /// called at insert of device for asyn. update of IU
        /// </summary>
        /// <param name="device">inserted device</param>
        public void Inititialize(Device device)
        {
            // Later calls such as GetMasterPort, GetIoddTable and SetPDInput work through this
            // reference.
            dev = device;
            iDevice = device.info.gi_DeviceID;
            sDeviceName = dev.info.gs_ProductID;
            SerialNumber = dev.info.gi_SerialNumber;
            deviceType = dev.DeviceType;
            deviceProfile = device.Profile;
            imageDevice = dev.info.gb_DeviceImage;
        }

        /// <summary>
        /// resets interface to initial state
        /// </summary>
        public void ResetInterface()
        {
            sDeviceName = string.Empty;
            iDevice = 0;
            deviceType = E_DEVICE_TYPES.UNDEFINDED;
            deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            SerialNumber = string.Empty;
            // The logo is stored instead of null. GetDeviceImage also falls back to this logo
            // whenever no device is set.
            imageDevice = global::CALDEREN.Properties.Resources.zg_logo_edge;
            dev = null;
        }


        /// <summary>
        /// returns device id 
        /// </summary>
        public int GetDeviceId()
        {
            return iDevice;
        }

        /// <summary>
        /// return device masterport
        /// </summary>
        public int GetMasterPort()
        {
            // Throws NullReferenceException if called before Inititialize or after ResetInterface,
            // as GetIoddTable and GetIsduArray do.
            return dev.MasterPort;
        }

        /// <summary>
        /// get IODD table
        /// </summary>
        public _IODD GetIoddTable()
        {
            return dev._iodd;
        }

        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray()
        {
            return dev._isdu.arr_isdu;
        }

        /// <summary>
        ///return device name 
        /// </summary>
        public string GetDeviceName()
        {
            return sDeviceName;
        }

        /// <summary>
        /// return device profile
        /// </summary>
        public E_DEVICE_PROFILES GetDeviceProfile()
        {
            return deviceProfile;
        }

        /// <summary>
        /// return profile type as enum
        /// </summary>
        public E_DEVICE_TYPES GetDeviceType()
        {
            return deviceType;
        }

        public E_STATEMACHINE_TYPES GetStateMachineType()
        {
            // Always reports undefinded, whatever device is attached.
            return E_STATEMACHINE_TYPES.undefinded;
        }

        /// <summary>
        /// return device specfic application specfic string
        /// </summary>
        public string GetApplicationSpecificTag()
        {
            // Without a device an empty string is returned instead of failing.
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }
            else return string.Empty;
        }

        public void Write_PDU()
        {
        }

        #region IU-handling


        /// <summary>
        /// process input and modifify internal states
        /// </summary>
        /// <param name="Inputs"></param>
        public void SetPDInput(byte[] Inputs)
        {
            bool bEventNecessary = false;
            // return if dev is null
            if (dev == null)
            {
                return;
            }

            // BitConverter reads in the machine's byte order. If the frame is shorter than five
            // bytes, dev.pd keeps its previous values and the comparison below sees no change from
            // them.
            if (Inputs.Length >= 5)
            {

                dev.pd.u16_tie_rod_quote = BitConverter.ToUInt16(Inputs, 3);
                dev.pd.u16_spindle_speed = BitConverter.ToUInt16(Inputs, 1);

                // ToChar reads bytes 0 and 1. On a little-endian machine, the input
                // {0x01,0x10,0x00,0x20,0x00} gives status 0x1001, speed 0x0010 = 16 and quote
                // 0x0020 = 32.
                dev.pd.u16_StatusWord = (ushort)BitConverter.ToChar(Inputs, 0);
            }

            //detect change in status word
            if ((dev.pd.u16_StatusWord != _uiStatusWord) || (dev.pd.u16_spindle_speed != _uiSpeed) || (dev.pd.u16_tie_rod_quote != _i64ActPosition))
                bEventNecessary = true;

            //copy new data
            _uiStatusWord = dev.pd.u16_StatusWord;
            _uiSpeed = dev.pd.u16_spindle_speed;
            _i64ActPosition = dev.pd.u16_tie_rod_quote;

            // The event fires only after all three private fields are updated, so handlers that
            // read the properties see the new frame.
            if (bEventNecessary == true)
                SetDeviceStateChanged();


        }
        #endregion

        /// <summary>
        /// return image of device
        /// </summary>
        public Image GetDeviceImage()
        {
            if (dev != null)
                return imageDevice;
            else return global::CALDEREN.Properties.Resources.zg_logo_edge;
        }

        public void SetDeviceImage(Image image)
        {
            imageDevice = image;

        }

        /// <summary>
        /// When no device is set, each call returns a new empty list.
        /// </summary>
        public List<Datatypes> GetDataTypes()
        {
            if (dev != null)
                return dev._isdu.devDataTypes;
            else return new List<Datatypes>();
        }
        #region spindlespecific
        /// <summary>
        /// gets average Collet addruing
        /// </summary>
        /// <returns></returns>
        public uint GetAvgColletPosition()
        {
            // The sum of eight ushort values is at most 524280, so it cannot overflow a uint.
            uint uiSum = 0;
            for (int i = 0; i < 8; i++)
                uiSum += uint16_array_SC_collet_position[i];
            // Integer division truncates, so a sum of 17 averages to 2. Slots not yet written
            // count as zero and pull the average down.
            uiSum /= 8;

            return uiSum;
        }
        private ushort[] uint16_array_SC_collet_position = new ushort[8];
        private byte byteSC_ArrayWritePointer = 0;
        public void SetNewColletPosition (ushort value)
        {
            // Writes the newest sample over the oldest slot.
            uint16_array_SC_collet_position[byteSC_ArrayWritePointer] = value;
            byteSC_ArrayWritePointer++;
            // Masking with 7 wraps the pointer from 7 back to 0, so it stays within the array's
            // eight slots.
            byteSC_ArrayWritePointer &= 7;
        }
        #endregion

        public void SetDeviceStateChanged()
        {
            // With no subscribers nothing happens. Subscribers run synchronously on the calling
            // thread.
            if (onDeviceStateChangedEvent != null)
            {
                onDeviceStateChangedEvent();
       
            }
        }

        /// <summary>
        /// Passes the array to subscribers as it is, without decoding it.
        /// </summary>
        public void SetRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }

        /// <summary>
        /// Same as SetRawInputs but raises onNewOutputsEvent.
        /// </summary>
        public void SetRawOututs(byte[] IO)
        {
            if (onNewOutputsEvent != null)
            {
                onNewOutputsEvent(IO);
            }
        }

        public ushort GetRelevateStatusBits()
        {
            // Returns a fixed mask regardless of the device or the current status word.
            return 0xFF;
        }
    }
}
