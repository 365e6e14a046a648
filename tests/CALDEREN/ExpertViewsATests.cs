/*
 * Tests that drive the expert views of four kinds of device against a simulated IO-Link master,
 * whose behaviour comes from a text data file that is rewritten for each test. Open connects the
 * master, reads the device's identity and IODD, sets up the shared WizardInterface and the device
 * interface, then fills an ExpertContainer in a shown form. Cycle, Click, Slide and Raise push
 * inputs and user actions through the window's message pump, and Outputs and ControlWord read back
 * what the device received. The master, the wizard interface and the device interfaces come from
 * GetInstance, and the file path and master line are static, so Dispose resets all of them. The
 * hot-key tests run a real message loop, in which a timer sends keys, samples the outputs and
 * closes the form.
 */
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
using CALDEREN.Expert;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using Xunit;

namespace Tests.CALDEREN
{
    // The expert views of grippers, pumps, ejectors and DMS, opened through ExpertContainer as the
    // main window's expert mode opens them, each on its simulated device (stubs/TMGIOLUDPIF20/
    // iolink_sim.txt: gripper GEH6000 advanced, pump ECBPi, ejector GALNEREL 1C, DMS DHS) plugged
    // alone into port 0 of the USB master stand-in.
    public partial class ExpertViewsATests : IDisposable
    {
        /// <summary>
        /// Taken from GetInstance rather than created; Open destroys and reconnects it, so every
        /// view starts from the data file written just before.
        /// </summary>
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        private readonly WizardInterface wi = WizardInterface.GetInstance();
        private Form form;
        private Control view;
        private Device dev;

        /// <summary>
        /// The view is closed before the interface is reset and the master is destroyed; an empty
        /// port is written first, so the last connection ends with no device plugged.
        /// </summary>
        public void Dispose()
        {
            Close();
            wi.ResetInterface();
            wi.iAutomaticTime = 0;
            Plug("-");
            master.Destroy();
            // dataFile still holds the variable's value from before any Plug replaced it, so later
            // tests build their files from the original data.
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", null);
            masterLine = "master usb";
            File.Delete(simFile);
        }

        /// <summary>
        /// Read once, when the class is first used and before any test has pointed the variable at
        /// simFile.
        /// </summary>
        private static readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        private static readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_expert_a.txt");
        /// <summary>
        /// Each Plug moves the file's write time one second past the previous write, so successive
        /// rewrites never carry the same time, however quickly they follow one another.
        /// </summary>
        private static int stamp;
        /// <summary>
        /// The first line of every generated file; the UDP test replaces it, and Dispose sets it
        /// back.
        /// </summary>
        private static string masterLine = "master usb";

        // The stand-in's data file with the given device alone on port 0 of the USB master ("-":
        // none), its process data inputs replaced when given.
        private static void Plug(string device, string pdin = null)
        {
            // Everything in the data file before its first device block is dropped and replaced by
            // the master line and the port line below; a file without "\ndevice " makes Substring
            // throw.
            string text = File.ReadAllText(dataFile);
            // The substring begins with the separator, so the first element is empty and the
            // others are device blocks without their prefix; the Join below restores the prefixes.
            string[] devices = text.Substring(text.IndexOf("\ndevice ", StringComparison.Ordinal)).Split(new[] { "\ndevice " }, StringSplitOptions.None);
            for (int i = 0; i < devices.Length; i++)
                if (pdin != null && devices[i].StartsWith(device + " "))
                    devices[i] = Regex.Replace(devices[i], "\npdin [^\n]*", "\npdin " + pdin);
            // Result for "DMS": the master line, "port 0 DMS", then the device blocks; "-" names
            // no block, so no device answers on the port.
            File.WriteAllText(simFile, masterLine + "\nport 0 " + device + "\n" + string.Join("\ndevice ", devices));
            File.SetLastWriteTime(simFile, DateTime.Now.AddSeconds(++stamp));
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
        }

