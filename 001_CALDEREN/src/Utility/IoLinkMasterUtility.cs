/*
 * Wraps the shared master object returned by IoLinkMasterCommonClass.GetInstance for port and ISDU
 * reads and writes. A static mutex, shared by every instance, serializes the mode, state, input,
 * output and ISDU read wrappers and WritePortOutputs. WritePassword, IOLINK_WritePortIsdu and the
 * two port scans call the master without that lock. The GetISDUVariable overloads look up an ISDU
 * object in a Device by id or index and fill in its value and record items through the locked read
 * wrappers, with each read taking the lock on its own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Description;
using static CALDEREN._PARAMETERS;

namespace CALDEREN.Utility
{
    public class IoLinkMasterUtility
    {
        /// <summary>
        /// Static, so every instance contends for the same lock. Each wrapper waits on it with no
        /// timeout and releases it in finally, so an exception from the master does not leave it
        /// held.
        /// </summary>
        private static readonly System.Threading.Mutex IoLinkMasterUtilityMutex = new System.Threading.Mutex();
        private const int MutexWaitTimeInMsec = 500;

        private readonly IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();

        /// <summary>
        /// Sends key, encoded with the system's default encoding, as the data for index 0x0FA0,
        /// subindex 0 on the given port. Returns true only if the call finishes without an
        /// exception and leaves err at 0.
        /// </summary>
        public bool WritePassword(string key, int Port)
        {
            try
            {
                int err = 0;
                byte[] data = System.Text.Encoding.Default.GetBytes(key);

                 _IolinkMaster.WritePortIsdu(Port, 0x0FA0, 0, ref data, ref err);

                if (err == 0)
                    return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in WritePassword: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns the master's error code. An exception that leaves err at 0 is logged and turned
        /// into -1, so callers still see a failure. Index and subindex may be any value
        /// Convert.ToInt32 accepts.
        /// </summary>
        public int IOLINK_WritePortIsdu(int Port, object o_Index, object o_Subindex, ref byte[] data)
        {
            int err = 0;

            try
            {
                _IolinkMaster.WritePortIsdu(Port, Convert.ToInt32(o_Index), Convert.ToInt32(o_Subindex), ref data, ref err);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in IOLINK_WritePortIsdu: " + ex.Message);
                if (err == 0)
                    err = -1;
            }

            return err;
        }

        /// <summary>
        /// Returns the master's raw bytes, which can be null. The error code is not passed back,
        /// and exceptions reach the caller after the mutex is released.
        /// </summary>
        public byte[] IOLINK_ReadIsdu_asRAW(int Port, object o_Index, object o_Subindex)
        {
            IoLinkMasterUtilityMutex.WaitOne();

            byte[] dataRead = null;
            int err = 0;
            try
            {
                _IolinkMaster.ReadPortIsdu(Port, Convert.ToInt32(o_Index), Convert.ToInt32(o_Subindex), ref dataRead, ref err);
            }
            finally
            {
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }

            return dataRead;
        }
        
        public Enums.E_IOL_COMMUNICATION_ERROR IOLINK_ReadPortMode(int Port, bool OnlyStatus)
        {
            IoLinkMasterUtilityMutex.WaitOne();
            try
            {
                return _IolinkMaster.ReadPortMode(Port, OnlyStatus);
            }
            finally
            {
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }
        }

        public Enums.E_DEVICE_STATE IOLINK_GetPortDeviceState(int Port)
        {
            IoLinkMasterUtilityMutex.WaitOne();
            try
            {
                return _IolinkMaster.GetPortDeviceState(Port);
            }
            finally
            {
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }
        }

        public void IOLINK_ReadPortInputs(int Port)
        {
            IoLinkMasterUtilityMutex.WaitOne();
            try
            {
                _IolinkMaster.ReadPortInputs(Port);
            }
            finally
            {
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }
        }

        public void IOLINK_ReadPortOutputs(int Port, ref byte[] data)
        {
            IoLinkMasterUtilityMutex.WaitOne();
            try
            {
                _IolinkMaster.ReadPortOutputs(Port, ref data);
            }
            finally
            {
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// No data gives "Read Error". Data with err 0 is converted to text for o_Data_Type, and an
        /// empty result of that conversion also gives "Read Error". Data with a non-zero err
        /// returns "".
        /// </summary>
        public string IOLINK_ReadIsdu(int Port, object o_Index, object o_Subindex, object o_Data_Type)
        {
            string retVal = "";
            IoLinkMasterUtilityMutex.WaitOne();
            try
            {
                byte[] dataRead = null;
                int err = 0;
                _IolinkMaster.ReadPortIsdu(Port, Convert.ToInt32(o_Index), Convert.ToInt32(o_Subindex), ref dataRead, ref err);

                if (dataRead == null)
                {
                    retVal = "Read Error";
                }
                else
                {

                    if (err == 0)
                    {
                        retVal = DatatypeConverter.ConvertByteArrayOfStringOfType(dataRead, o_Data_Type);
                        if (string.IsNullOrEmpty(retVal))
                        {
                            retVal = "Read Error";
                        }
                    }
                }
            }
            finally
            {
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }

            return retVal;
        }

        /// <summary>
        /// Unlike the read wrappers, this one logs and swallows exceptions, so a failed output
        /// write is not reported to the caller.
        /// </summary>
        public void WritePortOutputs(int Port, ref byte[] data)
        {
            IoLinkMasterUtilityMutex.WaitOne();

            try
            {
                _IolinkMaster.WritePortOutputs(Port, ref data);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in WritePortOutputs: " + e.Message);
            }
            finally
            { 
                IoLinkMasterUtilityMutex.ReleaseMutex();
            }

        }

        public IoLinkMasterCommonClass.E_MasterTypes GetMasterType()
        {
            return _IolinkMaster.MasterType;
        }

        /// <summary>
        /// Scans ports from 0 and returns the masked id of the first READY port whose id matches
        /// one of the three values. Returns 0 for a USB master or when no port matches.
        /// </summary>
        public int GetVirtualFunktionsBlockDeviceID()
        {
            if (_IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                return 0;

            for (int i = 0; i < _IolinkMaster.Port_Counter; i++)
            {
                if (_IolinkMaster.GetPortDeviceState(i) == Enums.E_DEVICE_STATE.READY)
                {
                    
                    int virtualDevId;

                    virtualDevId = _IolinkMaster.GetPortDeviceId(i);

                    // The mask keeps bits 16 to 23 and bits 0 to 7, so a device id of 0x550A1201
                    // becomes 0x000A0001 and matches the first case.
                    virtualDevId = (virtualDevId & 0x00FF00FF);

                    if (virtualDevId == 0x000A0001)
                        return 0x000A0001;
                    else if (virtualDevId == 0x000A0002)
                        return 0x000A0002;
                    else if (virtualDevId == 0x000A0003)
                        return 0x000A0003;

                }

            }
            return 0;
        }

        /// <summary>
        /// Same scan and match as GetVirtualFunktionsBlockDeviceID, but returns the port number.
        /// Returns -1 for a USB master or when no port matches, so both methods pick the same port.
        /// </summary>
        public int GetVirtualFunktionsBlockPort()
        {
            if (_IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                return -1;

            for (int i = 0; i < _IolinkMaster.Port_Counter; i++)
            {
                if (_IolinkMaster.GetPortDeviceState(i) == Enums.E_DEVICE_STATE.READY)
                {
                    int virtualDevId;

                    virtualDevId = _IolinkMaster.GetPortDeviceId(i);

                    virtualDevId = (virtualDevId & 0x00FF00FF);

                    if (virtualDevId == 0x000A0001)
                        return i;
                    else if (virtualDevId == 0x000A0002 || virtualDevId == 0x000A0003)
                        return i;

                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the index of the first ISDU entry with this id, or -1 when dev is null, no entry
        /// matches, or the entry's index is 0. Nothing is read from the device.
        /// </summary>
        public int GetIndexOfISDUVariable(string id, Device dev)
        {
            ST_ISDU_OBJ res = new ST_ISDU_OBJ();

            if(dev != null)
            {
                res = dev._isdu.arr_isdu.FirstOrDefault(p => p.s_id == id);

                if(res != null)
                {
                    if (res.i_index != 0)
                    {
                        return res.i_index;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Finds the first entry with this id and, unless withoutReadValues is set, reads its value
        /// and each record item from the device at dev.MasterPort. A null dev returns a new empty
        /// object, an unknown id returns null, and an entry with index 0 is returned without any
        /// read.
        /// </summary>
        public ST_ISDU_OBJ GetISDUVariable(string id, Device dev, bool withoutReadValues = false)
        {
            ST_ISDU_OBJ res = new ST_ISDU_OBJ();

            if (dev != null)
            {
                res = dev._isdu.arr_isdu.FirstOrDefault(p => p.s_id == id);

                if (res != null)
                {
                    if (res.i_index != 0)
                    {
                        if (!withoutReadValues)
                        {
                            // The whole object is read raw at subindex 0, converted to text for
                            // its data type, then converted to a system value. If that last
                            // conversion gives null, the text itself is kept as the value.
                            byte[] buffer = IOLINK_ReadIsdu_asRAW(dev.MasterPort, res.i_index, 0);
                            string readString = DatatypeConverter.ConvertByteArrayOfStringOfType(buffer, DatatypeConverter.RevertEnumDataType(res.e_data_type.ToString()));

                            res.value = DatatypeConverter.ConvertToSystemType(readString, res.e_data_type);

                            if (res.value == null)
                            {
                                res.value = readString;
                            }

                            if (res.RecodrItems != null)
                            {
                                for (int i = 0; i < res.RecodrItems.Count(); i++)
                                {
                                    // Each record item is read separately at its own subindex
                                    // under its own lock. When no data comes back, the text "Read
                                    // Error" is what gets converted.
                                    string recordItemReadString = IOLINK_ReadIsdu(dev.MasterPort, res.i_index, res.RecodrItems[i].i_subindex, DatatypeConverter.RevertEnumDataType(res.RecodrItems[i].e_data_type.ToString()));

                                    ST_ISDU_OBJ updateRecord = res.RecodrItems[i];

                                    updateRecord.value = DatatypeConverter.ConvertToSystemType(recordItemReadString, res.RecodrItems[i].e_data_type);

                                    // The updated item is stored back into the record array at the
                                    // same position.
                                    res.RecodrItems[i] = updateRecord;
                                }
                            }
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Looks the entry up by index instead of id and reads values whenever it is found with a
        /// non-zero index. Unlike the id overload, the main value is read through IOLINK_ReadIsdu,
        /// so a failed read passes "Read Error", or "" for a device error, to the conversion.
        /// </summary>
        public ST_ISDU_OBJ GetISDUVariable(uint index, Device dev)
        {
            ST_ISDU_OBJ res = new ST_ISDU_OBJ();

            if (dev != null)
            {
                res = dev._isdu.arr_isdu.FirstOrDefault(p => p.i_index == index);

                if (res != null)
                {
                    if (res.i_index != 0)
                    {
                        string readString = IOLINK_ReadIsdu(dev.MasterPort, res.i_index, 0, DatatypeConverter.RevertEnumDataType(res.e_data_type.ToString()));
                        res.value = DatatypeConverter.ConvertToSystemType(readString, res.e_data_type);

                        if (res.value == null)
                        {
                            res.value = readString;
                        }

                        if (res.RecodrItems != null)
                        {
                            for (int i = 0; i < res.RecodrItems.Count(); i++)
                            {
                                string recordItemReadString = IOLINK_ReadIsdu(dev.MasterPort, res.i_index, res.RecodrItems[i].i_subindex, DatatypeConverter.RevertEnumDataType(res.RecodrItems[i].e_data_type.ToString()));

                                ST_ISDU_OBJ updateRecord = res.RecodrItems[i];

                                updateRecord.value = DatatypeConverter.ConvertToSystemType(recordItemReadString, res.RecodrItems[i].e_data_type);

                                res.RecodrItems[i] = updateRecord;
                            }
                        }
                    }
                }
            }

            return res;
        }
    }
}
