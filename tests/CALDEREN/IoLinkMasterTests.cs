/*
 * Drives the IO-Link master singleton through connecting, scanning ports, ISDU reads and writes,
 * process data and IODD loading, all against the master data file named by IOLINK_SIM_FILE.
 * Further tests cover byte conversion, the direct parameter page and error mapping. Environment
 * variables choose the master: IOLINK_SIM_USB "off" forces the UDP search, and
 * IOLINK_SIM_UDP_MASTERS sets how many UDP masters answer. Each test calls TryToConnect first,
 * then the shared helpers check every port and one port's parameters. Dispose destroys the master
 * and restores the variables, so the next test connects afresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALDEREN;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using MIRARIX;
using Xunit;

namespace Tests.CALDEREN
{
    // The IO-Link masters, ISDU and IODD layer on the master stand-ins of stubs/ (data file
    // stubs/TMGIOLUDPIF20/iolink_sim.txt): USB first, the UDP search when no USB master answers.
    public class IoLinkMasterTests : IDisposable
    {
        // Device IDs on the ports of the USB master and of the first UDP master (which adds the SCM).
        private static readonly E_DEVICE[] Families =
        {
            E_DEVICE.GEH6000, E_DEVICE.GEP5000, E_DEVICE.GALDELIA_ECBPi, E_DEVICE.GALNEREL_1C, E_DEVICE.DHS,
            E_DEVICE.sensor_converter, E_DEVICE.AXIS_IOL, E_DEVICE.DECAPPER_STANDART, E_DEVICE.SWIVEL_UNIT,
            E_DEVICE.FLEX_SHIM, E_DEVICE.MFS, E_DEVICE.SCMFB02, E_DEVICE.SCMDIO1
        };

        /// <summary>
        /// The master is a singleton shared by every test of the run, so Dispose must destroy it
        /// before another test connects.
        /// </summary>
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        /// <summary>
        /// Read once at construction, so Dispose can put back the data file a test swaps out, such
        /// as the unplug test's temporary copy.
        /// </summary>
        private readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");

        public void Dispose()
        {
            // Destroy comes first, so the next TryToConnect scans again under the restored
            // variables instead of reusing this test's master.
            master.Destroy();
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
            Environment.SetEnvironmentVariable("IOLINK_SIM_UDP_MASTERS", null);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
        }

        // What the main window does for each port before it identifies the device.
        private void AssertDevicesFound(int count)
        {
            // The count is checked before the loop because port also indexes Families, whose 13
            // entries cover the 11 USB ports and the 13 ports of the first UDP master.
            Assert.Equal(count, master.Port_Counter);
            for (int port = 0; port < count; port++)
            {
                util.IOLINK_ReadPortMode(port, false);
                util.IOLINK_ReadPortInputs(port);
                Assert.Equal(E_DEVICE_STATE.READY, util.IOLINK_GetPortDeviceState(port));
                Assert.Equal((int)E_VENDORS.PELVETIX, master.GetPortDeviceVendorId(port));
                Assert.Equal((int)Families[port], master.GetPortDeviceId(port));
                // Trailing NUL bytes are stripped, so a product ID made only of padding still
                // counts as empty.
                Assert.False(string.IsNullOrEmpty(util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ProductID, 0, E_DATA_TYPE.STRING).TrimEnd('\0')));
            }
        }

        private void AssertIsduAndProcessData(int port)
        {
            byte[] tag = System.Text.Encoding.ASCII.GetBytes("cell 7");
            // A return of 0 means the write was accepted; the read compares the whole string, so
            // the tag must come back without padding.
            Assert.Equal(0, util.IOLINK_WritePortIsdu(port, (int)Isdu_Adressen.ApplicationSpecificTag, 0, ref tag));
            Assert.Equal("cell 7", util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ApplicationSpecificTag, 0, E_DATA_TYPE.STRING));
            Assert.True(util.WritePassword("PELVETIX", port));

            // Bytes 1 to 16 give each position a distinct value, so a shifted or truncated read
            // back fails; only the first 16 bytes of the buffer are compared.
            byte[] outputs = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            util.WritePortOutputs(port, ref outputs);
            byte[] readBack = new byte[16];
            util.IOLINK_ReadPortOutputs(port, ref readBack);
            Assert.Equal(outputs, readBack.Take(16).ToArray());
            // The inputs array is exactly as long as the input process data length the port
            // reports.
            Assert.Equal(master.GetPortDevicePDInLength(port), master.GetPortInputs(port).Length);
        }

        // As the main window loads a device's IODD: file from the device family's data folder.
        private Device LoadIodd(E_DEVICE_PROFILES profile, int port)
        {
            Device dev = new Device(profile, port);
            dev.info.gi_DeviceID = master.GetPortDeviceId(port);
            dev.info.gi_VendorID = master.GetPortDeviceVendorId(port);
            dev.info.gi_DeviceFamilyID = DeviceInterfaceUtility.GetDeviceFamily(dev.info.gi_DeviceID);
            dev.info.gs_ProductID = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ProductID, 0, E_DATA_TYPE.STRING);
            // GetIoddFileName is asynchronous and .Result blocks on it; it needs the device ID,
            // vendor ID, family and product ID filled in above.
            string file = dev._iodd.GetIoddFileName(dev, false).Result;
            Assert.False(string.IsNullOrEmpty(file));
            dev._iodd.load_device_iodd_data(dev, file, dev.info.gs_ProductID);
            // Loading the IODD sets PicturePath, and that picture must exist in the family's data
            // folder.
            Assert.True(File.Exists(dev.PicturePath));
            return dev;
        }

        [Fact]
        public void Usb_master_is_found_first_with_every_device_its_parameters_iodd_and_process_data()
        {
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            Assert.Equal(IoLinkMasterCommonClass.E_MasterTypes.master_usb, util.GetMasterType());
            // The USB master carries 11 devices, the first 11 entries of Families.
            AssertDevicesFound(11);
            AssertIsduAndProcessData(0);
            // Without the SCM, the virtual function block reports device ID 0.
            Assert.Equal(0, util.GetVirtualFunktionsBlockDeviceID());

            // Pump: numbers and the named values of a referenced datatype.
            Device pump = LoadIodd(E_DEVICE_PROFILES.PUMP_PI, 2);
            _PARAMETERS.ST_ISDU_OBJ setpoint = util.GetISDUVariable("V_Setpoint_H1_P0", pump);
            // The device keeps what earlier tests wrote (500 in the data file, 600 after the pump wizard).
            Assert.Contains((ushort)setpoint.value, new ushort[] { 500, 600 });
            // values_ranges is held as an object; for this parameter it is a list of unsigned
            // ranges whose first upper bound is 999.
            Assert.Equal(999UL, ((List<UIntegerValueRangeT>)setpoint.values_ranges)[0].upperValue);
            // The bytes go most significant first: 0x01, 0xF5 is 0x01F5 = 501, one above the 500
            // (0x01F4) of the data file. It is written whatever value the setpoint held.
            byte[] value = { 0x01, 0xF4 + 1 };
            Assert.Equal(0, util.IOLINK_WritePortIsdu(2, setpoint.i_index, 0, ref value));
            // Reading the variable anew gives 501, so the write reached the setpoint's index at
            // subindex 0.
            Assert.Equal((ushort)501, util.GetISDUVariable("V_Setpoint_H1_P0", pump).value);
            // The single values of a referenced datatype become a dictionary keyed by the value as
            // text: "1" maps to "Flow".
            Assert.Equal("Flow", pump._iodd.GetSingleValueDict(util.GetISDUVariable("V_EPC_Select", pump, true))["1"]);
            // The status datatype is listed among the device's datatypes with its five named
            // values.
            Assert.Contains(pump._isdu.devDataTypes, d => d.s_textid == "DT_Device_Status" && d.Datatype_SingleValues.Count == 5);
        }

        [Fact]
        public void Udp_master_is_searched_without_usb_master_and_serves_the_scm_function_block()
        {
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            Assert.Equal(IoLinkMasterCommonClass.E_MasterTypes.master_udp, util.GetMasterType());
            // The first UDP master has 13 ports: the 11 devices plus the two SCM entries at the
            // end of Families.
            AssertDevicesFound(13);
            AssertIsduAndProcessData(0);
            // On the UDP master, the SCM function block reports this device ID and sits on port
            // 11.
            Assert.Equal(0xA0002, util.GetVirtualFunktionsBlockDeviceID());
            Assert.Equal(11, util.GetVirtualFunktionsBlockPort());
            // GetIOLMasterInfo returns text lines, one of which names the master's address.
            Assert.Contains(master.GetIOLMasterInfo(), line => line.Contains("10.0.0.5"));

            // DMS: a record read by its subindexes, one of them written through its subindex.
            Device dms = LoadIodd(E_DEVICE_PROFILES.DMS, 4);
            Assert.Equal((byte)1, util.GetISDUVariable("V_AnalogGain", dms).value);
            // The record is read whole and split into RecodrItems, here 1000 and 500.
            _PARAMETERS.ST_ISDU_OBJ parameter = util.GetISDUVariable("V_SSC11Parameter", dms);
            Assert.Equal(new object[] { 1000, 500 }, parameter.RecodrItems.Select(r => (object)r.value).ToArray());
            byte[] sp2 = { 0, 0, 0x02, 0xBC };
            // Subindex 2 addresses the record's second item alone: 0x02BC is 700, sent as four
            // bytes with the most significant first.
            Assert.Equal(0, util.IOLINK_WritePortIsdu(4, parameter.i_index, 2, ref sp2));
            // With the UNKNOWN type the raw record comes back as hex: 0x3E8 (1000) is unchanged,
            // and 0x2BC (700) has replaced 500.
            Assert.Equal("000003E8000002BC", util.IOLINK_ReadIsdu(4, parameter.i_index, 0, E_DATA_TYPE.UNKNOWN));
            Assert.Equal(700, util.GetISDUVariable("V_SSC11Parameter", dms).RecodrItems[1].value);
        }

        [Fact]
        public void Several_udp_masters_are_listed_and_the_selected_one_is_scanned()
        {
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            Environment.SetEnvironmentVariable("IOLINK_SIM_UDP_MASTERS", "2");
            // With two masters answering, TryToConnect leaves the choice open: the list holds both
            // addresses and no ports are counted yet.
            master.TryToConnect();
            Assert.Equal(new[] { "UDP master ip: 10.0.0.5", "UDP master ip: 10.0.0.6" }, master.GetFoundMastersList());
            Assert.Equal(0, master.Port_Counter);

            Assert.True(master.SetSelectedMaster(1));
            AssertDevicesFound(2);
        }

        [Fact]
        public void Unplugged_device_is_reported_lost_and_found_again()
        {
            // dataFile is read before the variable is changed. Everything from the first "\ndevice
            // " line on is kept, so the temporary file reuses the device definitions under a new
            // port list.
            string text = File.ReadAllText(dataFile);
            string devices = text.Substring(text.IndexOf("\ndevice ", StringComparison.Ordinal));
            string file = Path.Combine(Path.GetTempPath(), "iolink_sim_unplug.txt");
            // Each "port N NAME" line puts a device on a port of the USB master; a "-" in place of
            // the name, as in the later rewrite, leaves the port empty.
            File.WriteAllText(file, "master usb\nport 0 GRIPPER_ADV\nport 1 GRIPPER_BASIC\n" + devices);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", file);
            var events = new List<(E_IOL_COMMUNICATION_ERROR, int)>();
            IoLinkMasterCommonClass.EventCommunicationEvent handler = (e, port) => events.Add((e, port));
            master.TryToConnect();
            // The handler is attached after TryToConnect, so only events raised by the later reads
            // are recorded.
            master.onMasterCommunicationEvent += handler;
            try
            {
                AssertDevicesFound(2);

                File.WriteAllText(file, "master usb\nport 0 GRIPPER_ADV\nport 1 -\n" + devices);
                // Each rewrite moves the write time further ahead (5 s, then 10 s), so every
                // rewrite counts as newer than the one before, even within one second.
                File.SetLastWriteTime(file, DateTime.Now.AddSeconds(5));
                // Reading the inputs of port 1 runs into the empty port and raises
                // port_connection_lost for port 1.
                util.IOLINK_ReadPortInputs(1);
                Assert.Contains((E_IOL_COMMUNICATION_ERROR.port_connection_lost, 1), events);
                Assert.Equal(E_DEVICE_STATE.LOST_CONNECTION, util.IOLINK_GetPortDeviceState(1));
                // A failed ISDU read returns the text "Read Error" in place of a value.
                Assert.Equal("Read Error", util.IOLINK_ReadIsdu(1, (int)Isdu_Adressen.ProductID, 0, E_DATA_TYPE.STRING));

                File.WriteAllText(file, "master usb\nport 0 GRIPPER_ADV\nport 1 GRIPPER_BASIC\n" + devices);
                File.SetLastWriteTime(file, DateTime.Now.AddSeconds(10));
                // Back while only the outputs are read: that read reports it connected.
                Assert.Equal(E_IOLINK_MASTER_STATS.e_port_lost_connection, master.State);
                // outputs starts null and is passed by ref. With the device back, the state stays
                // lost until the outputs are read, and these reads return it to e_state_ok.
                byte[] outputs = null;
                util.IOLINK_ReadPortOutputs(1, ref outputs);
                util.IOLINK_ReadPortOutputs(1, ref outputs);
                Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.State);
                // After reconnecting, both ports pass the full device check again.
                AssertDevicesFound(2);
            }
            finally
            {
                // Unsubscribed in finally, so the singleton master stops calling into this test
                // even when an assert fails.
                master.onMasterCommunicationEvent -= handler;
                File.Delete(file);
            }
        }

        [Fact]
        public void Isdu_bytes_convert_most_significant_first_and_record_items_are_cut_by_bit_offset()
        {
            // ISDU bytes are big-endian: 0x12, 0x34 is 0x1234 = 4660.
            Assert.Equal("4660", DatatypeConverter.ConvertByteArrayOfStringOfType(new byte[] { 0x12, 0x34 }, E_DATA_TYPE.UINT16));
            // 0xFFFE read as a signed 16-bit value is -2.
            Assert.Equal("-2", DatatypeConverter.ConvertByteArrayOfStringOfType(new byte[] { 0xFF, 0xFE }, E_DATA_TYPE.INT16));
            // 0x3FC00000 is the IEEE 754 single for 1.5; it is compared through ToString, so the
            // decimal separator follows the current culture.
            Assert.Equal(1.5f.ToString(), DatatypeConverter.ConvertByteArrayOfStringOfType(new byte[] { 0x3F, 0xC0, 0, 0 }, E_DATA_TYPE.FLOAT));
            // UNKNOWN gives the bytes as upper-case hex, two digits each.
            Assert.Equal("0AFF", DatatypeConverter.ConvertByteArrayOfStringOfType(new byte[] { 0x0A, 0xFF }, E_DATA_TYPE.UNKNOWN));
            // The type can also be given by name; a 1 read as BOOL gives "True".
            Assert.Equal("True", DatatypeConverter.ConvertByteArrayOfStringOfType(new byte[] { 1 }, "BOOL"));

            // Numbers come back in host order; the views reverse them before writing.
            Assert.Equal(BitConverter.GetBytes((ushort)4660), DatatypeConverter.ConvertToByteArray("4660", E_DATA_TYPE.UINT16));
            // 70000 exceeds 65535, the UINT16 maximum, so no bytes are produced.
            Assert.Null(DatatypeConverter.ConvertToByteArray("70000", E_DATA_TYPE.UINT16));
            // The failed-read text converts to null rather than throwing.
            Assert.Null(DatatypeConverter.ConvertToSystemType("Read Error", E_DATA_TYPE.UINT8));
            Assert.IsType<ushort>(DatatypeConverter.ConvertToSystemType("500", E_DATA_TYPE.UINT16));
            // IODD type names combined with a bit length map to the sized enum: UIntegerT with 16
            // bits is UINT16.
            Assert.Equal(E_DATA_TYPE.UINT16, DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum("UIntegerT", 16));
            Assert.Equal(E_DATA_TYPE.INT32, DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum("IntegerT", 32));
            // A datatype name that is not a plain type name maps to UNKNOWN.
            Assert.Equal(E_DATA_TYPE.UNKNOWN, DatatypeConverter.RevertEnumDataType("DT_Profile_Set"));

            // Bit offsets count from the lowest bit of the last byte: bits 0-7 are 'b', 8-15 are
            // 'a', 16-23 are 0xFF, 24-39 are 0x34 and 0x12, and bit 40 is the lowest bit of the
            // first byte.
            byte[] record = { 0x01, 0x12, 0x34, 0xFF, (byte)'a', (byte)'b' };
            // Offset 24 with 16 bits takes 0x12, 0x34, which is 4660.
            Assert.Equal("4660", DatatypeConverter.GetValueOfTypeFromRaw(record, "UIntegerT", 24, 16, null, null));
            // Offset 16 with 8 bits takes 0xFF, which is -1 as a signed value.
            Assert.Equal("-1", DatatypeConverter.GetValueOfTypeFromRaw(record, "IntegerT", 16, 8, null, null));
            // For StringT the length counts bytes: two bytes from offset 0 give "ab".
            Assert.Equal("ab", DatatypeConverter.GetValueOfTypeFromRaw(record, "StringT", 0, 2, null, null));
            // Bit 40 is the lowest bit of 0x01, so the result is True.
            Assert.Equal("True", DatatypeConverter.GetValueOfTypeFromRaw(record, "BooleanT", 40, 1, null, null));
        }

        [Fact]
        public void Direct_parameter_page_1_gives_ids_and_process_data_lengths_in_bytes()
        {
            // The byte layout follows IO-Link direct parameter page 1: the revision is at byte 4,
            // the input and output process data descriptors at bytes 5 and 6, the vendor ID at
            // bytes 7-8, and the 24-bit device ID at bytes 9-11, most significant first.
            var page = new clsTMGIOLUDPIF20.clsPort.clsDirectParameterPage1
            {
                Bytes = new byte[] { 0, 0, 0x1E, 1, 0x11, 0x40 | 0x10, 0x80 | 15, 0x03, 0x44, 0x04, 0x00, 0x01, 0, 0, 0, 0 }
            };
            Assert.Equal(0x344u, page.VendorId());
            Assert.Equal(0x040001u, page.DeviceId());
            Assert.Equal(0x11, page.RevisionId());
            Assert.Equal(2u, page.PDInLength());      // 16 bits
            Assert.Equal(16u, page.PDOutLength());    // byte count 15 + 1
            Assert.True(page.SIOModeSupported());
            // 0x08 clears the SIO flag and gives 8 bits, one byte.
            page.Bytes[5] = 0x08;
            Assert.Equal(1u, page.PDInLength());
            Assert.False(page.SIOModeSupported());
        }

        [Fact]
        public void Master_errors_map_to_the_communication_events_the_main_window_handles()
        {
            // The ports are built without a master (null) only to call Error_Getway, which turns a
            // master error code into a communication event.
            var udp = new TMG_UDP_IolinkPort(null, 0);
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.no_error, udp.Error_Getway((int)clsTMGIOLUDPIF20.eError.None));
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.port_connection_lost, udp.Error_Getway((int)clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_IOL_CONNECTION_LOST));
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.error_uart_timeout, udp.Error_Getway((int)clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_IOL_UART_TIMEOUT));
            // A plain disconnect maps to the general error, not to port_connection_lost.
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.error, udp.Error_Getway((int)clsTMGIOLUDPIF20.eError.ERR_PORT_SYNC_DISCON));
            // Codes without their own entry fall to unknown_error.
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.unknown_error, udp.Error_Getway((int)clsTMGIOLUDPIF20.eError.UNKNOWN));

            var usb = new TMG_USB_IolinkPort(null, 0);
            // On the USB port, code 0 means no error.
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.no_error, usb.Error_Getway(0));
            Assert.Equal(E_IOL_COMMUNICATION_ERROR.port_connection_lost, usb.Error_Getway((int)TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20.eError.CONNECTION_LOST));

            // Known write error codes print their name followed by the code in hex in parentheses;
            // other codes print "Undefinded error" with the decimal code.
            Assert.Equal("Index_not_available (8011)", IoLinkMasterCommonClass.TransformWriteErrorToString(0x8011));
            Assert.Equal("Undefinded error 5", IoLinkMasterCommonClass.TransformWriteErrorToString(5));
        }
    }
}
