/*
 * Holds the state of one magnet field sensor behind IDeviceInterface and turns its raw process
 * input bytes into a measured value, a scale and a stroke-scaled position. GetInstance hands out
 * one shared instance. Inititialize copies identity fields from a Description.Device, and
 * ResetInterface clears them. SetPDInput decodes incoming bytes into the device's process data
 * object, compares the result with the cached copy in last_mfs and raises onMfsPdiChangeEvent when
 * anything differs. SaveMeasurmentOpened, SaveMeasurmentClosed and SetStrokeValue set the
 * reference values that the position calculation uses, so no position is calculated until the open
 * and closed references differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;

namespace CALDEREN.Interfaces
{
    public class MagnetFieldSensor_Interface : IDeviceInterface
    {
        private static readonly MagnetFieldSensor_Interface instance = new MagnetFieldSensor_Interface();

        public delegate void EventSomethigChanged();
        public delegate void EventSomethigChangedWithParam(int param);
        public delegate void EventChangedStringParam(string param);

        private static Mutex MagnetFieldSensor_Mutex = new Mutex();

        /// <summary>
        /// Raised with the argument 1 by SetPDInput whenever any tracked field differs from the
        /// previous snapshot.
        /// </summary>
        public event EventSomethigChangedWithParam onMfsPdiChangeEvent;

        #region Scripting
        public delegate void OnNewInputsOutputsEvent(byte[] IO);
        public event OnNewInputsOutputsEvent onNewInputsEvent;
        #endregion

        #region Instance stuff
        public MagnetFieldSensor_Interface() { }
        public static MagnetFieldSensor_Interface GetInstance()
        {
            return instance;
        }
        #endregion

        #region Private variables

        private Description.Device dev = null;
        private Utility.IoLinkMasterUtility io_util = new Utility.IoLinkMasterUtility();
        /// <summary>
        /// Snapshot of the last decoded values; SetPDInput compares against it and then overwrites
        /// it, so the first call reports a change if any value differs from a fresh
        /// MagnetFieldSensor's defaults.
        /// </summary>
        public Description.MagnetFieldSensor last_mfs = new Description.MagnetFieldSensor();
        private int iDevice = 0;
        public Image imageDevice = null;
        public String sDeviceName = string.Empty;
        public Enums.E_DEVICE_TYPES deviceType = Enums.E_DEVICE_TYPES.UNDEFINDED;
        private Enums.E_DEVICE_PROFILES deviceProfile = Enums.E_DEVICE_PROFILES.UNDEFINDED;
        public String SerialNumber = string.Empty;
        public String sMeasurmentUnit = "mm";

        #endregion
        #region Initialization

        /// <summary>
        /// Reads device.info directly, so device must not be null; the stored dev is what the
        /// getters and SetPDInput later check.
        /// </summary>
        public void Inititialize(Description.Device device)
        {
            dev = device;
            iDevice = device.info.gi_DeviceID;
            sDeviceName = dev.info.gs_ProductID;
            SerialNumber = dev.info.gi_SerialNumber;
            deviceType = dev.DeviceType;
            deviceProfile = dev.Profile;
            imageDevice = dev.info.gb_DeviceImage;
        }

        /// <summary>
        /// Sets the logo image here, and GetDeviceImage also returns the logo while dev is null;
        /// last_mfs is left as it is.
        /// </summary>
        public void ResetInterface()
        {
            sDeviceName = String.Empty;
            iDevice = 0;
            deviceType = Enums.E_DEVICE_TYPES.UNDEFINDED;
            deviceProfile = Enums.E_DEVICE_PROFILES.UNDEFINDED;
            SerialNumber = string.Empty;
            imageDevice = Properties.Resources.zg_logo_edge;
            dev = null;
        }

        #endregion Initialization



        #region public functions

        public int GetDeviceId()
        {
            return iDevice;
        }

        /// <summary>
        /// This getter and the next two dereference dev without a check, so they throw before
        /// Inititialize or after ResetInterface.
        /// </summary>
        public int GetMasterPort()
        {
            return dev.MasterPort;
        }

        public _IODD GetIoddTable()
        {
            return dev._iodd;
        }

        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray()
        {
            return dev._isdu.arr_isdu;
        }

        public String GetDeviceName()
        {
            return sDeviceName;
        }


        public Enums.E_DEVICE_PROFILES GetDeviceProfile()
        {
            return deviceProfile;
        }

        public Enums.E_DEVICE_TYPES GetDeviceType()
        {
            return deviceType;
        }

        public Enums.E_STATEMACHINE_TYPES GetStateMachineType()
        {
            // Returns undefinded whatever device is attached.
            return Enums.E_STATEMACHINE_TYPES.undefinded;
        }

        public String GetApplicationSpecificTag()
        {
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }
            return String.Empty;
        }

        /// <summary>
        /// While no device is set, the logo is returned even if SetDeviceImage stored another
        /// image.
        /// </summary>
        public Image GetDeviceImage()
        {
            if (dev != null)
            {
                return imageDevice;
            }
            return Properties.Resources.zg_logo_edge;
        }

        public void Write_PDU() { }

        #region Scripting

        public void SetRawOututs(byte[] IO) { }
        /// <summary>
        /// Passes the bytes unchanged to script subscribers and does nothing when there are none.
        /// </summary>
        public void SetRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }

        #endregion Scripting

        public void SetDeviceImage(Image image)
        {
            imageDevice = image;
        }


        /// <summary>
        /// Each dev.pd access is cast to MagnetFieldSensor with as, so a device whose pd is another
        /// type fails with NullReferenceException.
        /// </summary>
        public void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                // Reverses the caller's array in place. For four received bytes A,B,C,D the
                // reversed array is D,C,B,A, so the UInt16 read at index 2 gives A*256+B and the
                // scale is byte C.
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(Inputs);

                // Shorter input leaves the previous values in place, and the change check below
                // still runs.
                if (Inputs.Length >= 4)
                {
                    (dev.pd as Description.MagnetFieldSensor).i16_meas_value = (Int16)(BitConverter.ToUInt16(Inputs, 2));
                    (dev.pd as Description.MagnetFieldSensor).i8_scale = (SByte)(Inputs[1]);

                    // Position = stroke * raw / (open - closed). For example stroke 50, open 1000,
                    // closed 200 and raw 600 give 30000 / 800 = 37.5; the integer product is
                    // divided by a float, so the fraction is kept.
                    float range = (dev.pd as Description.MagnetFieldSensor).i16_meas_open_value - (dev.pd as Description.MagnetFieldSensor).i16_meas_closed_value;
                    // When both references are equal, such as both still zero, the division is
                    // skipped and f16_calc_value keeps its old value.
                    if (Math.Abs(range) > 0)
                    {
                        (dev.pd as Description.MagnetFieldSensor).f16_calc_value = (float)((dev.pd as Description.MagnetFieldSensor).i8_stroke_value * (dev.pd as Description.MagnetFieldSensor).i16_meas_value / (range));
                    }
                }

                // The else-if chain stops at the first differing field; the outcome equals a
                // logical OR of all six comparisons.
                bool change = false;
                if ((dev.pd as Description.MagnetFieldSensor).i16_meas_value != last_mfs.i16_meas_value)
                {
                    change = true;
                }
                else if ((dev.pd as Description.MagnetFieldSensor).i8_scale != last_mfs.i8_scale)
                {
                    change = true;
                }
                else if ((dev.pd as Description.MagnetFieldSensor).f16_calc_value != last_mfs.f16_calc_value)
                {
                    change = true;
                }
                else if ((dev.pd as Description.MagnetFieldSensor).i16_meas_closed_value != last_mfs.i16_meas_closed_value)
                {
                    change = true;
                }
                else if ((dev.pd as Description.MagnetFieldSensor).i16_meas_open_value != last_mfs.i16_meas_open_value)
                {
                    change = true;
                }
                else if ((dev.pd as Description.MagnetFieldSensor).i8_stroke_value != last_mfs.i8_stroke_value)
                {
                    change = true;
                }
                // The snapshot is refreshed whether or not a change was found, so each change is
                // reported only once.
                last_mfs.i16_meas_value = (dev.pd as Description.MagnetFieldSensor).i16_meas_value;
                last_mfs.i8_scale = (dev.pd as Description.MagnetFieldSensor).i8_scale;
                last_mfs.f16_calc_value = (dev.pd as Description.MagnetFieldSensor).f16_calc_value;
                last_mfs.i16_meas_open_value = (dev.pd as Description.MagnetFieldSensor).i16_meas_open_value;
                last_mfs.i16_meas_closed_value = (dev.pd as Description.MagnetFieldSensor).i16_meas_closed_value;
                last_mfs.i8_stroke_value = (dev.pd as Description.MagnetFieldSensor).i8_stroke_value;
                if (change)
                {
                    if(onMfsPdiChangeEvent != null)
                        onMfsPdiChangeEvent(1);
                }
            }

        }

        /// <summary>
        /// Returns a new empty list rather than null when no device is set.
        /// </summary>
        public List<Description.Datatypes> GetDataTypes()
        {
            if (dev != null)
                return dev._isdu.devDataTypes;
            return new List<CALDEREN.Description.Datatypes>();
        }

        /// <summary>
        /// Stores the current raw reading as the open reference used by the position calculation on
        /// the next SetPDInput.
        /// </summary>
        public void SaveMeasurmentOpened()
        {
            if (dev != null)
            {
                (dev.pd as Description.MagnetFieldSensor).i16_meas_open_value = (dev.pd as Description.MagnetFieldSensor).i16_meas_value;
            }
        }
        public void SaveMeasurmentClosed()
        {
            if (dev != null)
            {
                (dev.pd as Description.MagnetFieldSensor).i16_meas_closed_value = (dev.pd as Description.MagnetFieldSensor).i16_meas_value;
            }
        }
        /// <summary>
        /// The cast to sbyte wraps values outside -128..127, so 200 is stored as -56.
        /// </summary>
        public void SetStrokeValue(int value)
        {
            if (dev != null)
            {
                (dev.pd as Description.MagnetFieldSensor).i8_stroke_value = (sbyte)value;
            }
        }

        #endregion public functions
    }
}
