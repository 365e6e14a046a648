/*
 * Tests for the Modbus RTU window and the master class, run against a simulated decapper process
 * reached over a serial port name. ModbusSlaveFixture starts that process once for the whole test
 * class and kills it at the end. Most tests open HMI_Main_ModBus through the nested Window helper.
 * Window writes the port, baud and slave id into the program settings, sets the active protocol
 * and gives the form an owner named like the menu; on dispose it closes the form and resets the
 * protocol. The master is a singleton that the window also uses, so tests read its holding
 * registers directly to check what the UI wrote. Two tests drive the master without a window, the
 * last one also through a socat pseudo-terminal pair that carries hand-built answers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Connection;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Expert;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.ModBus;
using CALDEREN.Permission;
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    // The simulated decapper (stubs/ModbusSlave) on a port name of this test run, stopped at the end.
    public sealed class ModbusSlaveFixture : IDisposable
    {
        /// <summary>
        /// The slave process receives these on its command line. Direct connects use them, and the
        /// search test expects to find the slave only at 19200 baud with id 2.
        /// </summary>
        public const int Baud = 19200;
        public const byte SlaveId = 2;
        /// <summary>
        /// The process id in the name gives each concurrent test run its own port name.
        /// </summary>
        public readonly string Port = "/dev/ttyUSBsim" + Process.GetCurrentProcess().Id;
        private readonly Process slave;

        public ModbusSlaveFixture()
        {
            slave = StartSlave(Port);
        }

        public static Process StartSlave(string port)
        {
            // The path is resolved from the working directory. The arguments are the port, the
            // baud rate and the slave id, separated by spaces. Standard output must be redirected
            // for the ReadLine below.
            var start = new ProcessStartInfo(Path.GetFullPath("../../../../stubs/ModbusSlave/bin/modbus_slave"),
                port + " " + Baud + " " + SlaveId) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            Process slave = Process.Start(start);
            // Blocks the fixture until the slave reports it is listening, so no test opens the
            // port before it exists.
            slave.StandardOutput.ReadLine();   // "Modbus slave … on <port>" once the line is up
            return slave;
        }

        public static void Stop(Process slave)
        {
            // Waiting for the exit ensures the process is gone before the pause that lets the port
            // name disappear.
            slave.Kill();
            slave.WaitForExit();
            Thread.Sleep(300);   // socat follows and removes the port name
        }

        public void Dispose()
        {
            Stop(slave);
        }
    }

    /// <summary>
    /// xUnit creates one fixture for all tests in this class, so every test talks to the same
    /// slave. Dispose below runs after each test.
    /// </summary>
    public class ModbusTests : IClassFixture<ModbusSlaveFixture>, IDisposable
    {
        private readonly ModbusSlaveFixture fx;
        /// <summary>
        /// The same singleton the window connects through, so the tests can read back registers
        /// written from the UI.
        /// </summary>
        private readonly ModbusMasterClass master = ModbusMasterClass.GetInstance();

        public ModbusTests(ModbusSlaveFixture fx)
        {
            this.fx = fx;
        }

        // The service form's password kept at a close would reopen it in the next test's window.
        public void Dispose()
        {
            // Replacing the settings object drops the stored port, baud rate, slave id and any
            // kept service state before the next test builds its window.
            ProgrammSettingsUtility.GetInstance().ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            PermissionClass.GetInstance().SetPermission(" ");
        }

        private static void WaitFor(Func<bool> done, int seconds = 30)
        {
            // DoEvents runs UI timers and marshalled callbacks on the test thread while it waits.
            // The loop ends when the condition holds or the limit in seconds passes.
            for (var watch = Stopwatch.StartNew(); !done() && watch.Elapsed.TotalSeconds < seconds;)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is evaluated once more, so a timeout fails the test instead of
            // returning silently.
            Assert.True(done());
        }

        // The Modbus window as MainSelection's Modbus button opens it (ShowModbus: protocol MODBUS,
        // the menu hidden), with these settings; closed by its close button, which with the menu
        // open disconnects, closes the service form and shows the menu; then the protocol is reset
        // as the menu does (OnChildFormClosed).
        private sealed class Window : IDisposable
        {
            /// <summary>
            /// A plain form named like the menu is shown and then hidden. This lets Dispose check
            /// that the close button makes the owner visible again.
            /// </summary>
            private readonly Form menu = new Form { Name = "MainSelection" };
            public readonly HMI_Main_ModBus Form;

            /// <summary>
            /// "undefinded" is spelled as the combo box entry that Choose selects in the first
            /// test. With these defaults the window does not connect, as that test asserts.
            /// keepSettings keeps what the previous window left in ProgSettings.
            /// </summary>
            public Window(string port = "undefinded", int baud = 0, int slaveId = 0, bool keepSettings = false)
            {
                if (!keepSettings)
                    ProgrammSettingsUtility.GetInstance().ProgSettings = new ProgrammSettingsUtility.ProgrammSettings
                        { modbus_com_port = port, modbus_baudrate = baud, modbus_slave_id = slaveId };
                menu.Show();
                // The protocol is set before the form is constructed, because the form reads it
                // when it is built.
                GlobalData.ActivProtokol = E_PROTOKOL_TYPES.MODBUS;
                Form = new HMI_Main_ModBus { Owner = menu };
                Form.Show(menu);
                menu.Hide();
                // After this single pump, a window with valid settings already shows its expert
                // view, as several tests assert right after construction.
                Application.DoEvents();
            }

            /// <summary>
            /// The search is recursive and returns null when nothing matches, so tests can assert
            /// that a panel has been removed.
            /// </summary>
            public Control this[string name] => Form.Controls.Find(name, true).FirstOrDefault();

            public void Click(string button) => SimulatedDevice.Click(Form, button);

            // The decapper's expert view, when the window is connected to it.
            public Decapper_Expert Expert => this["ModBusDevice"]?.Controls["devExpertControl"] as Decapper_Expert;

            /// <summary>
            /// The button counts as lit only while its border colour equals the layout's "on"
            /// colour.
            /// </summary>
            public bool ConnectLit => ((ButtonWithLable)Form.Controls["btnConnect"]).BorderColor == LayoutConstants.clrOn;

            public void Dispose()
            {
                // A form closed through its title bar is already disposed. In that case the close
                // button and the menu check are skipped, and only disposal and the protocol reset
                // happen.
                if (!Form.IsDisposed)
                {
                    Click("btnClose");
                    Assert.True(menu.Visible);
                }
                Form.Dispose();
                menu.Dispose();
                GlobalData.ActivProtokol = E_PROTOKOL_TYPES.UNDEFINDED;
                Application.DoEvents();
            }
        }

        // Picks the entry shown as text, as the user does in the drop-down list.
        private static void Choose(Control panel, string combo, string text)
        {
            // The loop does not stop at a match, so the last entry with that text wins. If no
            // entry matches, the selection is unchanged and the assertion fails.
            var box = (ComboBoxStyled)panel.Controls[combo];
            for (int i = 0; i < box.Items.Count; i++)
                if (box.Items[i].ToString() == text) box.SelectedIndex = i;
            Assert.Equal(text, box.SelectedItem.ToString());
        }

        [Fact]
        public void Applied_settings_are_kept_in_the_program_settings_and_connect_the_decapper()
        {
            var settings = ProgrammSettingsUtility.GetInstance();
            using (var window = new Window())
            {
                Assert.Null(window.Expert);   // no port set yet
                window.Click("btnConfiguration");
                Control config = window["ModBusSettings"];
                // The slave id is left at "undefinded" first. Apply then stores the port but keeps
                // the panel open and does not connect.
                Choose(config, "cmbComPort", fx.Port);
                Choose(config, "cmbBaudrate", "19200");
                Choose(config, "cmbSlaveId", "undefinded");
                SimulatedDevice.Click(config, "btnApply");
                Assert.Same(config, window["ModBusSettings"]);   // no slave id: kept, not connected
                Assert.Equal(fx.Port, settings.ProgSettings.modbus_com_port);

                // With id 2, Apply stores the baud rate and id, removes the settings panel and
                // connects, as the next asserts show.
                Choose(config, "cmbSlaveId", "2");
                SimulatedDevice.Click(config, "btnApply");
                Assert.Equal(19200, settings.ProgSettings.modbus_baudrate);
                Assert.Equal(2, settings.ProgSettings.modbus_slave_id);
                Assert.Null(window["ModBusSettings"]);
                Assert.NotNull(window.Expert);
                Assert.True(window.ConnectLit);

                // Opened again, the panel shows what is kept.
                window.Click("btnConfiguration");
                Assert.Equal("19200", ((ComboBoxStyled)window["cmbBaudrate"]).SelectedItem.ToString());
                Assert.Equal(fx.Port, ((ComboBoxStyled)window["cmbComPort"]).SelectedItem.ToString());
            }
        }

        [Fact]
        public void The_search_finds_the_slave_only_at_its_baud_rate_and_slave_id_and_connects_to_it()
        {
            using (var window = new Window())
            {
                window.Click("btnSearch");
                Control search = window["ModBusSearch"];
                var port = (ComboBoxStyled)search.Controls["cmbComPort"];
                // The port is selected by its position among the listed port names.
                port.SelectedIndex = port.Items.IndexOf(fx.Port);
                foreach (string baud in new[] { "1200", "2400", "4800", "38400", "57600", "115200" })
                    SimulatedDevice.Click(search, "btn" + baud);   // 9600 and 19200 stay
                var ids = (TrackBarTwoTrackerWithHeaderAndDisplay)search.Controls["tbSlaveID"];
                // Setting ValueHigh alone does not notify the panel. The callback passes the value
                // on as a slider move would, so ids up to 3 are scanned, which includes the
                // slave's id 2.
                ids.ValueHigh = 3;
                ids.HighValueCallbackFunktion(3);   // as the slider reports a move
                SimulatedDevice.Click(search, "btnSearch");
                // The rate buttons stay disabled while the search runs. WaitFor uses their
                // re-enabling as the signal that the search has finished.
                Assert.False(search.Controls["btn1200"].Enabled);
                WaitFor(() => search.Controls["btn1200"].Enabled);   // enabled again at the end

                var found = (ListView)search.Controls["listViewToSelect"];
                // Only one hit is expected: of the two rates still scanned, the slave answers only
                // at 19200, and only at id 2. Subitem 1 holds the baud rate and subitem 2 the
                // slave id.
                Assert.Equal(1, found.Items.Count);
                Assert.Equal("DCP-MB-SIM Decapper Modbus RTU", found.Items[0].Text);
                Assert.Equal("19200", found.Items[0].SubItems[1].Text);
                Assert.Equal("2", found.Items[0].SubItems[2].Text);

                found.Items[0].Selected = true;
                // OnDoubleClick is protected, so it is raised through reflection. Double-clicking
                // the selected hit stores its settings and connects.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(found, new object[] { EventArgs.Empty });
                var settings = ProgrammSettingsUtility.GetInstance().ProgSettings;
                Assert.Equal(new object[] { fx.Port, 19200, 2 }, new object[] { settings.modbus_com_port, settings.modbus_baudrate, settings.modbus_slave_id });
                Assert.NotNull(window.Expert);
                Assert.True(window.ConnectLit);
            }
        }

        [Fact]
        public void The_expert_view_shows_the_live_inputs_and_its_commands_write_the_outputs()
        {
            using (var window = new Window(fx.Port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId))
            {
                Decapper_Expert view = window.Expert;
                Assert.Contains("DCP-MB-SIM Decapper Modbus RTU", view.Controls["lblDeviceName"].Text);
                Control rotary = SimulatedDevice.Find<Control>(view, "dcp_rotate");
                Control grip = SimulatedDevice.Find<Control>(view, "dcp_grip");
                var rotaryBits = SimulatedDevice.Find<StatusWordBits>(view, "statusRotateBits");
                // The bit display's colour is captured before enabling, so the change can be
                // detected without knowing the actual colours.
                System.Drawing.Color off = rotaryBits.Controls["ctrl_pb_1"].BackColor;

                // Enable: the output registers (128 rotary, 136 grip) hold the control bit, and the
                // device's status word (enabled) comes back through the poll.
                SimulatedDevice.Click(rotary, "btnEnableRotary");
                SimulatedDevice.Click(grip, "btnEnableGrip");
                Assert.Equal(new ushort[] { 1, 1 }, new[] { master.ReadHoldingRegisters(128, 1)[0], master.ReadHoldingRegisters(136, 1)[0] });
                WaitFor(() => rotaryBits.Controls["ctrl_pb_1"].BackColor != off, 5);

                // A move to 450.00: target and command written, the position shown as it changes.
                SimulatedDevice.Slide(rotary, "tbVelocity", 100);
                SimulatedDevice.Slide(rotary, "tbPosition", 45000);   // device units, shown / 100
                SimulatedDevice.Click(rotary, "btnRun");
                ushort[] outputs = master.ReadHoldingRegisters(128, 8);
                // outputs[0] is register 128, so the 32-bit target spans registers 131 (low word)
                // and 132 (high word). For 45000, the low word is 45000 and the high word is 0.
                Assert.Equal(45000, outputs[3] | outputs[4] << 16);
                // Register 130 holds the move command, which must be non-zero once Run has been
                // pressed.
                Assert.NotEqual(0, outputs[2]);
                // The display divides the device value by 100, so 45000 is shown as "450.00".
                WaitFor(() => SimulatedDevice.Shown(view, "dBoxActPositionRorate", 0) == "450.00", 10);

                // Closed by its title bar: the link closes with the window, and a password given
                // afterwards (in the IO-Link window) opens no Modbus service form.
                window.Form.Close();
                Assert.False(master.Connected);
                PermissionClass.GetInstance().SetPermission("service");
                PermissionClass.GetInstance().SetPermission(" ");
                Assert.Empty(Application.OpenForms.OfType<ServiceForm>());
            }
        }

        private static Modbus_RegsItemControl Row(Control view, ulong address)
        {
            // Rows are named "Item_" plus the register address. Indexing [0] throws if no such row
            // exists.
            return (Modbus_RegsItemControl)view.Controls.Find("Item_" + address, true)[0];
        }

        // Types into a row's value box and presses Enter, or clicks it (Enter: null).
        private static void Edit(Modbus_RegsItemControl row, string enter)
        {
            // The value box wraps exactly one TextBox, which receives the click and the key
            // events.
            var box = (TexBoxEx)row.Controls["value_control"];
            TextBox input = box.Controls.OfType<TextBox>().Single();
            if (enter == null)
            {
                // A click on the row re-reads its register from the device, as the read of
                // register 0 below shows.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(input, new object[] { EventArgs.Empty });
                return;
            }
            box.Text = enter;
            // The text is set on the wrapper, then a carriage-return key press on the inner box
            // triggers the write.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(input, new object[] { new KeyPressEventArgs('\r') });
        }

        [Fact]
        public void The_register_view_reads_every_register_and_writes_an_edited_one()
        {
            using (var window = new Window(fx.Port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId))
            {
                SimulatedDevice.Click(window.Expert, "btnIsdu");   // "Regs"
                Control view = window.Expert.Controls["expert_isdu"];
                Assert.IsType<ModBus_DeviceRegisters>(view);
                // Register 288 is the last row loaded, so once it shows its text every row can be
                // checked for a value.
                WaitFor(() => Row(view, 288).GetModbusItem().s_value == "DECAPPER");   // the last row
                Assert.All(view.Controls.Find("tl_regs_container", true)[0].Controls.OfType<Modbus_RegsItemControl>(),
                    row => Assert.NotEqual("", row.GetModbusItem().s_value));
                Assert.Equal("DCP-MB-SIM Decapper Modbus RTU", Row(view, 256).GetModbusItem().s_value);
                Assert.Equal("1", Row(view, 0).GetModbusItem().s_value);   // rotary status word: control active

                // Rotary control (128) set to 1 (enable): written, and the device enables the unit.
                Edit(Row(view, 128), "1");
                Assert.Equal(1, master.ReadHoldingRegisters(128, 1)[0]);
                Assert.Equal("1", Row(view, 128).GetModbusItem().s_value);
                Edit(Row(view, 0), null);
                // Re-reading register 0 after the enable gives 3: bit 0 (active) plus bit 1
                // (enabled).
                Assert.Equal("3", Row(view, 0).GetModbusItem().s_value);   // active and enabled

                // The device refuses writes to its inputs: the row shows its value again.
                Edit(Row(view, 0), "5");
                Assert.Equal("3", Row(view, 0).GetModbusItem().s_value);
            }
        }

        [Fact]
        public void A_wrong_port_or_slave_id_or_a_slave_that_stops_answering_leaves_the_window_disconnected()
        {
            using (var window = new Window("/dev/ttyUSBnone", ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId))
            {
                Assert.Null(window.Expert);
                Assert.False(window.ConnectLit);
                Assert.False(master.Connected);
            }
            // The port opens, but no slave answers id 5, so the window must not show the expert
            // view.
            using (var window = new Window(fx.Port, ModbusSlaveFixture.Baud, 5))   // nobody answers id 5
            {
                Assert.Null(window.Expert);
                Assert.False(window.ConnectLit);
            }

            string port = fx.Port + "b";
            // A second slave on its own port, so stopping it leaves the fixture's slave running
            // for the other tests.
            Process slave = ModbusSlaveFixture.StartSlave(port);
            using (var window = new Window(port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId))
            {
                Assert.NotNull(window.Expert);
                ModbusSlaveFixture.Stop(slave);
                // The window must notice the silent slave within 10 s and drop the expert view.
                WaitFor(() => window.Expert == null, 10);
                Assert.False(window.ConnectLit);
                Assert.False(master.Connected);
            }
        }

        [Fact]
        public void The_service_button_opens_the_modbus_panel_that_reads_writes_and_sends_text()
        {
            using (var window = new Window(fx.Port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId))
            {
                // The wrong password comes first. The check at the top of the loop then proves it
                // opened no service form.
                foreach (string password in new[] { "wrong", "service" })
                {
                    Assert.Empty(Application.OpenForms.OfType<ServiceForm>());   // also after a wrong password
                    // The handler is registered before the click because the password dialog is
                    // modal and the click returns only after it closes.
                    TestLanguage.WhenShown<Password_DialogForm>(dialog =>
                    {
                        dialog.Controls.OfType<TextBox>().Single().Text = password;
                        dialog.AcceptButton.PerformClick();
                    });
                    window.Click("btnService");
                }
                ServiceForm service = Application.OpenForms.OfType<ServiceForm>().Single();
                Control panel = service.Controls.Find("crtl_modbus_communication", true).Single();
                Assert.NotEmpty(service.Controls.Find("crtl_user_tools", true));
                // Sets the text of the first control with that name anywhere inside the panel.
                Action<string, string> type = (box, text) => panel.Controls.Find(box, true)[0].Text = text;

                // Reading 2 registers from address 256 yields 4 bytes, shown in hex separated by
                // spaces.
                type("rtbSlaveIdRead", "2");
                type("rtbAdressRead", "256");
                type("rtbNumberRegsRead", "2");
                SimulatedDevice.Click(panel, "btnRead");
                Assert.Equal("44 43 50 2D", panel.Controls.Find("rtbData", true)[0].Text.Trim());   // "DCP-"

                type("rtbAdressRead", "141");
                type("rtbNumberRegsRead", "1");
                // The bytes 0x32 and 0x00 are written to register 141, which reads back as 0x0032,
                // so the first byte ends up in the low half.
                type("rtbData", "32 00");
                SimulatedDevice.Click(panel, "btnWrite");
                Assert.Equal(0x32, master.ReadHoldingRegisters(141, 1)[0]);

                type("rtbAdressRead", "142");
                // 'A' (0x41) goes into the low byte and 'B' (0x42) into the high byte, giving
                // 0x4241.
                type("rtbAsciiString", "AB");
                SimulatedDevice.Click(panel, "btnSend");
                Assert.Equal(0x4241, master.ReadHoldingRegisters(142, 1)[0]);   // first character low

            }
            // Left open at the close, the service form is closed with the window and comes back
            // with its password when the window connects again.
            Assert.Empty(Application.OpenForms.OfType<ServiceForm>());
            // The permission is cleared first, so the service form that reappears can only come
            // from the settings the closed window kept.
            PermissionClass.GetInstance().SetPermission(" ");
            // keepSettings reuses the port, baud rate, id and kept service state from the window
            // above.
            using (var window = new Window(keepSettings: true))
            {
                ServiceForm service = Application.OpenForms.OfType<ServiceForm>().Single();
                Assert.NotEmpty(service.Controls.Find("crtl_modbus_communication", true));
                // The service button toggles the service form, so a second press closes it.
                window.Click("btnService");
                Assert.Empty(Application.OpenForms.OfType<ServiceForm>());
            }
            // Clears the password again so the next test starts without service permission.
            PermissionClass.GetInstance().SetPermission(" ");
        }

        [Fact]
        public void A_read_whose_input_handler_fails_leaves_the_link_to_the_other_threads()
        {
            master.Connect(fx.Port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId);
            // An input-value handler that always throws, to make a read fail after its answer has
            // arrived.
            ModbusMasterClass.EventOnNewInputValues failing = () => throw new InvalidOperationException("handler");
            try
            {
                master.onNewInputValuesEvent += failing;
                // The handler's exception reaches the caller of ReadHoldingRegisters.
                Assert.Throws<InvalidOperationException>(() => master.ReadHoldingRegisters(0, 1));
                master.onNewInputValuesEvent -= failing;
                ushort[] read = null;
                // The read runs on a background thread, so a blocked read cannot keep the test
                // process alive. Finishing within 5 s shows that the failed read released the
                // link.
                var other = new Thread(() => read = master.ReadHoldingRegisters(0, 16)) { IsBackground = true };
                other.Start();
                Assert.True(other.Join(5000), "the other thread waits for the link");
                Assert.Equal(16, read.Length);
            }
            finally
            {
                // Repeated here so the handler is removed even if an assertion fails before the
                // earlier removal. Removing an absent handler has no effect.
                master.onNewInputValuesEvent -= failing;
                master.Disconnect();
            }
        }

        [Fact]
        public void An_exception_response_or_a_corrupted_answer_counts_as_no_answer()
        {
            master.Connect(fx.Port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId);
            try
            {
                Assert.True(master.SlaveAvaible);
                Assert.Equal("DECAPPER", master.ReadHoldingRegistersAsString(288, "str64"));
                // The device holds no register 1000 and its inputs are read-only: exception 2.
                Assert.Empty(master.ReadHoldingRegisters(1000, 1));
                Assert.Equal(string.Empty, master.ReadHoldingRegistersAsString(1000, "u16"));
                // Register 0 is one of the device's read-only inputs, so the write reports false.
                Assert.False(master.WriteRegistersFromBytes(0, new byte[] { 0, 1 }));
            }
            finally
            {
                master.Disconnect();
            }

            // A line partner answering the probe of Connect (16 registers at 0), once with a wrong
            // CRC and once with the right one.
            string port = "/dev/ttyUSBcrc" + Process.GetCurrentProcess().Id, partner = "/tmp/modbus-crc" + Process.GetCurrentProcess().Id;
            // socat links two pseudo-terminals. The master opens one name, and the test plays the
            // slave on the other.
            using (Process socat = Process.Start("socat", "PTY,link=" + port + ",raw,echo=0 PTY,link=" + partner + ",raw,echo=0"))
            {
                // Waits up to 5 s (50 × 100 ms) for both names to exist.
                for (int i = 0; i < 50 && !(File.Exists(port) && File.Exists(partner)); i++) Thread.Sleep(100);
                try
                {
                    using (var input = new FileStream(partner, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var output = new FileStream(partner, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                    {
                        // The first round sends a corrupted CRC and the second the correct one.
                        // Each round connects, checks availability and disconnects.
                        foreach (bool crcRight in new[] { false, true })
                        {
                            var answer = new Thread(() =>
                            {
                                var request = new byte[8];
                                // A Modbus RTU read-holding request is 8 bytes: id, function, two
                                // address bytes, two count bytes and two CRC bytes. The loop
                                // collects them across partial reads.
                                for (int n = 0; n < 8;) n += input.Read(request, n, 8 - n);
                                // 37 bytes: the echoed id, function 3, byte count 32 (16 registers
                                // × 2), 32 zero data bytes and 2 CRC bytes.
                                var frame = new byte[3 + 32 + 2];
                                frame[0] = request[0];
                                frame[1] = 3;
                                frame[2] = 32;
                                // The CRC covers the first 35 bytes, that is, everything before
                                // the CRC itself.
                                byte[] crc = master.GetCRCBytes(frame.Take(35).ToArray());
                                frame[35] = crc[0];
                                // XOR with 0x01 flips the lowest bit of the second CRC byte, which
                                // is enough to make the check fail.
                                frame[36] = (byte)(crcRight ? crc[1] : crc[1] ^ 0x01);
                                output.Write(frame, 0, frame.Length);
                                output.Flush();
                            });
                            answer.Start();
                            master.Connect(port, ModbusSlaveFixture.Baud, 1);
                            // Joining before the assertion ensures the whole answer has been
                            // written while Connect probes.
                            answer.Join();
                            Assert.Equal(crcRight, master.SlaveAvaible);
                            master.Disconnect();
                        }
                    }
                }
                finally
                {
                    // The kill command without options sends SIGTERM, which lets socat exit on its
                    // own and remove its names.
                    Process.Start("kill", socat.Id.ToString()).WaitForExit();   // socat removes its names
                    socat.WaitForExit();
                }
            }
        }
    }

}
