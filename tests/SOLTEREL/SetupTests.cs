/*
 * Walks both ways into a new set-up, with Answer's timer confirming every box. The gripper path
 * goes through count, type, series and type, the output and input assignment forms and the manual
 * form; then Glob is checked for the chosen kind and the default Grip output. The Match path goes
 * straight to ManualMatch and opens the output assignment from it. There it moves Grip to OUT5 by
 * clicking the command and then an address button, and returns through the input form to
 * ManualMatch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SOLTEREL;
using SOLTEREL.Enums;
using Xunit;
using static Tests.SOLTEREL.Pendant;

namespace Tests.SOLTEREL
{
    // Job 2: a new set-up, from ConnType through the assignment of outputs and inputs to the manual form.
    public class SetupTests
    {
        [Fact]
        public void Gripper_path_runs_count_type_series_and_default_assignments_to_the_manual_form() => Pendant.OnOwnThread(() =>
        {
            Glob glob = Fresh();
            var seen = new List<string>();
            // Every box shown inside the block is answered yes, and its text is kept for the
            // checks after it.
            using (Answer(seen))
            {
                ConnType start = Show(new ConnType());
                Click(start, "btnGripper"); Click(start, "btnNext");
                GrippperQuontity count = Shown<GrippperQuontity>();
                Click(count, "btnOneGripper"); Click(count, "btnNext");
                GripperType type = Shown<GripperType>();
                Click(type, "btnJaws"); Click(type, "btnNext");
                SelectSeries series = Shown<SelectSeries>();
                ((ComboBox)series.Controls["cbxSeries"]).SelectedItem = "GEP5000";
                ((ComboBox)series.Controls["cbxType"]).SelectedItem = "GEP5XXXIL_00_X";
                // Both combo boxes are set before Next, and the caption then names the type
                // without its "_00_X" ending.
                Click(series, "btnNext");
                Click(Shown<CommandConnections>(), "btnNext");
                Click(Shown<StatusConnections>(), "btnNext");
                ManualGripperControl manual = Shown<ManualGripperControl>();

                Assert.Equal("Gripper1. Manual control GEP5XXXIL", manual.Controls["lblCaption"].Text);
            }
            GripperInterface g = glob.GetGripper(0);
            Assert.Equal(1, glob.nGrippers);
            // This series gives SCM_Advanced, while the GEP2000 type in SaveTests gives SCM_Basic.
            Assert.Equal((E_CONNTYPE.GRIPPER, E_GRPTYPE.JAWS, E_SCENARIOS.SCM_Advanced), (g.connType, g.grpType, g.ControlScenarios));
            // The untouched defaults are recognised as such (not "not all assigned").
            Assert.Equal(new[] { "Do you accept default assignment?", "Do you accept default assignment ?" }, seen);
            // The default Grip output is OUT18.
            Assert.Equal(18, g.Outputs.Single(o => o.type == E_DIO_TYPE.cmdClose).addr.index);
        });

        [Fact]
        public void Match_path_opens_the_manual_form_and_customizing_moves_a_command_to_another_output() => Pendant.OnOwnThread(() =>
        {
            Glob glob = Fresh();
            var seen = new List<string>();
            using (Answer(seen))
            {
                ConnType start = Show(new ConnType());
                Click(start, "btnMatch"); Click(start, "btnNext");
                // The customizing button opens the output assignment form from the manual form.
                Click(Shown<ManualMatch>(), "btnCustomizingIo");
                CommandConnections outputs = Shown<CommandConnections>();
                Control commands = outputs.Controls["pnlCommand"], addresses = outputs.Controls["pnlAddress"];
                ((Button)commands.Controls.Cast<Control>().Single(b => b.Text.StartsWith("Grip"))).PerformClick();
                ((ButtonWithLED)addresses.Controls.Cast<Control>().Single(b => ((ButtonWithLED)b).Text == "OUT5")).Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal("Grip (OUT5)", commands.Controls.Cast<Control>().Single(b => b.Text.StartsWith("Grip")).Text);
                // Grip has left its default output, so the form asks whether to continue with not
                // all outputs assigned; the timer answers yes.
                Click(outputs, "btnNext");
                Click(Shown<StatusConnections>(), "btnNext");
                Assert.NotNull(Shown<ManualMatch>());
            }
            GripperInterface g = glob.GetGripper(0);
            Assert.Equal((E_CONNTYPE.MATCH, E_SCENARIOS.SCM_Advanced), (g.connType, g.ControlScenarios));
            DIO grip = g.Outputs.Single(o => o.type == E_DIO_TYPE.cmdClose);
            // The assignment stores both the output index and its controller address.
            Assert.Equal((5, 10014), (grip.addr.index, grip.addr.ioAdress));
            Assert.Equal(new[] { "Continue with not assignment of all outputs?", "Do you accept default assignment ?" }, seen);
        });
    }
}