        // What the main window does for the device on a port (GetIoMasterDeviceInfo, LoadDeviceIODD,
        // TryToLoadAvaibleDeviceModes, UpdateWizardInterface), then its expert view as the main
        // window's expert mode shows it: ExpertContainer.FillExpertContainer in a shown window
        // (or in the container shown already).
        private T Open<T>(IDeviceInterface iface, E_DEVICE_PROFILES profile, E_DEVICE_TYPES type, string device, ExpertContainer shown = null) where T : Control
        {
            const int port = 0;
            // With a container passed in, the old form stays open and that container is filled
            // again.
            if (shown == null) Close();
            // Plugged in anew: the stand-in's device starts with the values of its data file.
            Plug("-");
            master.Destroy();
            Plug(device);
            // The connection must succeed before the port is read; a failure ends the test here.
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, master.TryToConnect());
            util.IOLINK_ReadPortMode(port, false);
            // As the main window's cycle, the port is asked again until the device answers.
            for (int i = 0; i < 20 && master.GetPortDeviceId(port) == 0; i++) { Thread.Sleep(100); util.IOLINK_ReadPortMode(port, false); }
            Assert.NotEqual(0, master.GetPortDeviceId(port));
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
            // The mask keeps the low and high bytes of the ID and clears the middle byte, e.g.
            // 0x123456 becomes 0x120056.
            dev.DeviceIdMasked = (E_DEVICE)(dev.info.gi_DeviceID & 0xff00ff);
            // .Result blocks until the IODD file name is known, before the data is loaded.
            dev._iodd.load_device_iodd_data(dev, dev._iodd.GetIoddFileName(dev, false).Result, dev.info.gs_ProductID);
            if (type == E_DEVICE_TYPES.GRIPPER)
            {
                // The password is written before the mode list is read.
                util.WritePassword("PELVETIX", port);
                for (int j = 0; j < 4; j++)
                {
                    // Four subindices of 32 mode flags each; the bytes are reversed so that
                    // BitConverter on a little-endian host reads a four-byte answer as big-endian.
                    byte[] modes = util.IOLINK_ReadIsdu_asRAW(port, (int)Isdu_Adressen.deviceModeList, j);
                    Array.Reverse(modes);
                    for (int i = 0; modes.Length >= 4 && i < 32; i++)
                        if ((BitConverter.ToUInt32(modes, 0) & (1u << i)) != 0) dev.info.gl_DeviceModes.Add(j * 32 + i);
                }
            }
            // The master type is set before Inititialize, and the device interface is initialized
            // with dev before it becomes the active one.
            wi.MasterType = master.MasterType;
            wi.Inititialize();
            iface.Inititialize(dev);
            wi.actDevInterface = iface;
            // The first inputs reach the interface before the view is built.
            Cycle();

            if (shown == null)
            {
                form = new Form() { Text = Theme.ProgrammTitle, Size = new System.Drawing.Size(1300, 800) };
                form.Controls.Add(shown = new ExpertContainer() { Dock = DockStyle.Fill });
                form.Show();
            }
            shown.FillExpertContainer();
            Cycle();
            // The container's indexer only searches its direct children for this name; if none is
            // found, it returns null and IsType fails.
            view = shown.Controls["devExpertControl"];
            return Assert.IsType<T>(view);
        }

        // The view closed as the program's window closes it: disposed (which ends its hot keys).
        private void Close()
        {
            // The fields are not cleared, so a later Close disposes the same objects again.
            view?.Dispose();
            form?.Dispose();
        }

        private string Isdu(int port, Isdu_Adressen index)
        {
            // Strings read from the device are trimmed of trailing NUL padding.
            return util.IOLINK_ReadIsdu(port, (int)index, 0, E_DATA_TYPE.STRING).TrimEnd('\0');
        }

        // One tick of the main window's cycle (tmr_Cycle_Tick): the device's inputs, reversed, to
        // its interface, the outputs read back; then the window's messages.
        private void Cycle()
        {
            util.IOLINK_ReadPortInputs(dev.MasterPort);
            byte[] inputs = master.GetPortInputs(dev.MasterPort);
            // The byte order is reversed before both calls, as the interface expects its inputs.
            Array.Reverse(inputs);
            wi.actDevInterface.SetRawInputs(inputs);
            wi.actDevInterface.SetPDInput(inputs);
            DoEvents();
        }

