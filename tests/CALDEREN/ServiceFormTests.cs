/*
 * Tests the service form of the IO-Link window by opening it the way a user does (the Service
 * button, then the password dialog) and driving each panel against the simulated devices. Results
 * are checked by reading the devices directly through IoLinkMasterUtility, not by trusting the
 * form. One MainWindow fixture is shared by every test in the class and reopens the window only
 * after a test has closed it. Each test's Dispose closes the forms it left open and restores the
 * unchanged simulation file. Modal dialogs are answered by timers or TestLanguage.WhenShown
 * callbacks, and these are set up before the click that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Constants;
using CALDEREN.Crypt;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Permission;
using CALDEREN.Service;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.CALDEREN
{
    // The service form behind the service password, opened as the program opens it: the IO-Link
    // window (ZG_IO_LINK_HMI) on the first UDP master of the stand-in (port 0 gripper GEH6000,
    // 1 GEP5000, 4 DMS, 11 SCM FB2), its Service button, Password_DialogForm, PermissionClass and
    // onPermissionChange; then each panel driven on the simulated devices.
    public class ServiceFormTests : IClassFixture<ServiceFormTests.MainWindow>, IDisposable
    {
        // One IO-Link window for the tests; a test that closes it gets a new one for the next.
        public sealed class MainWindow : IDisposable
        {
            /// <summary>
            /// Null until the first Open, and disposed after Close; Open checks IsDisposed to
            /// decide whether a new window must be built.
            /// </summary>
            public ZG_IO_LINK_HMI zg;
            /// <summary>
            /// Read once when the fixture is created, before Sim points the variable at the copy;
            /// Dispose puts this value back.
            /// </summary>
            public readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
            /// <summary>
            /// The copy the window actually reads; each Sim call rewrites it.
            /// </summary>
            public readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_service.txt");
            /// <summary>
            /// Raised on every Sim call so each rewrite gets a later last-write time than the one
            /// before (now plus 1 s, then now plus 2 s, and so on), even when two writes fall
            /// within the same second.
            /// </summary>
            private int stamp;

            // The stand-in's data file, its first line from the first UDP master on that starts
            // as the given one replaced (e.g. "port 2 -" unplugs the pump).
            public void Sim(string start = null, string line = null)
            {
                // Always starts from the untouched data file, so an earlier replacement is
                // dropped; Sim() with no arguments restores the original content.
                List<string> text = File.ReadAllLines(dataFile).ToList();
                if (start != null)
                    text[text.FindIndex(text.FindIndex(l => l.StartsWith("master udp 10.0.0.5")), l => l.StartsWith(start))] = line;
                // The file is complete before the variable points at it, so the window never reads
                // a half-written copy.
                File.WriteAllLines(simFile, text);
                File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++stamp));
                Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
            }

            public ZG_IO_LINK_HMI Open()
            {
                // Reuses a live window, so most tests share the one connection and scan.
                if (zg != null && !zg.IsDisposed) return zg;
                // Cleared again in the fixture's Dispose.
                Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
                Sim();
                // The simulated SCM holds an older mapping table: the program's own is written (at
                // the first opening; the answer waits for no later test's dialog).
                Timer answer = TestLanguage.WhenShown<InputValue_DialogForm>(dialog => ((Button)dialog.AcceptButton).PerformClick());
                // Built only after the simulation file and both variables are set, because the
                // window reads them while it connects.
                zg = new ZG_IO_LINK_HMI();
                zg.Show();
                // Connected and every port scanned (the scan timer stops once the devices are listed).
                Assert.True(Wait(() => Field<List<global::CALDEREN.Description.Device>>(zg, "devices").Count == 13 && !Field<Timer>(zg, "tmr_ScanIoLinkPorts").Enabled, 30000));
                // A false condition turns Wait into a one-second pause that keeps the message loop
                // running, so events queued after the scan can finish.
                Wait(() => false, 1000);
                answer.Dispose();
                return zg;
            }

            public void Close()
            {
                if (zg == null || zg.IsDisposed) return;
                // Close raises the closing events (the last test relies on the service form
                // closing with this window); Dispose then frees the handles, so IsDisposed marks
                // the window for rebuilding.
                zg.Close();
                zg.Dispose();
                // Pumps the messages the close queued, so forms owned by the window are gone
                // before the next step.
                Application.DoEvents();
            }

            public void Dispose()
            {
                Close();
                // The service form left open and the password stay with the program's settings:
                // later tests start without them, as the program does.
                ProgrammSettingsUtility.GetInstance().ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
                // The same reset the last test uses before it reopens the window.
                PermissionClass.GetInstance().SetPermission(" ");
                Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
                // Hands the original data file back to the tests that run after this class.
                Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
                File.Delete(simFile);
            }
        }

        private readonly MainWindow main;
        private readonly ZG_IO_LINK_HMI zg;
        /// <summary>
        /// Reads and writes the devices directly, bypassing the form, so asserts see what really
        /// reached a device.
        /// </summary>
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        private readonly WizardInterface wi = WizardInterface.GetInstance();
        /// <summary>
        /// Port 11 carries the SCM on the simulated master.
        /// </summary>
        private const int ScmPort = 11;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each test and gets the
        /// shared window, or a new one if the previous test closed it.
        /// </summary>
        public ServiceFormTests(MainWindow main)
        {
            this.main = main;
            zg = main.Open();
        }

        public void Dispose()
        {
            // ToArray snapshots the open forms first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is ServiceForm || f is IoLToolKit).ToArray()) form.Close();
            Application.DoEvents();
            // Undoes any line a test replaced, such as an unplugged port or changed inputs.
            main.Sim();
        }

        private static T Field<T>(object o, string name)
        {
            // Looks only for non-public instance fields on the object's runtime type; a wrong name
            // gives a null FieldInfo and a NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static bool Wait(Func<bool> done, int ms = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 10 ms while pumping messages, so timers and dialogs on this thread keep
            // running.
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            // Tests the condition once more after the loop, so a condition that turns true exactly
            // at the deadline still counts.
            return done();
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            // Searches all nested controls; zero or more than one match throws, so a duplicated
            // name fails loudly.
            return (T)view.Controls.Find(name, true).Single();
        }

        private static bool Has(Control view, string name)
        {
            // Unlike Find, a missing control gives false instead of an exception.
            return view.Controls.Find(name, true).Length > 0;
        }

        private static void Click(Control view, string name)
        {
            Find<Button>(view, name).PerformClick();
            Application.DoEvents();
        }

        // The key as the user types it into the control (its KeyPress handlers run).
        private static void Type(Control control, string text, char key = '\r')
        {
            // Null keeps the current text and only sends the key.
            if (text != null) control.Text = text;
            // OnKeyPress is protected, so it is invoked through reflection; the default key '\r'
            // acts as Enter.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs(key) });
            Application.DoEvents();
        }

        // Answers the next modal form whose title is given (a message box) and returns its text.
        private static Func<string> Answer(string title)
        {
            string message = null;
            // Polls every 100 ms and keeps running until a visible form with exactly this title
            // appears.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
                if (box == null) return;
                // Disposed on the first match, so only one box is answered.
                timer.Dispose();
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Prefers the box's private msgbox_text field; a form without that field gives its
                // title instead.
                message = text != null ? (string)text.GetValue(box) : box.Text;
                box.Close();
            };
            timer.Start();
            // The closure reads whatever has been captured when it is called, so it returns null
            // until the box has been seen; call it only after the click that shows the box.
            return () => message;
        }

        // The Service button of the main view, the password typed into the dialog and OK.
        private ServiceForm Service(string password)
        {
            // Registered before the click, because the dialog is modal and the click does not
            // return until the dialog closes.
            TestLanguage.WhenShown<Password_DialogForm>(dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = password;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Click(zg, "btn_Service");
            Wait(() => false, 300);
            // Null when no service form opened, which is what a wrong password must give; two open
            // forms would throw.
            return Application.OpenForms.OfType<ServiceForm>().SingleOrDefault();
        }

        private string Isdu(int port, int index, int sub = 0)
        {
            // Trailing NUL characters are removed so the value compares with plain strings.
            return util.IOLINK_ReadIsdu(port, index, sub, E_DATA_TYPE.STRING).TrimEnd('\0');
        }

        // The main view's port selection (HMI_MainView.onActivateDevicePort).
        private void SelectPort(int port)
        {
            // Calls the window's private port handler, just as the port selection does.
            zg.GetType().GetMethod("onActivatePort", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zg, new object[] { port });
            // The result is not asserted; a port that never activates shows up in the test's later
            // asserts.
            Wait(() => wi.actDevInterface != null && wi.GetMasterPort() == port);
            Wait(() => false, 300);
        }

        [Fact]
        public void Each_password_opens_the_panels_of_its_level_and_a_wrong_one_opens_nothing()
        {
            // A wrong password opens no form and leaves the permission at none.
            Assert.Null(Service("wrong"));
            Assert.Equal(E_PERMISSIONS.none, PermissionClass.GetInstance().GetPermission());

            var levels = new Dictionary<string, string[]>
            {
                ["user"] = new[] { "crtl_user_tools", "crtl_ioLinkMaster_setting", "crtl_status_dll", "crtl_scm_settings" },
                ["service"] = new[] { "crtl_user_tools", "crtl_service_update_panel", "crtl_ioLinkMaster_communication", "crtl_PduMonitor", "crtl_IsduRW", "crtl_ioLinkMaster_setting", "crtl_status_dll", "crtl_scm_settings", "crtl_scm_testprfile", "crtl_scm_import_export" },
                ["production"] = new[] { "crtl_user_tools", "crtl_service_update_panel", "crtl_device_setting", "crtl_device_serial", "crtl_ioLinkMaster_setting", "crtl_status_dll", "crtl_scm_settings", "crtl_scm_testprfile", "crtl_scm_import_export" },
                ["debug"] = new[] { "crtl_device_setting", "crtl_device_serial", "crtl_user_tools", "crtl_service_update_panel", "crtl_ioLinkMaster_communication", "crtl_PduMonitor", "crtl_IsduRW", "crtl_Iodd", "crtl_ioLinkMaster_setting", "crtl_status_dll", "crtl_scm_settings", "crtl_scm_testprfile", "crtl_scm_import_export" },
                ["developer"] = new string[0],
            };
            // The union of all levels, so each level is checked for panels it must hide as well as
            // those it must show; for example "user" must not show crtl_IsduRW.
            string[] all = levels.Values.SelectMany(v => v).Distinct().ToArray();
            foreach (var level in levels)
            {
                ServiceForm form = Service(level.Key);
                Assert.NotNull(form);
                Wait(() => false, 300);
                foreach (string panel in all)
                    Assert.True(level.Value.Contains(panel) == Has(form, panel), level.Key + ": " + panel);
                // The Service button again closes the open form.
                Click(zg, "btn_Service");
                Assert.True(Wait(() => Application.OpenForms.OfType<ServiceForm>().Count() == 0));
            }
        }
    
        // Answers the next file or folder dialog (Mono's CommonDialog form) with the given path.
        private static void Pick(string path)
        {
            // A dialog must be seen on two ticks in a row before it is answered; the first tick
            // that finds it only sets seen.
            bool seen = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // File and folder dialogs both show as a form type nested in CommonDialog.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().DeclaringType == typeof(CommonDialog));
                if (form == null || !seen) { seen = form != null; return; }
                timer.Dispose();
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The nested form's private owner field leads back to the dialog object, whose
                // private controls are then filled.
                object dialog = typeof(CommonDialog).GetNestedType("DialogForm", flags).GetField("owner", flags).GetValue(form);
                FolderBrowserDialog folder = dialog as FolderBrowserDialog;
                // A folder dialog takes the path as SelectedPath and is confirmed with okButton; a
                // file dialog gets the path in its file-name box and is confirmed with
                // openSaveButton.
                if (folder != null) folder.SelectedPath = path;
                else ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)(folder != null ? typeof(FolderBrowserDialog) : typeof(FileDialog)).GetField(folder != null ? "okButton" : "openSaveButton", flags).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void Master_settings_show_the_dll_info_and_write_the_scm_network_settings()
        {
            ServiceForm form = Service("production");
            Assert.Contains("IOLUDPIF20", Find<RichTextBox>(form, "richtbInfo").Text);
            Control scm = Find<Control>(form, "crtl_scm_settings");
            Assert.Equal("10.0.0.5", Find<TexBoxEx>(scm, "tbIpAdress").Text);
            Assert.Equal("255.255.255.0", Find<TexBoxEx>(scm, "tb_NetworkMask").Text);
            // The form's serial must match ISDU index 0x15 of the SCM; trailing NULs are removed
            // on both sides.
            Assert.Equal(Isdu(ScmPort, 0x15), Find<TexBoxEx>(scm, "tb_SerialNumber").Text.TrimEnd('\0'));

            Find<TexBoxEx>(scm, "tbIpAdress").Text = "10.0.0.9";
            Find<TexBoxEx>(scm, "tb_NetworkMask").Text = "255.255.0.0";
            Find<TexBoxEx>(scm, "tb_MacAdress").Text = "00:50:C2:00:00:09";
            Find<TexBoxEx>(scm, "tb_SerialNumber").Text = "SCM0009";
            Click(scm, "btnSaveSettings");
            Assert.Equal("010.000.000.009", Isdu(ScmPort, 0x40));
            Assert.Equal("255.255.000.000", Isdu(ScmPort, 0x41));
            Assert.Equal("SCM0009", Isdu(ScmPort, 0x15).TrimEnd());
            // The MAC box keeps the typed text after the save.
            Assert.Equal("00:50:C2:00:00:09", Find<TexBoxEx>(scm, "tb_MacAdress").Text);

            // A wrong address is refused with a message and not written.
            Func<string> message = Answer("Input error");
            Find<TexBoxEx>(scm, "tbIpAdress").Text = "10.0.0.300";
            Click(scm, "btnSaveSettings");
            Assert.StartsWith("Wrong IP address input.", message());
            // The refused address leaves the device at the last saved one.
            Assert.Equal("010.000.000.009", Isdu(ScmPort, 0x40));
            Assert.Equal("10.0.0.9", Find<TexBoxEx>(scm, "tbIpAdress").Text);
        }

        [Fact]
        public void Scanned_code_gives_the_scm_serial_and_mac_and_a_foreign_code_is_refused()
        {
            ServiceForm form = Service("production");
            Control scm = Find<Control>(form, "crtl_scm_settings");
            string refused = null;
            // The callback first types a foreign code and keeps the info text, then types a valid
            // code that closes the dialog.
            TestLanguage.WhenShown<LoadQRCode>(dialog =>
            {
                Type(Find<TextBox>(dialog, "tbCode"), "https://example.org/item");
                refused = Find<Label>(dialog, "lblInfo").Text;
                // Dashes and lower case in the MAC come back as "00:50:C2:12:34:56".
                Type(Find<TextBox>(dialog, "tbCode"), "SN=SCM0012345;MAC=00-50-c2-12-34-56");
            });
            Click(scm, "btnLoadQRCode");
            Assert.StartsWith("Not a code", refused);
            Assert.Empty(Application.OpenForms.OfType<LoadQRCode>());
            Assert.Equal("SCM0012345", Find<TexBoxEx>(scm, "tb_SerialNumber").Text);
            Assert.Equal("00:50:C2:12:34:56", Find<TexBoxEx>(scm, "tb_MacAdress").Text);
            Click(scm, "btnSaveSettings");
            Assert.Equal("SCM0012345", Isdu(ScmPort, 0x15).TrimEnd());
            // Read as UNKNOWN, the MAC comes back as hex digits with no separators and is
            // upper-cased before comparing.
            Assert.Equal("0050C2123456", util.IOLINK_ReadIsdu(ScmPort, 0x42, 0, E_DATA_TYPE.UNKNOWN).ToUpper());
        }

        [Fact]
        public void Scm_production_profile_two_loads_its_work_pieces()
        {
            ServiceForm form = Service("production");
            // Subindex 2 of index 4129 on the SCM reads 0 before the button and 1 after it.
            Assert.Equal("0", util.IOLINK_ReadIsdu(ScmPort, 4129, 2, E_DATA_TYPE.UINT8));
            Click(form, "btnLoadProfile2");
            Assert.Equal("1", util.IOLINK_ReadIsdu(ScmPort, 4129, 2, E_DATA_TYPE.UINT8));
        }

        [Fact]
        public void Scm_work_pieces_are_exported_to_a_file_and_imported_from_it()
        {
            ServiceForm form = Service("service");
            // A fixed folder; the file list taken before the export lets Except single out the one
            // new file.
            string folder = "c:/Temp/Pelvetix_Group/WorkPieces/";
            string[] before = Directory.GetFiles(folder, "*_SCM_WPs.xml");
            // Confirms the message box the export shows.
            TestLanguage.WhenShown<MessageBoxDialog>(dialog => Click(dialog, "btnOk"));
            Click(form, "btnExport");
            string file = Directory.GetFiles(folder, "*_SCM_WPs.xml").Except(before).Single();
            // The export is XML whose MasterDescription names the SCM's product ID.
            Assert.Equal("SCM_FB_02", System.Xml.Linq.XDocument.Load(file).Root.Element("MasterDescription").Element("ProductID").Value);
            bool listed = false;

            TestLanguage.WhenShown<WorkPieceImportDialog>(dialog =>
            {
                ListBox files = Find<ListBox>(dialog, "listBoxFiles");
                // The list holds paths, so the file is matched by name; if it is missing FindIndex
                // gives -1 and listed stays false.
                files.SelectedIndex = files.Items.Cast<string>().ToList().FindIndex(f => f.EndsWith(Path.GetFileName(file)));
                listed = files.SelectedIndex >= 0;
                Click(dialog, "btnImport");
            });
            Click(form, "btnImport");
            Assert.True(listed);
            // Removed so the next export's Except finds a single new file again.
            File.Delete(file);
        }

        [Fact]
        public void Isdu_of_any_port_is_read_and_written_in_hex_and_ascii_and_a_failure_shows_its_error()
        {
            ServiceForm form = Service("service");
            Control isdu = Find<Control>(form, "crtl_IsduRW");
            MultipositionsSwitch ports = Find<MultipositionsSwitch>(isdu, "multiSwitchPortSelect");
            ports.SelectedIndex = 2;
            // Setting SelectedIndex alone is not taken as a choice; the protected OnClick makes
            // the switch apply port 2.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ports, new object[] { EventArgs.Empty });
            RichTextBox value = Find<RichTextBox>(isdu, "rtbReadedValue");

            // Enter in the read box reads at once; a "0x" prefix marks a hex index.
            Type(Find<RichTextBox>(isdu, "rtbIndexRead"), "0x13");
            // Without ASCII mode the value is shown as space-separated hex bytes.
            Assert.Equal(FunctionUtilitys.ByteArrayToStringBackSpaceSepatated(Encoding.ASCII.GetBytes("ECBPi-24V-SIM")), value.Text);
            Click(isdu, "btnReadInAscii");
            Assert.Equal("ECBPi-24V-SIM", value.Text.TrimEnd('\0'));

            // The ASCII buttons toggle: writing switches to ASCII here and back to hex at the
            // second click.
            Click(isdu, "btnWriteInAAscii");
            // A plain number is decimal: 24 is the index 0x18 read back below.
            Find<RichTextBox>(isdu, "rtbIndexWrite").Text = "24";
            Type(Find<RichTextBox>(isdu, "rtbValueWrtie"), "cell 9");
            Assert.Equal("cell 9", Isdu(2, 0x18));
            // A mistyped index is refused with a message, not written to index 0.
            Func<string> refused = Answer("Input error");
            Find<RichTextBox>(isdu, "rtbIndexWrite").Text = "2x4";
            Type(Find<RichTextBox>(isdu, "rtbValueWrtie"), "cell 7");
            Assert.False(string.IsNullOrEmpty(refused()));
            // Checks that a mistyped index does not fall back to index 0.
            Assert.NotEqual("cell 7", Isdu(2, 0));
            Click(isdu, "btnWriteInAAscii");
            Find<RichTextBox>(isdu, "rtbIndexWrite").Text = "0xFA0";
            // 0xFA0 is index 4000; u16(0x1234) writes two bytes high byte first, followed by ff,
            // read back below as "12 34 ff ".
            Type(Find<RichTextBox>(isdu, "rtbValueWrtie"), "u16(0x1234) ff");
            Assert.Equal(LayoutConstants.clrOK, Find<RichTextBox>(isdu, "rtbValueWrtie").ForeColor);
            Click(isdu, "btnReadInAscii");
            Type(Find<RichTextBox>(isdu, "rtbIndexRead"), "4000");
            Assert.Equal("12 34 ff ", value.Text);

            // Replacing the port's line with "port 2 -" unplugs that device.
            main.Sim("port 2 ", "port 2 -");
            Type(Find<RichTextBox>(isdu, "rtbIndexRead"), "0x13");
            // A failed read shows a hex error code in the wrong colour instead of data.
            Assert.StartsWith("0x", value.Text);
            Assert.Equal(LayoutConstants.clrWrong, value.ForeColor);
            Func<string> message = Answer("Write error:");
            Type(Find<RichTextBox>(isdu, "rtbValueWrtie"), "01");
            Assert.False(string.IsNullOrEmpty(message()));
            Assert.Equal(LayoutConstants.clrWrong, Find<RichTextBox>(isdu, "rtbValueWrtie").ForeColor);
        }

        [Fact]
        public void Process_data_monitor_shows_the_inputs_and_writes_typed_outputs()
        {
            ServiceForm form = Service("service");
            SelectPort(0);
            // Changes the first input word of port 0 so the label has a new value to show.
            main.Sim("pdin u16 0 u16 0 u16 0x0001", "pdin u16 0x1234 u16 0 u16 0x0001");
            Label inputs = Find<Label>(form, "lblInputValue");
            // Polled because the inputs refresh on their own; the label text is the failure
            // message.
            Assert.True(Wait(() => inputs.Text.EndsWith("34 12 ")), inputs.Text);

            RichTextBox outputs = Find<RichTextBox>(form, "richTextBoxOutputs");
            outputs.Text = "01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F 10";
            // Enter on the outputs box writes the 16 typed hex bytes to port 0.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(outputs, new object[] { new KeyPressEventArgs('\r') });
            byte[] written = new byte[16];
            // Reads the port's output buffer back from the device.
            util.IOLINK_ReadPortOutputs(0, ref written);
            Assert.Equal(Enumerable.Range(1, 16).Select(i => (byte)i), written.Take(16));

            // Mistyped hex is refused with a message; the outputs keep what was written.
            Func<string> refused = Answer("Input error");
            // "0G" is not hex, so the whole input is refused.
            outputs.Text = "0G 02";
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(outputs, new object[] { new KeyPressEventArgs('\r') });
            Assert.StartsWith("Invalide PDU value.", refused());
            util.IOLINK_ReadPortOutputs(0, ref written);
            // The refused input leaves the earlier 16 bytes unchanged.
            Assert.Equal(Enumerable.Range(1, 16).Select(i => (byte)i), written.Take(16));
        }

        [Fact]
        public void Alternative_iodd_is_loaded_from_the_picked_file()
        {
            ServiceForm form = Service("debug");
            SelectPort(0);
            string iodd = Path.GetFullPath("c:/Temp/Pelvetix_Group/Download/Download IODDs/Temp/Pelvetix-GRIPPER_ADV-alternative.xml");
            string shipped = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Pelvetix_Group/ZG_IO_LINK_HMI/GEH6000/Pelvetix-GRIPPER_ADV-";
            // The device's own IODD and picture are copied under an alternative name, so the pick
            // points at a file other than the one already loaded.
            File.Copy(shipped + "20240115-IODD1.1.xml", iodd, true);
            File.Copy(shipped + "pic.png", Path.GetDirectoryName(iodd) + "/Pelvetix-GRIPPER_ADV-pic.png", true);
            // Armed before the click, because the file dialog opens modally.
            Pick(iodd);
            Click(form, "btnLoadIodd");
            var devices = Field<List<global::CALDEREN.Description.Device>>(zg, "devices");
            // The device keeps the picked file (test.sh starts each run without c:/Temp).
            Assert.True(Wait(() => devices[0].info.gs_iodd_xml_path == iodd), devices[0].info.gs_iodd_xml_path);
        }

        [Fact]
        public void Device_settings_write_the_serial_reset_the_cycle_counter_and_reset_a_dms()
        {
            ServiceForm form = Service("production");
            SelectPort(0);
            Control panel = Find<Control>(form, "crtl_device_serial");
            // Port 0's serial is read into the panel when the port is selected.
            Assert.Equal("SIM01000201", Find<TexBoxEx>(panel, "tb_SerialNumber").Text.TrimEnd('\0'));
            // Factory reset is hidden for the port 0 device and, below, shown for port 4.
            Assert.False(Find<Button>(panel, "btnFactoryReset").Visible);
            Find<TexBoxEx>(panel, "tb_SerialNumber").Text = "GEH-0042";
            Click(panel, "btnWriteSerial");
            // The serial goes to ISDU index 4001.
            Assert.Equal("GEH-0042", Isdu(0, 4001));
            Find<TexBoxEx>(panel, "tb_SerialNumber").Text = "";
            // Reading after clearing the box proves the text comes from the device.
            Click(panel, "btnReadSerial");
            Assert.Equal("GEH-0042", Find<TexBoxEx>(panel, "tb_SerialNumber").Text.TrimEnd('\0'));
            Assert.Equal("100", Find<Control>(panel, "lblCyclusCounterValue").Text);
            Click(panel, "btnResetCycleCounter");
            // The reset writes 170 to index 4011 and the shown counter drops from 100 to 0.
            Assert.Equal("170", util.IOLINK_ReadIsdu(0, 4011, 0, E_DATA_TYPE.UINT8));
            Assert.Equal("0", Find<Control>(panel, "lblCyclusCounterValue").Text);
            Assert.Equal("***", Isdu(0, 0x18));

            SelectPort(4);
            panel = Find<Control>(form, "crtl_device_serial");
            Assert.True(Find<Button>(panel, "btnFactoryReset").Visible);
            TestLanguage.WhenShown<MessageBoxDialog>(dialog => Click(dialog, "btnOk"));
            Click(panel, "btnFactoryReset");
            // The factory reset writes 130 to index 2 of port 4.
            Assert.Equal("130", util.IOLINK_ReadIsdu(4, 2, 0, E_DATA_TYPE.UINT8));

            // With the device gone, Reset writes nothing and does not fail.
            wi.actDevInterface = null;
            Click(panel, "btnResetCycleCounter");
        }

        [Fact]
        public void Special_gripper_settings_set_and_save_the_frequency_and_the_tara()
        {
            ServiceForm form = Service("debug");
            SelectPort(0);
            // The special panel is missing for port 0 and present for port 1.
            Assert.False(Has(form, "crtl_device_special"));
            SelectPort(1);
            Control panel = Find<Control>(form, "crtl_device_special");
            TrackBarWithHeaderAndDisplay frequency = Find<TrackBarWithHeaderAndDisplay>(panel, "tbFrequency");
            frequency.Value = 25;
            // Value alone is not enough; SaveValueWithRunCallback hands the value on, and the
            // button then writes it.
            frequency.SaveValueWithRunCallback();
            Click(panel, "btnSetFrequency");
            // The frequency goes to index 4003; saving writes 1 to index 4004.
            Assert.Equal("25", util.IOLINK_ReadIsdu(1, 4003, 0, E_DATA_TYPE.UINT8));
            Click(panel, "btnSaveFrequency");
            Assert.Equal("1", util.IOLINK_ReadIsdu(1, 4004, 0, E_DATA_TYPE.UINT8));
            TrackBarWithHeaderAndDisplay tara = Find<TrackBarWithHeaderAndDisplay>(panel, "tbTara");
            tara.Value = 40;
            tara.SaveValueWithRunCallback();
            Click(panel, "btnTara");
            // The tara value goes to index 4010.
            Assert.Equal("40", util.IOLINK_ReadIsdu(1, 4010, 0, E_DATA_TYPE.UINT8));
        }

        [Fact]
        public void Service_report_is_written_encrypted_and_reads_back_the_device_data()
        {
            ServiceForm form = Service("user");
            SelectPort(0);
            string folder = Path.GetFullPath("c:/Temp/Pelvetix_Group/Reports/service");
            Directory.CreateDirectory(folder);
            // Emptied so that Single below finds exactly the new report.
            foreach (string old in Directory.GetFiles(folder)) File.Delete(old);
            Pick(folder);
            Click(form, "btnCreateServiceReport");
            string file = Directory.GetFiles(folder, "_lgfile_cr_*.dat").Single();
            // The same encryptDecrypt call turns the stored file back into JSON.
            JObject report = JObject.Parse(new ZgCrypt().encryptDecrypt(File.ReadAllText(file)));
            JToken product = report["data"].First(d => (int)d["idx"]["ix"] == 0x13);
            // The index 0x13 entry holds its first subindex value as Base64; decoded, it gives the
            // gripper's product text.
            Assert.Equal("GEH6008IL-03-B", Encoding.Default.GetString(Convert.FromBase64String((string)product["subindexValues"][0]["value"])).TrimEnd('\0'));
        }

        [Fact]
        public void User_tools_show_the_transfer_time_and_set_the_automatic_time_and_application_settings()
        {
            ServiceForm form = Service("user");
            SelectPort(0);
            Label transfer = Find<Label>(form, "lblTransferTimeValue");
            Gripper_Interface.GetInstance().Acquire(0);
            // The transfer time reads zero before the inputs change.
            Assert.Equal("0.000 s", transfer.Text);
            // Changing all three input words of port 0 must move the transfer time off zero.
            main.Sim("pdin u16 0 u16 0 u16 0x0001", "pdin u16 0x1000 u16 0x1000 u16 0x1000");
            Assert.True(Wait(() => transfer.Text != "0.000 s"));

            TrackBarWithHeaderAndDisplay automatic = Find<TrackBarWithHeaderAndDisplay>(form, "tbAutomaticTime");
            automatic.Value = 1500;
            automatic.SaveValueWithRunCallback();
            // The trackbar's callback stores the time in the wizard interface.
            Assert.Equal(1500, wi.iAutomaticTime);

            ProgrammSettingsUtility settings = ProgrammSettingsUtility.GetInstance();
            bool fine = settings.ProgSettings.expert_fine_tunung;
            Find<CheckBox>(form, "cbFineTuning").Checked = !fine;
            // The check box changes the program setting at once, with no save step.
            Assert.Equal(!fine, settings.ProgSettings.expert_fine_tunung);
            // Restores the setting, which the shared program settings would otherwise keep.
            Find<CheckBox>(form, "cbFineTuning").Checked = fine;
        }

        [Fact]
        public void Firmware_update_and_parameter_write_run_the_tool_kit_programs()
        {
            ServiceForm form = Service("service");
            SelectPort(0);
            string folder = Path.GetFullPath("c:/Temp/Pelvetix_Group/Download");
            File.WriteAllText(folder + "/parameters.json", "{\"257\": 0}");
            File.WriteAllText(folder + "/firmware.iolfw", "IOLFW");
            // An empty firmware file must fail and colour its button wrong.
            File.WriteAllText(folder + "/empty.iolfw", "");
            var results = new List<Tuple<Color, string>>();
            // The tool kit is modal, so all three runs happen inside this callback before it
            // closes.
            TestLanguage.WhenShown<IoLToolKit>(kit =>
            {
                ListBox output = kit.Controls.Find("outputListBox", true).Cast<ListBox>().Single();
                foreach (var run in new[] { Tuple.Create("btnWriteParameter", "parameters.json"), Tuple.Create("btnUpdateFirmware", "firmware.iolfw"), Tuple.Create("btnUpdateFirmware", "empty.iolfw") })
                {
                    // A new pick is armed before each click, because each run opens its own file
                    // dialog.
                    Pick(folder + "/" + run.Item2);
                    Click(kit, run.Item1);
                    results.Add(Tuple.Create(Find<Button>(kit, run.Item1).ForeColor, string.Join("\n", output.Items.Cast<string>())));
                }
                Click(kit, "btnClose");
            });
            Click(form, "btnUpdateDevice");
            // Closes the window, so the next test's constructor builds a new one.
            main.Close();
            Assert.Equal(3, results.Count);
            Assert.Equal(LayoutConstants.clrOK, results[0].Item1);
            // A successful parameter write lists "scm.port1" in the output.
            Assert.Contains("scm.port1", results[0].Item2);
            Assert.Equal(LayoutConstants.clrOK, results[1].Item1);
            Assert.Contains("Update done", results[1].Item2);
            Assert.Equal(LayoutConstants.clrWrong, results[2].Item1);
        }

        [Fact]
        public void Closing_the_io_link_window_with_the_service_form_open_reopens_it_after_the_next_scan()
        {
            Assert.NotNull(Service("debug"));
            main.Close();
            // Closing the window also closes the service form.
            Assert.Empty(Application.OpenForms.OfType<ServiceForm>());
            ProgrammSettingsUtility settings = ProgrammSettingsUtility.GetInstance();
            Assert.True(settings.ProgSettings.so);
            // The password is stored encrypted in sp, and decrypting it gives "debug".
            Assert.Equal("debug", new ZgCrypt().encryptDecrypt(settings.ProgSettings.sp));

            // Resets the permission so the reopened form can only come from the stored settings.
            PermissionClass.GetInstance().SetPermission(" ");
            main.Open();
            ServiceForm form = Application.OpenForms.OfType<ServiceForm>().SingleOrDefault();
            Assert.NotNull(form);
            // crtl_Iodd appears only at the debug level, so the form came back at the stored
            // level.
            Assert.True(Has(form, "crtl_Iodd"));
        }
    }
}
