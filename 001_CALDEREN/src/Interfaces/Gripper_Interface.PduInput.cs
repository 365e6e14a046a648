using System;
using System.Windows.Forms;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        #region INTERFACE THREAD AS SYNCHRONOUS PROCESS _ NEW DATA WILL BE PROVIDED ONLY IN THIS METHODES _ Input data will be reread at end of execution DON'T USE SLEEP OR THREADS IN THIS METHODS
        /// <summary>
        /// called by thread ProcessSynchronousRbWBAndPdUpdate BEFORE an download process or PD input data transfer to the Hmi
        /// BYTE-Arrays must be set by using a Parameterindex in the format of the devices' RecordItem 
        /// </summary>
        public void SetRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }
        /// <summary>
        /// called by thread ProcessSynchronousRbWBAndPdUpdate AFTER an process data transfer to the Hmi  _ DO NOT KEEP HANDLES AFTER THE METHODE
        /// </summary>
        public void SetRawOututs(byte[] IO)
        {
            if (onNewOutputsEvent != null)
            {
                onNewOutputsEvent(IO);
            }
        }
        /// <summary>
        /// called by thread ProcessSynchronousRbWBAndPdUpdate WHEN process data inputs were transfered
        /// </summary>
        public void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                // With fewer than 6 bytes the previous values in dev.pd stay in place, but the
                // timestamp below is still refreshed. A null array throws here.
                if (Inputs.Length >= 6)
                {
                    // Bytes 0-1 hold the position as a signed 16-bit value, widened to Int64, so
                    // 0xFF 0xFF gives -1, not 65535. Bytes 2-3 hold the diagnosis and bytes 4-5
                    // the status word, all in the machine's byte order.
                    dev.pd.i64_ActPosition = (Int64)BitConverter.ToInt16(Inputs, 0);
                    dev.pd.u16_Diagnose = BitConverter.ToUInt16(Inputs, 2);
                    dev.pd.u16_StatusWord = BitConverter.ToUInt16(Inputs, 4);
                }
                Boolean changed = false;
                // Compare against the cached copies before overwriting them; updating the cache
                // first would hide every change.
                if (dev.pd.u16_StatusWord != _uiStatusWord ||
                     dev.pd.u16_Diagnose != _uiDiagnose ||
                     dev.pd.i64_ActPosition != _i64ActPosition)
                    changed = true;
                _uiStatusWord = dev.pd.u16_StatusWord;
                _uiDiagnose = dev.pd.u16_Diagnose;
                _i64ActPosition = dev.pd.i64_ActPosition;
                // Refreshed on every call, whether or not a value changed.
                pdiTimestamp = System.DateTime.Now;
                if (changed)
                {
                    if (onDeviceStateChangedEvent != null)
                    {
                        // The arguments are always 0, 0, so listeners must reread the status,
                        // diagnosis and position themselves.
                        onDeviceStateChangedEvent(0, 0);
                    }
                }
            }
        }
        #endregion INTERFACE THREAD AS SYNCHRONOUS PROCESS _ NEW DATA WILL BE PROVIDED ONLY IN THIS METHODES _ Input data will be reread at end of execution DON'T USE SLEEP OR THREADS IN THIS METHODS


        #region IDEVICEINTERFACE _ PUBLIC METHODES USED IN THE HMI

        /// <summary>
        /// called by the HMI FIRST method in chain to determine the stateMachineType BEFORE the HMI tries to process Rb/Wb
        /// NOT called by the interface !!!
        /// </summary>
        /// <returns>Statemachinetype for IO-Link- StateMachine</returns>

        public CALDEREN.Enums.E_STATEMACHINE_TYPES GetStateMachineType()
        {
            // Unlike the other getters, dev is not checked here and must already be set.
            if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                return CALDEREN.Enums.E_STATEMACHINE_TYPES.advanced;
            }
            else if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                return CALDEREN.Enums.E_STATEMACHINE_TYPES.basic;
            }
            return CALDEREN.Enums.E_STATEMACHINE_TYPES.undefinded;
        }

        /// <summary>
        /// called by the HMI after device was read to determine if there is an extra application specific tag to visualize
        /// </summary>

        public String GetApplicationSpecificTag()
        {
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }
            return String.Empty;
        }

        /// <summary>
        /// called by the HMI  to determine what photo to draw IF the device is not profiled with IDENTIFICATION
        /// OR an "unknown" photo OR no photo as picturebox symbol
        /// MUST BE IMPLEMENTED AS POLLING - CANNOT BE UPDATED BY ANY EVENT 
        /// </summary>
        /// <returns>System.Drawing.Image</returns>

        public System.Drawing.Image GetDeviceImage()
        {
            if (dev != null)
            {
                return imageDevice;
            }
            return CALDEREN.Properties.Resources.zg_logo_edge;
        }
        public void SetDeviceImage(System.Drawing.Image image)
        {
            imageDevice = image;
        }

        public System.Collections.Generic.List<CALDEREN.Description.Datatypes> GetDataTypes()
        {
            if (dev != null)
            {
                return dev._isdu.devDataTypes;
            }
            // A new empty list on each call, so additions by the caller are not kept.
            return new System.Collections.Generic.List<CALDEREN.Description.Datatypes>();
        }
        #endregion IDEVICEINTERFACE _ PUBLIC METHODES USED IN THE HMI



        public UInt16 uiStatusWord
        {
            get { return _uiStatusWord; }
            // The value is discarded; these fields change only through SetPDInput or SetPDI.
            set { }
        }

        public UInt16 uiDiagnose
        {
            get { return _uiDiagnose; }
            set { }
        }

        public Int64 i64ActPosition
        {
            get { return _i64ActPosition; }
            set { }
        }
        /// <summary>
        /// Same change detection as SetPDInput, but dev.pd and the timestamp are left untouched.
        /// </summary>
        public void SetPDI(UInt16 status, UInt16 diagnose, Int64 actPos)
        {
            Boolean changed = false;
            if (status != _uiStatusWord ||
                 diagnose != _uiDiagnose ||
                 actPos != _i64ActPosition)
                changed = true;
            _uiStatusWord = status;
            _uiDiagnose = diagnose;
            _i64ActPosition = actPos;
            if (changed)
            {
                if (onDeviceStateChangedEvent != null)
                {
                    onDeviceStateChangedEvent(0, 0);
                }
            }
        }
    }
}