        // An exception in a handler ends Mono's message loop: recorded and thrown where the test
        // pumps the messages.
        private Exception uiError;

        private void DoEvents()
        {
            // The handler is attached only while the pump runs; uiError is never cleared, so once
            // set, every later pump in the same test throws again.
            ThreadExceptionEventHandler record = (s, e) => uiError = e.Exception;
            Application.ThreadException += record;
            Application.DoEvents();
            Application.ThreadException -= record;
            if (uiError != null) throw new Exception("UI error", uiError);
        }

        private byte[] Outputs()
        {
            byte[] outputs = new byte[16];
            util.IOLINK_ReadPortOutputs(dev.MasterPort, ref outputs);
            // The master hands out its own buffer: a copy keeps this image.
            return (byte[])outputs.Clone();
        }

        private void Click(Control view, string name)
        {
            ((Button)view.Controls.Find(name, true).Single()).PerformClick();
            // Find searches all descendants, and Single throws if no control, or more than one,
            // has the name.
            DoEvents();
        }

        // A mouse action on a control as the user's would raise it (OnMouseDown, OnClick, ...).
        private void Raise(Control control, string on, EventArgs e)
        {
            // Looks up the protected handler whose single parameter is the runtime type of e, e.g.
            // OnMouseDown(MouseEventArgs); if there is no such method, GetMethod returns null and
            // Invoke throws.
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            DoEvents();
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        private void Slide(Control view, string name, double value)
        {
            TrackBarWithHeaderAndDisplay row = Find<TrackBarWithHeaderAndDisplay>(view, name);
            // The value is set first and then saved through the row's callback; the device values
            // the tests check come after that second step.
            row.Value = value;
            row.SaveValueWithRunCallback();
            DoEvents();
        }

        private int ControlWord()
        {
            byte[] outputs = Outputs();
            // The first two output bytes as one big-endian word, e.g. 0x02, 0x00 gives 512 and
            // 0x04, 0x00 gives 1024.
            return outputs[0] << 8 | outputs[1];
        }

        // Keys typed in the program's window, through its message loop (which runs KeyboardHook),
        // then whatever the test does while the loop runs; the window closes after it.
        private void PressCtrl(int key, Action whileRunning = null)
        {
            // Ticks every 300 ms on the UI thread inside Application.Run; the first tick types the
            // keys, ticks two to nine run whileRunning, and the next tick closes the form.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 300 };
            int tick = 0;
            timer.Tick += (s, e) =>
            {
                tick++;
                if (tick == 1)
                {
                    KeyboardHookTests.XKeys keys = new KeyboardHookTests.XKeys(form.Handle);
                    // Left Control down, the key down and up with the control mask, then Control
                    // up with the mask still held.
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
            // Blocks until the timer closes the form, so the form must be the undisposed one that
            // Open created; tests that need the view again open it anew.
            Application.Run(form);
        }

        private Gripper_Expert Gripper()
        {
            return Open<Gripper_Expert>(Gripper_Interface.GetInstance(), E_DEVICE_PROFILES.ADVANCED_GRIPPING, E_DEVICE_TYPES.GRIPPER, "GRIPPER_ADV");
        }

        // Every different output image the device holds while the action runs (a command the
        // interface sends and then replaces).
        private List<byte[]> OutputsDuring(Action action)
        {
            // The image from before the action is the first entry; the poll thread adds an image
            // only when it differs from the last one recorded.
            List<byte[]> seen = new List<byte[]> { Outputs() };
            bool done = false;
            Thread poll = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    byte[] now = Outputs();
                    lock (seen) if (!now.SequenceEqual(seen.Last())) seen.Add(now);
                    // Changes that last less than the poll interval of about 2 ms can pass unseen.
                    Thread.Sleep(2);
                }
            });
            poll.Start();
            action();
            Volatile.Write(ref done, true);
            // Join makes the list complete and unchanging before the caller reads it.
            poll.Join();
            return seen;
        }

