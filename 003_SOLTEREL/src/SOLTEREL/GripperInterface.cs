/*
 * Holds the configuration of one gripper: connection type, gripper type, control scenario, series
 * and its physical inputs and outputs, plus whether it is configured at all. The constructor marks
 * it unconfigured with scenario NONE, zero counts and an empty series; the Inputs and Outputs
 * arrays stay null until settings load them.
 */
namespace SOLTEREL
{
    using SOLTEREL.Enums;
    using MotoConnectCSU;
    using System.Runtime.CompilerServices;

    public class GripperInterface
    {
        public E_SCENARIOS ControlScenarios;
        public int iNumberOfInputs;
        public int iNumberOfOutputs;
        /// <summary>
        /// Alle Inputs physikalisch => xml Settings
        /// </summary>
        public DIO[] Inputs;
        /// <summary>
        /// Alle Outputs physikalisch => xml Settings
        /// </summary>
        public DIO[] Outputs;
        public bool bConfigered;
        public E_CONNTYPE connType;
        public E_GRPTYPE grpType;
        public string Series;

        public GripperInterface()
        {
            this.ControlScenarios = E_SCENARIOS.NONE;//Noch nicht bekannt
            this.iNumberOfInputs = 0;
            this.iNumberOfOutputs = 0;
            this.bConfigered = false;
            this.Series = "";
        }
    }
}
