/*
 * Saves a new Match set-up and then checks three things: the configuration grid, the return to the
 * manual form, and deleting the set-up before closing the program. Answer's timer confirms each
 * message box and collects its text, so the final assertion checks the exact order of the
 * questions and notices.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SOLTEREL;
using Xunit;
using static Tests.SOLTEREL.Pendant;

namespace Tests.SOLTEREL
{
    // Job 5: after saving, view the configuration and go back, delete the set-up, close the program.
    public class ConfigTests
    {
        [Fact]
        public void View_config_back_delete_and_close_of_a_saved_setup() => OnOwnThread(() =>
        {
            Glob glob = Fresh();
            ManualMatch manual = MatchForm();
            var seen = new List<string>();
            // Disposing the timer at the end of the block stops the answers, so only boxes shown
            // inside the block are collected.
            using (Answer(seen))
            {
                Click(manual, "btnNext");                                          // save
                Click(manual, "btnViewConfig");
                Config config = Shown<Config>();
                // Each grid row is flattened into its cell values joined by single spaces, so the
                // expected strings must match the cell text and spacing exactly.
                var rows = ((DataTable)((DataGrid)config.Controls["DG"]).DataSource).Rows.Cast<DataRow>()
                    .Select(r => string.Join(" ", r.ItemArray)).ToList();
                Assert.Equal("Release OUT17   Is_Opened IN17", rows[0]);
                Assert.Equal("Grip OUT18   Is_Gripped IN18", rows[1]);
                // An output with no address shows as "--".
                Assert.Equal("WP_Bit2 --   Act_WP_Bit0 IN23", rows[7]);
                // Back disposes the Config form rather than hiding it.
                Click(config, "btnBack");
                Assert.True(config.IsDisposed);

                // The manual form is found again among the open forms after Back, instead of
                // reusing the earlier reference.
                manual = Shown<ManualMatch>();
                // 10031 is output 18 by ManualTests' mapping (10029 + 18 - 16), which the grid
                // lists as Grip.
                Robot.YppWriteIO(10031, 1);                                        // grip output on
                // The condition never holds, so this only processes messages for the full 1300 ms
                // and lets the status refresh run.
                Pump(() => false, 1300);                                           // control mode Full
                Click(manual, "btnBack");                                          // delete
                // With a saved set-up, Back deletes it once the question is answered yes, and it
                // also clears the command outputs.
                Assert.False(glob.bSavedSetupFound);
                Robot.YppReadIO(10031, out ushort grip);
                Assert.Equal(0, grip);                                             // commands reset

                Click(Shown<ConnType>(), "btnclose");
            }
            Assert.Equal(new[] { "Continue to save your gripper configuration ?", "Gripper configuration saved successfully.", "Are you sure ? The assignment will be deleted." }, seen);
            Assert.Empty(Application.OpenForms);
        });
    }
}
