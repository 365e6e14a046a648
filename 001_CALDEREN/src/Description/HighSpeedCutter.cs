/*
 * Holds the state of a spindle device. It covers temperature-sensor types, a raw status word with
 * boolean status flags, speed and tie-rod values, and constant starting indexes.
 */
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class HighSpeedCutter
    {
        public enum E_TempSensor : uint
        {
            e_KTY84 = 0,
            e_PT1000 = 1,
            e_PT100 = 2,
            e_noSensor = 0xAA,
            e_tempTest = 0xFF,
            e_notDefined = 0xF0
        }
        /// <summary>
        /// Because this is a struct, a default ST_TempSensor has eTempSensor_type e_KTY84 (that
        /// member is 0) and a null name. TempSensorMotor and TempSensorLager start that way.
        /// </summary>
        public struct ST_TempSensor
        {
            public E_TempSensor eTempSensor_type;
            public string name;
        }
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
        public int WorkpieceCount = 0;
        public int SensorManufactor = 0;

        /// <summary>
        /// Const values are compiled into the code that uses them, so changing one requires
        /// rebuilding dependent assemblies. The two port values lie 0x20 apart.
        /// </summary>
        public const ushort u16_StartWpIndex_Dev = 0x0800;
        public const ushort u16_StartWpIndex_Scm_Port0 = 0x0091;
        public const ushort u16_StartWpIndex_Scm_Port1 = 0x00B1;
        
        public ST_TempSensor TempSensorMotor;
        public ST_TempSensor TempSensorLager;
        public ushort u16_tie_rod_quote;
        public ushort u16_spindle_speed;
        public ushort u16_StatusWord = 0;
        public bool b_piston_back;
        public bool b_heat_sensor_closed;
        public bool b_fan_is_rotating;
        public bool b_no_tool;
        public bool b_tool_inserted;
        public bool b_collet_open;
        public bool b_no_warning;
        public bool b_system_okay;
        public HighSpeedCutter()
        {

        }
    }
}
