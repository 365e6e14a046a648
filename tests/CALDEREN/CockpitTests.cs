using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Cockpit;
using CALDEREN.Expert;
using CALDEREN.Layouts;
using CALDEREN.Permission;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using Xunit;

namespace Tests.CALDEREN
{
    // The cockpit, expert and wizard views of each device family as the program shows them: started
    // as Program.Main starts it (MainSelection with -iolink), the IO-Link window scans the USB
    // master of the stand-in (a copy of stubs/TMGIOLUDPIF20/iolink_sim.txt, IOLINK_SIM_FILE), the
    // port is picked in the port list, the cycle timer carries the inputs of the data file.
    public class CockpitTests : IDisposable
    {
        private readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        private readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_cockpit_" + Guid.NewGuid().ToString("N") + ".txt");
        private readonly string simText;
        private readonly List<Exception> uiErrors = new List<Exception>();
        private int writes;
        private MainSelection menu;

        public CockpitTests()
        {
            simText = File.ReadAllText(dataFile);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
            Application.ThreadException += OnUiError;
        }

        private void OnUiError(object sender, ThreadExceptionEventArgs e) => uiErrors.Add(e.Exception);

        public void Dispose()
        {
            Application.ThreadException -= OnUiError;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainSelection)).ToList()) { form.Close(); form.Dispose(); }
            menu?.Dispose();
            IoLinkMasterCommonClass.GetInstance().Destroy();
            PermissionClass.GetInstance().SetPermission(" ");
            ProgrammSettingsUtility.GetInstance().ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            ProgrammSettingsUtility.GetInstance().oneSassionSettings = new ProgrammSettingsUtility.OneSassionSettings();
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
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

        private void Write(string text)
        {
            File.WriteAllText(simFile, text);
            File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++writes));
        }

        // The USB master (or another of the data file's master lines) with these devices on ports
        // 0, 1, ... (the devices of the data file).
        private void UsbWith(params string[] devices) => MasterWith("master usb", devices);

        private void MasterWith(string master, params string[] devices)
        {
            Write(master + "\n" + string.Concat(devices.Select((d, i) => "port " + i + " " + d + "\n")) + simText.Substring(simText.IndexOf("\ndevice ", StringComparison.Ordinal)));
        }

        // New process data inputs of a device: its "pdin" line in the data file.
        private void SetInputs(string device, string pdin)
        {
            string text = File.ReadAllText(simFile);
            int start = text.IndexOf("\ndevice " + device + " ", StringComparison.Ordinal);
            Match line = new Regex("\npdin [^\n]*").Match(text, start);
            Write(text.Substring(0, line.Index) + "\npdin " + pdin + text.Substring(line.Index + line.Length));
        }

        private static HMI_MainView MainView(ZG_IO_LINK_HMI window) => (HMI_MainView)window.Controls["Control_HMI_MainView"];

        private static ImageView PortList(ZG_IO_LINK_HMI window) => MainView(window)?.Controls["DevicePortSelectionListView"] as ImageView;

        // A user's mouse event on a control (OnMouseDown, OnMouseUp, OnClick).
        private static void Raise(Control control, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        // The program from its start with -iolink, until the scan lists the ports.
        private ZG_IO_LINK_HMI Start(int ports)
        {
            menu = new MainSelection(new[] { "-iolink" });
            menu.Show();
            ZG_IO_LINK_HMI window = null;
            Assert.True(Until(() => (window = Application.OpenForms.OfType<ZG_IO_LINK_HMI>().FirstOrDefault(f => f.Visible)) != null));
            Assert.True(Until(() => PortList(window)?.ItemsCounter == ports && PortList(window).Visible && !MainView(window).InProgress), "port list");
            return window;
        }

        // A click on the port's row of the port list; the device's view is in the container then.
        private void Select(ZG_IO_LINK_HMI window, int port, string container = "DeviceContainerCockpit")
        {
            ImageView list = PortList(window);
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, port * list.ItemsHeight + list.ItemsHeight / 2, 0));
            Assert.True(Until(() => PortList(window) == null && !MainView(window).InProgress && Shown(window, container) != null));
            Until(() => false, 500);  // a few cycles: the device's own inputs in the view
        }

        // The program with the device on port 1 behind another on port 0 (so that the pick of the
        // row counts), the device's port picked.
        private ZG_IO_LINK_HMI Open(string device)
        {
            UsbWith(device == "MFS" ? "GRIPPER_BASIC" : "MFS", device);
            ZG_IO_LINK_HMI window = Start(2);
            Select(window, 1);
            return window;
        }

        // A click on the mode switch's item (0 guide, 1 expert, 2 cockpit).
        private void Mode(ZG_IO_LINK_HMI window, int mode) => Switch((MultipositionsSwitch)MainView(window).Controls["multiSwitchMode"], mode);

        private void Switch(MultipositionsSwitch control, int item)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, control.Width * (2 * item + 1) / (2 * control.ItemsCount), control.Height / 2, 0));
            Raise(control, "OnClick", EventArgs.Empty);
            Until(() => false, 300);
        }

        // The output process data as the device on the port received it.
        private static byte[] Outputs(int port)
        {
            byte[] outputs = new byte[32];
            new IoLinkMasterUtility().IOLINK_ReadPortOutputs(port, ref outputs);
            return outputs;
        }

        // Ctrl and a key typed into the window (X key events) in the window's message loop (where
        // KeyboardHook sees them); then what the test reads, and the window closes.
        private static void CtrlKey(ZG_IO_LINK_HMI window, int keysym, Action afterKeys)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                if (ticks++ == 0)
                {
                    var keys = new KeyboardHookTests.XKeys(window.Handle);
                    keys.Send(KeyboardHookTests.XKeys.Control_L, 0, true);
                    keys.Send(keysym, KeyboardHookTests.XKeys.ControlMask, true);
                    keys.Send(keysym, KeyboardHookTests.XKeys.ControlMask, false);
                    keys.Send(KeyboardHookTests.XKeys.Control_L, KeyboardHookTests.XKeys.ControlMask, false);
                }
                else if (ticks > 4)
                {
                    timer.Stop();
                    afterKeys();
                    window.Close();
                }
            };
            timer.Start();
            Application.Run(window);
            timer.Dispose();
        }

        // Mono's MessageBox (a form of its own, MessageBoxForm): its text, then OK as a user would.
        private static void AnswerMessageBox(Action<string> text)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Dispose();
                text((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        // The container of the mode (DeviceContainerCockpit, ...Expert, ...Wizard) when it is shown.
        private static Control Shown(ZG_IO_LINK_HMI window, string container)
        {
            Control c = MainView(window).Controls[container];
            return c != null && c.Visible ? c : null;
        }

        private static Control View(ZG_IO_LINK_HMI window, string container, string name) =>
            Shown(window, container)?.Controls.Find(name, true).FirstOrDefault();

        private static IEnumerable<string> Texts(Control c) => new[] { c.Text }.Concat(c.Controls.Cast<Control>().Where(x => x.Visible).SelectMany(Texts));

        public static IEnumerable<object[]> Families => new[]
        {
            // device, its cockpit, expert view and wizard (null: none), new inputs and a text they show
            new object[] { "GRIPPER_ADV", typeof(Gripper_Cockpit), typeof(Gripper_Expert), typeof(Gripper_Wizard), "u16 0 u16 0x1234 u16 0x0001", "1234" },
            new object[] { "PUMP_PI", typeof(Pump_Cockpit), typeof(Pump_Expert), typeof(Pump_Wizard), "u8 0x01 u8 0 u16 777", "777" },
            new object[] { "EJECTOR", typeof(Recb_Cockpit), typeof(Recb_Expert), typeof(Recb_Wizard), "u16 0 u16 0 u16 0 u16 654 u16 0 u16 0 u16 0 u16 0", "654" },
            new object[] { "DMS", typeof(DMS_Cockpit), typeof(DMS_Expert), typeof(DMS_Wizard), "i32 4321 i8 0 u8 0", "4321" },
            new object[] { "HSC", typeof(HSC_Cockpit), typeof(HSC_Expert), null, "u16 1800 u16 0 u8 0", "1800" },
            new object[] { "AXLE", null, typeof(Axle_Expert), null, "u16 0x0003 u16 0 u16 0 u16 0 i32 1234 u32 0", "1.23" },
            new object[] { "DECAPPER", typeof(Decapper_Expert), typeof(Decapper_Expert), null, "u16 0x0003 u16 0 u16 0 u16 0 i32 45000 u32 0 u16 0x0007 u16 0 u16 0x0012 u16 0 i32 1234 u32 0", "450.00" },
            new object[] { "SWIVEL", typeof(SwivelUnit_Expert), typeof(SwivelUnit_Expert), null, "u16 0x0003 u16 0 u16 0 u16 0 i32 -9000 u32 0", "-90.00" },
            new object[] { "FLEXSHIM", typeof(FlexShim_Expert), typeof(FlexShim_Expert), null, "u16 0x0003 u16 0 u16 0 u16 0 i32 1234 u32 0", "12.34" },
            new object[] { "MFS", null, typeof(MFS_Expert), null, "i16 1000 i8 50 u8 0", "1000" },
        };

        [Theory]
        [MemberData(nameof(Families))]
        public void Each_port_shows_its_cockpit_with_live_inputs_and_the_mode_switch_its_expert_view_and_wizard(
            string device, Type cockpit, Type expert, Type wizard, string pdin, string shown)
        {
            ZG_IO_LINK_HMI window = Open(device);
            Control view = View(window, "DeviceContainerCockpit", "devCockpitControl");
            if (cockpit == null)
                Assert.Null(view);
            else
            {
                Assert.IsType(cockpit, view);
                Assert.True(view.Visible);
                Assert.DoesNotContain(shown, Texts(view));
                SetInputs(device, pdin);
                Assert.True(Until(() => Texts(view).Any(t => t.Contains(shown)), 5000), string.Join("|", Texts(view)));
            }

            Mode(window, 1);
            Assert.Null(Shown(window, "DeviceContainerCockpit"));
            view = View(window, "DeviceContainerExpert", "devExpertControl");
            Assert.IsType(expert, view);
            if (cockpit == null)
            {
                SetInputs(device, pdin);
                Assert.True(Until(() => Texts(view).Any(t => t.Contains(shown)), 5000), string.Join("|", Texts(view)));
            }

            Mode(window, 0);
            Assert.Null(Shown(window, "DeviceContainerExpert"));
            Assert.NotNull(Shown(window, "DeviceContainerWizard"));
            view = View(window, "DeviceContainerWizard", "devWizardControl");
            if (wizard == null) Assert.Null(view); else Assert.IsType(wizard, view);

            Mode(window, 2);
            Assert.IsType(cockpit ?? typeof(CockpitContainer), View(window, "DeviceContainerCockpit", "devCockpitControl") ?? Shown(window, "DeviceContainerCockpit"));
        }

        // The gripper's mode in the expert view's mode lists.
        private static ListViewItem MarkedMode(ZG_IO_LINK_HMI window) =>
            Shown(window, "DeviceContainerExpert").Controls.Find("listViewOutward", true).Concat(Shown(window, "DeviceContainerExpert").Controls.Find("listViewInward", true))
                .SelectMany(l => ((ListView)l).Items.Cast<ListViewItem>()).Single(i => i.Selected);

        [Fact]
        public void Gripper_expert_view_opens_after_the_guide_and_after_a_mode_pick_with_the_devices_mode_marked()
        {
            // The mode list's focus makes the device-mode slider leave, which writes its mode: once,
            // not again at each new focus (Mono raises Leave again before the focus moves).
            ZG_IO_LINK_HMI window = Open("GRIPPER_ADV");
            for (int i = 0; i < 2; i++)
            {
                Mode(window, 0);
                Assert.IsType<Gripper_Wizard>(View(window, "DeviceContainerWizard", "devWizardControl"));
                Mode(window, 1);
                Assert.Equal(Outputs(1)[2].ToString(), MarkedMode(window).Text);

                ListViewItem inward = ((ListView)View(window, "DeviceContainerExpert", "listViewInward")).Items.Cast<ListViewItem>().First(m => m.Text == "70");
                inward.ListView.Select();  // the mouse's press focuses the list, its click picks the mode
                inward.Selected = true;
                Raise(inward.ListView, "OnClick", EventArgs.Empty);
                Assert.Equal("70", MarkedMode(window).Text);
                Assert.Equal(70, Outputs(1)[2]);
            }
        }

        [Fact]
        public void Axle_target_typed_in_the_expert_view_reaches_the_device_as_shown()
        {
            // The range's work end typed as 35.50 mm (factor 0.001f): the axle moves to 35500, not 35499.
            ZG_IO_LINK_HMI window = Open("AXLE");
            Mode(window, 1);
            TextBox box = View(window, "DeviceContainerExpert", "txbValueHigh").Controls.OfType<TextBox>().Single();
            box.Text = "35.50";
            Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
            SetInputs("AXLE", "u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
            Until(() => false, 500);
            Control toWork = View(window, "DeviceContainerExpert", "btnToWork");
            Raise(toWork, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(toWork, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            byte[] outputs = Outputs(1);
            Assert.Equal(0x104, outputs[2] << 8 | outputs[3]);
            Assert.Equal(35500, outputs[4] << 24 | outputs[5] << 16 | outputs[6] << 8 | outputs[7]);
        }

        [Fact]
        public void Expert_start_mode_setting_shows_the_expert_view_of_the_picked_port_first()
        {
            // The setting as the program keeps it (its settings file, read at the start).
            ProgrammSettingsUtility.GetInstance().ProgSettings.expertz_as_start_mode = true;
            ProgrammSettingsUtility.GetInstance().WriteProgrammSettingsToFile("c:\\Temp\\Pelvetix_Group\\progsetting.json");
            UsbWith("MFS", "PUMP_PI");
            ZG_IO_LINK_HMI window = Start(2);
            File.Delete("c:/Temp/Pelvetix_Group/progsetting.json");
            Select(window, 1, "DeviceContainerExpert");
            Assert.IsType<Pump_Expert>(View(window, "DeviceContainerExpert", "devExpertControl"));
            Assert.Null(Shown(window, "DeviceContainerCockpit"));
        }

        [Fact]
        public void A_device_unplugged_before_its_port_is_picked_is_looked_up_by_its_port()
        {
            // Port 0 is empty, so the pump on port 2 is the second device listed.
            UsbWith("-", "GRIPPER_ADV", "PUMP_PI");
            ZG_IO_LINK_HMI window = Start(2);
            UsbWith("-", "GRIPPER_ADV", "-");
            string box = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (shown == null) return;
                    box = shown.Text;
                    shown.DialogResult = DialogResult.OK;
                };
                timer.Start();
                ImageView list = PortList(window);
                Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, list.ItemsHeight * 3 / 2, 0));
                Until(() => false, 3000);
            }
            Assert.Null(box);
        }

        [Fact]
        public void Axle_hot_key_reaches_the_axles_view_after_another_devices_view_was_shown()
        {
            // The decapper's cockpit (its expert control, which takes Ctrl keys too) is gone with the
            // next port's pick: Ctrl+Right moves the enabled axle to work (command word 0x104).
            UsbWith("DECAPPER", "AXLE");
            ZG_IO_LINK_HMI window = Start(2);
            Select(window, 0);
            Assert.IsType<Decapper_Expert>(View(window, "DeviceContainerCockpit", "devCockpitControl"));
            ((Button)MainView(window).Controls["btn_Search"]).PerformClick();
            Assert.True(Until(() => PortList(window)?.ItemsCounter == 2 && PortList(window).Visible && !MainView(window).InProgress));
            Select(window, 1);
            Mode(window, 1);
            Assert.IsType<Axle_Expert>(View(window, "DeviceContainerExpert", "devExpertControl"));
            SetInputs("AXLE", "u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
            Until(() => false, 500);
            byte[] outputs = null;
            CtrlKey(window, 0xFF53, () => outputs = Outputs(1));
            Assert.Equal(0x104, outputs[2] << 8 | outputs[3]);
        }

        [Fact]
        public void Dms_cockpit_opens_with_a_gain_that_its_iodd_does_not_list()
        {
            UsbWith("MFS", "DMS");
            Write(File.ReadAllText(simFile).Replace("\nisdu 256 0 u8 1\n", "\nisdu 256 0 u8 3\n"));
            ZG_IO_LINK_HMI window = Start(2);
            Select(window, 1);
            Assert.IsType<DMS_Cockpit>(View(window, "DeviceContainerCockpit", "devCockpitControl"));
            Assert.Equal("8", View(window, "DeviceContainerCockpit", "lblFilterSizeValue")?.Text);
        }

        [Fact]
        public void Pump_cockpit_epc_switch_selects_the_pumps_energy_profile()
        {
            ZG_IO_LINK_HMI window = Open("PUMP_PI");
            MultipositionsSwitch epc = (MultipositionsSwitch)View(window, "DeviceContainerCockpit", "multiSwitchEPC");
            Assert.Equal(0, Outputs(1)[0] & 0x30);
            Switch(epc, 2);
            Assert.Equal(0x20, Outputs(1)[0] & 0x30);
            Switch(epc, 3);
            Assert.Equal(0x30, Outputs(1)[0] & 0x30);
            Switch(epc, 0);
            Assert.Equal(0, Outputs(1)[0] & 0x30);

            // A click just inside the left edge of the last item, as the switch draws it, picks that item.
            int b = epc.BorderWidth, w = ((System.Drawing.Rectangle)typeof(MultipositionsSwitch).GetField("togglerRect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(epc)).Width;
            Raise(epc, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2 * b + 3 * (w + b) + 1, epc.Height / 2, 0));
            Raise(epc, "OnClick", EventArgs.Empty);
            Until(() => false, 300);
            Assert.Equal(0x30, Outputs(1)[0] & 0x30);
        }

        [Fact]
        public void Hsc_cockpit_writes_an_edited_parameter_to_the_device_and_saves_the_table_as_a_report()
        {
            ZG_IO_LINK_HMI window = Open("HSC");
            // The ISDU table (ISDU_Container), read from the device when the cockpit loads.
            Control item = View(window, "DeviceContainerCockpit", "Item_64");
            TextBox value = item.Controls["value_control"].Controls.OfType<TextBox>().Single();
            Assert.True(Until(() => value.Text == "100"), value.Text);

            // The user types a new value and Enter: it goes to the device (ISDU 64).
            value.Text = "150";
            Raise(value, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("150", new IoLinkMasterUtility().IOLINK_ReadIsdu(1, 64, 0, E_DATA_TYPE.UINT16));

            // Save: the table as an XML report under C:\Temp\Pelvetix_Group\Reports, and a message saying so.
            DateTime before = DateTime.Now.AddSeconds(-1);
            string message = null;
            AnswerMessageBox(text => message = text);
            ((Button)View(window, "DeviceContainerCockpit", "btnSave")).PerformClick();
            Assert.True(message.StartsWith("Report saved successfully"), message);
            string report = Directory.GetFiles("c:/Temp/Pelvetix_Group/Reports", "*_Parameters.xml").Single(f => File.GetLastWriteTime(f) >= before);
            Assert.Contains(">150<", File.ReadAllText(report));
        }

        [Fact]
        public void Gripper_cockpit_on_the_smart_communication_module_shows_the_modules_outputs()
        {
            // The UDP master (the module) with its digital I/O port: the cockpit adds the module's outputs.
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            MasterWith("master udp 10.0.0.5 IOLM-SIM-1", "GRIPPER_ADV", "MFS", "SCM_DIO");
            ZG_IO_LINK_HMI window = Start(2);
            Select(window, 0);
            Control outputs = View(window, "DeviceContainerCockpit", "GripperScmIOs").Controls.Find("swOutputBits", true).Single();
            Assert.True(outputs.Visible);
            Control onBase = outputs.Controls["ctrl_pb_0"], onTeach = outputs.Controls["ctrl_pb_1"];
            Assert.Equal(onTeach.BackColor, onBase.BackColor);

            // The PLC sets the module's output "on base position" of port A: the cycle shows it.
            byte[] dio = { 0, 0, 0, 0x01 };
            new IoLinkMasterUtility().WritePortOutputs(2, ref dio);
            Assert.True(Until(() => onBase.BackColor != onTeach.BackColor, 3000));
        }

        [Fact]
        public void Ejector_cockpit_on_the_smart_communication_module_frees_the_ejectors_nfc_access()
        {
            // The ejector's NFC access locked (ISDU 90 = 1) until the module is master again: the
            // cockpit hands the mastership back to the module and frees it.
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            MasterWith("master udp 10.0.0.5 IOLM-SIM-1", "MFS", "EJECTOR", "SCM_DIO");
            string text = File.ReadAllText(simFile);
            Write(text.Insert(text.IndexOf('\n', text.IndexOf("\ndevice EJECTOR ", StringComparison.Ordinal) + 1), "\nisdu 90 0 u8 1"));
            ZG_IO_LINK_HMI window = Start(2);
            Assert.Equal("1", new IoLinkMasterUtility().IOLINK_ReadIsdu(1, 90, 0, E_DATA_TYPE.UINT8));
            Select(window, 1);
            Assert.IsType<Recb_Cockpit>(View(window, "DeviceContainerCockpit", "devCockpitControl"));
            Assert.Equal("0", new IoLinkMasterUtility().IOLINK_ReadIsdu(1, 90, 0, E_DATA_TYPE.UINT8));
        }
    }
}
