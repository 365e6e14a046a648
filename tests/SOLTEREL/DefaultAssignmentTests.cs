/*
 * Checks that Glob's allDefaultOutputs and allDefaultInputs accept every default layout written by
 * SetDefaultDios or SetDefaultDiosVacuum, for one and for two grippers. It then checks that both
 * fail once addresses are moved. All layouts are run on the same Glob, one after another.
 */
using SOLTEREL;
using SOLTEREL.Enums;
using Xunit;

namespace Tests.SOLTEREL
{
    // CommandConnections and StatusConnections ask "Do you accept default assignment?" only when the
    // checks in Glob recognise the assignment SetDefaultDios / SetDefaultDiosVacuum made.
    public class DefaultAssignmentTests
    {
        /// <summary>
        /// Sets gripper i to the given kind, then runs its config routine before its default
        /// routine; vacuum grippers use their own pair of routines.
        /// </summary>
        static void SetUp(Glob glob, int i, E_CONNTYPE conn, E_GRPTYPE type, E_SCENARIOS scenario)
        {
            GripperInterface g = glob.GetGripper(i);
            (g.connType, g.grpType, g.ControlScenarios) = (conn, type, scenario);
            if (type == E_GRPTYPE.VACUUM) { glob.ConfigVacuumDios(i); glob.SetDefaultDiosVacuum(i); }
            else { glob.ConfigDios(i); glob.SetDefaultDios(i); }
        }

        [Fact]
        public void Every_default_layout_passes_the_default_checks_and_a_moved_address_fails_them()
        {
            Glob glob = Pendant.Fresh();
            var layouts = new[]
            {
                (1, E_CONNTYPE.MATCH, E_GRPTYPE.NONE, E_SCENARIOS.SCM_Advanced),
                (1, E_CONNTYPE.GRIPPER, E_GRPTYPE.JAWS, E_SCENARIOS.SCM_Advanced),
                (1, E_CONNTYPE.GRIPPER, E_GRPTYPE.JAWS, E_SCENARIOS.SCM_Basic),
                (1, E_CONNTYPE.GRIPPER, E_GRPTYPE.VACUUM, E_SCENARIOS.NONE),
                (2, E_CONNTYPE.GRIPPER, E_GRPTYPE.JAWS, E_SCENARIOS.SCM_Advanced),
                (2, E_CONNTYPE.GRIPPER, E_GRPTYPE.JAWS, E_SCENARIOS.SCM_Basic),
                (2, E_CONNTYPE.GRIPPER, E_GRPTYPE.VACUUM, E_SCENARIOS.NONE),
            };
            foreach (var (n, conn, type, scenario) in layouts)
            {
                // nGrippers is set first, and only the first n grippers are set up and checked; in
                // a one-gripper layout the second keeps whatever the previous layout left.
                glob.nGrippers = n;
                for (int i = 0; i < n; i++) SetUp(glob, i, conn, type, scenario);
                for (int i = 0; i < n; i++)
                    Assert.True(glob.allDefaultOutputs(i) && glob.allDefaultInputs(i), $"{n} x {type} {scenario}, gripper {i + 1}");
            }

            // After the loop the last layout, two vacuum grippers, is in place, so these changes
            // start from the second gripper's vacuum defaults.
            GripperInterface second = glob.GetGripper(1);
            (second.Inputs[0].addr, second.Inputs[1].addr) = (second.Inputs[1].addr, second.Inputs[0].addr);
            second.Outputs[2].addr = new IoAddressDescr(glob.getDoutAddr(5), "dig_out", 5);
            Assert.False(glob.allDefaultInputs(1));
            Assert.False(glob.allDefaultOutputs(1));
        }
    }
}
