using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Description;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    // The two jobs that reach web services, on the stand-in test.sh starts (stubs/WebServices, its names mapped to
    // it in this run's hosts file): the translation tool's Send (cloud.example) and the IODD finder's download
    // (ioddfinder.io-link.com) of an IODD missing from its family folder, as the IO-Link window's scan asks for it.
    public class WebServicesTests : IDisposable
    {
        private static readonly string Store = Environment.GetEnvironmentVariable("WEB_SERVICES_STORE");
        private static readonly string Exports = Path.Combine(Store, "My Files", "languages exports");
        private static readonly string Downloads = Path.GetFullPath("c:/Temp/Pelvetix_Group/Download/Download IODDs");
        private static readonly string Family = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Pelvetix_Group/ZG_IO_LINK_HMI/GEP5000/";
        private const string Iodd = "Pelvetix-GRIPPER_BASIC-20240115-IODD1.1.xml";
        private readonly string dataFile = Environment.GetEnvironmentVariable("IOLINK_SIM_FILE");
        private readonly string simFile = Path.Combine(Path.GetTempPath(), "iolink_sim_web_" + Guid.NewGuid().ToString("N") + ".txt");
        private MainSelection menu;
        private static Process restarted;  // kept: its input pipe closing ends it

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainSelection)).ToList()) { form.Close(); form.Dispose(); }
            menu?.Dispose();
            IoLinkMasterCommonClass.GetInstance().Destroy();
            ProgrammSettingsUtility.GetInstance().ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            ProgrammSettingsUtility.GetInstance().oneSassionSettings = new ProgrammSettingsUtility.OneSassionSettings();
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", dataFile);
            File.Delete(simFile);
            File.Copy("../../../../001_CALDEREN/data/Pelvetix_Group/ZG_IO_LINK_HMI/GEP5000/" + Iodd, Family + Iodd, true);
            Directory.Delete(Store, true);
            Directory.CreateDirectory(Store);
            foreach (string file in Directory.GetFiles(Downloads)) File.Delete(file);
            Directory.CreateDirectory(Downloads + "/Temp");  // as env.sh makes it (a download takes it away)
        }

        private static bool Until(Func<bool> condition, int ms = 20000)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end && !condition(); Thread.Sleep(10)) Application.DoEvents();
            return condition();
        }

        // Answers the next shown form that matches (Mono's message box, a file dialog) with Cancel, and keeps its text.
        private static Func<string> Answer(Func<Form, bool> match)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            bool seen = false;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && match(f));
                if (form == null || !seen) { seen = form != null; return; }
                timer.Dispose();
                text = form.GetType().Name == "MessageBoxForm" ? (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) : form.Text;
                form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            return () => text;
        }

        // Send in the translation tool: the message it shows, once it shows one.
        private static string Send()
        {
            using (var test = new TestLanguage())
            using (var tool = new TranslateTool(test.Index))
            {
                tool.Show();
                Until(() => false, 500);
                Func<string> message = Answer(f => f.GetType().Name == "MessageBoxForm");
                ((Button)TestLanguage.Find(tool, "btnSend")).PerformClick();
                Assert.True(Until(() => message() != null), "no message");
                return message();
            }
        }

        // The IO-Link window of the program started with -iolink, scanning the USB master with the basic gripper
        // (its IODD taken out of the installed family folder) and the ejector: the gripper's port item once listed,
        // and the IODD the gripper got.
        private ImageView.LstItem Scan(out string iodd)
        {
            File.Delete(Family + Iodd);
            string text = File.ReadAllText(dataFile);
            File.WriteAllText(simFile, "master usb\nport 0 GRIPPER_BASIC\nport 1 EJECTOR\n" + text.Substring(text.IndexOf("\ndevice ", StringComparison.Ordinal)));
            Environment.SetEnvironmentVariable("IOLINK_SIM_FILE", simFile);
            menu = new MainSelection(new[] { "-iolink" });
            menu.Show();
            ZG_IO_LINK_HMI window = null;
            Assert.True(Until(() => (window = Application.OpenForms.OfType<ZG_IO_LINK_HMI>().FirstOrDefault(f => f.Visible)) != null));
            var main = (HMI_MainView)window.Controls["Control_HMI_MainView"];
            var list = main.Controls["DevicePortSelectionListView"] as ImageView;
            Assert.True(Until(() => (list = main.Controls["DevicePortSelectionListView"] as ImageView)?.ItemsCounter == 2 && !main.InProgress), "port list");
            iodd = ((List<Device>)typeof(ZG_IO_LINK_HMI).GetField("devices", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window))[0].info.gs_iodd_xml_path;
            return list.GetItem(0);
        }

        [Fact]
        public void Send_puts_the_zipped_language_files_into_the_cloud_folder()
        {
            Assert.Equal("The language data was sent out successfully.", Send());
            using (var zip = ZipFile.OpenRead(Assert.Single(Directory.GetFiles(Exports, "Export_*.zip"))))
                Assert.Equal(new[] { "languages.xml", TestLanguage.Flag, TestLanguage.FileName }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void Device_without_its_iodd_gets_it_from_the_iodd_finder()
        {
            ImageView.LstItem gripper = Scan(out string iodd);
            Assert.Equal("GEP5008IL-03-B", gripper.Text);
            Assert.Equal(Path.Combine(Downloads, Iodd), Path.GetFullPath(iodd.Replace('\\', '/')));
            Assert.Equal(new System.Drawing.Size(1, 1), gripper.image?.Size);  // the picture of the IODD served
            Assert.Equal(new[] { Iodd, "Pelvetix-GRIPPER_BASIC-pic.png" }, Directory.GetFiles(Downloads).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void With_the_server_stopped_send_warns_and_no_iodd_is_downloaded()
        {
            // The stand-in is stopped, and started again as it was (ending with this test run) at the end.
            int pid = int.Parse(Environment.GetEnvironmentVariable("WEB_SERVICES_PID"));
            string[] command = File.ReadAllText("/proc/" + pid + "/cmdline").TrimEnd('\0').Split('\0');
            Process.GetProcessById(pid).Kill();
            Assert.True(Until(() => { try { new TcpClient(command.Last(), 443).Close(); return false; } catch (SocketException) { return true; } }));
            try
            {
                Assert.EndsWith("The language cann't be send.", Send());
                Assert.Empty(Directory.GetFileSystemEntries(Store));
                Func<string> dialog = Answer(f => f.Text.EndsWith("not found!"));
                ImageView.LstItem gripper = Scan(out string iodd);
                Assert.Equal("IODD for product: 65537 not found!", dialog());
                Assert.Null(gripper.image);
                Assert.Equal("", iodd);
                Assert.Empty(Directory.GetFiles(Downloads));
            }
            finally
            {
                var start = new ProcessStartInfo(command[0], string.Join(" ", command.Skip(1).Select(a => "\"" + a + "\""))) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                (restarted = Process.Start(start)).StandardOutput.ReadLine();
            }
        }
    }
}