        [Fact]
        public void Gripper_buttons_send_acquire_grasp_release_motor_jog_and_auto()
        {
            // The automatic time is set before the view opens; Dispose sets it back to 0.
            wi.iAutomaticTime = 300;
            Gripper_Expert view = Gripper();

            Click(view, "btnAcquire");
            Assert.Equal(1, ControlWord());
            Click(view, "btnToWork");
            Assert.Equal(512, ControlWord());
            Click(view, "btnToBase");
            Assert.Equal(256, ControlWord());
            // Motor on: device mode 3 with acquire, then the mode before it again.
            List<byte[]> seen = OutputsDuring(() => Click(view, "btnMotor"));
            // At least one recorded image must carry mode 3 in byte 2 together with the acquire
            // bit in the low control byte.
            Assert.Contains(seen, o => o[2] == 3 && o[1] == 1);
            // Jog + while the control word bit is held.
            Raise(Find<Control>(view, "ctrl_btn_10"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Bit 10 of the word is held only between mouse down and mouse up.
            Assert.Equal(1024, ControlWord());
            Raise(Find<Control>(view, "ctrl_btn_10"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(0, ControlWord());
            // Auto: grasp and release in turn at the automatic time.
            Click(view, "btnAuto");
            // Each Until waits up to five seconds, so grasp must appear first and release after
            // it.
            Assert.True(Until(() => ControlWord() == 512) && Until(() => ControlWord() == 256));
            // The second click ends the automatic run.
            Click(view, "btnAuto");
        }

        [Fact]
        public void Gripper_pdu_sliders_and_device_modes_write_the_outputs()
        {
            Gripper_Expert view = Gripper();

            Slide(view, "localisetiontext_grasping_power", 80);
            Slide(view, "localisetiontext_grasping_speed", 40);
            // Values in the device's units (0.01 mm).
            Slide(view, "localisetiontext_position_tolerance", 50);
            Slide(view, "localisetiontext_base_position", 150);
            Slide(view, "localisetiontext_shift_position", 300);
            Slide(view, "localisetiontext_teach_position", 500);
            Slide(view, "localisetiontext_work_position", 800);
            byte[] o = Outputs();
            // Bytes 5 to 7 hold tolerance, power and speed, in that order and not in the order
            // they were set.
            Assert.Equal(new byte[] { 50, 80, 40 }, o.Skip(5).Take(3).ToArray());
            // Four big-endian positions at bytes 8, 10, 12 and 14, e.g. 800 becomes 0x03, 0x20.
            Assert.Equal(new[] { 150, 300, 500, 800 }, new[] { 8, 10, 12, 14 }.Select(i => o[i] << 8 | o[i + 1]).ToArray());

            ListView inward = Find<ListView>(view, "listViewInward");
            inward.Items[0].Selected = true;
            Raise(inward, "OnClick", EventArgs.Empty);
            // The mode byte must equal the number shown by the first inward item.
            Assert.Equal(inward.Items[0].Text, Outputs()[2].ToString());
        }

        [Fact]
        public void Gripper_monitor_shows_status_diagnosis_and_position()
        {
            Gripper_Expert view = Gripper();

            // Three 16-bit input values: status, diagnosis and position.
            Plug("GRIPPER_ADV", "u16 0x0003 u16 0x0010 u16 1234");
            Cycle();
            Control values = Find<Control>(view, "displayBoxDevice");
            Assert.Equal("3", Find<Label>(values, "ctrl_lbl_value_0").Text);
            Assert.Equal("10", Find<Label>(values, "ctrl_lbl_value_1").Text);
            // The position 1234 in 0.01 mm is shown as 12.34; formatting the expectation with the
            // current culture keeps the decimal separator the same.
            Assert.Equal(12.34.ToString("0.00"), Find<Label>(values, "ctrl_lbl_value_2").Text);
            // The finger picture of the device modes follows the position.
            Assert.Equal(1234, Find<GripFingerPositon>(view, "FingerPositonControl").ActualPosition);
        }

        [Fact]
        public void Gripper_isdu_view_lists_reads_and_writes_the_iodd_parameters()
        {
            Gripper_Expert view = Gripper();

            Click(view, "btnIsdu");
            Control item = Find<Control>(Find<ISDU_Container>(view, "expert_isdu"), "Item_65");
            // Item_65 is the row of ISDU index 65.
            Assert.Equal("GripForceLimit", Find<Control>(item, "lblName").Text);
            Control value = Find<Control>(item, "value_control");
            // The value before the edit comes from the data file.
            Assert.Equal("100", value.Text);
            value.Text = "90";
            // Enter in the row's text box writes the value to the device.
            Raise(value.Controls.OfType<TextBox>().First(), "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("90", util.IOLINK_ReadIsdu(0, 65, 0, E_DATA_TYPE.UINT8));
        }

        [Fact]
        public void Gripper_fine_tuning_drives_in_the_modes_direction_and_shows_the_position()
        {
            ProgrammSettingsUtility settings = ProgrammSettingsUtility.GetInstance();
            // The settings object is shared, so the flag is restored in finally even if the test
            // fails.
            settings.ProgSettings.expert_fine_tunung = true;
            try
            {
                Gripper_Expert view = Gripper();
                Assert.NotNull(Find<Expert_Gripper_DeviceFineTunen>(view, "expert_device"));
                ListView outward = Find<ListView>(view, "listViewOutward");
                outward.Items[0].Selected = true;
                Raise(outward, "OnClick", EventArgs.Empty);
                // Grasp outward: reset, the mode acquired, then the command to work.
                Click(view, "btnToWork");
                Assert.Equal(512, ControlWord());
                Assert.Equal(outward.Items[0].Text, Outputs()[2].ToString());
                Click(view, "btnToBase");
                Assert.Equal(256, ControlWord());

                Plug("GRIPPER_ADV", "u16 0x0003 u16 0 u16 1234");
                Cycle();
                // In the fine-tuning view, the position is the first displayed value.
                Assert.Equal(12.34.ToString("0.00"), Find<Label>(Find<Control>(view, "displayBoxDevice"), "ctrl_lbl_value_0").Text);
            }
            finally
            {
                settings.ProgSettings.expert_fine_tunung = false;
            }
        }

        [Fact]
        public void Gripper_hot_keys_grasp_and_load_presets()
        {
            Gripper_Expert view = Gripper();
            int word = 0;
            // The word is sampled while the loop runs; PressCtrl closes the form, so the next step
            // opens the view again.
            PressCtrl(0xFF53, () => word = ControlWord());
            Assert.Equal(512, word);

            view = Gripper();
            byte[] o = null;
            PressCtrl(0x31, () => o = Outputs());
            // Preset "Small part outside" of Presets/advanced.json.
            Assert.Equal(new byte[] { 0, 100, 50, 50 }, new[] { 2, 5, 6, 7 }.Select(i => o[i]).ToArray());
            // Work position as a big-endian word at bytes 14 and 15.
            Assert.Equal(1000, o[14] << 8 | o[15]);

            // Ctrl+0 lists the presets; the one picked is loaded.
            view = Gripper();
            o = null;
            PressCtrl(0x30, () =>
            {
                Form list = Application.OpenForms.OfType<DialogWithListToSelect>().FirstOrDefault();
                // While no list dialog is open, every tick records the outputs, so o ends with the
                // image after the pick.
                if (list == null) { o = Outputs(); return; }
                // The third entry is picked and confirmed with the dialog's first button.
                list.Controls.OfType<ListView>().First().Items[2].Selected = true;
                list.Controls.OfType<Button>().First().PerformClick();
            });
            // "Part inside": mode 1, tolerance 0.5 mm, force 75 %.
            Assert.Equal(new byte[] { 1, 50, 75 }, new[] { 2, 5, 6 }.Select(i => o[i]).ToArray());
        }

        private Pump_Expert Pump()
        {
            return Open<Pump_Expert>(Pump_Interface.GetInstance(), E_DEVICE_PROFILES.PUMP_PI, E_DEVICE_TYPES.PUMP, "PUMP_PI");
        }

        private void MouseDownClick(Control control, int x)
        {
            // Down, up and click at horizontal offset x, the sequence a real click raises.
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
            Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
            Raise(control, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void Container_filled_for_another_device_hands_the_hot_keys_to_its_view()
        {
            Gripper_Expert gripper = Gripper();
            // Passing the gripper's container keeps the same form and fills it with the pump's
            // view.
            Open<Pump_Expert>(Pump_Interface.GetInstance(), E_DEVICE_PROFILES.PUMP_PI, E_DEVICE_TYPES.PUMP, "PUMP_PI", (ExpertContainer)gripper.Parent);
            // The user works in the new view.
            Find<Control>(view, "btnVacuum").Focus();
            byte[] o = null;
            PressCtrl(0xFF0D, () => o = Outputs());
            // Drop off of the pump (not an acquire of the gripper's view).
            Assert.Equal(0x02, o[0]);
        }

        [Fact]
        public void Pump_vacuum_drop_autoset_and_control_mode_write_the_output_bits()
        {
            Pump_Expert view = Pump();

            Click(view, "btnVacuum");
            // The first click sets bit 0; drop off adds bit 1 (0x03); clicking both again clears
            // them both.
            Assert.Equal(0x01, Outputs()[0]);
            Click(view, "btnDropOff");
            Assert.Equal(0x03, Outputs()[0]);
            Click(view, "btnVacuum");
            Click(view, "btnDropOff");
            Assert.Equal(0, Outputs()[0]);
            // CM autoset, a toggle of the control bits.
            MouseDownClick(Find<Control>(view, "ctrl_btn_3"), 5);
            Assert.Equal(0x08, Outputs()[0]);
            // The second click switches autoset off again before the next check.
            MouseDownClick(Find<Control>(view, "ctrl_btn_3"), 5);
            // Control mode (EPC select) 2 of the switch's four cells.
            Control epc = Find<Control>(view, "multiSwitchEPC");
            // Five eighths of the width lies between four and six eighths, in the third of four
            // equal cells, which is mode 2.
            MouseDownClick(epc, epc.Width * 5 / 8);
            Assert.Equal(0x20, Outputs()[0]);
        }

        [Fact]
        public void Pump_pdu_sliders_write_setpoints_speed_and_drop_off_time()
        {
            Pump_Expert view = Pump();

            Slide(view, "localisetiontext_Setpoint_for_Energysaving_H1", 600);
            Slide(view, "localisetiontext_Setpoint_for_Partpresent_H2", 450);
            Slide(view, "localisetiontext_Profile_Speed_SPE_in_Proc", 70);
            Slide(view, "localisetiontext_Profile_Duration_automatic_drop_off", 300);
            // The output byte carries the setpoint divided by ten: 600 gives 60, and later 800
            // gives 80.
            Assert.Equal(60, Outputs()[1]);
            // Each slider's value is also written to its ISDU index.
            Assert.Equal("600", util.IOLINK_ReadIsdu(0, 0x64, 0, E_DATA_TYPE.UINT16));
            Assert.Equal("450", util.IOLINK_ReadIsdu(0, 0x66, 0, E_DATA_TYPE.UINT16));
            Assert.Equal("70", util.IOLINK_ReadIsdu(0, 0x65, 0, E_DATA_TYPE.UINT8));
            Assert.Equal("300", util.IOLINK_ReadIsdu(0, 0x6A, 0, E_DATA_TYPE.UINT16));
            // A device mode change shows the values the device holds.
            byte[] h1 = { 0x03, 0x20 };
            util.IOLINK_WritePortIsdu(0, 0x64, 0, ref h1);
            // The mode change rereads the device, so the slider shows 800.
            Pump_Interface.GetInstance().DeviceModeChanged(0);
            Assert.Equal(800, Find<TrackBarWithHeaderAndDisplay>(view, "localisetiontext_Setpoint_for_Energysaving_H1").Value);
            // The next output carries that setpoint as the sliders send it.
            Click(view, "btnVacuum");
            Assert.Equal(80, Outputs()[1]);
        }

        [Fact]
        public void Pump_monitor_shows_the_control_values_signals_and_status()
        {
            Pump_Expert view = Pump();

            // Status byte (H1, status 1), EPC value 1, EPC value 2.
            Plug("PUMP_PI", "u8 0x42 u8 7 u16 650");
            Cycle();
            Control values = Find<Control>(view, "displayBoxDevice");
            // The labels show the two EPC values before the status value, in a different order
            // than the input bytes.
            Assert.Equal(new[] { "7", "650", "1" }, Enumerable.Range(0, 3).Select(i => Find<Label>(values, "ctrl_lbl_value_" + i).Text).ToArray());
        }

        [Fact]
        public void Pump_hot_keys_toggle_vacuum_and_drop_off()
        {
            Pump_Expert view = Pump();
            byte bits = 0;
            PressCtrl(0xFF51, () => bits = Outputs()[0]);
            Assert.Equal(0x01, bits);
            view = Pump();
            PressCtrl(0xFF0D, () => bits = Outputs()[0]);
            Assert.Equal(0x02, bits);
        }

        private Recb_Expert Ejector()
        {
            return Open<Recb_Expert>(Recb_Interface.GetInstance(), E_DEVICE_PROFILES.RECB_1C, E_DEVICE_TYPES.RECB, "EJECTOR");
        }

        [Fact]
        public void Ejector_vacuum_drop_control_mode_and_autoset_write_the_output_bits()
        {
            Recb_Expert view = Ejector();
            // The device's first output byte is not assumed to be zero: the toggles are checked
            // against the start value with XOR.
            int start = Outputs()[0];

            Click(view, "btnVacuumE1");
            Assert.Equal(start ^ 0x01, Outputs()[0]);
            Click(view, "btnDropOffE1");
            Assert.Equal(start ^ 0x03, Outputs()[0]);
            Click(view, "btnVacuumE1");
            Click(view, "btnDropOffE1");
            Assert.Equal(start, Outputs()[0]);
            Control item = Find<Control>(view, "ejector1");
            MouseDownClick(Find<Control>(item, "ctrl_btn_2"), 5);
            // The control-mode and autoset buttons set bits with OR, and the second adds to the
            // first (0x0C).
            Assert.Equal(start | 0x04, Outputs()[0]);
            MouseDownClick(Find<Control>(item, "ctrl_btn_3"), 5);
            Assert.Equal(start | 0x0C, Outputs()[0]);
        }

        [Fact]
        public void Ejector_plug_on_a_udp_master_hands_the_device_to_the_hmi_and_back()
        {
            // The master line and the USB switch change before Open, so the generated file
            // describes a UDP master; Dispose restores both.
            masterLine = "master udp 10.0.0.5 SIM";
            Environment.SetEnvironmentVariable("IOLINK_SIM_USB", "off");
            SmartComModulInterface.GetInstance().HMI_Master = false;
            Recb_Expert view = Ejector();
            // Until the device is plugged, the ejector buttons are disabled.
            Assert.False(Find<Control>(view, "btnVacuumE1").Enabled);

            Click(view, "btnPlug");
            Assert.True(Find<Control>(view, "btnVacuumE1").Enabled);
            // After plugging, index 90 reads 1; after the second click, it reads 0 and the buttons
            // are disabled again.
            Assert.Equal("1", util.IOLINK_ReadIsdu(0, 90, 0, E_DATA_TYPE.UINT8));
            Click(view, "btnPlug");
            Assert.False(Find<Control>(view, "btnVacuumE1").Enabled);
            Assert.Equal("0", util.IOLINK_ReadIsdu(0, 90, 0, E_DATA_TYPE.UINT8));
        }

        [Fact]
        public void Ejector_monitor_shows_vacuum_errors_warnings_and_signals()
        {
            Recb_Expert view = Ejector();

            // Signals (SP2 part present), reserve, errors, warnings, system vacuum.
            Plug("EJECTOR", "u8 0x02 u8 0 u16 3 u16 1 u16 620 u16 0 u16 0 u16 0 u16 0");
            Cycle();
            Control values = Find<Control>(Find<Control>(view, "ejector1"), "displayBoxDevice");
            // The view shows system vacuum, errors and warnings, in that order.
            Assert.Equal(new[] { "620", "3", "1" }, Enumerable.Range(0, 3).Select(i => Find<Label>(values, "ctrl_lbl_value_" + i).Text).ToArray());
        }

        private bool Until(Func<bool> condition)
        {
            // Pumps messages until the condition holds or five seconds pass; the final result is
            // evaluated once more, so a timeout returns false.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end) DoEvents();
            return condition();
        }

        [Fact]
        public void Dms_csc_button_switches_the_output()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Click(view, "btnCSCactive");
            // Each click toggles output byte 0 between 1 and 0.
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
            // The value 12345 with scale -2 is shown as 123.45 with three decimals, in the current
            // culture.
            Assert.Equal(123.45.ToString("0.000"), Find<Label>(values, "ctrl_lbl_value_2").Text);
        }

        [Fact]
        public void Dms_config_writes_mode_logic_hysteresis_window_and_delta()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            // The first mode shown comes from the device's data file.
            Assert.Equal("single_point", Find<ComboBox>(view, "cmbMode1").Text);
            Find<ComboBox>(view, "cmbMode2").SelectedIndex = 2;
            Find<ComboBox>(view, "cmbLogic1").SelectedIndex = 1;
            Slide(view, "tbHysterese1", 25);
            Slide(view, "tbWindowHalfWidth2", 300);
            Slide(view, "tbMovementDelta1", 7);
            // Each control's value is read back from its own index and subindex, in the type it is
            // stored in.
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
            // Picking the first channel writes 1 to index 58.
            Assert.Equal("1", util.IOLINK_ReadIsdu(0, 58, 0, E_DATA_TYPE.UINT8));
            // The first point shown is 1000, the value the device holds for it.
            Assert.Equal(1000, Find<TrackBarWithHeaderAndDisplay>(view, "tbSp1").Value);
            Slide(view, "tbSp2", 600);
            Assert.Equal("600", util.IOLINK_ReadIsdu(0, 60, 2, E_DATA_TYPE.INT32));
            Click(view, "btnTeachSp2");
            // The teach button writes command 66 to index 2.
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
            // All four MDC values share index 16512 at subindices 1 to 4.
            Assert.Equal("-500", util.IOLINK_ReadIsdu(0, 16512, 1, E_DATA_TYPE.INT32));
            Assert.Equal("900", util.IOLINK_ReadIsdu(0, 16512, 2, E_DATA_TYPE.INT32));
            Assert.Equal("1054", util.IOLINK_ReadIsdu(0, 16512, 3, E_DATA_TYPE.UINT16));
            Slide(view, "tbScale", -3);
            Assert.Equal("-3", util.IOLINK_ReadIsdu(0, 16512, 4, E_DATA_TYPE.INT8));

            // The unit picked from the list of the standard units.
            string code = null, abbr = null;
            // Polls every 200 ms for the list dialog, picks its fourth entry and confirms it, then
            // stops polling.
            System.Windows.Forms.Timer pick = new System.Windows.Forms.Timer() { Interval = 200 };
            pick.Tick += (s, e) =>
            {
                Form list = Application.OpenForms.OfType<DialogWithListToSelect>().FirstOrDefault();
                if (list == null) return;
                pick.Stop();
                ListViewItem unit = list.Controls.OfType<ListView>().First().Items[3];
                code = unit.Text;
                abbr = unit.SubItems[1].Text;
                unit.Selected = true;
                list.Controls.OfType<Button>().First().PerformClick();
            };
            pick.Start();
            Click(view, "btnUnitHelp");
            // The unit code written must be the text of the picked entry.
            pick.Dispose();
            Assert.Equal(code, util.IOLINK_ReadIsdu(0, 16512, 3, E_DATA_TYPE.UINT16));
            // The device view beside it names the new unit.
            Assert.EndsWith("[" + abbr + "]", Find<Label>(Find<Control>(view, "displayBoxDevice"), "ctrl_lbl_header_2").Text);
        }

        [Fact]
        public void Dms_lut_section_picked_is_written()
        {
            DMS_Expert view = Open<DMS_Expert>(DMS_Interface.GetInstance(), E_DEVICE_PROFILES.DMS, E_DEVICE_TYPES.DMS, "DMS");

            Click(view, "btnLut");
            ComboBox section2 = Find<ComboBox>(view, "cmbSection2");
            // The section list offers three entries; picking the first writes 0 to index 272,
            // subindex 2.
            Assert.Equal(3, section2.Items.Count);
            section2.SelectedIndex = 0;
            Assert.Equal("0", util.IOLINK_ReadIsdu(0, 272, 2, E_DATA_TYPE.UINT8));
        }
    }
}
