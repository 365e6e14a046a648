/*
 * Reads, deletes and serializes the gripper's stored work-piece records, choosing the route by the
 * IO-Link master type. A UDP master goes through the master-side read and save calls. A USB master
 * goes through ReadWorkPieceFromDevice, which turns a 1-based work-piece number into a parameter
 * index. GetWorkPiecesStatus refreshes the shared workPieceStates table from those reads. The
 * current process data of dev can be captured as a profile-specific work-piece object and packed
 * into that profile's byte layout.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.WorkPieceAdmin;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// A master that is neither UDP nor USB deletes nothing. On UDP the number goes to
        /// SaveWorkPieceToMaster with its second argument true.
        /// </summary>
        public void DeleteWorkPiece(int wpNumber)
        {
            int index = 0;
            bool all = true;
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                index = SaveWorkPieceToMaster(wpNumber, all);
            else
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                DeleteWpFromDevice(wpNumber);
        }

        public void GetWorkPiecesStatus()
        {
            dynamic oState = null;
            // Slots are numbered from 1. A UDP master checks slots 1 to 15 and a USB master checks
            // 1 to 32; any other master type keeps 15, but oState then stays null.
            int index = 1, countWorkPieces = 15;
            IoLinkMasterCommonClass.E_MasterTypes kind = io_util.GetMasterType();
            if (kind == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                countWorkPieces = 32;
            String strField = "u8_DeviceMode";
            // For these two device IDs the field filter is cleared. Each slot is still read, but
            // the check below then skips every state update.
            if (io_util.GetVirtualFunktionsBlockDeviceID() == 655362 ||
                io_util.GetVirtualFunktionsBlockDeviceID() == 655363)
            {
                strField = String.Empty;
            }
            while (index <= countWorkPieces)
            {
                if (kind == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                    oState = ReadWorkPieceFromMaster(index, strField);
                else
                if (kind == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                    oState = ReadWorkPieceFromDevice(index, strField);
                if (!String.IsNullOrEmpty(strField))
                {
                    if (oState != null)
                    {
                        // workPieceStates is indexed by the 1-based slot number, so it needs
                        // entries up to 32 when the master is USB.
                        WorkPieceState ws = workPieceStates[index];
                        // oState is dynamic, so u8_DeviceMode is looked up at run time. Any
                        // nonzero mode marks the slot written; 0 marks it free.
                        ws.Busy = oState.u8_DeviceMode > 0 ? E_WP_STATE.writen : E_WP_STATE.free;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// An empty filter asks for the whole record. For an unknown master type the result is
        /// null.
        /// </summary>
        public object ReadWorkPiece(int wpNumber)
        {
            object rv = null;
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                rv = ReadWorkPieceFromMaster(wpNumber, String.Empty); else
                if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                rv = ReadWorkPieceFromDevice(wpNumber, String.Empty);
            return rv;
        }

        /// <summary>
        /// Gives null when there is no device or when its profile is neither gripping profile. Each
        /// field is copied from dev.pd cast to the profile's process-data type, and the strComment
        /// field is attached.
        /// </summary>
        private object ActuellPDUtoWorkpieceObject()
        {
            if (dev == null)
                return null;
            if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                GrippingAdvaced.WorkPiece writeBlock = new GrippingAdvaced.WorkPiece();

                writeBlock.u16_BasePosition = (dev.pd as GrippingAdvaced).u16_BasePosition;
                writeBlock.u16_ShiftPosition = (dev.pd as GrippingAdvaced).u16_ShiftPosition;
                writeBlock.u16_TeachPosition = (dev.pd as GrippingAdvaced).u16_TeachPosition;
                writeBlock.u16_WorkPosition = (dev.pd as GrippingAdvaced).u16_WorkPosition;
                writeBlock.u8_DeviceMode = (dev.pd as GrippingAdvaced).u8_DeviceMode;
                writeBlock.u8_GripForce = (dev.pd as GrippingAdvaced).u8_GripForce;
                writeBlock.u8_DriveVelocity = (dev.pd as GrippingAdvaced).u8_DriveVelocity;
                writeBlock.u8_PositionTolerance = (dev.pd as GrippingAdvaced).u8_PositionTolerance;
                writeBlock.u8_Direction = (dev.pd as GrippingAdvaced).u8_Direction;
                writeBlock.strComment = strComment;

                return writeBlock;
            }
            if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                GrippingBasic.WorkPiece writeBlock = new GrippingBasic.WorkPiece();

                writeBlock.u16_TeachPosition = (dev.pd as GrippingBasic).u16_TeachPosition;
                writeBlock.u8_DeviceMode = (dev.pd as GrippingBasic).u8_DeviceMode;
                writeBlock.u8_GripForce = (dev.pd as GrippingBasic).u8_GripForce;
                writeBlock.u8_PositionTolerance = (dev.pd as GrippingBasic).u8_PositionTolerance;
                writeBlock.u8_Direction = (dev.pd as GrippingBasic).u8_Direction;
                writeBlock.strComment = strComment;
                return writeBlock;
            }

            return null;
        }

        public Object ReadWorkPieceFromDevice(int wpNumber, String onlyValue)
        {
            Object rv = null;

            int index = 0;

            if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                // Work piece 1 maps to index 2048 and work piece 5 to 2052. Both profiles use the
                // same base.
                index = 2048 + (wpNumber - 1);
            }
            else
            if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                index = 2048 + (wpNumber - 1);
            }
            // Index 0 means the profile matched neither case, so no read is made and null is
            // returned.
            if (index != 0)
            {
                int port = dev.MasterPort;
                rv = ReadWorkPieceType1_Function(index, port, onlyValue);
            }
            return rv;
        }
        /// <summary>
        /// The type check is exact, so any other type, including a derived one, yields null.
        /// strComment is not written to the buffer.
        /// </summary>
        public byte[] WorkPieceToByteArray(dynamic WorkPiece)
        {
            byte[] buffer = null;
            if (WorkPiece.GetType() == typeof(GrippingAdvaced.WorkPiece))
            {
                buffer = new byte[16];
                // Each 16-bit value is stored low byte first. For example, a base position of
                // 0x1234 gives buffer[0] = 0x34 and buffer[1] = 0x12.
                buffer[1] = (byte)((WorkPiece as GrippingAdvaced.WorkPiece).u16_BasePosition >> 8 & 0xFF);
                buffer[0] = (byte)((WorkPiece as GrippingAdvaced.WorkPiece).u16_BasePosition);

                buffer[3] = (byte)((WorkPiece as GrippingAdvaced.WorkPiece).u16_ShiftPosition >> 8 & 0xFF);
                buffer[2] = (byte)(WorkPiece as GrippingAdvaced.WorkPiece).u16_ShiftPosition;

                buffer[5] = (byte)((WorkPiece as GrippingAdvaced.WorkPiece).u16_TeachPosition >> 8 & 0xFF);
                buffer[4] = (byte)((WorkPiece as GrippingAdvaced.WorkPiece).u16_TeachPosition);

                buffer[7] = (byte)((WorkPiece as GrippingAdvaced.WorkPiece).u16_WorkPosition >> 8 & 0xFF);
                buffer[6] = (byte)(WorkPiece as GrippingAdvaced.WorkPiece).u16_WorkPosition;

                buffer[8] = (WorkPiece as GrippingAdvaced.WorkPiece).u8_DeviceMode;
                buffer[9] = (WorkPiece as GrippingAdvaced.WorkPiece).u8_GripForce;
                buffer[10] = (WorkPiece as GrippingAdvaced.WorkPiece).u8_DriveVelocity;
                buffer[11] = (WorkPiece as GrippingAdvaced.WorkPiece).u8_PositionTolerance;
                // Bytes 12 to 14 are always written as zero, and the direction goes last, at byte
                // 15.
                buffer[12] = 0;
                buffer[13] = 0;
                buffer[14] = 0;
                buffer[15] = (WorkPiece as GrippingAdvaced.WorkPiece).u8_Direction;
            }
            else
            if (WorkPiece.GetType() == typeof(CALDEREN.Description.GrippingBasic.WorkPiece))
            {
                // The basic layout is 6 bytes: mode, grip force, teach position low then high at
                // bytes 2 and 3, tolerance, and direction.
                buffer = new byte[6];
                buffer[0] = (WorkPiece as CALDEREN.Description.GrippingBasic.WorkPiece).u8_DeviceMode;
                buffer[1] = (WorkPiece as CALDEREN.Description.GrippingBasic.WorkPiece).u8_GripForce;
                buffer[3] = (byte)((WorkPiece as CALDEREN.Description.GrippingBasic.WorkPiece).u16_TeachPosition >> 8 & 0xFF);
                buffer[2] = (byte)(WorkPiece as CALDEREN.Description.GrippingBasic.WorkPiece).u16_TeachPosition;
                buffer[4] = (WorkPiece as CALDEREN.Description.GrippingBasic.WorkPiece).u8_PositionTolerance;
                buffer[5] = (WorkPiece as CALDEREN.Description.GrippingBasic.WorkPiece).u8_Direction;
            }
            return buffer;
        }
    }
}
