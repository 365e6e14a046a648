using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using Xunit;

namespace Tests.CALDEREN
{
    // The guided set-up (HMI_MainView's mode 0): WizardContainer with the wizard of the device bound
    // as the main window binds it, on the simulated devices of stubs/TMGIOLUDPIF20. Each page's
    // buttons and sliders are used as an operator does; what reaches the device is read back
    // through the master (outputs, ISDU).
    public class WizardTests : IDisposable
    {
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        private readonly WizardInterface wi = WizardInterface.GetInstance();
        private readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        private readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_" + Guid.NewGuid().ToString("N") + ".txt");
        private Form form;
        private WizardContainer container;
        private IDeviceInterface device;
        private int port;
        private int writes;
        // An exception in a handler or a paint ends Mono's message loop (Application.Exit):
        // recorded and thrown where the test pumps the messages.
        private readonly List<Exception> uiErrors = new List<Exception>();

        public WizardTests()
        {
            File.Copy(dataFile, simFile, true);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
            Application.ThreadException += OnUiError;
        }

        private void OnUiError(object sender, ThreadExceptionEventArgs e) => uiErrors.Add(e.Exception);

        private void DoEvents()
        {
            Application.DoEvents();
            if (uiErrors.Count > 0) throw new Exception("UI error", uiErrors[0]);
        }

        public void Dispose()
        {
            Application.ThreadException -= OnUiError;
            form?.Dispose();
            wi.actDevInterface = null;
            wi.onGetWorkPiecesStatusEvent -= OnGetWorkPiecesStatus;
            wi.OnGetWorkPiece -= OnGetWorkPiece;
            wi.bForcedNoNext = false;
            SmartComModulInterface.GetInstance().ResetInterfaceDevice();
            master.Destroy();
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
            File.Delete(simFile);
        }

        // As ZG_IO_LINK_HMI binds the device on a port (GetIoMasterDeviceInfo, LoadDeviceIODD,
        // TryToLoadAvaibleDeviceModes, UpdateWizardInterface), then the guide mode of HMI_MainView.
        // With scmDevice: that device on port 0 of a UDP master (the SCM) whose function block
        // (port 1) is bound first, as FillDevicePortLists does.
        private void Open(int onPort, E_DEVICE_PROFILES profile, E_DEVICE_TYPES type, IDeviceInterface iface, string scmDevice = null)
        {
            port = onPort;
            device = iface;
            if (scmDevice != null)
            {
                string text = File.ReadAllText(simFile);
                File.WriteAllText(simFile, "master udp 10.0.0.5 SCM\nport 0 " + scmDevice + "\nport 1 SCM_FB2" + text.Substring(text.IndexOf("\n\ndevice ", StringComparison.Ordinal)));
                Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            }
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            if (scmDevice != null)
                SmartComModulInterface.GetInstance().InititializeDevice(Plug(1, E_DEVICE_PROFILES.VIRTUELE_FBLOCK, E_DEVICE_TYPES.VIRTUAL_SCM_FB));
            Device dev = Plug(port, profile, type);
            if (type == E_DEVICE_TYPES.GRIPPER)
            {
                util.WritePassword("PELVETIX", port);
                for (int j = 0; j < 4; j++)
                {
                    byte[] modes = util.IOLINK_ReadIsdu_asRAW(port, (int)Isdu_Adressen.deviceModeList, j);
                    Array.Reverse(modes);
                    for (int i = 0; modes.Length >= 4 && i < 32; i++)
                        if ((BitConverter.ToUInt32(modes, 0) & (1u << i)) != 0) dev.info.gl_DeviceModes.Add(j * 32 + i);
                }
            }
            wi.MasterType = master.MasterType;
            wi.Inititialize();
            ((dynamic)iface).Inititialize(dev);
            if (type == E_DEVICE_TYPES.GRIPPER && SmartComModulInterface.GetInstance().HMI_Master)
            {
                Gripper_Interface.GetInstance().SetDriveVelocity(30);
                Gripper_Interface.GetInstance().SetDeviceDefaultPDUSettings(true);
            }
            wi.actDevInterface = iface;
            // ZG_IO_LINK_HMI answers the work-piece requests with the active interface.
            wi.onGetWorkPiecesStatusEvent += OnGetWorkPiecesStatus;
            wi.OnGetWorkPiece += OnGetWorkPiece;
            Cycle();

            form = new Form() { Width = 1280, Height = 800 };
            container = new WizardContainer() { Name = "DeviceContainerWizard", Dock = DockStyle.Fill };
            form.Controls.Add(container);
            container.FillWizardContainer();
            form.Show();
            DoEvents();
        }

