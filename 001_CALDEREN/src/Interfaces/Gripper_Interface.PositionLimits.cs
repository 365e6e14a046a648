/*
 * Works out a gripper's position range and drives its mode and acquire steps. Both limit getters
 * first read a value over ISDU, framed by a password write before and a blank password after, and
 * treat a result of zero as "no value", falling back to fixed numbers picked by product ID, family
 * ID or masked device ID. CopyDevicePduToInterface copies process data into the interface's fields
 * according to the device profile. DeviceModeChanged updates the mode fields, raises its event and
 * can end by calling Acquire, which writes the PDU and starts the transfer-time measurement.
 */
using System;
using System.Linq;
using CALDEREN.Description;

using Newtonsoft.Json;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        #region imple

        // -------------------------------------------------------------------------------
        // Map the gripper's PDU data to variables
        // -------------------------------------------------------------------------------
        private void CopyDevicePduToInterface(Device dev)
        {
            // Advanced profiles copy every mode and position field; basic profiles copy only four,
            // so base, shift and work positions and drive velocity keep their earlier values, and
            // any other profile copies nothing.
            if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                byteDeviceMode = dev.pd.u8_DeviceMode;
                bytePositionTolerance = dev.pd.u8_PositionTolerance;
                byteGrippingForce = dev.pd.u8_GripForce;
                byteDriveVelocity = dev.pd.u8_DriveVelocity;

                i64BasePosition = dev.pd.u16_BasePosition;
                i64ShiftPosition = dev.pd.u16_ShiftPosition;
                i64TeachPosition = dev.pd.u16_TeachPosition;
                i64WorkPosition = dev.pd.u16_WorkPosition;
            }
            else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                byteDeviceMode = dev.pd.u8_DeviceMode;
                bytePositionTolerance = dev.pd.u8_PositionTolerance;
                byteGrippingForce = dev.pd.u8_GripForce;
                i64TeachPosition = dev.pd.u16_TeachPosition;
            }
        }

        private UInt16 TryToGetMaxPositionLimitFromISDU()
        {
            UInt16 iReadMaxPosition = 0;

            if (dev != null)
            {
                // The password is written before the read and replaced by a single space after it,
                // so this exchange must not be interleaved with other ISDU traffic on the same
                // port.
                io_util.WritePassword(KeyWord, dev.MasterPort);

                // Subindex 0 holds the maximum and subindex 1 the minimum; a reply that fails to
                // parse gives 0, which callers read as "not available".
                if (UInt16.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 4028, 0, E_DATA_TYPE.UINT16), out iReadMaxPosition))
                {
                    //save readed value
                }
                else
                {
                    iReadMaxPosition = 0;
                }

                io_util.WritePassword(" ", dev.MasterPort);

            }

            return iReadMaxPosition;
        }

        private UInt16 TryToGetMinPositionLimitFromISDU()
        {
            UInt16 iReadMinPosition = 0;

            if (dev != null)
            {
                io_util.WritePassword(KeyWord, dev.MasterPort);

                if (UInt16.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 4028, 1, E_DATA_TYPE.UINT16), out iReadMinPosition))
                {
                    //save readed value
                }
                else
                {
                    iReadMinPosition = 0;
                }

                io_util.WritePassword(" ", dev.MasterPort);

            }

            return iReadMinPosition;
        }

        private Int64 GetMaxLimitPosition()
        {
            Int64 iMaxLimitPosition = 0;
            String sLengthStr = String.Empty;
            String productID = dev.info.gs_ProductID;

            try
            {
                iMaxLimitPosition = TryToGetMaxPositionLimitFromISDU();

                // A non-zero ISDU value has the minimum subtracted here and added back on return,
                // so the device value is returned unchanged while the fallback constants become
                // offsets above i64PositionMin.
                if (iMaxLimitPosition != 0)
                {
                    iMaxLimitPosition -= i64PositionMin;
                }

                else if (!String.IsNullOrEmpty(productID))
                {
                    // Branches are tested in order and the first match wins, so the family-ID test
                    // placed before the next substring test takes priority over it. Length-coded
                    // IDs take the two characters from index 5: if they read 12, the limit is 12 *
                    // 200 = 2400 (or 1200 with factor 100).
                    if (productID.Contains("GEP"))
                    {
                        sLengthStr = dev.info.gs_ProductID.Substring(5, 2);

                        iMaxLimitPosition = Convert.ToUInt16(sLengthStr) * 200;
                    }
                    else if (productID.Contains("GEH"))
                    {
                        sLengthStr = dev.info.gs_ProductID.Substring(5, 2);
                        iMaxLimitPosition = Convert.ToUInt16(sLengthStr) * 100;
                    }
                    else if (productID.Contains("GED"))
                    {
                        sLengthStr = dev.info.gs_ProductID.Substring(5, 2);
                        iMaxLimitPosition = Convert.ToUInt16(sLengthStr) * 200;
                    }
                    else if (productID.Contains("GPP"))
                    {
                        sLengthStr = dev.info.gs_ProductID.Substring(5, 2);
                        iMaxLimitPosition = Convert.ToUInt16(sLengthStr) * 200;
                    }
                    else if (dev.info.gi_DeviceFamilyID == 0x020008)
                    {
                        iMaxLimitPosition = 1200;
                    }
                    else if (productID.Contains("GPD"))
                    {
                        sLengthStr = dev.info.gs_ProductID.Substring(5, 2);
                        iMaxLimitPosition = Convert.ToUInt16(sLengthStr) * 200;
                    }
                    else if (productID.Contains("HRC-01"))
                    {
                        iMaxLimitPosition = 12000;
                    }
                    else if (productID.Contains("HRC-02-0"))
                    {
                        iMaxLimitPosition = 4000;
                    }
                    else if (productID.Contains("HRC-02-1"))
                    {
                        iMaxLimitPosition = 6000;
                    }
                    else if (productID.Contains("HRC-03"))
                    {
                        iMaxLimitPosition = 2000;
                    }
                    else if (productID.Contains("HRC-04"))
                    {
                        iMaxLimitPosition = 1200;
                    }
                    else if (productID.Contains("HRC-05"))
                    {
                        iMaxLimitPosition = 3800;
                    }
                    else if (productID.Contains("GRE"))
                    {
                        iMaxLimitPosition = 3200;
                    }
                    else if (dev.info.gi_DeviceFamilyID == 0x020007)
                    {
                        iMaxLimitPosition = 2000;
                    }
                    else if (dev.info.gi_DeviceFamilyID == 48)
                    {
                        iMaxLimitPosition = 3200;
                    }
                    else if (dev.info.gi_DeviceFamilyID == 0x090001)
                    {
                        iMaxLimitPosition = 24000;
                    }
                    else
                    {
                        // No product ID or family ID matched, so a generic 65000 is used.
                        iMaxLimitPosition = 65000;
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Error GetMaxLimitPosition: Try to Convert " + productID + " to Int64." + "\r\n" + e.Message);
            }

            return iMaxLimitPosition + i64PositionMin;
        }

        private UInt16 GetMinLimitPosition()
        {
            decimal iMinLimitPosition = 0;

            // This call is outside any try block, so an exception from the ISDU read reaches the
            // caller of this method.
            iMinLimitPosition = TryToGetMinPositionLimitFromISDU();

            if (iMinLimitPosition == 0)
            {
                // The masked device ID selects the fallback; the listed devices get 75 and every
                // other device keeps 0.
                switch ((E_DEVICE)(dev.info.gi_DeviceID & 0x00FF00FF))
                {
                    case E_DEVICE.GEH6000:
                    case E_DEVICE.GED6000:
                    case E_DEVICE.HRC01:
                    case E_DEVICE.HRC02:
                    case E_DEVICE.LWR50L_6x:
                    case E_DEVICE.Achse_01SYS002286:
                        iMinLimitPosition = 75;
                        break;
                }
            }

            return Convert.ToUInt16(iMinLimitPosition);
        }

        public void Acquire(int withhandshake)
        {
            // The control word is set before Write_PDU so that it goes out with this write.
            SetPduControlWord(1);

            // Resetting the transfer time and timestamp here makes the measurement start at this
            // acquire.
            dTransferTime = 0;
            dataTransferTimeStamp = DateTime.Now;
            checkDataTransferTime = true;

            Write_PDU();
            
            // Only the value 1 arms the handshake wait; any other value leaves waitForHandshake as
            // it was.
            if (withhandshake == 1)
                waitForHandshake = true;

            // The 100 ms pause blocks the calling thread before listeners are told about the
            // acquire.
            System.Threading.Thread.Sleep(100);

            if (onAcquireEvent != null)
            {
                onAcquireEvent(withhandshake, 0);
            }
        }

        public void DeviceModeChanged(Int64 i, int mitAcquire)
        {
            // The cast keeps only the low byte, so a mode of 258 is stored as 2, while the list
            // search and ChangeDeviceMode still receive the full value.
            byteDeviceMode = (Byte)i;
        
            SelectedDevMode = SearchDevModeInTheList((int)i);
        
            int idm = 0;
        
            // If the mode is not found in the list, idm stays 0 and bGripOutside and bPreposition
            // keep their previous values.
            if (SelectedDevMode != null)
            {
                idm = (int)SelectedDevMode.iGripping;
        
                // Any direction other than INWARD counts as gripping outside.
                bGripOutside = (SelectedDevMode.iGripping == DevMode.EGrippingDir.INWARD) ? false : true;
        
                if ((SelectedDevMode.iWorkpieceType == DevMode.EWorkpieceType.PREPOSITION) || (SelectedDevMode.iWorkpieceType == DevMode.EWorkpieceType.PREPOSITION_HOLDING))
                    bPreposition = true;
                else
                    bPreposition = false;
            }
        
            ChangeDeviceMode((int)i, idm);
        
            if (onDeviceModeChangedEvent != null)
            {
                onDeviceModeChangedEvent((int)i, idm);
            }
            
            // With mitAcquire equal to 1, the mode change is followed by an acquire that waits for
            // a handshake.
            if (mitAcquire == 1)
                Acquire(1);
        }
        #endregion
    }
}
