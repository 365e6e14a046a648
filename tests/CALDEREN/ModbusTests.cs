using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using CALDEREN.Connection;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.ModBus;
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    // The simulated decapper (stubs/ModbusSlave) on a port name of this test run, stopped at the end.
    public sealed class ModbusSlaveFixture : IDisposable
    {
        public const int Baud = 19200;
        public const byte SlaveId = 2;
        public readonly string Port = "/dev/ttyUSBsim" + Process.GetCurrentProcess().Id;
        private readonly Process slave;

        public ModbusSlaveFixture()
        {
            slave = StartSlave(Port);
        }

        public static Process StartSlave(string port)
        {
            var start = new ProcessStartInfo(Path.GetFullPath("../../../../stubs/ModbusSlave/bin/modbus_slave"),
                port + " " + Baud + " " + SlaveId) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            Process slave = Process.Start(start);
            slave.StandardOutput.ReadLine();   // "Modbus slave … on <port>" once the line is up
            return slave;
        }

        public static void Stop(Process slave)
        {
            slave.Kill();
            slave.WaitForExit();
            Thread.Sleep(300);   // socat follows and removes the port name
        }

        public void Dispose()
        {
            Stop(slave);
        }
    }

    public class ModbusTests : IClassFixture<ModbusSlaveFixture>
    {
        private readonly ModbusSlaveFixture fx;
        private readonly ModbusMasterClass master = ModbusMasterClass.GetInstance();

        public ModbusTests(ModbusSlaveFixture fx)
        {
            this.fx = fx;
        }

        private static void WaitFor(Func<bool> done, int seconds = 30)
        {
            for (var watch = Stopwatch.StartNew(); !done() && watch.Elapsed.TotalSeconds < seconds;)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        // Picks the entry shown as text, as the user does in the drop-down list.
        private static void Choose(Control panel, string combo, string text)
        {
            var box = (ComboBoxStyled)panel.Controls[combo];
            for (int i = 0; i < box.Items.Count; i++)
                if (box.Items[i].ToString() == text) box.SelectedIndex = i;
            Assert.Equal(text, box.SelectedItem.ToString());
        }

        [Fact]
        public void Applied_settings_are_kept_and_the_port_is_activated()
        {
            var settings = ProgrammSettingsUtility.GetInstance().ProgSettings;
            using (var form = new Form { Size = new System.Drawing.Size(1000, 700) })
            {
                var config = new ModBus_Settings { Dock = DockStyle.Fill };
                bool? activated = null;
                config.onActivateDevicePort += search => activated = search;
                form.Controls.Add(config);
                form.Show();
                Application.DoEvents();

                Choose(config, "cmbComPort", fx.Port);
                Choose(config, "cmbBaudrate", "57600");
                Choose(config, "cmbSlaveId", "undefinded");
                ((Button)config.Controls["btnApply"]).PerformClick();
                Assert.Null(activated);   // no slave id: kept, not activated

                Choose(config, "cmbSlaveId", "7");
                ((Button)config.Controls["btnApply"]).PerformClick();
                Assert.Equal(false, activated);
                Assert.Equal(fx.Port, settings.modbus_com_port);
                Assert.Equal(57600, settings.modbus_baudrate);
                Assert.Equal(7, settings.modbus_slave_id);
            }
        }

        [Fact]
        public void The_search_finds_the_slave_only_at_its_baud_rate_and_slave_id()
        {
            using (var form = new Form { Size = new System.Drawing.Size(1000, 700) })
            {
                var search = new ModBus_Search { Dock = DockStyle.Fill };
                ModBus_Search.FoundedDevice chosen = null;
                search.onEndOfSelection += device => chosen = device;
                form.Controls.Add(search);
                form.Show();
                Application.DoEvents();

                var port = (ComboBoxStyled)search.Controls["cmbComPort"];
                port.SelectedIndex = port.Items.IndexOf(fx.Port);
                foreach (string baud in new[] { "1200", "2400", "4800", "38400", "57600", "115200" })
                    ((Button)search.Controls["btn" + baud]).PerformClick();   // 9600 and 19200 stay
                var ids = (TrackBarTwoTrackerWithHeaderAndDisplay)search.Controls["tbSlaveID"];
                ids.ValueHigh = 3;
                ids.HighValueCallbackFunktion(3);   // as the slider reports a move
                ((Button)search.Controls["btnSearch"]).PerformClick();
                Assert.False(search.Controls["btn1200"].Enabled);
                WaitFor(() => search.Controls["btn1200"].Enabled);   // enabled again at the end

                var found = (ListView)search.Controls["listViewToSelect"];
                Assert.Equal(1, found.Items.Count);
                Assert.Equal("DCP-MB-SIM Decapper Modbus RTU", found.Items[0].Text);
                Assert.Equal("19200", found.Items[0].SubItems[1].Text);
                Assert.Equal("2", found.Items[0].SubItems[2].Text);

                found.Items[0].Selected = true;
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(found, new object[] { EventArgs.Empty });
                Assert.Equal(fx.Port, chosen.comPort);
                Assert.Equal(19200u, chosen.portBaudrate);
                Assert.Equal(2, chosen.slaveId);
            }
        }

        private static Modbus_RegsItemControl Row(Control view, ulong address)
        {
            return (Modbus_RegsItemControl)view.Controls.Find("Item_" + address, true)[0];
        }

        // Types into a row's value box and presses Enter, or clicks it (Enter: null).
        private static void Edit(Modbus_RegsItemControl row, string enter)
        {
            var box = (TexBoxEx)row.Controls["value_control"];
            TextBox input = box.Controls.OfType<TextBox>().Single();
            if (enter == null)
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(input, new object[] { EventArgs.Empty });
                return;
            }
            box.Text = enter;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(input, new object[] { new KeyPressEventArgs('\r') });
        }

        [Fact]
        public void The_register_view_reads_the_registers_and_writes_an_edited_one()
        {
            master.Connect(fx.Port, ModbusSlaveFixture.Baud, ModbusSlaveFixture.SlaveId);
            try
            {
                using (var form = new Form { Size = new System.Drawing.Size(1000, 700) })
                {
                    var view = new ModBus_DeviceRegisters { Dock = DockStyle.Fill };
                    // As the decapper's expert view: the table is fetched once the handle exists.
                    view.HandleCreated += (s, e) => view.StartGetModBusTable(Decapper_Interface_Modbus.GetInstance());
                    form.Controls.Add(view);
                    form.Show();
                    WaitFor(() => Row(view, 288).GetModbusItem().s_value == "DECAPPER");   // the last row
                    Assert.Equal("DCP-MB-SIM Decapper Modbus RTU", Row(view, 256).GetModbusItem().s_value);
                    Assert.Equal("1", Row(view, 0).GetModbusItem().s_value);   // rotary status word: control active

                    // Rotary control (128) set to 1 (enable): written, and the device enables the unit.
                    Edit(Row(view, 128), "1");
                    Assert.Equal(1, master.ReadHoldingRegisters(128, 1)[0]);
                    Assert.Equal("1", Row(view, 128).GetModbusItem().s_value);
                    Edit(Row(view, 0), null);
                    Assert.Equal("3", Row(view, 0).GetModbusItem().s_value);   // active and enabled

                    // The device refuses writes to its inputs: the row shows its value again.
                    Edit(Row(view, 0), "5");
                    Assert.Equal("3", Row(view, 0).GetModbusItem().s_value);
                }
            }
            finally
            {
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
                Assert.False(master.WriteRegistersFromBytes(0, new byte[] { 0, 1 }));
            }
            finally
            {
                master.Disconnect();
            }

            // A line partner answering the probe of Connect (16 registers at 0), once with a wrong
            // CRC and once with the right one.
            string port = "/dev/ttyUSBcrc" + Process.GetCurrentProcess().Id, partner = "/tmp/modbus-crc" + Process.GetCurrentProcess().Id;
            using (Process socat = Process.Start("socat", "PTY,link=" + port + ",raw,echo=0 PTY,link=" + partner + ",raw,echo=0"))
            {
                for (int i = 0; i < 50 && !(File.Exists(port) && File.Exists(partner)); i++) Thread.Sleep(100);
                try
                {
                    using (var input = new FileStream(partner, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var output = new FileStream(partner, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                    {
                        foreach (bool crcRight in new[] { false, true })
                        {
                            var answer = new Thread(() =>
                            {
                                var request = new byte[8];
                                for (int n = 0; n < 8;) n += input.Read(request, n, 8 - n);
                                var frame = new byte[3 + 32 + 2];
                                frame[0] = request[0];
                                frame[1] = 3;
                                frame[2] = 32;
                                byte[] crc = master.GetCRCBytes(frame.Take(35).ToArray());
                                frame[35] = crc[0];
                                frame[36] = (byte)(crcRight ? crc[1] : crc[1] ^ 0x01);
                                output.Write(frame, 0, frame.Length);
                                output.Flush();
                            });
                            answer.Start();
                            master.Connect(port, ModbusSlaveFixture.Baud, 1);
                            answer.Join();
                            Assert.Equal(crcRight, master.SlaveAvaible);
                            master.Disconnect();
                        }
                    }
                }
                finally
                {
                    Process.Start("kill", socat.Id.ToString()).WaitForExit();   // socat removes its names
                    socat.WaitForExit();
                }
            }
        }
    }

}
