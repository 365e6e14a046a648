/*
 * Covers saving a set-up. Saving through the manual forms asks to confirm, loads the compiled jobs
 * into the controller's job list, and writes the XML settings that XMLSettingsUtility reads back
 * after Fresh(keepSavedSetup: true) has reset Glob. Two tests call Compiler.CompileAll directly on
 * Glob states built in code and check the job text. They look at the DOUT lines for each command
 * output, at the work-piece job that tests the bits of its argument, and at which jobs are left
 * out.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLTEREL;
using SOLTEREL.Enums;
using SOLTEREL.Utilitys;
using Xunit;
using static Tests.SOLTEREL.Pendant;

namespace Tests.SOLTEREL
{
    // Job 4: saving compiles the robot jobs, loads them on the controller and writes the settings
    // that the next start reads; and what the compiler writes.
    public class SaveTests
    {
        [Fact]
        public void Saving_a_match_setup_loads_its_jobs_and_writes_the_settings_the_next_start_reads() => OnOwnThread(() =>
        {
            Fresh();
            ManualMatch manual = MatchForm();
            var seen = new List<string>();
            using (Answer(seen))
                Click(manual, "btnNext");

            Assert.Equal(new[] { "Continue to save your gripper configuration ?", "Gripper configuration saved successfully." }, seen);
            // Once the set-up is saved, the back and right buttons change to delete and close.
            Assert.Equal(("delete", "close"), (manual.Controls["btnBack"].Text, manual.Controls["btnNext"].Text));
            // Only gripper 1's jobs are loaded, and a delete was requested for ZGRIP2.
            Assert.Equal(26, Robot.Jobs.Count);                                  // all but ZISHOMINGOK1 (homing-ok unassigned)
            Assert.DoesNotContain(Robot.Jobs.Keys, name => name.EndsWith("2"));
            Assert.Contains("ZGRIP2", Robot.DeletedJobs);
            // Without bSIMULATE the local job file is gone after loading; the third test sets
            // bSIMULATE to keep it.
            Assert.False(File.Exists(JobFolder + "/ZGRIP1.JBI"));                // the local file only serves the load

            // Fresh resets Glob but keeps the file, so every value checked below comes from the
            // XML settings.
            Glob glob = Fresh(keepSavedSetup: true);
            Assert.True(new XMLSettingsUtility().LoadXMLSettings());
            GripperInterface g = glob.GetGripper(0);
            Assert.Equal((1, E_CONNTYPE.MATCH, E_SCENARIOS.SCM_Advanced), (glob.nGrippers, g.connType, g.ControlScenarios));
            // Grip is the second output, on OUT18 at controller address 10031.
            Assert.Equal((18, 10031), (g.Outputs[1].addr.index, g.Outputs[1].addr.ioAdress));
            // A single-gripper save leaves gripper 2 unconfigured after reloading.
            Assert.False(glob.GetGripper(1).bConfigered);
        });

        [Fact]
        public void Two_grippers_vacuum_and_jaws_are_set_up_one_after_the_other_and_saved() => OnOwnThread(() =>
        {
            Glob glob = Fresh();
            var seen = new List<string>();
            using (Answer(seen))
            {
                ConnType start = Show(new ConnType());
                Click(start, "btnGripper"); Click(start, "btnNext");
                GrippperQuontity count = Shown<GrippperQuontity>();
                Click(count, "btnTwoGrippers"); Click(count, "btnNext");
                GripperType type = Shown<GripperType>();
                Click(type, "btnVacuum"); Click(type, "btnNext");
                Click(Shown<CommandConnections>(), "btnNext");
                Click(Shown<StatusConnections>(), "btnNext");
                // With two grippers, Next on the first manual form moves on to the second gripper
                // instead of saving.
                Click(Shown<ManualVacuum>(), "btnNext");                         // on to the second gripper
                type = Shown<GripperType>();
                Click(type, "btnJaws"); Click(type, "btnNext");
                SelectSeries series = Shown<SelectSeries>();
                ((ComboBox)series.Controls["cbxSeries"]).SelectedItem = "GEP2000";
                Click(series, "btnNext");                                          // first type: GEP2XXXIO_00_X
                Click(Shown<CommandConnections>(), "btnNext");
                Click(Shown<StatusConnections>(), "btnNext");
                ManualGripperControl second = Shown<ManualGripperControl>();
                Assert.Equal("Gripper2. Manual control GEP2XXXIO", second.Controls["lblCaption"].Text);
                Click(second, "btnNext");                                          // save
            }

            // Across the four assignment forms, only one default-assignment question appears; the
            // save question and the success notice follow it.
            Assert.Equal(new[] { "Do you accept default assignment ?", "Continue to save your gripper configuration ?", "Gripper configuration saved successfully." }, seen);
            Assert.Contains("DOUT OT#(18) ON", Robot.Jobs["ZGRIP1"]);
            // Each gripper's grip job drives its own output: OUT18 for gripper 1 and OUT22 for
            // gripper 2.
            Assert.Contains("DOUT OT#(22) ON", Robot.Jobs["ZGRIP2"]);
            // Unlike a Match set-up, this vacuum-plus-jaws set-up gets no work-piece job.
            Assert.False(Robot.Jobs.ContainsKey("ZCHANGEWP1"));

            Fresh(keepSavedSetup: true);
            glob = Glob.getInstance();
            new XMLSettingsUtility().LoadXMLSettings();
            Assert.Equal(2, glob.nGrippers);
            // A vacuum gripper stores an empty Series.
            Assert.Equal((E_GRPTYPE.VACUUM, ""), (glob.GetGripper(0).grpType, glob.GetGripper(0).Series));
            GripperInterface jaws = glob.GetGripper(1);
            // The GEP2000 type gives SCM_Basic, and Series is stored with a leading space.
            Assert.Equal((E_GRPTYPE.JAWS, E_SCENARIOS.SCM_Basic, " GEP2XXXIO"), (jaws.grpType, jaws.ControlScenarios, jaws.Series));
            // In the basic scenario the fourth input has no address, so its index is 0.
            Assert.Equal(new[] { 21, 22, 23, 0, 24 }, jaws.Inputs.Select(i => i.addr.index));
        });

        [Fact]
        public void Two_jaw_grippers_get_their_own_outputs_in_the_jobs_and_no_work_piece_job() => OnOwnThread(() =>
        {
            Glob glob = Fresh();
            glob.nGrippers = 2;
            for (int i = 0; i < 2; i++)
            {
                GripperInterface g = glob.GetGripper(i);
                g.connType = E_CONNTYPE.GRIPPER; g.grpType = E_GRPTYPE.JAWS; g.ControlScenarios = E_SCENARIOS.SCM_Advanced;
                // Config runs before defaults, the same order StartTests.SaveSetup uses.
                glob.ConfigDios(i); glob.SetDefaultDios(i);
            }
            glob.bSIMULATE = true;                                                 // keeps the local job files

            // CompileAll returns 0 for this state.
            Assert.Equal(0, new Compiler().CompileAll());
            // The grip job first clears the other command outputs, then raises its own output
            // before RET and END; lines end in CRLF.
            Assert.EndsWith("'CmdGrip = 1\r\nDOUT OT#(18) ON\r\nRET\r\nEND\r\n", File.ReadAllText(JobFolder + "/ZGRIP1.JBI"));
            // For gripper 2 the cleared outputs include OUT21 and OUT24 before OUT22 is raised.
            Assert.Contains("DOUT OT#(21) OFF\r\n'CmdHoming = 0\r\nDOUT OT#(24) OFF\r\n'CmdGrip = 1\r\nDOUT OT#(22) ON", Robot.Jobs["ZGRIP2"]);
            Assert.Contains("DOUT OT#(19) ON", Robot.Jobs["ZMOTORON1"]);
            Assert.Contains("DOUT OT#(23) ON", Robot.Jobs["ZMOTORON2"]);
            Assert.Contains("IFTHEN IN#(21)=ON", Robot.Jobs["ZISOPENED2"]);
            Assert.False(Robot.Jobs.ContainsKey("ZCHANGEWP1") || Robot.Jobs.ContainsKey("ZCHANGEWP2"));
            Assert.False(Robot.Jobs.ContainsKey("ZRESET2"));                       // duplex advanced: no reset output
        });

        [Fact]
        public void A_match_gripper_gets_a_work_piece_job_that_sets_its_bits_from_the_argument() => OnOwnThread(() =>
        {
            Fresh();
            // MatchForm leaves the unsaved Match defaults in Glob, which is all CompileAll needs.
            MatchForm();
            Assert.Equal(0, new Compiler().CompileAll());
            string wp = Robot.Jobs["ZCHANGEWP1"];
            // The job declares one byte argument and reads it into LB000.
            Assert.Contains("//ARGINFO\r\n///ARGTYPE B,,,,,,,\r\n", wp);
            Assert.Contains("GETARG LB000 IARG#(1)\r\n", wp);
            // For each assigned bit, LB001 is set to that bit's mask and ANDed with the argument;
            // a zero result turns the bit's output off. Mask 2 is bit 1, on OUT23.
            Assert.Contains("SET LB001 2\r\nAND LB001 LB000\r\nIFTHEN LB001=0\r\n\t 'cmdWkpieceBit1=0\r\n\t DOUT OT#(23) OFF\r\nELSE\r\n", wp);
            // No mask 4 test is written, because the higher work-piece bits have no outputs.
            Assert.DoesNotContain("SET LB001 4", wp);                              // bits 2 and 3 unassigned
            Assert.StartsWith("/JOB\r\n//NAME ZGRIP1\r\n", Robot.Jobs["ZGRIP1"]);
            // The Match grip job clears release, reset and homing, in that order, before raising
            // grip.
            Assert.Contains("'CmdRelease = 0\r\nDOUT OT#(17) OFF\r\n'CmdReset = 0\r\nDOUT OT#(19) OFF\r\n'CmdHoming = 0\r\nDOUT OT#(21) OFF\r\n'CmdGrip = 1\r\nDOUT OT#(18) ON\r\n", Robot.Jobs["ZGRIP1"]);
        });
    }
}
