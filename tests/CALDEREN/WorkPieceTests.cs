/*
 * Tests the work-piece administration page and the SCM mapping table against simulated IO-Link
 * masters. Each test connects the master, builds Device objects from port identity and ISDU reads
 * (CreateDevice) and binds the gripper into the wizard interface. It then shows a
 * WorkPieceAdministration in a real Form and clicks its buttons by control name, pumping the
 * message loop so the handlers run. Modal dialogs are answered by a WinForms timer that is started
 * before the click that opens them. Dispose detaches the wizard handlers, destroys the master and
 * clears the USB switch, because these objects come from GetInstance rather than being built per
 * test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Constants;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using CALDEREN.WorkPieceAdmin;
using Xunit;

namespace Tests.CALDEREN
{
    // Work pieces and the SCM mapping table on the IO-Link stand-ins (stubs/TMGIOLUDPIF20): the
    // SCM function block FB2 sits on port 11 of the UDP master, the advanced gripper on port 0.
    public class WorkPieceTests : IDisposable
    {
        /// <summary>
        /// Used both to build the SCM device in ConnectUdp and for the raw ISDU read in the
        /// production-profile test.
        /// </summary>
        private const int ScmPort = 11;
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        private readonly WizardInterface wi = WizardInterface.GetInstance();
        private readonly SmartComModulInterface scm = SmartComModulInterface.GetInstance();
        private readonly Gripper_Interface gripper = Gripper_Interface.GetInstance();
        /// <summary>
        /// The handlers are kept in fields so that Dispose can unsubscribe the same delegate
        /// instances; a new lambda written in Dispose would not match and -= would remove nothing.
        /// </summary>
        private readonly WizardInterface.EventSomethigChanged onGetStatus;
        private readonly WizardInterface.EventGetObject onGetWorkPiece;
        /// <summary>
        /// Holds the only window shown at a time: ShowAdministration disposes the previous one
        /// before creating the next, and Dispose disposes the last.
        /// </summary>
        private Form form;

        // The main window's answers to the wizard interface's work-piece requests
        // (onGetWorkPiecesStatus, OnGetWorkPiece) for the gripper as the active device.
        public WorkPieceTests()
        {
            // The gripper's work-piece states are refreshed first and the wizard is notified
            // afterwards, so the wizard reads the updated states.
            onGetStatus = (a, b) => { gripper.GetWorkPiecesStatus(); wi.NewWorkPiecesStatus(); };
            // C# requires every parameter of a lambda to be explicitly typed once one of them is
            // an out parameter, so int is written here.
            onGetWorkPiece = (int number, out object wp) => wp = gripper.ReadWorkPiece(number);
        }

        public void Dispose()
        {
            // The null-conditional is needed because the ejector and mapping-table tests never
            // show a form.
            form?.Dispose();
            wi.onGetWorkPiecesStatusEvent -= onGetStatus;
            wi.OnGetWorkPiece -= onGetWorkPiece;
            master.Destroy();
            // Resetting the switch lets the next test that only calls TryToConnect get the default
            // master, which the USB gripper test relies on.
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
        }

        // What the main window does for a device it finds (GetIoMasterDeviceInfo, LoadDeviceIODD).
        private Device CreateDevice(E_DEVICE_PROFILES profile, E_DEVICE_TYPES type, int port)
        {
            // The port goes both to the constructor and to MasterPort; the reads below take it
            // from the parameter, not from the device.
            Device dev = new Device(profile, port) { DeviceType = type, MasterPort = port };
            util.IOLINK_ReadPortMode(port, false);
            dev.info.gi_DeviceID = master.GetPortDeviceId(port);
            dev.info.gi_VendorID = master.GetPortDeviceVendorId(port);
            dev.info.gi_RevisionId = master.GetPortDeviceRevisionId(port);
            dev.info.gi_DeviceFamilyID = DeviceInterfaceUtility.GetDeviceFamily(dev.info.gi_DeviceID);
            // ISDU strings arrive at fixed length padded with NULs, so each one is trimmed before
            // it is stored in the device info.
            dev.info.gs_ProductID = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ProductID, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.info.gs_ProductName = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ProductName, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.info.gi_SerialNumber = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.SerialNumber, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.info.gs_AppSpecTag = util.IOLINK_ReadIsdu(port, (int)Isdu_Adressen.ApplicationSpecificTag, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            // The IODD file name is looked up synchronously through .Result. The product ID read
            // above is passed along, so the ISDU reads must come before this call.
            dev._iodd.load_device_iodd_data(dev, dev._iodd.GetIoddFileName(dev, false).Result, dev.info.gs_ProductID);
            return dev;
        }

        // The UDP master with the SCM as the main window hands it to the SCM interface.
        private void ConnectUdp()
        {
            // The variable is set before TryToConnect so that the connect uses the UDP master,
            // whose port 11 carries the SCM function block.
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            // The SCM is initialized as a virtual function-block device with the identity read
            // from ScmPort.
            scm.InititializeDevice(CreateDevice(E_DEVICE_PROFILES.VIRTUELE_FBLOCK, E_DEVICE_TYPES.VIRTUAL_SCM_FB, ScmPort));
        }

        // The gripper on port 0 as the active device, as the main window binds it.
        private void BindGripper()
        {
            gripper.Inititialize(CreateDevice(E_DEVICE_PROFILES.ADVANCED_GRIPPING, E_DEVICE_TYPES.GRIPPER, 0));
            // The master type is copied from the connected master, so a connect (ConnectUdp or
            // TryToConnect) must run before BindGripper.
            wi.MasterType = master.MasterType;
            wi.actDevInterface = gripper;
            wi.onGetWorkPiecesStatusEvent += onGetStatus;
            // Each test calls BindGripper once; a second call would subscribe the handlers twice,
            // and Dispose removes only one of each.
            wi.OnGetWorkPiece += onGetWorkPiece;
        }

        // The expert view's work-piece page, shown; the expert view closes it after a save.
        private WorkPieceAdministration ShowAdministration(int slots, WorkPieceAdministration.WorkPieceAdministrationCallBack closed = null)
        {
            // The slot count decides which btn_N buttons exist (15 for the SCM, 32 for the USB
            // gripper). The callback is what the expert view runs after a save; the first test
            // uses it to set its closed flag.
            var admin = new WorkPieceAdministration(slots, closed, E_HMI_VIEWMODES.expert) { Dock = DockStyle.Fill };
            form?.Dispose();
            form = new Form { Size = new Size(940, 640) };
            form.Controls.Add(admin);
            form.Show();
            // Pumping gives the page time to lay out and load its slot data before the test looks
            // up controls.
            Pump(300);
            return admin;
        }

        private static void Pump(int ms)
        {
            // Busy-waits for about ms milliseconds while calling DoEvents every 10 ms, so
            // Pump(100) runs about ten iterations. WinForms timer ticks, including those set up in
            // WhenShown, are handled inside this loop.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        /// <summary>
        /// Searches all descendants. Single throws when the name is missing or appears twice, so a
        /// renamed or duplicated control fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            // The wait lets the click's follow-up work and any pending dialog timer run before the
            // next assertion.
            Pump(100);
        }

        // The value the grid shows for the selected slot ("in work piece" column) of a row; texts
        // come from the SCM as fixed-length strings padded with NULs.
        private static string InWorkPiece(Control admin, string name) =>
            Find<Control>(admin, "value_ToSave_" + name).Parent.Controls["lblInWpValue"].Text.TrimEnd('\0');

        // Answers the next modal dialog as a user would: the action runs once the dialog is shown.
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            // The timer polls every 100 ms on the UI thread, so it also ticks inside the message
            // loop of a modal dialog and can act on it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Nothing happens until a visible form of type T exists; hidden or already closed
                // instances are ignored.
                if (dialog == null) return;
                // The timer is disposed before the answer runs, so the action runs only once even
                // if the dialog stays open across further ticks.
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void Scm_work_piece_is_saved_from_the_pdu_with_its_comment_read_back_and_deleted()
        {
            ConnectUdp();
            BindGripper();
            // These values go into slot 3 by the save below and are read back from the reopened
            // page.
            gripper.SetTechPositionChanged(1234);
            gripper.SetGrippingForceChanged(60);
            bool closed = false;
            WorkPieceAdministration admin = ShowAdministration(15, () => closed = true);
            // Delete is visible here because the gripper sits behind the SCM of a UDP master; the
            // USB test expects it hidden.
            Assert.True(Find<Control>(admin, "btnDeleteWpAdmin").Visible);

            Click(admin, "btn_3");
            Find<TexBoxEx>(admin, "value_ToSave_comment").Text = "cell 3";
            Click(admin, "btnSaveToWorkPiece");
            Assert.True(closed);

            // Opened again: the slot shows what was saved.
            admin = ShowAdministration(15);
            Click(admin, "btn_3");
            Assert.Equal("1234", InWorkPiece(admin, "teach_position"));
            Assert.Equal("60", InWorkPiece(admin, "grasping_power"));
            Assert.Equal("cell 3", InWorkPiece(admin, "comment"));
            // Slot button btn_3 and workPieceStates[3] address the same work piece, so the buttons
            // are numbered like the state indexes.
            Assert.Equal(E_WP_STATE.writen, gripper.workPieceStates[3].Busy);
            Assert.Equal(LayoutConstants.clrOK, Find<ButtonWithLable>(admin, "btn_3").BorderColor);
            Assert.True(Find<Control>(admin, "btnLoadFromWp").Visible);

            // Once the gripper carries another application tag the work piece is another device's:
            // shown without its values, not offered for loading.
            gripper.WriteAppSpecificTag("cell 9");
            admin = ShowAdministration(15);
            Click(admin, "btn_3");
            // The tag is changed again only after the page has rendered slot 3, so the checks
            // below still see the view built for "cell 9".
            gripper.WriteAppSpecificTag("***");
            Assert.Equal(LayoutConstants.clrWarning, Find<ButtonWithLable>(admin, "btn_3").BorderColor);
            Assert.False(Find<Control>(admin, "value_ToSave_teach_position").Parent.Controls["lblInWpValue"].Visible);
            Assert.False(Find<Control>(admin, "btnLoadFromWp").Visible);

            // Deleting frees the slot; the border falls back to the standard colour and loading is
            // no longer offered.
            Click(admin, "btnDeleteWpAdmin");
            Assert.Equal(E_WP_STATE.free, gripper.workPieceStates[3].Busy);
            Assert.Equal(LayoutConstants.clrStandart, Find<ButtonWithLable>(admin, "btn_3").BorderColor);
            Assert.False(Find<Control>(admin, "btnLoadFromWp").Visible);
        }

        [Fact]
        public void Device_work_piece_is_saved_on_the_usb_gripper_and_loaded_into_the_pdu_with_acquire()
        {
            // Without ConnectUdp the USB switch stays unset, so the default master is connected
            // and no SCM is involved.
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            BindGripper();
            gripper.DeviceModeChanged(60, 0);
            gripper.SetTechPositionChanged(1500);
            gripper.SetGrippingForceChanged(40);
            // The no-op callback is passed so the page runs in the same mode as with a real close
            // handler.
            WorkPieceAdministration admin = ShowAdministration(32, () => { });
            // Delete, export and import are offered for the SCM of a UDP master only.
            Assert.False(Find<Control>(admin, "btnDeleteWpAdmin").Visible);
            Click(admin, "btn_4");
            Click(admin, "btnSaveToWorkPiece");

            admin = ShowAdministration(32);
            Click(admin, "btn_4");
            Assert.Equal("1500", InWorkPiece(admin, "teach_position"));
            Assert.Equal("40", InWorkPiece(admin, "grasping_power"));
            Assert.Equal(LayoutConstants.clrOK, Find<ButtonWithLable>(admin, "btn_4").BorderColor);

            gripper.SetTechPositionChanged(100);
            gripper.SetGrippingForceChanged(10);
            Click(admin, "btnLoadFromWp");
            // The outputs of port 0 are read raw after the load, to check what the gripper was
            // commanded.
            byte[] outputs = new byte[16];
            util.IOLINK_ReadPortOutputs(0, ref outputs);
            // acquire (control word 1), force, teach position as in the work piece
            Assert.Equal(new byte[] { 0, 1 }, outputs.Take(2).ToArray());
            Assert.Equal(40, outputs[6]);
            // The teach position is stored big-endian in bytes 12 and 13: 1500 is 0x05DC, so the
            // bytes are 5 and 220. The values 100 and 10 set before the load must have been
            // replaced by the work piece's 1500 and 40.
            Assert.Equal(new byte[] { 1500 >> 8, 1500 & 0xFF }, outputs.Skip(12).Take(2).ToArray());
        }

        [Fact]
        public void Scm_work_pieces_are_exported_to_a_file_and_imported_back_from_the_file_picked_in_the_dialog()
        {
            ConnectUdp();
            BindGripper();
            gripper.SetTechPositionChanged(777);
            gripper.strComment = "to export";
            // Slot 5 is filled through the interface directly, without the page, before the page
            // is shown.
            gripper.SaveToWorkPiece(5);
            WorkPieceAdministration admin = ShowAdministration(15);
            string folder = Path.GetFullPath("c:/Temp/Pelvetix_Group/WorkPieces");
            // The folder's files are listed before the export, so the new file can be found as the
            // difference.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];

            string result = null;
            // The message text is captured so that, if no file appears, the assertion below
            // reports what the page said.
            WhenShown<MessageBoxDialog>(box => { result = Find<Control>(box, "lblMessageText").Text; Click(box, "btnOk"); });
            Click(admin, "btnExportToFile");
            // SingleOrDefault gives null when no new file appeared and throws when more than one
            // did.
            string file = Directory.GetFiles(folder).Except(before).SingleOrDefault();
            Assert.True(file != null, result);
            Assert.EndsWith("_SCM_WPs.xml", file);
            // The export is expected to name the work piece by port and slot, here port 0 and slot
            // 5.
            Assert.Contains("V_Port0_Workpiece5", File.ReadAllText(file));

            Click(admin, "btn_5");
            // Slot 5 is deleted so that the import below has to restore it.
            Click(admin, "btnDeleteWpAdmin");
            Assert.Equal(E_WP_STATE.free, gripper.workPieceStates[5].Busy);

            WhenShown<WorkPieceImportDialog>(dialog =>
            {
                ListBox files = Find<ListBox>(dialog, "listBoxFiles");
                // The list entry is matched by file name. FindIndex gives -1 if the file is
                // missing, which leaves nothing selected.
                files.SelectedIndex = files.Items.Cast<string>().ToList().FindIndex(f => f.EndsWith(Path.GetFileName(file)));
                Click(dialog, "btnImport");
            });
            Click(admin, "btnImportFromFile");
            Assert.Equal(E_WP_STATE.writen, gripper.workPieceStates[5].Busy);
            Assert.Equal("777", InWorkPiece(admin, "teach_position"));
            Assert.Equal("to export", InWorkPiece(admin, "comment"));
        }

        [Fact]
        public void Ejector_work_piece_is_exported_and_imported_back_with_its_settings()
        {
            // The ejector on the SCM's first port.
            string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
            // The "N" format gives 32 hex digits without hyphens, so parallel runs do not share a
            // simulation file.
            string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_ejector_" + Guid.NewGuid().ToString("N") + ".txt");
            // The copy of the simulation data has port 0's device line switched from the advanced
            // gripper to an ejector.
            File.WriteAllText(simFile, File.ReadAllText(dataFile).Replace("IOLM-SIM-1\nport 0 GRIPPER_ADV\n", "IOLM-SIM-1\nport 0 EJECTOR\n"));
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
            try
            {
                ConnectUdp();
                Recb_Interface recb = Recb_Interface.GetInstance();
                recb.Inititialize(CreateDevice(E_DEVICE_PROFILES.RECB_1C, E_DEVICE_TYPES.RECB, 0));
                // The first ejector's reset point is set to 160; after the round trip it is read
                // back through profEjectors[0].
                recb.SetResetPointRP1(0, 160);
                recb.SaveToWorkPiece(5);
                string folder = Path.GetFullPath("c:/Temp/Pelvetix_Group/WorkPieces");
                string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
                // Export and import run through WorkPieceExportImport directly; only the import's
                // file picker needs the timer.
                new WorkPieceExportImport().ExportAllSettings();
                string file = Directory.GetFiles(folder).Except(before).Single();
                recb.DeleteWorkPiece(5);
                // ReadWorkPiece returns object, so dynamic is used to reach u8_Busy, which is then
                // cast to the state enum.
                Assert.Equal(E_WP_STATE.free, (E_WP_STATE)((dynamic)recb.ReadWorkPiece(5)).u8_Busy);

                WhenShown<WorkPieceImportDialog>(dialog =>
                {
                    ListBox files = Find<ListBox>(dialog, "listBoxFiles");
                    files.SelectedIndex = files.Items.Cast<string>().ToList().FindIndex(f => f.EndsWith(Path.GetFileName(file)));
                    Click(dialog, "btnImport");
                });
                new WorkPieceExportImport().ImportAllSettings();
                dynamic wp = recb.ReadWorkPiece(5);
                Assert.Equal(E_WP_STATE.writen, (E_WP_STATE)wp.u8_Busy);
                Assert.Equal(160, (int)wp.profEjectors[0].resetPointRP1);
            }
            finally
            {
                // The finally block resets the ejector interface, restores the original simulation
                // file and removes the temporary copy even when an assertion fails.
                Recb_Interface.GetInstance().ResetInterface();
                Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
                File.Delete(simFile);
            }
        }

        [Fact]
        public void Production_profile_two_puts_its_work_pieces_into_the_scm_for_both_ports()
        {
            ConnectUdp();
            BindGripper();
            // The profile's work pieces carry the tag "***": they belong to a gripper without a tag.
            gripper.WriteAppSpecificTag(string.Empty);
            // As the main window answers the SCM's request (service view: load profile 2).
            SmartComModulInterface.EventSomethigChanged import = n => new WorkPieceExportImport().ImportProductionProfile(n);
            // The handler forwards the profile number to the importer, as the main window does
            // when the SCM asks for a profile.
            scm.onImportProductionProfileEvent += import;
            try
            {
                scm.ImportProductionProfile(1);
            }
            finally
            {
                // The handler is detached in finally even if the import throws, because scm is not
                // created per test.
                scm.onImportProductionProfileEvent -= import;
            }

            dynamic wp = gripper.ReadWorkPiece(1);
            Assert.Equal(E_WP_STATE.writen, (E_WP_STATE)wp.u8_Busy);
            Assert.Equal(1000, (int)wp.u16_TeachPosition);
            // The comment is a fixed-length string padded with NULs, so it is trimmed before
            // comparing.
            Assert.Equal("Production profile", ((string)wp.strComment).TrimEnd('\0'));
            // The basic gripper's work piece on the SCM's second port.
            Assert.Equal("1", util.IOLINK_ReadIsdu(ScmPort, 4129, 2, E_DATA_TYPE.UINT8));
        }

        [Fact]
        public void Import_refuses_a_file_of_another_function_block_and_reports_a_missing_profile()
        {
            ConnectUdp();
            BindGripper();
            string folder = "c:/Temp/Pelvetix_Group/WorkPieces/";
            // A product-profile file is copied under an SCM export file name, with overwrite
            // allowed, so that it appears in the import dialog's list.
            File.Copy(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Pelvetix_Group/ZG_IO_LINK_HMI/Product profiles/Profile One.xml"), folder + "fb1_SCM_WPs.xml", true);
            // The import reports its results through onResultOfImport, and the texts are collected
            // in the order the calls below produce them.
            var messages = new System.Collections.Generic.List<string>();
            var import = new WorkPieceExportImport();
            import.onResultOfImport += (title, text) => messages.Add(text);

            WhenShown<WorkPieceImportDialog>(dialog =>
            {
                ListBox files = Find<ListBox>(dialog, "listBoxFiles");
                files.SelectedIndex = files.Items.Cast<string>().ToList().FindIndex(f => f.EndsWith("fb1_SCM_WPs.xml"));
                Click(dialog, "btnImport");
            });
            import.ImportAllSettings();
            import.ImportProductionProfile(2);

            // The first message comes from the file import and the second from the request for
            // profile 2.
            Assert.Contains("contain no Workpieces for SCM_FB_02", messages[0]);
            // The expected text keeps its double space exactly as the importer reports it.
            Assert.Equal("No Product profile  found", messages[1]);
            File.Delete(folder + "fb1_SCM_WPs.xml");
        }

        [Fact]
        public void Scm_mapping_table_is_read_compared_with_the_programs_table_and_written()
        {
            ConnectUdp();
            // The SCM holds an older table, with the grippers only (as the simulated SCM starts).
            MappingTableScm_FB2.SchemaMappingTable shipped = MappingTableScm_FB2.ReadTablesFromFile().tables_scm[0];
            // Items 0 and 1 are kept and every other item is replaced by an empty item that
            // carries only its index as id, so the table keeps its length but differs from the
            // shipped one.
            MappingTableScm_FB2.WriteMappingTableIntoScmFb2(new MappingTableScm_FB2.SchemaMappingTable
            {
                tableItem = shipped.tableItem.Select((item, i) => i < 2 ? item : new MappingTableScm_FB2.SchemaMappingTableItem { tableItemId = (uint)i }).ToArray()
            });
            // As the main window checks the table: the program's table for the SCM's firmware.
            scm.mappingTable = null;
            scm.LoadMappingTable();
            // The last two characters of the firmware revision are dropped, so a revision of
            // length n is matched by its first n-2 characters.
            string firmware = scm.FW_Revision.Substring(0, scm.FW_Revision.Length - 2);
            // When several tables list a compatible firmware, the last one in the file is taken.
            MappingTableScm_FB2.SchemaMappingTable program = MappingTableScm_FB2.ReadTablesFromFile().tables_scm
                .Last(t => t.compatibleFirmwareVersions.Any(v => v.Contains(firmware)));
            Assert.Equal(30, scm.mappingTable.tableItem.Length);
            Assert.False(MappingTableScm_FB2.IsMappingTableEquals(program.tableItem, scm.mappingTable.tableItem));

            // The write is expected to return 0 when it succeeds.
            Assert.Equal(0, MappingTableScm_FB2.WriteMappingTableIntoScmFb2(program));
            // The table is read back from the device, so the comparison checks what the SCM
            // actually holds.
            MappingTableScm_FB2.SchemaMappingTable onScm = MappingTableScm_FB2.ReadMappingTableFromScmFb2(scm.GetDevice());
            Assert.True(MappingTableScm_FB2.IsMappingTableEquals(program.tableItem, onScm.tableItem));
            // The lookup matches device ID, vendor and process data length; 16 is the gripper's
            // entry in the table.
            MappingTableScm_FB2.SchemaMappingTableItem gripperItem = MappingTableScm_FB2.SearchDeviceMappingInTabelle(
                (uint)E_DEVICE.GEH6000, (uint)E_VENDORS.PELVETIX, onScm, 16);
            Assert.Equal(E_STATEMACHINE_TYPES.advanced, gripperItem.type);
            // A device whose process data length differs is not the one the table names.
            Assert.Null(MappingTableScm_FB2.SearchDeviceMappingInTabelle((uint)E_DEVICE.GEH6000, (uint)E_VENDORS.PELVETIX, onScm, 8));
        }
    }
}
