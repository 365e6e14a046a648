using System;
using System.IO;
using Newtonsoft.Json;
using CALDEREN.Themes;

namespace CALDEREN.Utility
{
    /// <summary>
    /// The presets the expert views apply with Ctrl+1..9 or pick from a list with Ctrl+0. Each
    /// device profile ("basic", "advanced", "axis", "dcap", "swivel") has one file
    /// Presets\&lt;profile&gt;.json in the data folder holding an array of presets.
    /// </summary>
    public static class PresetManager
    {
        /// <summary>
        /// The first attribute of each property is its JsonProperty: the views read the column
        /// names of the selection list from it, in this order.
        /// </summary>
        public class SchemaPresetManagerDeviceType
        {
            [JsonProperty("name")]
            public string name { get; set; }
            [JsonProperty("device_mode")]
            public int device_mode { get; set; }
            [JsonProperty("work_piece")]
            public int work_piece { get; set; }
            [JsonProperty("position_tolerance")]
            public float position_tolerance { get; set; }
            [JsonProperty("grip_force")]
            public int grip_force { get; set; }
            [JsonProperty("base_pos")]
            public float base_pos { get; set; }
            [JsonProperty("shift_pos")]
            public float shift_pos { get; set; }
            [JsonProperty("teach_pos")]
            public float teach_pos { get; set; }
            [JsonProperty("work_pos")]
            public float work_pos { get; set; }
            [JsonProperty("drive_velocity")]
            public int drive_velocity { get; set; }
            [JsonProperty("auto_acquire")]
            public bool auto_acquire { get; set; }
            [JsonProperty("shortcut")]
            public string shortcut { get; set; }
        }

        public static string presetsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Theme.dataFolderPath + @"Presets\";

        /// <summary>
        /// Null when the profile has no preset file or the file cannot be read.
        /// </summary>
        public static SchemaPresetManagerDeviceType[] ReadPresetsFromFile(string profile)
        {
            try
            {
                string filePath = presetsFolderPath + profile + ".json";
                if (File.Exists(filePath))
                    return JsonConvert.DeserializeObject<SchemaPresetManagerDeviceType[]>(File.ReadAllText(filePath));
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadPresetsFromFile " + profile + ": " + ex.Message);
            }
            return null;
        }
    }
}
