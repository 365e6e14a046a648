using System;
using System.Linq;
using CALDEREN;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.WorkPieceAdmin;
using Xunit;

namespace Tests.CALDEREN
{
    // Work pieces and the SCM mapping table on the IO-Link stand-ins (stubs/TMGIOLUDPIF20): the
    // SCM function block FB2 sits on port 11 of the UDP master.
    public class WorkPieceTests : IDisposable
    {
        private const int ScmPort = 11;
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();

        public void Dispose()
        {
            master.Destroy();
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
        }

        private void ConnectUdp()
        {
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
        }

        // What the main window does for a device it finds (GetIoMasterDeviceInfo, LoadDeviceIODD).
        private Device CreateDevice(E_DEVICE_PROFILES profile, E_DEVICE_TYPES type, int port)
        {
            Device dev = new Device(profile, port) { DeviceType = type, MasterPort = port };
            dev.info.gi_DeviceID = master.GetPortDeviceId(port);
            dev.info.gi_VendorID = master.GetPortDeviceVendorId(port);
            dev.info.gi_RevisionId = master.GetPortDeviceRevisionId(port);
            dev.info.gi_DeviceFamilyID = DeviceInterfaceUtility.GetDeviceFamily(dev.info.gi_DeviceID);
            dev.info.gs_ProductID = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ProductID, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.info.gs_ProductName = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ProductName, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.info.gi_SerialNumber = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.SerialNumber, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.info.gs_AppSpecTag = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ApplicationSpecificTag, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev._iodd.load_device_iodd_data(dev, dev._iodd.GetIoddFileName(dev, false).Result, dev.info.gs_ProductID);
            return dev;
        }

        [Fact]
        public void Scm_mapping_table_is_read_compared_with_the_programs_table_and_written()
        {
            ConnectUdp();
            Device scm = CreateDevice(E_DEVICE_PROFILES.VIRTUELE_FBLOCK, E_DEVICE_TYPES.VIRTUAL_SCM_FB, ScmPort);
            // As the main window picks the program's table: by the SCM's firmware revision.
            string firmware = util.IOLINK_ReadIsdu(ScmPort, (int)Isdu_Adressen.FirmwareRevision, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            MappingTableScm_FB2.SchemaMappingTable program = MappingTableScm_FB2.ReadTablesFromFile().tables_scm
                .Last(t => t.compatibleFirmwareVersions.Any(v => v.Contains(firmware.Substring(0, firmware.Length - 2))));

            MappingTableScm_FB2.SchemaMappingTable onScm = MappingTableScm_FB2.ReadMappingTableFromScmFb2(scm);
            Assert.Equal(30, onScm.tableItem.Length);
            Assert.False(MappingTableScm_FB2.IsMappingTableEquals(program.tableItem, onScm.tableItem));

            Assert.Equal(0, MappingTableScm_FB2.WriteMappingTableIntoScmFb2(program));
            onScm = MappingTableScm_FB2.ReadMappingTableFromScmFb2(scm);
            Assert.True(MappingTableScm_FB2.IsMappingTableEquals(program.tableItem, onScm.tableItem));
            MappingTableScm_FB2.SchemaMappingTableItem gripper = MappingTableScm_FB2.SearchDeviceMappingInTabelle(
                (uint)E_DEVICE.GEH6000, (uint)E_VENDORS.PELVETIX, onScm, 16);
            Assert.Equal(E_STATEMACHINE_TYPES.advanced, gripper.type);
            // A device whose process data length differs is not the one the table names.
            Assert.Null(MappingTableScm_FB2.SearchDeviceMappingInTabelle((uint)E_DEVICE.GEH6000, (uint)E_VENDORS.PELVETIX, onScm, 8));
        }
    }
}
