using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Crypt;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.ModBus;
using CALDEREN.Permission;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.CALDEREN
{
    // The start (MainSelection, as Program.Main creates it) and the IO-Link main window
    // (ZG_IO_LINK_HMI with its HMI_MainView) on the master stand-ins of stubs/TMGIOLUDPIF20, with
    // a copy of the data file (IOLINK_SIM_FILE) to unplug and plug devices in.
    public class MainWindowTests : IDisposable
    {
        private const string SettingsFile = "c:\\Temp\\Pelvetix_Group\\progsetting.json";
        private readonly ProgrammSettingsUtility settings = ProgrammSettingsUtility.GetInstance();
        private readonly SmartComModulInterface scm = SmartComModulInterface.GetInstance();
        private readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        private readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_main_" + Guid.NewGuid().ToString("N") + ".txt");
        private readonly string simText;
        private readonly List<Exception> uiErrors = new List<Exception>();
        private int writes;
        private MainSelection menu;

        public MainWindowTests()
        {
            simText = File.ReadAllText(dataFile);
            File.WriteAllText(simFile, simText);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
            Application.ThreadException += OnUiError;
            // The smart communication module's interface outlives the windows: each test starts
            // as the program does, with no module found yet.
            scm.ResetInterfaceDevice();
            scm.PortCount = 0;
            scm.mappingTable = null;
            scm.mappingTableChecked = false;
        }

        private void OnUiError(object sender, ThreadExceptionEventArgs e) => uiErrors.Add(e.Exception);

        public void Dispose()
        {
            Application.ThreadException -= OnUiError;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainSelection)).ToList()) { form.Close(); form.Dispose(); }
            menu?.Dispose();
            Animator.Dispose();
            scm.ResetInterfaceDevice();
            IoLinkMasterCommonClass.GetInstance().Destroy();
            PermissionClass.GetInstance().SetPermission(" ");
            WizardInterface.GetInstance().bServiceViewActive = false;
            settings.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            settings.oneSassionSettings = new ProgrammSettingsUtility.OneSassionSettings();
            File.Delete(FileUtility.PortablePath(SettingsFile));
            foreach (string name in new[] { "IOLINK_SIM_USB", "IOLINK_SIM_UDP_MASTERS" }) Environment.SetEnvironmentVariable(name, null);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
            File.Delete(simFile);
        }

        // Pumps the messages until the condition holds (false after the timeout).
        private bool Until(Func<bool> condition, int ms = 20000)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (uiErrors.Count > 0) throw new Exception("UI error", uiErrors[0]);
                if (condition()) return true;
            }
            return condition();
        }

        private static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

        // Answers the next shown form that matches (a modal dialog, a message box) as a user would.
        private static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            bool seen = false;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && match(f));
                if (form == null || !seen) { seen = form != null; return; }
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        // Mono's MessageBox is a form of its own (MessageBoxForm): its text and its OK.
        private static void AnswerMessageBox(Action<string> text) => Answer(f => f.GetType().Name == "MessageBoxForm", box =>
        {
            text((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
            box.DialogResult = DialogResult.OK;
        });

        private static void Click(Control parent, string name) => ((Button)parent.Controls.Find(name, true)[0]).PerformClick();

        private MainSelection Start(params string[] args)
        {
            menu = new MainSelection(args);
            menu.Show();
            Until(() => false, 300);
            return menu;
        }

        private static HMI_MainView MainView(ZG_IO_LINK_HMI window) => (HMI_MainView)window.Controls["Control_HMI_MainView"];

        private static ImageView PortList(ZG_IO_LINK_HMI window) => MainView(window)?.Controls["DevicePortSelectionListView"] as ImageView;

        // The port items (port, name, picture) once the scan has listed count of them.
        private List<ImageView.LstItem> Listed(ZG_IO_LINK_HMI window, int count)
        {
            Assert.True(Until(() => PortList(window)?.ItemsCounter == count && !MainView(window).InProgress), "ports listed: " + PortList(window)?.ItemsCounter);
            return Enumerable.Range(0, count).Select(i => PortList(window).GetItem(i)).ToList();
        }

        // The product IDs (ISDU 0x13) of the devices the data file puts on the ports of a master.
        private List<string> ProductIds(string master)
        {
            string ports = Regex.Match(simText, "\n" + Regex.Escape(master) + "[^\n]*\n((port [^\n]*\n)*)").Groups[1].Value;
            return Regex.Matches(ports, @"port \d+ (\S+)").Cast<Match>()
                .Select(m => Regex.Match(simText, "\ndevice " + m.Groups[1].Value + " [^\n]*\n(?:[^\n]+\n)*?isdu 0x13 0 str \"([^\"]*)\"").Groups[1].Value).ToList();
        }

        // Unplugs (device "-") or plugs in the device on a port of the USB master.
        private void Plug(int port, string device)
        {
            string text = File.ReadAllText(simFile);
            int usb = text.IndexOf("master usb\n", StringComparison.Ordinal);
            Match line = new Regex("\nport " + port + @" \S+").Match(text, usb);
            File.WriteAllText(simFile, text.Substring(0, line.Index) + "\nport " + port + " " + device + text.Substring(line.Index + line.Length));
            File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++writes));
        }

        // A data file with only these devices on the USB master (ports 0, 1, ...).
        private void UsbWith(params string[] devices)
        {
            File.WriteAllText(simFile, "master usb\n" + string.Concat(devices.Select((d, i) => "port " + i + " " + d + "\n")) + simText.Substring(simText.IndexOf("\ndevice ", StringComparison.Ordinal)));
            File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++writes));
        }

        // The IO-Link button: the window opens and the menu hides until it closes.
        private ZG_IO_LINK_HMI OpenIoLink()
        {
            Click(menu, "btnIoLink");
            Assert.True(Until(() => Open<ZG_IO_LINK_HMI>() != null));
            Assert.False(menu.Visible);
            return Open<ZG_IO_LINK_HMI>();
        }

        // The back arrow: the window closes, the master is let go and the menu is back.
        private void Back(ZG_IO_LINK_HMI window)
        {
            Click(MainView(window), "btnClose");
            Assert.True(Until(() => Open<ZG_IO_LINK_HMI>() == null && menu.Visible));
            Assert.Equal(IoLinkMasterCommonClass.E_MasterTypes.no_master, IoLinkMasterCommonClass.GetInstance().MasterType);
        }

        private static Control Cockpit(ZG_IO_LINK_HMI window) => MainView(window).Controls["DeviceContainerCockpit"];

        [Fact]
        public void Menu_opens_modbus_about_and_settings_and_closes_saving_the_settings()
        {
            Start();
            Click(menu, "btnModBusRtu");
            Assert.True(Until(() => Open<HMI_Main_ModBus>() != null));
            Assert.False(menu.Visible);
            Open<HMI_Main_ModBus>().Close();
            Assert.True(Until(() => menu.Visible));

            Click(menu, "btnSettings");
            Assert.True(Until(() => Open<GlobalProgrammSettings>() != null));
            Assert.False(menu.Visible);
            Open<GlobalProgrammSettings>().Close();
            Assert.True(Until(() => menu.Visible));

            bool about = false;
            Answer(f => f is About_DialogForm, f => { about = true; f.Close(); });
            Click(menu, "btnAbout");
            Assert.True(about);

            Click(menu, "btnMainSelectionClose");
            Assert.True(Until(() => !menu.Visible));
            Assert.Equal(2, (int)JObject.Parse(File.ReadAllText(SettingsFile))["defView"]);
        }

        [Fact]
        public void Arguments_open_the_io_link_or_the_modbus_window_at_once_and_both_the_menu()
        {
            UsbWith("GRIPPER_ADV");
            Start("-iolink");
            Assert.True(Until(() => Open<ZG_IO_LINK_HMI>() != null && !menu.Visible));
            Back(Open<ZG_IO_LINK_HMI>());
            menu.Dispose();
            settings.oneSassionSettings = new ProgrammSettingsUtility.OneSassionSettings();

            Start("-modbus");
            Assert.True(Until(() => Open<HMI_Main_ModBus>() != null && !menu.Visible));
            Open<HMI_Main_ModBus>().Close();
            Assert.True(Until(() => menu.Visible));
            menu.Dispose();
            settings.oneSassionSettings = new ProgrammSettingsUtility.OneSassionSettings();

            Start("-modbus", "-iolink");
            Assert.True(menu.Visible);
            Assert.Null(Open<ZG_IO_LINK_HMI>());
            Assert.Null(Open<HMI_Main_ModBus>());
        }

        [Fact]
        public void Usb_master_lists_every_device_with_its_picture_and_name_and_search_rescans()
        {
            Start();
            ZG_IO_LINK_HMI window = OpenIoLink();
            Assert.Equal(global::CALDEREN.Themes.Theme.ProgrammTitle, window.Text);
            List<string> names = ProductIds("master usb");
            List<ImageView.LstItem> items = Listed(window, names.Count);
            Assert.Equal(IoLinkMasterCommonClass.E_MasterTypes.master_usb, IoLinkMasterCommonClass.GetInstance().MasterType);
            Assert.Equal(names, items.Select(i => i.Text));
            Assert.Equal(Enumerable.Range(0, names.Count), items.Select(i => i.index));
            // The pictures of the IODD folders (1 x 1 placeholders), not the built-in logo.
            Assert.All(items, i => Assert.Equal(new System.Drawing.Size(1, 1), i.image.Size));

            // Search: a device unplugged meanwhile is gone from the list, and back once plugged in.
            Plug(3, "-");
            Click(MainView(window), "btn_Search");
            Assert.DoesNotContain(names[3], Listed(window, names.Count - 1).Select(i => i.Text));
            Plug(3, "EJECTOR");
            Click(MainView(window), "btn_Search");
            Assert.Equal(names, Listed(window, names.Count).Select(i => i.Text));
            Back(window);
        }

        [Fact]
        public void Udp_master_is_searched_without_usb_and_one_of_several_is_selected_and_none_is_reported()
        {
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            Start();
            // The SCM function block (port 11) comes with an older mapping table: the program
            // offers to write its own (declined here); the SCM ports get no port item.
            string offer = null;
            Answer(f => f is InputValue_DialogForm, f => { offer = ((InputValue_DialogForm)f).Message; f.DialogResult = DialogResult.Cancel; });
            ZG_IO_LINK_HMI window = OpenIoLink();
            List<string> names = ProductIds("master udp 10.0.0.5").Take(11).ToList();
            Assert.Equal(names, Listed(window, names.Count).Select(i => i.Text));
            Assert.Equal(IoLinkMasterCommonClass.E_MasterTypes.master_udp, IoLinkMasterCommonClass.GetInstance().MasterType);
            Assert.Contains("MappingTable of your SCM is not equal", offer);
            // The port count button switches the SCM (FB2) from two ports to one and scans again.
            Assert.Equal(2, scm.PortCount);
            Click(MainView(window), "btn_PortCount");
            Assert.Equal("1", new IoLinkMasterUtility().IOLINK_ReadIsdu(11, 0x44, 0, E_DATA_TYPE.UINT8));
            Assert.Equal(names, Listed(window, names.Count).Select(i => i.Text));
            Back(window);

            // Two masters answer: the user picks the second from the list.
            Environment.SetEnvironmentVariable("IOLINK_SIM_UDP_MASTERS", "2");
            List<string> masters = null;
            Answer(f => f is DialogWithListToSelect, f =>
            {
                ListView list = f.Controls.OfType<ListView>().Single();
                masters = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                list.Items[1].Selected = true;
                f.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick();
            });
            window = OpenIoLink();
            Assert.Equal(ProductIds("master udp 10.0.0.6"), Listed(window, 2).Select(i => i.Text));
            Assert.Equal(2, masters.Count);
            Back(window);

            // No master answers: the message; the window stays without ports until Search finds one.
            Environment.SetEnvironmentVariable("IOLINK_SIM_UDP_MASTERS", "0");
            string message = null;
            AnswerMessageBox(text => message = text);
            window = OpenIoLink();
            Assert.True(Until(() => message != null && !MainView(window).InProgress));
            Assert.Null(PortList(window));
            Environment.SetEnvironmentVariable("IOLINK_SIM_UDP_MASTERS", null);
            Click(MainView(window), "btn_Search");
            Assert.Equal(names, Listed(window, names.Count).Select(i => i.Text));
            Assert.Contains("No IO-Link Master connected", message);
        }

        [Fact]
        public void Unplugged_active_device_is_noticed_and_found_again_when_plugged_in()
        {
            // One device (on port 1, port 0 empty): selected at once after the scan, its cockpit shown and cycled.
            UsbWith("-", "GRIPPER_ADV");
            Start();
            ZG_IO_LINK_HMI window = OpenIoLink();
            Assert.True(Until(() => Cockpit(window) != null));

            Plug(1, "-");
            Assert.True(Until(() => Cockpit(window) == null, 5000));
            // The plug polling (3 s) scans again until a device is back.
            Until(() => false, 4000);
            Assert.Null(PortList(window));
            Plug(1, "GRIPPER_ADV");
            Assert.True(Until(() => Cockpit(window) != null, 15000));
            Back(window);
        }

        [Fact]
        public void Service_button_asks_the_password_and_the_open_service_form_is_restored_at_the_next_start()
        {
            UsbWith("GRIPPER_ADV");
            Start();
            ZG_IO_LINK_HMI window = OpenIoLink();
            Assert.True(Until(() => Cockpit(window) != null));
            // The service button toggles: password → service form, again → closed.
            Answer(f => f is Password_DialogForm, f => { f.Controls.OfType<TextBox>().Single().Text = "service"; f.Controls.OfType<Button>().First().PerformClick(); });
            Click(MainView(window), "btn_Service");
            Assert.True(Until(() => Open<ServiceForm>() != null));
            Click(MainView(window), "btn_Service");
            Assert.True(Until(() => Open<ServiceForm>() == null));
            Answer(f => f is Password_DialogForm, f => { f.Controls.OfType<TextBox>().Single().Text = "service"; f.Controls.OfType<Button>().First().PerformClick(); });
            Click(MainView(window), "btn_Service");
            Assert.True(Until(() => Open<ServiceForm>() != null));

            // Closed with the service form open: kept in the settings file when the menu closes.
            Back(window);
            Click(menu, "btnMainSelectionClose");
            JObject saved = JObject.Parse(File.ReadAllText(SettingsFile));
            Assert.True((bool)saved["so"]);
            Assert.Equal("service", new ZgCrypt().encryptDecrypt((string)saved["sp"]));

            // The next start reads them: after the scan the service form opens again.
            PermissionClass.GetInstance().SetPermission(" ");
            settings.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            menu.Dispose();
            Start("-iolink");
            Assert.True(Until(() => Open<ServiceForm>() != null));
        }
    }
}