        private void OnGetWorkPiecesStatus(int param1, int param2) => ((IWorkPieceInterface)device).GetWorkPiecesStatus();

        private void OnGetWorkPiece(int number, out object wp) => wp = ((IWorkPieceInterface)device).ReadWorkPiece(number);

        private Device Plug(int onPort, E_DEVICE_PROFILES profile, E_DEVICE_TYPES type)
        {
            util.IOLINK_ReadPortMode(onPort, false);
            util.IOLINK_GetPortDeviceState(onPort);
            util.IOLINK_ReadPortInputs(onPort);
            Device dev = new Device(profile, onPort) { DeviceType = type, MasterPort = onPort };
            dev.info.gi_DeviceID = master.GetPortDeviceId(onPort);
            dev.info.gi_VendorID = master.GetPortDeviceVendorId(onPort);
            dev.info.gi_DeviceFamilyID = DeviceInterfaceUtility.GetDeviceFamily(dev.info.gi_DeviceID);
            dev.info.gi_PDInLength = master.GetPortDevicePDInLength(onPort);
            dev.info.gi_PDOutLength = master.GetPortDevicePDOutLength(onPort);
            dev.info.gs_ProductID = util.IOLINK_ReadIsdu(onPort, (int)Isdu_Adressen.ProductID, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
            dev.DeviceIdMasked = (E_DEVICE)(dev.info.gi_DeviceID & 0xff00ff);
            dev._iodd.GetIoddFileName(dev, false).Wait();
            dev._iodd.load_device_iodd_data(dev, dev.info.gs_iodd_xml_path, dev.info.gs_ProductID);
            return dev;
        }

        // One tick of ZG_IO_LINK_HMI.tmr_Cycle_Tick: the device's inputs into its interface.
        private void Cycle()
        {
            util.IOLINK_ReadPortInputs(port);
            byte[] inputs = master.GetPortInputs(port);
            Array.Reverse(inputs);
            device.SetRawInputs(inputs);
            device.SetPDInput(inputs);
            DoEvents();
        }

        // The device's process data inputs (the data file's "pdin" line of the device), as read in
        // the next cycle.
        private void SetInputs(string deviceName, string pdin)
        {
            string text = File.ReadAllText(simFile);
            int at = text.IndexOf("\ndevice " + deviceName + " ", StringComparison.Ordinal);
            Match line = new Regex(@"\npdin [^\n]*").Match(text, at);
            File.WriteAllText(simFile, text.Substring(0, line.Index) + "\npdin " + pdin + text.Substring(line.Index + line.Length));
            File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++writes));
            Cycle();
        }

        private byte[] Outputs()
        {
            byte[] outputs = new byte[16];
            util.IOLINK_ReadPortOutputs(port, ref outputs);
            // The master hands out its own buffer: a copy keeps this image.
            return (byte[])outputs.Clone();
        }

