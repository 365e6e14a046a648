/*
 * Connects a pump device object to the interfaces the rest of the program calls. It decodes raw
 * process-data bytes into the device's process-data fields and then calls SetPDI. It reads and
 * writes the application-specific tag over ISDU and keeps a cached copy in the device info.
 * Work-piece save, delete and read calls go to the SCMFB02 helpers only on a UDP master whose
 * virtual function block ID is one of two fixed values. A zero result from a save or delete sets
 * activeWpNumber.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CALDEREN.Enums;
using CALDEREN.Description;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// The byte layout depends on the device profile. PUMP_PMI data starts at offset 2, and
        /// PUMP_PI data starts at offset 0 with the same bit order. Any other profile, or a buffer
        /// that is too short, leaves the fields unchanged.
        /// </summary>
        public void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    // Six bytes are required because the flag byte is read at index 5.
                    if (Inputs.Length >= 6)
                    {
                        dev.pd.EPC_Value_2 = BitConverter.ToUInt16(Inputs, 2);
                        // ToChar reads the two bytes at offsets 4 and 5, and the byte cast keeps
                        // only the low 8 bits of that char.
                        dev.pd.EPC_Value_1 = (byte)BitConverter.ToChar(Inputs, 4);

                        byte bit = Inputs[5];
                        dev.pd.Signal_H2 = (bit & 0x01) > 0;
                        dev.pd.Signal_H1 = ((bit >> 1) & 0x01) > 0;
                        dev.pd.Control_Mode = ((bit >> 2) & 0x01) > 0;
                        dev.pd.CM_Autoset_Ack = ((bit >> 3) & 0x01) > 0;
                        dev.pd.EPC_Select_Ack = ((bit >> 4) & 0x01) > 0;
                        dev.pd.Signal_H3 = ((bit >> 5) & 0x01) > 0;

                        // Bits 6 and 7 form a two-bit status. For example, flags 0x40 give 1, 0x80
                        // gives 2 and 0xC0 gives 3.
                        byte temp1 = (byte)((bit >> 6) & 0x01);
                        byte temp2 = (byte)((bit >> 7) & 0x01);
                        dev.pd.Device_Status = 0;
                        dev.pd.Device_Status = (byte)((temp2 << 1) | temp1);

                        // The PMI layout also carries the freedrive flags in the low two bits of
                        // byte 1.
                        bit = Inputs[1];
                        dev.pd.Freedrive_desired = (bit & 0x01) > 0;
                        dev.pd.Freedrive_activated = ((bit >> 1) & 0x01) > 0;
                    }
                }
                else if (dev.Profile == E_DEVICE_PROFILES.PUMP_PI)
                {
                    if (Inputs.Length >= 4)
                    {
                        dev.pd.EPC_Value_2 = BitConverter.ToUInt16(Inputs, 0);
                        dev.pd.EPC_Value_1 = (byte)BitConverter.ToChar(Inputs, 2);
                        byte bit = Inputs[3];
                        dev.pd.Signal_H2 = (bit & 0x01) > 0;
                        dev.pd.Signal_H1 = ((bit >> 1) & 0x01) > 0;
                        dev.pd.Control_Mode = ((bit >> 2) & 0x01) > 0;
                        dev.pd.CM_Autoset_Ack = ((bit >> 3) & 0x01) > 0;
                        dev.pd.EPC_Select_Ack = ((bit >> 4) & 0x01) > 0;
                        dev.pd.Signal_H3 = ((bit >> 5) & 0x01) > 0;

                        byte temp1 = (byte)((bit >> 6) & 0x01);
                        byte temp2 = (byte)((bit >> 7) & 0x01);
                        dev.pd.Device_Status = (byte)(0 | (temp2 << 1) | temp1);
                    }
                }
                // SetPDI runs whenever a device is present, even when nothing was decoded.
                SetPDI();
            }
        }

        public Image GetDeviceImage()
        {
            if (dev != null)
            {
                // With a device present this returns the stored image, which may be whatever
                // SetDeviceImage last set.
                return imageDevice;
            }
            // Without a device the logo resource is returned.
            return CALDEREN.Properties.Resources.zg_logo_edge;
        }

        public void SetDeviceImage(Image image)
        {
            this.imageDevice = image;
        }

        public List<Datatypes> GetDataTypes()
        {
            if (dev != null)
            {
                return dev._isdu.devDataTypes;
            }
            // A new empty list is returned when there is no device, so callers never get null
            // here.
            return new List<Datatypes>();
        }

        public void SaveToWorkPiece(int wpNumber)
        {
            int rtrn = 0;
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                int dev_id = io_util.GetVirtualFunktionsBlockDeviceID();
                if (dev_id == 655362 || dev_id == 655363)
                {
                    rtrn = SaveWorkPieceIntoSCMFB02(wpNumber, false);
                }
            }
            // rtrn stays 0 when the master is not UDP or the ID does not match, so activeWpNumber
            // is updated in those cases too.
            if (rtrn == 0)
            {
                activeWpNumber = wpNumber;
            }
        }

        public void DeleteWorkPiece(int wpNumber)
        {
            int rtrn = 0;
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                int dev_id = io_util.GetVirtualFunktionsBlockDeviceID();
                if (dev_id == 655362 || dev_id == 655363)
                {
                    // This is the same path as SaveToWorkPiece, but the true flag makes the helper
                    // delete the work piece.
                    rtrn = SaveWorkPieceIntoSCMFB02(wpNumber, true);
                }
            }
            if (rtrn == 0)
            {
                activeWpNumber = wpNumber;
            }
        }

        public void GetWorkPiecesStatus()
        {
            object obj = null;
            int index = 1;
            IoLinkMasterCommonClass.E_MasterTypes master = io_util.GetMasterType();
            // Work-piece numbers run from 1 to count: 1–32 on a USB master and 1–15 otherwise.
            int count = master == IoLinkMasterCommonClass.E_MasterTypes.master_usb ? 32 : 15;
            string student_name = string.Empty;
            if (io_util.GetVirtualFunktionsBlockDeviceID() == 655362 || io_util.GetVirtualFunktionsBlockDeviceID() == 655363)
            {
                student_name = string.Empty;
            }
            while (index <= count)
            {
                // Reads happen only on a UDP master, and each pass overwrites obj.
                if (master == IoLinkMasterCommonClass.E_MasterTypes.master_udp) obj = ReadWorkPieceFromSCMFB02(index, student_name);
                index++;
            }
        }

        public object ReadWorkPiece(int wpNumber)
        {
            object obj = null;
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                int dev_id = io_util.GetVirtualFunktionsBlockDeviceID();
                string student_name = string.Empty;
                if (dev_id == 655362 || dev_id == 655363)
                {
                    obj = ReadWorkPieceFromSCMFB02(wpNumber, student_name);
                }
            }
            // The result is null unless the master is UDP and the device ID matches.
            return obj;
        }

        public string ReadAppSpecificTag()
        {
            string tag = string.Empty;
            // A failed or empty read gives an empty tag.
            string st = io_util.IOLINK_ReadIsdu(dev.MasterPort, 24, 0, E_DATA_TYPE.STRING);

            // Trailing NUL padding from the device string is removed before caching.
            if (!string.IsNullOrEmpty(st)) tag = st.TrimEnd('\0');
            dev.info.gs_AppSpecTag = tag;
            return tag;
        }

        public int WriteAppSpecificTag(string sTag)
        {
            int rtrn = 0;
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
            // The tag is sent as its UTF-8 bytes.
            Byte[] encodedBytes = utf8.GetBytes(sTag);
            rtrn = io_util.IOLINK_WritePortIsdu(dev.MasterPort, 24, 0, ref encodedBytes ); //append specific tag index: 24
            // The cached tag changes only when the write returns 0. Any other code is passed back
            // to the caller unchanged.
            if (rtrn == 0)
            {
                dev.info.gs_AppSpecTag = sTag;
            }
            return rtrn;
        }

        public void Acquire()
        {
            // Acquire just forwards to Write_PDU.
            Write_PDU();
        }
    }
}
