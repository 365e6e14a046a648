using System.Collections.Generic;

namespace DBModele
{
    /// <summary>
    /// The HSC sensor database (DB\JSON_HSC_DB.json): sensor models with their default settings,
    /// the ISDU address of each parameter, and the names of the output-signal schemes.
    /// </summary>
    public class SensorROOTScheme
    {
        public List<SensorDefaultSettings> semicode { get; set; }
        public List<SensorParametersScheme> parameters { get; set; }
        public SchemeList scheme { get; set; }
    }

    public class SchemeList
    {
        public List<SchemeItem> schemes { get; set; }
    }

    public class SchemeItem
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Default settings of one sensor model. HSC_Expert writes every property whose name is also
    /// a parameter name to the device.
    /// </summary>
    public class SensorDefaultSettings
    {
        public int id { get; set; }
        public string type { get; set; }
        public string model { get; set; }
        public int switch_output_signals { get; set; }
        public int switch_collet_signals { get; set; }
        public int pin_count { get; set; }
        public int rec_time_load_counter { get; set; }
        public int threshold_load_counter { get; set; }
        public short offset_without_tool_max { get; set; }
        public short offset_with_tool_min { get; set; }
        public short offset_with_tool_max { get; set; }
        public short offset_collet_open_min { get; set; }
    }

    /// <summary>
    /// A device parameter: its ISDU index and subindex and its data type name.
    /// </summary>
    public class SensorParametersScheme
    {
        public string name { get; set; }
        public string type { get; set; }
        public int index { get; set; }
        public int subindex { get; set; }
    }
}
