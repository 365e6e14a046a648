/*
 * Drives the program's expert views against a simulated IO-Link USB master and checks the process
 * data and ISDU parameters that reach each simulated device. SimulatedMaster is the class fixture:
 * it points the simulator at a temporary copy of its data file and connects once, and all tests of
 * ExpertViewsBTests share it. Each test builds a SimulatedDevice for one port. The device re-plugs
 * the simulated device, binds it to its interface singleton and pushes the port inputs to it. The
 * test then shows a view, clicks, slides or types hot keys, and reads outputs or ISDU values back
 * through the master. Inputs change only by rewriting the copy's pdin line, and each change is
 * followed by a cycle so that the view sees it.
 */
using System;
using System.IO;
using System.Linq;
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
    // One connection to the USB master of the IO-Link stand-in for a test class (its scan takes a
    // second a port), on a copy of the stand-in's data file.
    public sealed class SimulatedMaster : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the original data file
        /// path before the constructor redirects the variable to the copy. An unset variable leaves
        /// it null and the copy throws.
        /// </summary>
        public readonly string DataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        public readonly string File = Path.Combine(Path.GetTempPath(), "iolink_sim_expert.txt");

        public SimulatedMaster()
        {
            // Overwrites a copy left from an earlier run; the tests rewrite only this copy, never
            // the original.
            System.IO.File.Copy(DataFile, File, true);
            // The simulated master takes its data file from this variable, so the variable must
            // point at the copy before TryToConnect.
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", File);
            // This one connection serves every test of the class; later devices only re-plug their
            // own port.
            Assert.Equal(E_IOLINK_MASTER_STATS.e_state_ok, IoLinkMasterCommonClass.GetInstance().TryToConnect());
        }

        public void Dispose()
        {
            // Disconnects the shared master singleton before the variable is restored and the copy
            // deleted.
            IoLinkMasterCommonClass.GetInstance().Destroy();
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", DataFile);
            System.IO.File.Delete(File);
        }
    }

    // A simulated device on the USB master, plugged in anew, bound to its interface as the main
    // window binds it (ZG_IO_LINK_HMI: FillDevicePortLists, GetIoMasterDeviceInfo, LoadDeviceIODD,
    // UpdateWizardInterface), fed as its cycle feeds it (tmr_Cycle_Tick), and an expert view shown
    // in the program's window under Xvfb.
    internal sealed class SimulatedDevice : IDisposable
    {
        /// <summary>
        /// Static, so write times keep increasing across all devices built in a run, not only
        /// within one instance.
        /// </summary>
        private static int fileTime;
        private readonly IoLinkMasterCommonClass master = IoLinkMasterCommonClass.GetInstance();
        private readonly IoLinkMasterUtility util = new IoLinkMasterUtility();
        private readonly string file;
        /// <summary>
        /// Receives the port's input bytes on each cycle and hands them to the device's interface.
        /// </summary>
        private readonly Action<byte[]> feedInputs;
        /// <summary>
        /// The name on the port's line of the data file; SetInputs uses it to find this device's
        /// pdin line.
        /// </summary>
        private readonly string deviceName;
        public readonly int Port;
        /// <summary>
        /// Stays hidden until Show is called; Type runs the message loop on it.
        /// </summary>
        public readonly Form Window = new Form() { Text = Theme.ProgrammTitle, Size = new System.Drawing.Size(1400, 900) };

        public SimulatedDevice(SimulatedMaster simulatedMaster, int port, E_DEVICE_PROFILES profile, E_DEVICE_TYPES type, Action<byte[]> feedInputs, Action<Device> bind)
        {
            file = simulatedMaster.File;
            Port = port;
            this.feedInputs = feedInputs;
            // Unplugged and plugged in again: the device's parameters and outputs as in the data file.
            string text = File.ReadAllText(simulatedMaster.DataFile);
            // Group 1 is the name that follows "port N " on the port's line; a port missing from
            // the file gives an empty name.
            deviceName = Regex.Match(text, "port " + port + @" (\S+)").Groups[1].Value;
            // Only the first match becomes "-". The input read in between lets the master see the
            // port empty before the original text returns, which also resets the copy to the data
            // file's content.
            Write(new Regex("port " + port + @" \S+").Replace(text, "port " + port + " -", 1));
            util.IOLINK_ReadPortInputs(port);
            Write(text);

            // Mode, device state and inputs are read before the Device is built, so the master's
            // port getters below return the re-plugged device's IDs and input length.
            util.IOLINK_ReadPortMode(port, false);
            util.IOLINK_GetPortDeviceState(port);
            util.IOLINK_ReadPortInputs(port);
            Device dev = new Device(profile, port) { DeviceType = type };
            dev.info.gi_DeviceID = master.GetPortDeviceId(port);
            dev.info.gi_VendorID = master.GetPortDeviceVendorId(port);
            // The family is derived from the device ID just read, so the ID must be set first.
            dev.info.gi_DeviceFamilyID = DeviceInterfaceUtility.GetDeviceFamily(dev.info.gi_DeviceID);
            dev.info.gi_PDInLength = master.GetPortDevicePDInLength(port);
            // TrimEnd removes any trailing NUL characters from the ISDU strings before they are
            // used to look up the IODD.
            dev.info.gs_ProductID = Isdu((int)Isdu_Adressen.ProductID).TrimEnd('\0');
            dev.info.gs_AppSpecTag = Isdu((int)Isdu_Adressen.ApplicationSpecificTag).TrimEnd('\0');
            dev.DeviceIdMasked = (E_DEVICE)(dev.info.gi_DeviceID & 0xff00ff);
            // Wait blocks on the asynchronous lookup because the IODD path it fills in is read on
            // the next line.
            dev._iodd.GetIoddFileName(dev, false).Wait();
            dev._iodd.load_device_iodd_data(dev, dev.info.gs_iodd_xml_path, dev.info.gs_ProductID);
            // The caller's bind attaches the device to its interface singleton before the first
            // Cycle, so the interface has a device when the inputs arrive.
            bind(dev);
            Cycle();

            WizardInterface wi = WizardInterface.GetInstance();
            wi.MasterType = master.MasterType;
            wi.Inititialize();
        }

        // The stand-in reads its data file again when the file's time changes.
        private void Write(string text)
        {
            File.WriteAllText(file, text);
            // Each write stamps the file 5 s further ahead than the last, so two writes within one
            // clock tick still differ and the simulator reloads each. For example, the third write
            // of a run is stamped now + 15 s.
            File.SetLastWriteTime(file, DateTime.Now.AddSeconds(5 * ++fileTime));
        }

        public string Isdu(int index, E_DATA_TYPE type = E_DATA_TYPE.STRING)
        {
            // Sub-index 0; the value comes back as text in the requested type, for example "1900"
            // for a UINT16.
            return util.IOLINK_ReadIsdu(Port, index, 0, type);
        }

        // The output process data as the device received it.
        public byte[] Outputs()
        {
            // Twenty-four bytes cover the decapper's two twelve-byte units, the largest output
            // layout in these tests.
            byte[] outputs = new byte[24];
            util.IOLINK_ReadPortOutputs(Port, ref outputs);
            return outputs;
        }

        public static int Word(byte[] data, int offset)
        {
            // Big-endian: the bytes 0x01 0x04 give (1 << 8) | 4 = 0x104.
            return (data[offset] << 8) | data[offset + 1];
        }

        public static int Int32At(byte[] data, int offset)
        {
            // Big-endian: the bytes 00 00 C3 50 give 0xC350 = 50000. A first byte of 0x80 or more
            // lands in the sign bit and yields a negative int.
            return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
        }

        // New process data inputs of the device (a "pdin" line of the data file), then a cycle.
        public void SetInputs(string pdin)
        {
            string text = File.ReadAllText(file);
            // The search starts at this device's block, so another device's pdin line is not
            // touched; line is the index just after the newline, where "pdin" begins.
            int start = text.IndexOf("device " + deviceName + " ", StringComparison.Ordinal);
            int line = text.IndexOf("\npdin ", start, StringComparison.Ordinal) + 1;
            // Keeps everything before the line and everything from its ending newline on, so the
            // device block must hold a pdin line that is followed by a newline.
            Write(text.Substring(0, line) + "pdin " + pdin + text.Substring(text.IndexOf('\n', line)));
            Cycle();
        }

        // One tick of the main window's cycle for the device.
        public void Cycle()
        {
            // Reading the port first makes the master's stored inputs current before they are
            // passed on.
            util.IOLINK_ReadPortInputs(Port);
            feedInputs(master.GetPortInputs(Port));
            // DoEvents runs pending messages so the view can update before the test reads it.
            Application.DoEvents();
        }

        // The view as ExpertContainer adds it, in the shown window.
        public T Show<T>(T view) where T : Control
        {
            view.Name = "devExpertControl";
            view.Dock = DockStyle.Fill;
            Window.Controls.Add(view);
            // Showing creates the handles; DoEvents lets the view load and lay out before the test
            // acts on it.
            Window.Show();
            Application.DoEvents();
            return view;
        }

        // Hot keys arrive through the program's message loop: the keys are typed into the window
        // (X key events), then the window closes once a dialog they opened is closed.
        public void Type(Action afterKeys, params int[] keysyms)
        {
            // Ticks come every 300 ms. The first sends the keys. From the fourth tick (about 1.2
            // s) the loop ends once only Window is open, or after the forty-first tick (about 12
            // s) if a dialog stays open.
            int ticks = 0;
            Timer timer = new Timer() { Interval = 300 };
            timer.Tick += (t, a) =>
            {
                if (ticks++ == 0)
                {
                    // The keys are sent as X key events to Window's handle, so they arrive as real
                    // key input through the message loop rather than as calls on a control.
                    KeyboardHookTests.XKeys keys = new KeyboardHookTests.XKeys(Window.Handle);
                    // Control_L goes down first with no modifier state, and every key after it
                    // carries ControlMask, so each keysym arrives as Ctrl plus that key, pressed
                    // and released.
                    keys.Send(KeyboardHookTests.XKeys.Control_L, 0, true);
                    foreach (int keysym in keysyms)
                    {
                        keys.Send(keysym, KeyboardHookTests.XKeys.ControlMask, true);
                        keys.Send(keysym, KeyboardHookTests.XKeys.ControlMask, false);
                    }
                    keys.Send(KeyboardHookTests.XKeys.Control_L, KeyboardHookTests.XKeys.ControlMask, false);
                }
                else if (ticks > 3 && (Application.OpenForms.Count == 1 || ticks > 40))
                {
                    // The timer is stopped so that no later tick acts again. afterKeys runs before
                    // Close while the view still exists, and closing Window makes Application.Run
                    // return.
                    timer.Stop();
                    afterKeys?.Invoke();
                    Window.Close();
                }
            };
            timer.Start();
            Application.Run(Window);
            timer.Dispose();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. First throws InvalidOperationException when no control has
            // the name, and the cast throws if the control is of another type.
            return (T)parent.Controls.Find(name, true).First();
        }

        // A mouse click: buttons are clicked as the program's buttons are; other controls (the
        // toggle switches) get the press and the click.
        public static void Click(Control parent, string name)
        {
            Control control = Find<Control>(parent, name);
            // Controls other than buttons get OnMouseDown and then OnClick, the order a real click
            // raises them in.
            if (control is Button) (control as Button).PerformClick();
            else
            {
                Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(control, "OnClick", EventArgs.Empty);
            }
            // DoEvents lets the view handle what the click caused before the next step reads the
            // outputs.
            Application.DoEvents();
        }

        // What a mouse press and release on a button does (the held buttons act on MouseDown/MouseUp).
        public static void Press(Control parent, string button, bool down)
        {
            Raise(Find<Control>(parent, button), down ? "OnMouseDown" : "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Application.DoEvents();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The On methods are protected, so they are found by reflection on Control; Invoke on
            // that MethodInfo still dispatches to a derived control's override.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        // A value typed into a slider's box and confirmed with Enter.
        public static void Slide(Control parent, string slider, double value)
        {
            TrackBarWithHeaderAndDisplay trackBar = Find<TrackBarWithHeaderAndDisplay>(parent, slider);
            trackBar.Value = value;
            trackBar.SaveValueWithRunCallback();
            Application.DoEvents();
        }

        // The value shown in line n of a display box.
        public static string Shown(Control parent, string box, int line)
        {
            // The Controls indexer returns null for a name it lacks, so an unknown line number
            // throws NullReferenceException here.
            return Find<Control>(parent, box).Controls["ctrl_lbl_value_" + line].Text;
        }

        public void Dispose()
        {
            // DoEvents after Dispose drains the messages of the closing window before the next
            // test builds its own.
            Window.Dispose();
            Application.DoEvents();
        }
    }

    // The expert views of the axle, high-speed cutter, decapper, swivel unit, flex shim and magnet
    // field sensor, each on its simulated device.
    public class ExpertViewsBTests : IClassFixture<SimulatedMaster>
    {
        private readonly SimulatedMaster master;

        /// <summary>
        /// xUnit creates the SimulatedMaster once for this class and passes the same instance to
        /// every test.
        /// </summary>
        public ExpertViewsBTests(SimulatedMaster master)
        {
            this.master = master;
        }

        /// <summary>
        /// X keysyms for Right, Up, 1 and 0; Type sends them with Control held.
        /// </summary>
        private const int XK_Right = 0xFF53, XK_Up = 0xFF52, XK_1 = 0x31, XK_0 = 0x30;
        /// <summary>
        /// A shared singleton. Tests that switch the extended view on turn it off again in finally,
        /// so the other tests keep the default view.
        /// </summary>
        private readonly ProgrammSettingsUtility settings = ProgrammSettingsUtility.GetInstance();

        // Axle outputs: control, reserve, command (2), target position (4), force, velocity, reserve (2).
        // Inputs: status word, reserve, error, warning, actual position (4), reserve (4).
        private SimulatedDevice Axle()
        {
            // Port 6 of the data file; the feed passes each cycle's inputs to the interface as raw
            // and as process data.
            Axle_Interface axle = Axle_Interface.GetInstance();
            return new SimulatedDevice(master, 6, E_DEVICE_PROFILES.AXIS, E_DEVICE_TYPES.AXIS,
                inputs => { axle.SetRawInputs(inputs); axle.SetPDInput(inputs); }, dev => axle.Inititialize(dev));
        }

        [Fact]
        public void Axle_enable_brake_and_reset_error_write_the_control_byte()
        {
            // Each test builds its own device on the shared master, and the using block disposes
            // the window at its end.
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                SimulatedDevice.Click(view, "btnEnable");
                // Each Enable click toggles control byte 0 between 0x01 and 0x00.
                Assert.Equal(0x01, sim.Outputs()[0]);
                SimulatedDevice.Click(view, "btnEnable");
                Assert.Equal(0x00, sim.Outputs()[0]);
                SimulatedDevice.Click(view, "btnBrakeOpen");
                Assert.Equal(0x08, sim.Outputs()[0]);
                Assert.False(SimulatedDevice.Find<Button>(view, "btnEnable").Enabled);

                // An error of the device offers the reset, which clears the control byte.
                Assert.False(SimulatedDevice.Find<Button>(view, "btnResetError").Enabled);
                // The third field is the error word, 0x0012; until such an input arrives the reset
                // button is disabled.
                sim.SetInputs("u16 0x0005 u16 0 u16 0x0012 u16 0 i32 0 u32 0");
                SimulatedDevice.Click(view, "btnResetError");
                Assert.Equal(0x00, sim.Outputs()[0]);
            }
        }

        [Fact]
        public void Axle_to_work_and_to_base_move_to_the_range_ends_or_jog_while_held()
        {
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                // Status word 0x0003 is fed first, as in every test here that expects a move.
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
                SimulatedDevice.Slide(view, "tbVelocity", 15);
                Assert.Equal(15, sim.Outputs()[9]);

                // A press and release sends command word 0x104 with target 50000, To base sets
                // target 1000, and Stop writes 0x8000.
                SimulatedDevice.Press(view, "btnToWork", true);
                SimulatedDevice.Press(view, "btnToWork", false);
                byte[] outputs = sim.Outputs();
                Assert.Equal(0x104, SimulatedDevice.Word(outputs, 2));
                Assert.Equal(50000, SimulatedDevice.Int32At(outputs, 4));
                SimulatedDevice.Press(view, "btnToBase", true);
                Assert.Equal(1000, SimulatedDevice.Int32At(sim.Outputs(), 4));
                SimulatedDevice.Click(view, "btnStop");
                Assert.Equal(0x8000, SimulatedDevice.Word(sim.Outputs(), 2));

                // Jog mode: the jog runs while the button is held.
                SimulatedDevice.Click(view, "btnJog");
                // In jog mode the same button sends 0x1 only while held and 0 on release, and Auto
                // is disabled.
                SimulatedDevice.Press(view, "btnToWork", true);
                Assert.Equal(0x1, SimulatedDevice.Word(sim.Outputs(), 2));
                SimulatedDevice.Press(view, "btnToWork", false);
                Assert.Equal(0x0, SimulatedDevice.Word(sim.Outputs(), 2));
                Assert.False(SimulatedDevice.Find<Button>(view, "btnAuto").Enabled);
            }
        }

        [Fact]
        public void Axle_auto_alternates_between_the_range_ends_on_done()
        {
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
                SimulatedDevice.Click(view, "btnAuto");
                // Auto starts toward 1000. Once the inputs report status 0x0043 at position 1000,
                // the view is expected to switch the target to 50000.
                Assert.Equal(1000, SimulatedDevice.Int32At(sim.Outputs(), 4));
                sim.SetInputs("u16 0x0043 u16 0 u16 0 u16 0 i32 1000 u32 0");
                DateTime end = DateTime.Now.AddSeconds(5);
                // The switch comes on the view's own timing, so the loop runs the message loop for
                // up to 5 s instead of a fixed number of cycles.
                while (SimulatedDevice.Int32At(sim.Outputs(), 4) != 50000 && DateTime.Now < end)
                    Application.DoEvents();
                Assert.Equal(50000, SimulatedDevice.Int32At(sim.Outputs(), 4));
            }
        }

        [Fact]
        public void Axle_device_view_shows_position_status_and_diagnosis_of_the_inputs()
        {
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                // Status 0x000F sets bits 0 to 3 and leaves bit 4 clear, so indicators 2 and 4 are
                // expected to differ. Position 12340 shows as 12.34, and the error and warning
                // words show as four-digit hex.
                sim.SetInputs("u16 0x000F u16 0 u16 0x001A u16 0x0002 i32 12340 u32 0");
                Assert.Equal("12.34", SimulatedDevice.Shown(view, "displayBoxActPosition", 0));
                Assert.Equal("0x001A", SimulatedDevice.Shown(view, "displayBoxDevice", 0));
                Assert.Equal("0x0002", SimulatedDevice.Shown(view, "displayBoxDevice", 1));
                StatusWordBits bits = SimulatedDevice.Find<StatusWordBits>(view, "statusWordDeviceBits");
                Assert.NotEqual(bits.Controls["ctrl_pb_2"].BackColor, bits.Controls["ctrl_pb_4"].BackColor);
            }
        }

        [Fact]
        public void Axle_extended_view_applies_the_selected_command_and_target()
        {
            // Set before the device and view are built so that the extended parameters view is
            // used; finally turns it off even when an assertion fails.
            settings.ProgSettings.expert_extended_view = true;
            try
            {
                using (SimulatedDevice sim = Axle())
                {
                    Expert_Axle_Parameters view = sim.Show(new Expert_Axle_Parameters());
                    // The target 50000 is already output before anything is touched.
                    Assert.Equal(50000, SimulatedDevice.Int32At(sim.Outputs(), 4));
                    // 20.00 mm: the slider sends the value divided by its factor 0.001f, rounded.
                    SimulatedDevice.Slide(view, "tbPosition", 20000);
                    Assert.Equal(20000, SimulatedDevice.Int32At(sim.Outputs(), 4));

                    ComboBoxStyledItems(view, "cmbCommandsSet", "localisetiontext_command_axis_move_to_abs_position");
                    // The first press of Apply sends the selected command, 0x104, and the next
                    // press clears the command word to 0.
                    SimulatedDevice.Press(view, "btnApply", true);
                    SimulatedDevice.Press(view, "btnApply", false);
                    Assert.Equal(0x104, SimulatedDevice.Word(sim.Outputs(), 2));
                    SimulatedDevice.Press(view, "btnApply", true);
                    Assert.Equal(0x0, SimulatedDevice.Word(sim.Outputs(), 2));

                    // The service commands show the force slider and send its value.
                    ComboBoxStyledItems(view, "cmbCommandsSet", "localisetiontext_command_axis_errorService");
                    // Byte 8 carries the force, and 50 is expected as soon as the service entry is
                    // chosen.
                    Assert.True(SimulatedDevice.Find<Control>(view, "tbForce").Visible);
                    Assert.Equal(50, sim.Outputs()[8]);
                }
            }
            finally
            {
                settings.ProgSettings.expert_extended_view = false;
            }
        }

        // Selects the command list entry of the language key, as a click in the list does.
        private static void ComboBoxStyledItems(Control view, string combo, string key)
        {
            global::CALDEREN.Layouts.ComboBoxStyled list = SimulatedDevice.Find<global::CALDEREN.Layouts.ComboBoxStyled>(view, combo);
            // Every matching entry sets SelectedIndex, so the last match wins; no match leaves the
            // selection as it was. Items must be ComboItem with a string tag, or the casts throw.
            for (int i = 0; i < list.Items.Count; i++)
                if ((string)((ControlsUtilityFunktions.ComboItem)list.Items[i]).tag == key)
                    list.SelectedIndex = i;
            Application.DoEvents();
        }

        [Fact]
        public void Axle_hot_keys_move_to_work_and_apply_presets_while_the_axle_is_enabled()
        {
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                // No status input is fed to this first device, and Ctrl+Right leaves the command
                // word at 0.
                sim.Type(null, XK_Right);
                Assert.Equal(0, SimulatedDevice.Word(sim.Outputs(), 2));
            }
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
                byte[] outputs = null;
                // Ctrl+Right and Ctrl+1 are typed within one press of Control; the outputs are
                // read inside Type, before the window closes.
                sim.Type(() => outputs = sim.Outputs(), XK_Right, XK_1);
                Assert.Equal(0x104, SimulatedDevice.Word(outputs, 2));
                // Preset "Short stroke" of Presets/axis.json: target 25 mm, velocity 30 %, force 50 %.
                Assert.Equal(25000, SimulatedDevice.Int32At(outputs, 4));
                Assert.Equal(30, outputs[9]);
                Assert.Equal(50, outputs[8]);
            }
            // Closed, the view no longer acts on the keys.
            using (SimulatedDevice sim = Axle())
            {
                // The view is disposed straight away, before any inputs or keys arrive.
                sim.Show(new Axle_Expert()).Dispose();
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
                sim.Type(null, XK_Right);
                Assert.Equal(0, SimulatedDevice.Word(sim.Outputs(), 2));
            }
        }

        [Fact]
        public void Axle_ctrl_0_lists_the_presets_and_applies_the_chosen_one()
        {
            using (SimulatedDevice sim = Axle())
            {
                Axle_Expert view = sim.Show(new Axle_Expert());
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 0 u32 0");
                // Polls every 300 ms until the list dialog opened by Ctrl+0 exists, then selects
                // its second entry and presses its first button. The dialog closing lets Type end
                // once only Window is open.
                Timer choose = new Timer() { Interval = 300 };
                choose.Tick += (s, e) =>
                {
                    Form list = Application.OpenForms.OfType<DialogWithListToSelect>().FirstOrDefault();
                    if (list == null) return;
                    choose.Stop();
                    list.Controls.OfType<ListView>().First().Items[1].Selected = true;
                    list.Controls.OfType<Button>().First().PerformClick();
                };
                choose.Start();
                byte[] outputs = null;
                sim.Type(() => outputs = sim.Outputs(), XK_0);
                // By now the timer has stopped itself in its own tick.
                choose.Dispose();
                // Preset "Long stroke": target 100 mm, velocity 60 %.
                Assert.Equal(100000, SimulatedDevice.Int32At(outputs, 4));
                Assert.Equal(60, outputs[9]);
            }
        }

        // HSC inputs: collet position (2), spindle speed (2), status; reversed by the cycle.
        private SimulatedDevice Hsc()
        {
            HSC_Interface hsc = HSC_Interface.GetInstance();
            // Port 5. For the five input bytes of the pdin lines here, reversing moves the collet
            // position, which comes first in the file, to indexes 3 and 4. BitConverter on a
            // little-endian machine reads it low byte first there, so "u16 1234" yields 1234.
            return new SimulatedDevice(master, 5, E_DEVICE_PROFILES.SENSOR_CONVERTING, E_DEVICE_TYPES.HSC, inputs =>
            {
                Array.Reverse(inputs);
                hsc.SetPDInput(inputs);
                hsc.SetRawInputs(inputs);
                hsc.SetNewColletPosition(BitConverter.ToUInt16(inputs, 3));
            }, dev => hsc.Inititialize(dev));
        }

        [Fact]
        public void Hsc_shows_the_devices_sensor_model_from_the_database_and_its_taught_values()
        {
            using (SimulatedDevice sim = Hsc())
            {
                HSC_Expert view = sim.Show(new HSC_Expert());
                // Model id 2 of the device (ISDU 0x22B) is "Hall HS-3" in DB/JSON_HSC_DB.json.
                Assert.Equal("Hall", SimulatedDevice.Find<ComboBox>(view, "cmbSensorType").SelectedItem);
                Assert.Equal("HS-3", SimulatedDevice.Find<ComboBox>(view, "cmbSensorSubType").SelectedItem);
                Assert.Equal("PT1000", SimulatedDevice.Find<Control>(view, "dispTempMotorTyp").Text);
                Assert.Equal("KTY84", SimulatedDevice.Find<Control>(view, "dispTempLagerType").Text);
                Assert.Equal("100", SimulatedDevice.Find<Control>(view, "dispSC_without_tool_min").Text);
                Assert.Equal("4000", SimulatedDevice.Find<Control>(view, "dispSC_collet_max").Text);
                Assert.Equal("-50", SimulatedDevice.Find<TextBox>(view, "txt_SC_OffsetWithoutToolMax").Text);

                sim.SetInputs("u16 1234 u16 500 u8 0x21");
                Assert.Equal("1234", SimulatedDevice.Shown(view, "displayBoxDevice", 0));
                Assert.Equal("500", SimulatedDevice.Shown(view, "displayBoxDevice", 1));
            }
        }

        [Fact]
        public void Hsc_write_basic_settings_writes_the_selected_models_defaults()
        {
            using (SimulatedDevice sim = Hsc())
            {
                HSC_Expert view = sim.Show(new HSC_Expert());
                ComboBox model = SimulatedDevice.Find<ComboBox>(view, "cmbSensorSubType");
                // IndexOf gives -1 if the list lacks HS-4, which clears the selection instead.
                model.SelectedIndex = model.Items.IndexOf("HS-4");
                SimulatedDevice.Click(view, "btnSC_DefaultSettings");
                // ISDU 70, read as UINT8, holds the value the pin count display also shows; the
                // HS-4 defaults are expected to write 4.
                Assert.Equal("4", sim.Isdu(70, E_DATA_TYPE.UINT8));
                Assert.Equal("4", SimulatedDevice.Find<Control>(view, "dispSC_Pin_Coutn").Text);
            }
        }

        [Fact]
        public void Hsc_collet_positions_are_taught_as_the_averaged_position_plus_the_offset_in_order()
        {
            using (SimulatedDevice sim = Hsc())
            {
                HSC_Expert view = sim.Show(new HSC_Expert());
                // Eight cycles feed the same inputs before each teach, so the value averaged over
                // the received positions equals the fed one.
                for (int i = 0; i < 8; i++) sim.Cycle();
                // The offset typed in replaces the model's -50.
                TextBox offset = SimulatedDevice.Find<TextBox>(view, "txt_SC_OffsetWithoutToolMax");
                // OnLeave is raised through reflection because the typed offset is taken over when
                // the box is left.
                offset.Text = "-100";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(offset, new object[] { EventArgs.Empty });
                SimulatedDevice.Click(view, "btnSC_without_tool_max");
                // 1900 is the averaged position 2000 plus the offset -100, and each later teach
                // must come out above it.
                Assert.Equal("1900", sim.Isdu(65, E_DATA_TYPE.UINT16));

                // A value not above the step before is refused.
                sim.SetInputs("u16 1800 u16 0 u8 0");
                // With 1800 fed, the with-tool-min value (1850 with the offset of 50 that the
                // later teach shows) is not above 1900. So nothing is written, ISDU 66 stays 0,
                // and the button border turns red.
                for (int i = 0; i < 8; i++) sim.Cycle();
                SimulatedDevice.Click(view, "btnSC_with_tool_min");
                Assert.Equal("0", sim.Isdu(66, E_DATA_TYPE.UINT16));
                Assert.Equal(System.Drawing.Color.Red, SimulatedDevice.Find<global::CALDEREN.Layouts.ButtonWithLable>(view, "btnSC_with_tool_min").BorderColor);

                sim.SetInputs("u16 2000 u16 0 u8 0");
                for (int i = 0; i < 8; i++) sim.Cycle();
                SimulatedDevice.Click(view, "btnSC_with_tool_min");
                SimulatedDevice.Click(view, "btnSC_with_tool_max");
                SimulatedDevice.Click(view, "btnSC_collet_open_min");
                // With 2000 fed, the three teaches in click order give 2050, 2150 and 2200, each
                // above the one before; the last is also shown as the collet minimum.
                Assert.Equal(new[] { "2050", "2150", "2200" }, new[] { 66, 67, 68 }.Select(i => sim.Isdu(i, E_DATA_TYPE.UINT16)));
                Assert.Equal("2200", SimulatedDevice.Find<Control>(view, "dispSC_collet_min").Text);
            }
        }

        [Fact]
        public void Hsc_password_serial_unlock_and_pin_count_reach_the_device()
        {
            using (SimulatedDevice sim = Hsc())
            {
                HSC_Expert view = sim.Show(new HSC_Expert());
                SimulatedDevice.Click(view, "btnSC_write_password");
                // A successful write shows as a LimeGreen border, against the Red of a refused
                // teach.
                Assert.Equal(System.Drawing.Color.LimeGreen, SimulatedDevice.Find<global::CALDEREN.Layouts.ButtonWithLable>(view, "btnSC_write_password").BorderColor);

                SimulatedDevice.Find<TextBox>(view, "txt_SC_serial").Text = "SIM07000199";
                SimulatedDevice.Click(view, "btnSC_write_serial");
                Assert.Equal("SIM07000199", sim.Isdu(0xFA1).TrimEnd('\0'));
                SimulatedDevice.Click(view, "btnSC_unlock_teach");
                Assert.Equal("5746", sim.Isdu(0x22A, E_DATA_TYPE.UINT16));
                SimulatedDevice.Click(view, "btnSC_TogglePinCount");
                Assert.Equal("2", sim.Isdu(70, E_DATA_TYPE.UINT8));
            }
        }

        // Decapper outputs: rotary unit in bytes 0-11, grip unit in 12-23 (control, reserve, command,
        // target position, torque/force, velocity, reserve). Inputs: rotary unit, then grip unit
        // (status word, reserve, error, warning, position, reserve).
        private SimulatedDevice Decapper()
        {
            Decapper_Interface decapper = Decapper_Interface.GetInstance();
            // Port 7; both units share one input array (rotary first) and one output array.
            return new SimulatedDevice(master, 7, E_DEVICE_PROFILES.DECAPPER, E_DEVICE_TYPES.DECAPPER,
                inputs => { decapper.SetRawInputs(inputs); decapper.SetPDInput(inputs); }, dev => decapper.Inititialize(dev));
        }

        [Fact]
        public void Decapper_enable_run_and_reset_of_both_units_write_their_outputs()
        {
            using (SimulatedDevice sim = Decapper())
            {
                Decapper_Expert view = sim.Show(new Decapper_Expert());
                Control rotary = SimulatedDevice.Find<Control>(view, "dcp_rotate");
                Control grip = SimulatedDevice.Find<Control>(view, "dcp_grip");
                SimulatedDevice.Click(rotary, "btnEnableRotary");
                SimulatedDevice.Click(grip, "btnEnableGrip");
                // Enable and run on both units set control bytes 0 and 12 and command words 2 and
                // 14 alike.
                SimulatedDevice.Click(rotary, "btnRun");
                SimulatedDevice.Click(grip, "btnRun");
                byte[] outputs = sim.Outputs();
                Assert.Equal(new[] { 0x01, 0x01 }, new[] { outputs[0], outputs[12] }.Select(b => (int)b));
                Assert.Equal(new[] { 0x104, 0x104 }, new[] { SimulatedDevice.Word(outputs, 2), SimulatedDevice.Word(outputs, 14) });

                // Pressed again, run ends the command; grip mode grips up to the target instead.
                SimulatedDevice.Click(grip, "btnRun");
                Assert.Equal(0, SimulatedDevice.Word(sim.Outputs(), 14));
                // The drive mode switch is a toggle control, so Click raises OnMouseDown and
                // OnClick on it; afterwards run sends 0x108 instead of 0x104.
                SimulatedDevice.Click(grip, "tsDriveMode");
                SimulatedDevice.Click(grip, "btnRun");
                Assert.Equal(0x108, SimulatedDevice.Word(sim.Outputs(), 14));

                // The grip reset clears only byte 12, and the rotary byte keeps 0x01 until its own
                // reset.
                SimulatedDevice.Click(grip, "btnResetErrorGrip");
                outputs = sim.Outputs();
                Assert.Equal(new[] { 0x01, 0x00 }, new[] { outputs[0], outputs[12] }.Select(b => (int)b));
                SimulatedDevice.Click(rotary, "btnResetErrorRotary");
                Assert.Equal(0, sim.Outputs()[0]);
            }
        }

        [Fact]
        public void Decapper_sliders_set_velocity_force_and_target_and_the_inputs_are_shown()
        {
            using (SimulatedDevice sim = Decapper())
            {
                Decapper_Expert view = sim.Show(new Decapper_Expert());
                Control rotary = SimulatedDevice.Find<Control>(view, "dcp_rotate");
                Control grip = SimulatedDevice.Find<Control>(view, "dcp_grip");
                SimulatedDevice.Slide(rotary, "tbVelocity", 25);
                SimulatedDevice.Slide(grip, "tbForce", 40);
                // Byte 9 holds the rotary velocity, byte 20 the grip force and bytes 16 to 19 the
                // grip target; the range lets the target land one count below 1500.
                SimulatedDevice.Slide(grip, "tbPosition", 1500);
                byte[] outputs = sim.Outputs();
                Assert.Equal(25, outputs[9]);
                Assert.Equal(40, outputs[20]);
                Assert.InRange(SimulatedDevice.Int32At(outputs, 16), 1499, 1500);

                // Rotary position 45000 shows as 450.00, and modulo 360 as 90.00; grip position
                // 1234 shows as 12.34. Grip status 0x0007 sets bits 0 to 2 and clears bit 3, so
                // those two indicators differ.
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 45000 u32 0 u16 0x0007 u16 0 u16 0x0012 u16 0 i32 1234 u32 0");
                Assert.Equal("450.00", SimulatedDevice.Shown(view, "dBoxActPositionRorate", 0));
                Assert.Equal("90.00", SimulatedDevice.Shown(view, "dBoxActPosR_Modulo", 0));
                Assert.Equal("12.34", SimulatedDevice.Shown(view, "dBoxActPositionGrip", 0));
                StatusWordBits bits = SimulatedDevice.Find<StatusWordBits>(view, "statusGripBits");
                Assert.NotEqual(bits.Controls["ctrl_pb_2"].BackColor, bits.Controls["ctrl_pb_3"].BackColor);
            }
        }

        [Fact]
        public void Decapper_hot_keys_send_the_grip_units_simple_commands()
        {
            // A fresh device for each key keeps the first key's command out of the second check:
            // Ctrl+Right gives grip command 0x4 and Ctrl+Up 0x8, read before the window closes.
            using (SimulatedDevice sim = Decapper())
            {
                Decapper_Expert view = sim.Show(new Decapper_Expert());
                byte[] afterRight = null;
                sim.Type(() => afterRight = sim.Outputs(), XK_Right);
                Assert.Equal(0x4, SimulatedDevice.Word(afterRight, 14));
            }
            using (SimulatedDevice sim = Decapper())
            {
                Decapper_Expert view = sim.Show(new Decapper_Expert());
                byte[] afterUp = null;
                sim.Type(() => afterUp = sim.Outputs(), XK_Up);
                Assert.Equal(0x8, SimulatedDevice.Word(afterUp, 14));
            }
        }

        [Fact]
        public void Decapper_extended_view_sends_listed_and_recent_commands_and_control_bits()
        {
            settings.ProgSettings.expert_extended_view = true;
            try
            {
                using (SimulatedDevice sim = Decapper())
                {
                    Decapper_Expert view = sim.Show(new Decapper_Expert());
                    Control grip = SimulatedDevice.Find<Control>(view, "dcp_grip");
                    // In the extended view, choosing the grip entry sends 0x208 at once, with no
                    // apply step.
                    ComboBoxStyledItems(grip, "cmbCommandsSet", "localisetiontext_command_grip_grip_at_position");
                    Assert.Equal(0x208, SimulatedDevice.Word(sim.Outputs(), 14));
                    SimulatedDevice.Click(grip, "btnNop");
                    Assert.Equal(0, SimulatedDevice.Word(sim.Outputs(), 14));
                    // Nop clears the word, and the last command, 0x0208, appears on btnCmd1, which
                    // sends it again.
                    Assert.Equal("0x0208", SimulatedDevice.Find<Button>(grip, "btnCmd1").Text);
                    SimulatedDevice.Click(grip, "btnCmd1");
                    Assert.Equal(0x208, SimulatedDevice.Word(sim.Outputs(), 14));

                    // Pressing control bit button 0 of the grip unit sets bit 0 of control byte
                    // 12.
                    SimulatedDevice.Press(SimulatedDevice.Find<Control>(grip, "controlBits"), "ctrl_btn_0", true);
                    Assert.Equal(0x01, sim.Outputs()[12]);
                }
            }
            finally
            {
                settings.ProgSettings.expert_extended_view = false;
            }
        }

        // Swivel unit: the rotary unit of the decapper on its own (12 output, 16 input bytes).
        [Fact]
        public void Swivel_unit_enable_run_velocity_and_the_position_shown()
        {
            // Port 8; the outputs take bytes 0 to 11 as the decapper's rotary unit does.
            SwivelUnit_Interface swivel = SwivelUnit_Interface.GetInstance();
            using (SimulatedDevice sim = new SimulatedDevice(master, 8, E_DEVICE_PROFILES.SWIVEL_UNIT, E_DEVICE_TYPES.SWIVEL_UNIT,
                inputs => { swivel.SetRawInputs(inputs); swivel.SetPDInput(inputs); }, dev => swivel.Inititialize(dev)))
            {
                SwivelUnit_Expert view = sim.Show(new SwivelUnit_Expert());
                SimulatedDevice.Click(view, "btnEnableRotary");
                SimulatedDevice.Slide(view, "tbVelocity", 30);
                SimulatedDevice.Click(view, "btnRun");
                byte[] outputs = sim.Outputs();
                Assert.Equal(0x01, outputs[0]);
                Assert.Equal(0x104, SimulatedDevice.Word(outputs, 2));
                Assert.Equal(30, outputs[9]);
                // Changing to velocity mode stops the run; run then turns clockwise.
                SimulatedDevice.Click(view, "tsDriveMode");
                Assert.Equal(0, SimulatedDevice.Word(sim.Outputs(), 2));
                SimulatedDevice.Click(view, "btnRun");
                Assert.Equal(0x504, SimulatedDevice.Word(sim.Outputs(), 2));
                SimulatedDevice.Click(view, "btnResetErrorRotary");
                Assert.Equal(0, sim.Outputs()[0]);

                // Position -9000 shows as -90.00, and wrapped into 0 to 360 as 270.00 (-90 + 360).
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 -9000 u32 0");
                Assert.Equal("-90.00", SimulatedDevice.Shown(view, "dBoxActPositionRorate", 0));
                Assert.Equal("270.00", SimulatedDevice.Shown(view, "dBoxActPosR_Modulo", 0));
            }
        }

        // Flex shim outputs: control, reserve, command (2), target position (4); inputs as the axle's.
        private SimulatedDevice FlexShim()
        {
            // Port 9.
            FlexShim_Interface flexShim = FlexShim_Interface.GetInstance();
            return new SimulatedDevice(master, 9, E_DEVICE_PROFILES.FLEX_SHIM, E_DEVICE_TYPES.FLEX_SHIM,
                inputs => { flexShim.SetRawInputs(inputs); flexShim.SetPDInput(inputs); }, dev => flexShim.Inititialize(dev));
        }

        [Fact]
        public void Flex_shim_enable_target_run_and_reset_and_the_position_shown()
        {
            using (SimulatedDevice sim = FlexShim())
            {
                FlexShim_Expert view = sim.Show(new FlexShim_Expert());
                SimulatedDevice.Click(view, "btnEnable");
                // 100 counts per mm (ISDU 0x900): 12.00 mm typed.
                SimulatedDevice.Slide(view, "tbPosition", 1200);
                // Run toggles: the first click sends 0x104 with target 1199 or 1200, and the
                // second clears the command word.
                SimulatedDevice.Click(view, "btnRun");
                byte[] outputs = sim.Outputs();
                Assert.Equal(0x01, outputs[0]);
                Assert.Equal(0x104, SimulatedDevice.Word(outputs, 2));
                Assert.InRange(SimulatedDevice.Int32At(outputs, 4), 1199, 1200);
                SimulatedDevice.Click(view, "btnRun");
                Assert.Equal(0, SimulatedDevice.Word(sim.Outputs(), 2));
                SimulatedDevice.Click(view, "btnResetError");
                Assert.Equal(0, sim.Outputs()[0]);

                // 1234 counts at 100 per mm show as 12.34.
                sim.SetInputs("u16 0x0003 u16 0 u16 0 u16 0 i32 1234 u32 0");
                Assert.Equal("12.34", SimulatedDevice.Shown(view, "dBoxActPosition", 0));
            }
        }

        [Fact]
        public void Flex_shim_extended_view_sends_listed_commands_and_control_bits()
        {
            settings.ProgSettings.expert_extended_view = true;
            try
            {
                using (SimulatedDevice sim = FlexShim())
                {
                    FlexShim_Expert view = sim.Show(new FlexShim_Expert());
                    // Choosing the relative-move entry sends 0x204 at once, and control bit 0
                    // toggles with each press, 0x01 then 0x00.
                    ComboBoxStyledItems(view, "cmbCommandsSet", "localisetiontext_command_axis_move_to_rel_position");
                    Assert.Equal(0x204, SimulatedDevice.Word(sim.Outputs(), 2));
                    Control bits = SimulatedDevice.Find<Control>(view, "controlBits");
                    SimulatedDevice.Press(bits, "ctrl_btn_0", true);
                    Assert.Equal(0x01, sim.Outputs()[0]);
                    SimulatedDevice.Press(bits, "ctrl_btn_0", true);
                    Assert.Equal(0x00, sim.Outputs()[0]);
                }
            }
            finally
            {
                settings.ProgSettings.expert_extended_view = false;
            }
        }

        // Magnet field sensor inputs: measured value (2), scale, reserve.
        [Fact]
        public void Mfs_stroke_is_calculated_from_the_saved_opened_and_closed_values()
        {
            // Port 10. Each saved value is taken from the inputs current at its click, so each
            // click follows the SetInputs that provides it.
            MagnetFieldSensor_Interface mfs = MagnetFieldSensor_Interface.GetInstance();
            using (SimulatedDevice sim = new SimulatedDevice(master, 10, E_DEVICE_PROFILES.MFS, E_DEVICE_TYPES.MFS,
                inputs => { mfs.SetRawInputs(inputs); mfs.SetPDInput(inputs); }, dev => mfs.Inititialize(dev)))
            {
                MFS_Expert view = sim.Show(new MFS_Expert());
                sim.SetInputs("i16 1000 i8 50 u8 0");
                SimulatedDevice.Click(view, "btnSaveOpened");
                sim.SetInputs("i16 200 i8 50 u8 0");
                SimulatedDevice.Click(view, "btnSaveClosed");
                SimulatedDevice.Slide(view, "tbStroke", 40);
                sim.SetInputs("i16 400 i8 50 u8 0");
                // The four display lines hold the stroke calculated from 40 and the saved values,
                // then the current value 400, then the opened and closed values 1000 and 200.
                Assert.Equal(new[] { "20.00", "400", "1000", "200" }, Enumerable.Range(0, 4).Select(i => SimulatedDevice.Shown(view, "dBoxValues", i)));
            }
        }
    }
}
