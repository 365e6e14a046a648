/*
 * Checks that ManualMatch works against the controller's I/O. Input bits are written through
 * YppWriteIO and must appear on the form after a status refresh; each button must set the expected
 * output bits, read back through YppReadIO. A second test puts the robot in play mode and expects
 * a command to be refused with a message and no output change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLTEREL;
using Xunit;
using static Tests.SOLTEREL.Pendant;

namespace Tests.SOLTEREL
{
    // Job 3: manual control of a Match gripper (default outputs 17..23, inputs 17..24) on the controller's I/O.
    public class ManualTests
    {
        /// <summary>
        /// Output n sits at 10029 + n - 16; for example, OUT18 reads address 10031.
        /// </summary>
        static ushort Out(int n) { Robot.YppReadIO((uint)(10029 + n - 16), out ushort v); return v; }   // outputs 17..24
        /// <summary>
        /// Input n sits at 29 + n - 16; for example, IN17 writes address 30.
        /// </summary>
        static void In(int n, ushort v) => Robot.YppWriteIO((uint)(29 + n - 16), v);                   // inputs 17..24

        [Fact]
        public void Commands_reach_the_controller_outputs_and_the_status_refresh_shows_its_inputs() => OnOwnThread(() =>
        {
            Fresh();
            ManualMatch manual = MatchForm();
            In(17, 1); In(23, 1); In(24, 1);           // released, active work-piece 3
            // The form reads nothing until its refresh, so the LED and label checks must come
            // after this pump.
            Pump(() => false, 1300);                    // first refresh: inputs read, control mode Full

            Assert.True(((LEDwithText)manual.Controls["ledIsReleased"]).Value);
            Assert.False(((LEDwithText)manual.Controls["ledIsClosed"]).Value);
            Assert.Equal("3", manual.Controls["lblActiveWorkpieceNumberValue"].Text);

            Click(manual, "btnGrip");
            // Grip and Release each raise their own output and clear the other's.
            Assert.Equal((0, 1), (Out(17), Out(18)));
            Click(manual, "btnRelease");
            Assert.Equal((1, 0), (Out(17), Out(18)));
            Click(manual, "btnMotorOnOFF");
            Assert.Equal(1, Out(20));
            Click(manual, "btnHoming");
            // Homing clears Motor on (OUT20) and Release (OUT17) while raising OUT21.
            Assert.Equal((0, 1, 0), (Out(20), Out(21), Out(17)));
            Click(manual, "btnReset");
            // Reset raises OUT19 and clears the homing output OUT21.
            Assert.Equal((1, 0), (Out(19), Out(21)));
            ((ComboBox)manual.Controls["cbxWpToSet"]).SelectedIndex = 2;
            // OUT23 carries work-piece bit 1, as the ZCHANGEWP1 job in SaveTests shows, so index 2
            // raises it alone; the reset output falls as well.
            Assert.Equal((0, 1, 0), (Out(22), Out(23), Out(19)));

            // Vacuum mode: the reset button becomes "Error + Warn" and toggles its output.
            ((ComboBox)manual.Controls["combo"]).SelectedIndex = 2;
            Assert.Equal("Error + Warn", manual.Controls["btnReset"].Text);
            Click(manual, "btnReset");
            // In vacuum mode the button toggles its output on each click instead of setting it.
            Assert.Equal(1, Out(19));
            Click(manual, "btnReset");
            Assert.Equal(0, Out(19));
        });

        [Fact]
        public void Outside_local_teach_mode_commands_are_refused() => OnOwnThread(() =>
        {
            Fresh();
            ManualMatch manual = MatchForm();
            // The status changes after the form is open, so only the next refresh sees play mode.
            Environment.SetEnvironmentVariable("MOTOCONNECT_STATUS", "2,0,1,0");   // play, started, not held
            Pump(() => false, 1300);
            var seen = new List<string>();
            using (Answer(seen))
                Click(manual, "btnGrip");
            Assert.Equal(0, Out(18));
            // The grip output stays low, and exactly one message is shown.
            Assert.StartsWith("Robot is on Automatic mode.", Assert.Single(seen));
        });
    }
}