        // Every different output image the device holds while the action runs (a command the
        // interface sends and then replaces).
        private List<byte[]> OutputsDuring(Action action)
        {
            List<byte[]> seen = new List<byte[]> { Outputs() };
            bool done = false;
            Thread poll = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    byte[] now = Outputs();
                    lock (seen) if (!now.SequenceEqual(seen.Last())) seen.Add(now);
                    Thread.Sleep(2);
                }
            });
            poll.Start();
            action();
            Volatile.Write(ref done, true);
            poll.Join();
            byte[] last = Outputs();
            if (!last.SequenceEqual(seen.Last())) seen.Add(last);
            return seen;
        }

        private TabControl Tabs => (TabControl)container.Controls.Find("tabWizardPages", true)[0];
        private string PageName => Tabs.SelectedTab.Name;
        private T Get<T>(string name) where T : Control => (T)Tabs.SelectedTab.Controls.Find(name, true)[0];

        private void Click(string name)
        {
            Control c = Tabs.SelectedTab.Controls.Find(name, true).Concat(container.Controls.Find(name, true)).First();
            if (c is IButtonControl b) b.PerformClick();
            else
            {
                Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Raise(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Raise(c, "OnClick", EventArgs.Empty);
            }
            DoEvents();
        }

        private void Next() => Click("btnNext");

        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // A slider moved with the arrow keys: the value, then the key released.
        private void Slide(string name, double value)
        {
            dynamic slider = Get<Control>(name);
            slider.Value = value;
            Raise((Control)slider, "OnKeyUp", new KeyEventArgs(Keys.Right));
            DoEvents();
        }

        private static int U16(byte[] b, int at) => b[at] << 8 | b[at + 1];

        private int IsduU16(int index, int sub = 0) => U16(util.IOLINK_ReadIsdu_asRAW(port, index, sub), 0);

        private int IsduU8(int index, int sub = 0) => util.IOLINK_ReadIsdu_asRAW(port, index, sub)[0];

        // Pumps the messages (the pages' timers) until the condition holds.
        private void WaitUntil(Func<bool> condition, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end)
            {
                DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        // A value typed into a slider's box and confirmed (TrackBarWithHeader…'s own commit).
        private void Type(string name, double value)
        {
            dynamic slider = Get<Control>(name);
            slider.Value = value;
            slider.SaveValueWithRunCallback();
            DoEvents();
        }

        private void Press(string name, bool down)
        {
            Raise(Get<Control>(name), down ? "OnMouseDown" : "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            DoEvents();
        }

        [Fact]
        public void Device_without_a_guide_gets_an_empty_container()
        {
            Open(5, E_DEVICE_PROFILES.SENSOR_CONVERTING, E_DEVICE_TYPES.HSC, HSC_Interface.GetInstance());
            Assert.Null(container.Controls["devWizardControl"]);
            Assert.False(container.Controls["btnNext"].Visible);
            Assert.False(container.Controls["btnPrevious"].Visible);
        }

        [Fact]
        public void Pump_wizard_walks_vacuum_on_setup_and_drop_off_to_the_summary()
        {
            Pump_Interface pump = Pump_Interface.GetInstance();
            // Inputs of the pump: status bits (H2 bit 0, H3 bit 5), EPC value 1, vacuum (EPC value 2).
            Open(2, E_DEVICE_PROFILES.PUMP_PI, E_DEVICE_TYPES.PUMP, pump);
            SetInputs("PUMP_PI", "u8 0 u8 0 u16 0");
            Assert.Equal("pump_vacuum_on", PageName);
            Assert.False(container.Controls["btnPrevious"].Visible);

            // Vacuum on: the demands as parameters and in the outputs, then the vacuum command.
            Click("btnVacuumOn");
            Assert.Equal(1, Outputs()[0] & 0x03);
            Assert.Equal(60, Outputs()[1]);
            Assert.Equal(600, IsduU16(0x64));
            Assert.Equal(300, IsduU16(0x66));
            // No vacuum measured: the step stays.
            Next();
            Assert.Equal("pump_vacuum_on", PageName);
            SetInputs("PUMP_PI", "u8 0 u8 0 u16 650");
            Next();

            // Set-up: H1 demand in the outputs, H2 switching point as parameter; Next waits for H2.
            Assert.Equal("pump_vacuum_setting", PageName);
            Assert.Equal(2, ((dynamic)container.Controls["progressBarSteps"]).Value);
            Assert.Equal(1, Outputs()[0] & 0x01);
            Type("tbH2Value", 400);
            Assert.Equal(400, IsduU16(0x66));
            Next();
            Assert.Equal("pump_vacuum_setting", PageName);
            SetInputs("PUMP_PI", "u8 0x01 u8 0 u16 650");
            Next();

            // Drop off: vacuum off, drop off and the condition monitoring autoset; Next waits for H3.
            Assert.Equal("pump_vacuum_off", PageName);
            Click("btnVacuumOff");
            Assert.Equal(0x0A, Outputs()[0] & 0x0F);
            Next();
            Assert.Equal("pump_vacuum_off", PageName);
            SetInputs("PUMP_PI", "u8 0x20 u8 0 u16 0");
            Next();

            // Summary on a master without the SCM: the pump's profile table; nothing after it.
            Assert.Equal("pump_vacuum_summary", PageName);
            Assert.Equal("600", Get<Control>("ctrl_setpoint_h1_value").Text);
            Assert.False(container.Controls["btnNext"].Visible);
            Next();
            Assert.Equal("pump_vacuum_summary", PageName);

            // Back to the drop off: its condition holds, so Next leads to the summary again.
            Click("btnPrevious");
            Assert.Equal("pump_vacuum_off", PageName);
            Next();
            Assert.Equal("pump_vacuum_summary", PageName);
        }

        // Inputs of the ejector (1 channel): status, bits (SP2 part present 0, SP3 part detached 2,
        // CM autoset 3), errors, warnings, vacuum; then the unused second channel.
        private void EjectorInputs(int bits, int vacuum) => SetInputs("EJECTOR", "u8 0 u8 " + bits + " u16 0 u16 0 u16 " + vacuum + " u32 0 u32 0");

        [Fact]
        public void Ejector_wizard_walks_vacuum_set_up_drop_off_autoset_and_blow_off()
        {
            Recb_Interface recb = Recb_Interface.GetInstance();
            Open(3, E_DEVICE_PROFILES.RECB_1C, E_DEVICE_TYPES.RECB, recb);
            EjectorInputs(0, 0);
            Assert.Equal("recb_vacuum_on", PageName);

            // Vacuum on; Next waits for the 5 s measurement and a vacuum.
            Click("btnVacuumOn");
            Assert.Equal(0x01, Outputs()[0] & 0x03);
            EjectorInputs(0, 600);
            Next();
            Assert.Equal("recb_vacuum_on", PageName);
            WaitUntil(() => !wi.bForcedNoNext);
            Next();

            // Set-up: switching and reset points from the measured 600 mbar, SP2 moved by the
            // operator; Next waits for a part at SP2.
            Assert.Equal("recb_vacuum_setting", PageName);
            Assert.Equal(432, IsduU16(103));
            Assert.Equal(560, IsduU16(101));
            Type("tbSp2Value", 470);
            Assert.Equal(470, IsduU16(102));
            Next();
            Assert.Equal("recb_vacuum_setting", PageName);
            EjectorInputs(0x01, 600);
            Next();

            // Drop off while pressed; Next waits for the part to be detached.
            Assert.Equal("recb_vacuum_off", PageName);
            Press("btnVacuumOff", true);
            Assert.Equal(0x02, Outputs()[0] & 0x03);
            Press("btnVacuumOff", false);
            Assert.Equal(0x00, Outputs()[0] & 0x03);
            Next();
            Assert.Equal("recb_vacuum_off", PageName);
            EjectorInputs(0x04, 0);
            Next();

            // Condition monitoring autoset: vacuum on and drop off again, the autoset request
            // until the ejector acknowledges it.
            Assert.Equal("recb_vacuum_on_CM_Autoset", PageName);
            Click("btnVacuumOn");
            EjectorInputs(0x00, 600);
            WaitUntil(() => !wi.bForcedNoNext);
            Next();
            Assert.Equal("recb_vacuum_off_CM_Autoset", PageName);
            Press("btnVacuumOff", true);
            Assert.Equal(0x0A, Outputs()[0] & 0x0B);
            // No warning while the acknowledgement is awaited (the page checks once a second).
            int warnings = 0;
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.OfType<MessageBoxDialog>().Where(f => f.Visible).ToList()) { warnings++; box.Close(); } };
            closer.Start();
            for (DateTime end = DateTime.Now.AddMilliseconds(2500); DateTime.Now < end; Thread.Sleep(20)) DoEvents();
            closer.Dispose();
            Assert.Equal(0, warnings);
            EjectorInputs(0x0C, 0);
            Assert.Equal(0, Outputs()[0] & 0x08);
            Press("btnVacuumOff", false);
            Next();

            // Blow off: the mode switch and the blow time.
            Assert.Equal("recb_vacuum_blowoff_setting", PageName);
            int mode = IsduU8(69);
            Click("toggleSwitchMode");
            Assert.Equal(mode == 1 ? 0 : 1, IsduU8(69));
            if (mode == 1) Click("toggleSwitchMode");
            Type("tbBlowOffTimeValue", 300);
            Assert.Equal(300, IsduU16(106));
            Next();

            Assert.Equal("recb_vacuum_summary", PageName);
        }

        [Fact]
        public void Dms_wizard_sets_gain_offset_luts_limits_and_switching_modes()
        {
            DMS_Interface dms = DMS_Interface.GetInstance();
            Open(4, E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, dms);

            // Signal conditioning: gain by its IODD name, offset, filter size.
            Assert.Equal("dms_gain_offset", PageName);
            ComboBox gain = Get<ComboBox>("cmbGain");
            gain.SelectedIndex = gain.FindStringExact("Gain 4");
            Assert.Equal(4, IsduU8(256));
            Get<NumericUpDown>("nudOffset").Value = 120;
            Assert.Equal(120, IsduU16(257));
            Get<NumericUpDown>("nudFilterSize").Value = 16;
            Assert.Equal(16, IsduU16(258));
            Next();

            // Look-up table: the section type of LUT 1, then a value of its table.
            Assert.Equal("dms_lut_config", PageName);
            ComboBox section = Get<ComboBox>("cmbSection1");
            section.SelectedIndex = section.FindString("2: ");
            Assert.Equal(2, IsduU8(272, 1));
            // Loading the table marks the main window busy through the container until it is filled.
            List<bool> busy = new List<bool>();
            container.onSetHmiInProgress += set => { lock (busy) busy.Add(set); };
            Click("btnEdit1");
            WaitUntil(() => Get<Control>("btnEdit1").Enabled && Get<DataGridView>("dataGridLut_control").RowCount > 0);
            Assert.Equal(new[] { true, false }, busy);
            DataGridView table = Get<DataGridView>("dataGridLut_control");
            table.Rows[0].Cells[1].Value = (2.5f).ToString();
            Raise(table, "OnCellEndEdit", new DataGridViewCellEventArgs(1, 0));
            byte[] lut = util.IOLINK_ReadIsdu_asRAW(port, 274, 1);
            Assert.Equal(2.5f, BitConverter.ToSingle(new[] { lut[3], lut[2], lut[1], lut[0] }, 0));
            Next();

            // Limits (the MDC descriptor).
            Assert.Equal("dms_limits_units_scale", PageName);
            Type("tbUpperLimit", 5000);
            byte[] upper = util.IOLINK_ReadIsdu_asRAW(port, 16512, 2);
            Assert.Equal(5000, upper[0] << 24 | upper[1] << 16 | U16(upper, 2));
            Next();

            // Switching channels SSC1.1 and SSC1.2: mode, logic, hysteresis of each.
            Assert.Equal("dms_ssc11", PageName);
            ComboBox mode = Get<ComboBox>("cmbMode");
            mode.SelectedIndex = mode.FindStringExact("window");
            Get<ComboBox>("cmbLogic").SelectedIndex = 1;
            Get<NumericUpDown>("nudHysterese").Value = 25;
            Assert.Equal(new[] { 1, 2, 25 }, new[] { IsduU8(61, 1), IsduU8(61, 2), IsduU16(61, 3) });
            Next();
            Assert.Equal("dms_ssc12", PageName);
            mode = Get<ComboBox>("cmbMode");
            mode.SelectedIndex = mode.FindStringExact("two point");
            Assert.Equal(3, IsduU8(63, 2));
            Assert.Equal(2, IsduU8(61, 2));
            Next();

            // Summary: the diagram shows what the device now holds.
            Assert.Equal("dms_summary", PageName);
            Assert.Equal(dms.GetWizardPagesList().Select(p => p.ToString()), Tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            Assert.Equal("Gain 4", Get<Control>("lblGainValue").Text);
            Assert.Equal("120", Get<Control>("lblOffsetValue").Text);
        }

        [Fact]
        public void Gripper_wizard_walks_its_pages_to_the_summary_that_saves_the_work_piece_in_the_scm()
        {
            Gripper_Interface gripper = Gripper_Interface.GetInstance();
            Open(0, E_DEVICE_PROFILES.ADVANCED_GRIPPING, E_DEVICE_TYPES.GRIPPER, gripper, "GRIPPER_ADV");
            Assert.Equal("g_start", PageName);

            // Start: motor on, then the reference run outward from the smallest position.
            List<byte[]> motor = OutputsDuring(() => Click("tglSwitchMotor"));
            Assert.Contains(motor, o => o[2] == 3 && U16(o, 0) == 1);
            Click("btnRefRunOutward");
            Assert.Equal(10, Outputs()[2]);
            Assert.Equal(gripper.i64PositionMin, U16(Outputs(), 8));
            Next();

            // Device mode: Next waits for a direction; outward sets a mode gripping outward.
            Assert.Equal("g_profil", PageName);
            Next();
            Assert.Equal("g_profil", PageName);
            Click("btnGripOutward");
            byte mode = Outputs()[2];
            Assert.Equal(Gripper_Interface.DevMode.EGrippingDir.OUTWARD, gripper.SearchDevModeInTheList(mode).iGripping);
            Next();

            // Work-piece position: jog, and when the jaws stand the position is taught.
            Assert.Equal("teach_pos_jog", PageName);
            Next();
            Assert.Equal("teach_pos_jog", PageName);
            Press("btnJogPlus", true);
            Assert.Equal(11, Outputs()[2]);
            Assert.Equal(1024, U16(Outputs(), 0));
            Press("btnJogPlus", false);
            Assert.Equal(0, U16(Outputs(), 0));
            SetInputs("GRIPPER_ADV", "u16 0 u16 0 u16 600");
            Assert.Equal(600, U16(Outputs(), 12));
            Next();

            // Tolerance, distance (jog to the base position), force and speed.
            Assert.Equal("position_tolerance", PageName);
            Slide("trackBarTolerance", 19.8);
            Assert.Equal(20, Outputs()[5]);
            Click("btnGrasp");
            Assert.Equal(512, U16(Outputs(), 0));
            Next();

            Assert.Equal("base_pos_jog", PageName);
            Press("btnJogMinus", true);
            Assert.Equal(2048, U16(Outputs(), 0));
            Press("btnJogMinus", false);
            SetInputs("GRIPPER_ADV", "u16 0 u16 0 u16 250");
            Assert.Equal(250, U16(Outputs(), 8));
            Next();

            Assert.Equal("gripping_force", PageName);
            Slide("trackBarForce", 59.7);  // a drag's value, shown as 60
            Assert.Equal(60, Outputs()[6]);
            Next();

            Assert.Equal("gripping_velocity", PageName);
            Slide("trackBarSpeed", 69.6);
            Assert.Equal(70, Outputs()[7]);
            Next();

            // Summary: the table, TIA and TwinCAT 2 views show what the device holds.
            Assert.Equal("summary", PageName);
            Assert.Equal(gripper.GetWizardPagesList().Select(p => p.ToString()), Tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            Click("btnTable");
            Assert.Equal("60", Get<Control>("ctrl_grasping_power_value").Text);
            Click("btnSiemensTIA");
            Assert.Equal("70", Get<Control>("ctrl_driveVelocity_value").Text);
            Click("btnBeckhoffTC2");
            Assert.Equal("250", Get<Control>("ctrl_basePosition_value").Text);

            // SCM view: the work piece saved in the SCM (slot 3), then the next one starts.
            Click("btnComModul");
            Click("btnSaveToWorkPiece");
            Click("btn_3");
            WaitUntil(() => Get<Control>("wpGrid").Visible);
            Click("btnSaveToWorkPiece");
            dynamic wp = gripper.ReadWorkPiece(3);
            Assert.Equal(E_WP_STATE.writen, (E_WP_STATE)wp.u8_Busy);
            Assert.Equal(600, (int)wp.u16_TeachPosition);
            Assert.Equal(60, (int)wp.u8_GripForce);
            Assert.Equal("g_start", PageName);
        }
    }
}
