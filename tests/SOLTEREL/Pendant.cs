using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MotoConnectCSU;
using NorbeVel.PP;
using SOLTEREL;
using SOLTEREL.Utilitys;

namespace Tests.SOLTEREL
{
    // Drives the pendant program as a user would: fresh program state per test, the forms'
    // buttons, the modal message boxes answered from a timer, the controller stand-in as the robot.
    static class Pendant
    {
        public static MotoConnect Robot => GarnerexCommunication.motoConnect;
        public static string SettingsFile => Path.Combine(Path.GetDirectoryName(typeof(Glob).Assembly.Location), "PelvetixConfigData.xml");
        public const string JobFolder = "/DiskOnChip/PP_APP";

        /// <summary>The program's state as at a fresh start: no forms, no set-up (unless the saved one is kept), robot in local teach.</summary>
        public static Glob Fresh(bool keepSavedSetup = false)
        {
            typeof(Glob).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(PP_Interface).GetField("m_exemplar", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Environment.SetEnvironmentVariable("MOTOCONNECT_STATUS", null);
            Robot.IO.Clear(); Robot.Jobs.Clear(); Robot.DeletedJobs.Clear();
            if (!keepSavedSetup) File.Delete(SettingsFile);
            return Glob.getInstance();
        }

        /// <summary>
        /// Runs a test's steps on a thread of their own, so that the window messages the program
        /// leaves behind (each Application.Exit posts a quit) end with it; its forms are disposed.
        /// </summary>
        public static void OnOwnThread(Action steps)
        {
            Exception failure = null;
            // Mono's WindowsFormsSynchronizationContext posts through one control, made on the
            // thread that first creates a control. Made here, on the tests' thread: made on this
            // thread of its own, which ends, the awaits of the later tests would never resume.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
            var thread = new Thread(() =>
            {
                try { steps(); }
                catch (Exception e) { failure = e; }
                finally { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); }
            });
            thread.Start();
            if (!thread.Join(60000)) throw new TimeoutException("test steps still running");
            // Application.Exit on that thread, with no main form, posts its quit message to the
            // first UI thread's queue, where it would end the next message loop of another test.
            Application.DoEvents();
            if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>Processes window messages until the condition holds (or the time is up).</summary>
        public static bool Pump(Func<bool> until, int ms = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
            return until();
        }

        public static T Shown<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !f.IsDisposed);

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Pump(() => form.Visible, 1000);
            return form;
        }

        public static void Click(Form form, string button)
        {
            if (form == null) throw new System.Exception("no form for " + button + ": " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + f.Visible)));
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>A new Match set-up: ConnType, Match, next; its manual form (the defaults, not saved yet).</summary>
        public static ManualMatch MatchForm()
        {
            ConnType start = Show(new ConnType());
            Click(start, "btnMatch"); Click(start, "btnNext");
            return Shown<ManualMatch>();
        }

        /// <summary>Answers every MsgBoxYesNo with yes (or no) and confirms every MsgBoxOK while the returned timer runs; the texts seen are collected.</summary>
        public static System.Windows.Forms.Timer Answer(List<string> seen, bool yes = true)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is MsgBoxYesNo || f is MsgBoxOK)).ToList())
                {
                    seen.Add(box.Controls["LBmsg"].Text);
                    Click(box, box is MsgBoxOK ? "btnOK" : yes ? "btnYes" : "btnNo");
                }
            };
            timer.Start();
            return timer;
        }
    }
}
