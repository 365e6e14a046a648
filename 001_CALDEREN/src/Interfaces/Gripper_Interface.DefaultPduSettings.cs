using System;
using System.Windows.Forms;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
   public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
   {
      #region SHARED METHODS
      /// <summary>
      /// Sets the device to the default Process Data Unit (PDU) settings.
      /// This method configures the PDU settings of a specific device based on whether it is for expert or basic mode.
      /// </summary>
      /// <param name="bForExpert">A boolean indicating whether the settings are for expert mode (true) or basic mode (false).</param>
      public void SetDeviceDefaultPDUSettings(bool bForExpert)
      {
         // With no device connected, nothing is read, set or written, and no error is raised.
         if (dev != null)
         {
            bool bWrite = false;

            if (bForExpert)
            {
               #region EXPERT (MASTER) MODE // Writes the values to the device to adopt new default values once the device is put into operation.

               if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
               {
                  dev.pd.u16_ControlWord = 0;                                                                                           // 00 Control Word.
                  // Convert.ToByte and Convert.ToUInt16 throw OverflowException if the stored
                  // value exceeds 255 or 65535.
                  dev.pd.u8_DeviceMode = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 259, 0, E_DATA_TYPE.UINT8));           // 01 Parameterized Operation Mode.
                  dev.pd.u8_WorkpieceNo = 0;                                                                                            // 02 Workpiece Number.
                  dev.pd.u8_Reserve = 0;                                                                                                // 03 Reserved.

                  dev.pd.u8_PositionTolerance = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 260, 0, E_DATA_TYPE.UINT8));     // 04 Parameterized Position Tolerance.
                  dev.pd.u8_GripForce = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 261, 0, E_DATA_TYPE.UINT8));             // 05 Parameterized Gripping Force Limit.
                  dev.pd.u8_DriveVelocity = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 263, 0, E_DATA_TYPE.UINT8));         // 06 Parameterized Drive Velocity Limit.

                  dev.pd.u16_BasePosition = Convert.ToUInt16(io_util.IOLINK_ReadIsdu(dev.MasterPort, 264, 0, E_DATA_TYPE.UINT16));      // 08 Parameterized Base Position.
                  dev.pd.u16_ShiftPosition = Convert.ToUInt16(io_util.IOLINK_ReadIsdu(dev.MasterPort, 265, 0, E_DATA_TYPE.UINT16));      // 10 Parameterized Original Position.

                  dev.pd.u16_TeachPosition = Convert.ToUInt16(io_util.IOLINK_ReadIsdu(dev.MasterPort, 257, 0, E_DATA_TYPE.UINT16));      // 12 Current Teach Position.
                  dev.pd.u16_WorkPosition = Convert.ToUInt16(io_util.IOLINK_ReadIsdu(dev.MasterPort, 266, 0, E_DATA_TYPE.UINT16));       // 14 Parameterized Work Position.

                  bWrite = true;
               }
               else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
               {
                  dev.pd.u16_ControlWord = 0;                                                                                           // 00 Control Word.
                  dev.pd.u8_DeviceMode = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 259, 0, E_DATA_TYPE.UINT8));           // 01 Parameterized Operation Mode.
                  dev.pd.u8_WorkpieceNo = 0;                                                                                            // 02 Workpiece Number.
                  dev.pd.u8_PositionTolerance = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 260, 0, E_DATA_TYPE.UINT8));     // 03 Parameterized Position Tolerance.

                  // Only this read may fail without aborting. The grip force then keeps its
                  // previous value and the remaining fields are still read and written. Any other
                  // failed read throws out of the method before anything is copied or written,
                  // leaving pd partly updated.
                  try { dev.pd.u8_GripForce = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 261, 0, E_DATA_TYPE.UINT8)); } catch { } // 04 Parameterized Gripping Force Limit.
                  dev.pd.u16_TeachPosition = Convert.ToUInt16(io_util.IOLINK_ReadIsdu(dev.MasterPort, 257, 0, E_DATA_TYPE.UINT16));      // 05 Current Position.

                  bWrite = true;
               }
               #endregion
            }
            else
            {
               #region BASIC MODE // Uses default values defined in the code and writes them to the device to adopt new default values.

               // These calls must run before the profile branches. byteDeviceMode,
               // byteGrippingForceMax and byteGrippingVelocityMax are read below and come from the
               // mode and limits defined here.
               ConfigGripperDeviceMode(0);         // Defines the default operation mode (The PDU settings defined in SetDevicePDU() depend on the mode).
               ConfigGrippingVelocityLimits();     // Defines the default limits for the variable behavior (settings & measurement scale).
               ConfigGrippingForceLimits();        // Defines the default limits for the variable behavior (settings & measurement scale).

               if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
               {
                  dev.pd.u16_ControlWord = 0;                                                                                                                                   // 00 Control Word.
                  dev.pd.u8_DeviceMode = byteDeviceMode;                                                                                                                        // 01 Parameterized Operation Mode.
                  dev.pd.u8_WorkpieceNo = 0;                                                                                                                                    // 02 Workpiece Number.
                  dev.pd.u8_Reserve = 0;                                                                                                                                        // 03 Reserved.

                  dev.pd.u8_PositionTolerance = 0x0A;                                                                                                                           // 04 Parameterized Position Tolerance.
                  // Integer halving of the maximum, e.g. a maximum of 255 gives 127 and 200 gives
                  // 100.
                  dev.pd.u8_GripForce = (byte)(byteGrippingForceMax / 2);                                                                                                       // 05 Parameterized Gripping Force Limit.
                  dev.pd.u8_DriveVelocity = (byte)(byteGrippingVelocityMax / 2);                                                                                                // 06 Parameterized Drive Velocity Limit.

                  // The cast keeps only the low 16 bits, so the position limits must lie within 0
                  // to 65535 to arrive unchanged.
                  dev.pd.u16_BasePosition = (ushort)i64PositionMin;                                                                                                             // 08 Parameterized Base Position (aka. Grasping Position) = left / close.
                  // Kept one step above the base position, e.g. a minimum of 0 gives base 0 and
                  // shift 1.
                  dev.pd.u16_ShiftPosition = (ushort)(i64PositionMin + 1);                                                                                                      // 10 Parameterized Original Position.

                  // Teach and work positions both start at the maximum (open) limit, opposite the
                  // base position at the minimum.
                  dev.pd.u16_TeachPosition = (ushort)i64PositionMax;                                                                                                            // 12 Current Teach Position (aka. Reference Position) = right / open.
                  dev.pd.u16_WorkPosition = (ushort)i64PositionMax;                                                                                                             // 14 Parameterized Work Position (aka. Final Position).

                  bWrite = true;
               }
               else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
               {
                  dev.pd.u16_ControlWord = 0;                                                                                                                                   // 00 Control Word.
                  dev.pd.u8_DeviceMode = byteDeviceMode;                                                                                                                        // 01 Parameterized Operation Mode.
                  dev.pd.u8_WorkpieceNo = 0;                                                                                                                                    // 02 Workpiece Number.
                  dev.pd.u8_PositionTolerance = 0x0A;                                                                                                                           // 03 Parameterized Position Tolerance.

                  dev.pd.u8_GripForce = 0x02;                                                                                                                                   // 04 Parameterized Gripping Force Limit.
                  // In expert mode this field is read from index 257. Here it is taken from the
                  // maximum limit position instead.
                  dev.pd.u16_TeachPosition = (ushort)GetMaxLimitPosition();                                                                                                     // 05 Current Position.

                  bWrite = true;
               }
               #endregion
            }

            // Stays false when the profile is neither gripping profile. Then nothing is copied or
            // written, although basic mode has already run the three Config calls.
            if (bWrite)
            {
               // The interface receives the new pd values before the write is issued.
               CopyDevicePduToInterface(dev);
               Write_PDU();
            }
         }
      }
      #endregion
   }
}
