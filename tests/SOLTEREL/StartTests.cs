/*
 * Starts the program through its private Main, called by reflection, and records the type of the
 * first visible form. Outside local teach mode no form appears; without a saved set-up ConnType
 * appears; one saved Match gripper gives ManualMatch and two grippers give MainForm. Saved set-ups
 * are made by filling Glob and writing the XML settings; Fresh(keepSavedSetup: true) then clears
 * Glob so Main reads the file back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MotoGSIAdminUI;
using SOLTEREL;
using SOLTEREL.Enums;
using SOLTEREL.Utilitys;
using Xunit;

namespace Tests.SOLTEREL
{
    // Job 1: the start through Program.Main, with the teach-mode gate and the three start paths.
    public class StartTests
    {
        /// <summary>Runs Program.Main; returns the type of the first form it shows, which is then used by the given action or closed.</summary>
        static Type RunMain(string[] args, Action<Form> use = null)
        {
            Type shown = null;
            // The timer ticks on Main's own message loop, which is the only way to act on its
            // forms while Invoke blocks.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer stops before the action runs, so a form opened by the action is never
                // taken as the first form.
                timer.Stop();
                shown = f.GetType();
                (use ?? (x => x.Close()))(f);
            };
            timer.Start();
            // Invoke returns only when Main returns; if no form was ever visible, shown stays
            // null.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            timer.Stop();
            return shown;
        }

        /// <summary>Saves a set-up the way the manual forms do after the jobs are compiled.</summary>
        static void SaveSetup(Glob glob, params E_GRPTYPE[] grippers)
        {
            glob.nGrippers = grippers.Length;
            for (int i = 0; i < grippers.Length; i++)
            {
                GripperInterface g = glob.GetGripper(i);
                // Only a single gripper of type NONE becomes a Match set-up; every other gripper
                // is a GRIPPER.
                g.connType = grippers.Length == 1 && grippers[i] == E_GRPTYPE.NONE ? E_CONNTYPE.MATCH : E_CONNTYPE.GRIPPER;
                g.grpType = grippers[i];
                g.ControlScenarios = E_SCENARIOS.SCM_Advanced;
                if (grippers[i] == E_GRPTYPE.VACUUM) { glob.ConfigVacuumDios(i); glob.SetDefaultDiosVacuum(i); }
                else { glob.ConfigDios(i); glob.SetDefaultDios(i); }
                // Marks each gripper as configured before saving, as the manual forms do after
                // compiling.
                g.bConfigered = true;
            }
            new XMLSettingsUtility().SaveXmlSettings();
        }

        [Fact]
        public void The_command_line_gives_language_and_host_window_up_to_the_first_other_argument()
        {
            // Parsing stops at "x", so the later /L9 does not replace language 7, and /H gives the
            // window handle 4711.
            Program.ParseCmdLine(new[] { "/L7", "/H4711", "x", "/L9" }, out int langCode, out IntPtr handle);
            Assert.Equal((7, (IntPtr)4711), (langCode, handle));
        }

        [Fact]
        public void Outside_local_teach_mode_the_program_ends_without_a_form() => Pendant.OnOwnThread(() =>
        {
            Pendant.Fresh();
            Environment.SetEnvironmentVariable("MOTOCONNECT_STATUS", "2,0,1,0");
            // Main returns without showing a form, so the timer never records one.
            Assert.Null(RunMain(new string[0]));
            Assert.Empty(Application.OpenForms);
        });

        [Fact]
        public void A_saved_match_gripper_starts_in_its_manual_form() => Pendant.OnOwnThread(() =>
        {
            // The set-up is saved on one Glob, then Glob is reset with the file kept, so Main
            // starts from the saved settings alone.
            SaveSetup(Pendant.Fresh(), E_GRPTYPE.NONE);
            Pendant.Fresh(keepSavedSetup: true);
            string right = null;
            // With one saved gripper the right button closes the program (Main returns).
            Assert.Equal(typeof(ManualMatch), RunMain(new string[0], manual =>
            {
                right = manual.Controls["btnNext"].Text;
                // Close ends Main, which lets RunMain return.
                Pendant.Click(manual, "btnNext");
            }));
            Assert.Equal("close", right);
        });

        [Fact]
        public void Two_saved_grippers_start_in_MainForm_which_opens_each_gripper_by_its_type() => Pendant.OnOwnThread(() =>
        {
            SaveSetup(Pendant.Fresh(), E_GRPTYPE.JAWS, E_GRPTYPE.VACUUM);
            Glob glob = Pendant.Fresh(keepSavedSetup: true);
            Form opened = null;
            Assert.Equal(typeof(MainForm), RunMain(new string[0], main =>
            {
                Pendant.Click(main, "btnGripper2");
                opened = Pendant.Shown<Form>();
                opened.Close();
            }));
            Assert.IsType<ManualVacuum>(opened);
            // curGrpNo is zero-based, so 1 is the second gripper, the vacuum one.
            Assert.Equal((2, 1), (glob.nGrippers, glob.curGrpNo));
        });

        [Fact]
        public void Without_a_saved_setup_the_start_opens_ConnType() => Pendant.OnOwnThread(() =>
        {
            Pendant.Fresh();
            // The language and handle arguments do not change the first form when no set-up is
            // saved.
            Assert.Equal(typeof(ConnType), RunMain(new[] { "/L1", "/H4711" }));
        });
    }
}
