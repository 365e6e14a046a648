using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Expert;
using CALDEREN.Interfaces;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using Xunit;

namespace Tests.CALDEREN
{
    // The expert views of grippers, pumps, ejectors and DMS (ExpertContainer) on the simulated
    // devices of the USB master stand-in (stubs/TMGIOLUDPIF20/iolink_sim.txt): port 0 gripper
    // GEH6000 (advanced), 2 pump ECBPi, 3 ejector GALNEREL 1C, 4 DMS DHS.
    public partial class ExpertViewsATests : IDisposable
    {
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        private readonly WizardInterface wi = WizardInterface.GetInstance();
        private Form form;
        private Device dev;

        public void Dispose()
        {
            if (form != null) form.Dispose();
            wi.ResetInterface();
            Plug("-");
            master.Destroy();
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
            File.Delete(simFile);
        }

        private static readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        private static readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_expert_a.txt");
        private static int stamp;

        // The stand-in's data file with the given device alone on port 0 of the USB master ("-":
        // none), its process data inputs replaced when given.
        private static void Plug(string device, string pdin = null)
        {
            string text = File.ReadAllText(dataFile);
            string[] devices = text.Substring(text.IndexOf("\ndevice ", StringComparison.Ordinal)).Split(new[] { "\ndevice " }, StringSplitOptions.None);
            for (int i = 0; i < devices.Length; i++)
                if (pdin != null && devices[i].StartsWith(device + " "))
                    devices[i] = Regex.Replace(devices[i], "\npdin [^\n]*", "\npdin " + pdin);
            File.WriteAllText(simFile, "master usb\nport 0 " + device + "\n" + string.Join("\ndevice ", devices));
            File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++stamp));
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
        }

        // What the main window does for the device on a port (GetIoMasterDeviceInfo, LoadDeviceIODD,
        // UpdateWizardInterface), then the expert view of ExpertContainer in a shown window.
        private T Open<T>(IDeviceInterface iface, E_DEVICE_PROFILES profile, E_DEVICE_TYPES type, string device) where T : Control
        {
            const int port = 0;
            // Plugged in anew: the stand-in's device starts with the values of its data file.
            Plug("-");
            master.Destroy();
            Plug(device);
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            util.IOLINK_ReadPortMode(port, false);
            util.IOLINK_ReadPortInputs(port);
            dev = new Device(profile, port) { DeviceType = type, MasterPort = port };
            dev.info.gi_DeviceID = master.GetPortDeviceId(port);
            dev.info.gi_VendorID = master.GetPortDeviceVendorId(port);
            dev.info.gi_DeviceFamilyID = DeviceInterfaceUtility.GetDeviceFamily(dev.info.gi_DeviceID);
            dev.info.gi_PDInLength = master.GetPortDevicePDInLength(port);
            dev.info.gi_PDOutLength = master.GetPortDevicePDOutLength(port);
            dev.info.gs_ProductID = Isdu(port, Isdu_Adressen.ProductID);
            dev.info.gs_ProductText = Isdu(port, Isdu_Adressen.ProductText);
            dev.info.gi_SerialNumber = Isdu(port, Isdu_Adressen.SerialNumber);
            dev.info.gs_AppSpecTag = Isdu(port, Isdu_Adressen.ApplicationSpecificTag);
            dev.DeviceIdMasked = (E_DEVICE)(dev.info.gi_DeviceID & 0xff00ff);
            dev._iodd.load_device_iodd_data(dev, dev._iodd.GetIoddFileName(dev, false).Result, dev.info.gs_ProductID);
            wi.MasterType = master.MasterType;
            wi.Inititialize();
            iface.Inititialize(dev);
            wi.actDevInterface = iface;

            form = new Form() { Text = Theme.ProgrammTitle, Size = new System.Drawing.Size(1300, 800) };
            // As ExpertContainer.FillExpertContainer creates and fills the view of the device type.
            DMS_Expert view = new DMS_Expert() { Name = "devExpertControl", Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            view.FillDmsExpert();
            Cycle();
            return Assert.IsType<T>(view);
        }

        private string Isdu(int port, Isdu_Adressen index)
        {
            return util.IOLINK_ReadIsdu(port, (int)index, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
        }

        // One tick of the main window's cycle (tmr_Cycle_Tick): the device's inputs, reversed, to
        // its interface, the outputs read back; then the window's messages.
        private void Cycle()
        {
            util.IOLINK_ReadPortInputs(dev.MasterPort);
            byte[] inputs = master.GetPortInputs(dev.MasterPort);
            Array.Reverse(inputs);
            object iface = wi.actDevInterface;
            iface.GetType().GetMethod("SetRawInputs").Invoke(iface, new object[] { inputs });
            iface.GetType().GetMethod("SetPDInput").Invoke(iface, new object[] { inputs });
            Application.DoEvents();
        }

        private byte[] Outputs()
        {
            byte[] outputs = new byte[16];
            util.IOLINK_ReadPortOutputs(dev.MasterPort, ref outputs);
            return outputs;
        }

        private static void Click(Control view, string name)
        {
            ((Button)view.Controls.Find(name, true).Single()).PerformClick();
            Application.DoEvents();
        }

        // A mouse action on a control as the user's would raise it (OnMouseDown, OnClick, ...).
        private static void Raise(Control control, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        private static void Slide(Control view, string name, double value)
        {
            TrackBarWithHeaderAndDisplay row = Find<TrackBarWithHeaderAndDisplay>(view, name);
            row.Value = value;
            row.SaveValueWithRunCallback();
            Application.DoEvents();
        }

        private int ControlWord()
        {
            byte[] outputs = Outputs();
            return outputs[0] << 8 | outputs[1];
        }

        // Keys typed in the program's window, through its message loop (which runs KeyboardHook),
        // then whatever the test does while the loop runs; the window closes after it.
        private void PressCtrl(int key, Action whileRunning = null)
        {
            Timer timer = new Timer() { Interval = 300 };
            int tick = 0;
            timer.Tick += (s, e) =>
            {
                tick++;
                if (tick == 1)
                {
                    KeyboardHookTests.XKeys keys = new KeyboardHookTests.XKeys(form.Handle);
                    keys.Send(KeyboardHookTests.XKeys.Control_L, 0, true);
                    keys.Send(key, KeyboardHookTests.XKeys.ControlMask, true);
                    keys.Send(key, KeyboardHookTests.XKeys.ControlMask, false);
                    keys.Send(KeyboardHookTests.XKeys.Control_L, KeyboardHookTests.XKeys.ControlMask, false);
                }
                else if (whileRunning != null && tick < 10)
                    whileRunning();
                else
                {
                    timer.Stop();
                    form.Close();
                }
            };
            timer.Start();
            Application.Run(form);
        }

        [Fact]
        public void Dms_csc_button_switches_the_output()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Click(view, "btnCSCactive");
            Assert.Equal(1, Outputs()[0]);
            Click(view, "btnCSCactive");
            Assert.Equal(0, Outputs()[0]);
        }

        [Fact]
        public void Dms_device_view_shows_value_scale_and_physical_value()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Plug("DMS", "i32 12345 i8 -2 u8 0x01");
            Cycle();
            Control values = Find<Control>(view, "displayBoxDevice");
            Assert.Equal("12345", Find<Label>(values, "ctrl_lbl_value_0").Text);
            Assert.Equal("-2", Find<Label>(values, "ctrl_lbl_value_1").Text);
            Assert.Equal(123.45.ToString("0.000"), Find<Label>(values, "ctrl_lbl_value_2").Text);
        }

        [Fact]
        public void Dms_config_writes_mode_logic_hysteresis_window_and_delta()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Assert.Equal("single_point", Find<ComboBox>(view, "cmbMode1").Text);
            Find<ComboBox>(view, "cmbMode2").SelectedIndex = 2;
            Find<ComboBox>(view, "cmbLogic1").SelectedIndex = 1;
            Slide(view, "tbHysterese1", 25);
            Slide(view, "tbWindowHalfWidth2", 300);
            Slide(view, "tbMovementDelta1", 7);
            Assert.Equal("2", util.IOLINK_ReadIsdu(0, 63, 2, E_DATA_TYPE.UINT8));
            Assert.Equal("1", util.IOLINK_ReadIsdu(0, 61, 1, E_DATA_TYPE.UINT8));
            Assert.Equal("25", util.IOLINK_ReadIsdu(0, 61, 3, E_DATA_TYPE.UINT16));
            Assert.Equal("300", util.IOLINK_ReadIsdu(0, 75, 1, E_DATA_TYPE.UINT32));
            Assert.Equal("7", util.IOLINK_ReadIsdu(0, 74, 2, E_DATA_TYPE.UINT32));
        }

        [Fact]
        public void Dms_teaching_selects_the_channel_sets_points_and_teaches()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Click(view, "btnTeach");
            Find<ComboBox>(view, "cmbChannel").SelectedIndex = 0;
            Assert.Equal("1", util.IOLINK_ReadIsdu(0, 58, 0, E_DATA_TYPE.UINT8));
            Assert.Equal(1000, Find<TrackBarWithHeaderAndDisplay>(view, "tbSp1").Value);
            Slide(view, "tbSp2", 600);
            Assert.Equal("600", util.IOLINK_ReadIsdu(0, 60, 2, E_DATA_TYPE.INT32));
            Click(view, "btnTeachSp2");
            Assert.Equal("66", util.IOLINK_ReadIsdu(0, 2, 0, E_DATA_TYPE.UINT8));
        }

        [Fact]
        public void Dms_mdc_writes_limits_scale_and_unit()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Click(view, "btnMDC");
            Slide(view, "tbLowerLimit", -500);
            Slide(view, "tbUpperLimit", 900);
            Slide(view, "tbUnitCode", 1054);
            Assert.Equal("-500", util.IOLINK_ReadIsdu(0, 16512, 1, E_DATA_TYPE.INT32));
            Assert.Equal("900", util.IOLINK_ReadIsdu(0, 16512, 2, E_DATA_TYPE.INT32));
            Assert.Equal("1054", util.IOLINK_ReadIsdu(0, 16512, 3, E_DATA_TYPE.UINT16));
        }

        [Fact]
        public void Dms_lut_section_picked_is_written()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Click(view, "btnLut");
            ComboBox section2 = Find<ComboBox>(view, "cmbSection2");
            Assert.Equal(3, section2.Items.Count);
            section2.SelectedIndex = 0;
            Assert.Equal("0", util.IOLINK_ReadIsdu(0, 272, 2, E_DATA_TYPE.UINT8));
        }
    }
}
