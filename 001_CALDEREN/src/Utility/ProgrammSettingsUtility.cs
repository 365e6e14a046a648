/*
 * Holds the program settings in one shared instance: GetInstance returns the same object on every
 * call. ReadProgrammSettingsFromFile replaces ProgSettings with the contents of a JSON file, and
 * WriteProgrammSettingsToFile writes ProgSettings back as indented JSON. Both pass the path
 * through FileUtility.PortablePath, report success as a bool and log exceptions to the console.
 * oneSassionSettings is never written, so it starts from its defaults each run.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using CALDEREN.Crypt;

namespace CALDEREN.Utility
{
    /// <summary>
    /// The program settings kept between runs (progsetting.json) and those of this run only.
    /// Without a readable file the defaults below stay.
    /// </summary>
    public class ProgrammSettingsUtility
    {
        /// <summary>
        /// Json.NET creates a new instance before filling it, so a key missing from an older file
        /// keeps the default given here.
        /// </summary>
        public class ProgrammSettings
        {
            public string language_name = string.Empty;
            public bool wm = false;
            public int defView = 2;
            public bool expertz_as_start_mode = false;
            public bool expert_extended_view = false;
            public bool expert_fine_tunung = false;
            public string last_skip_ver = string.Empty;
            // 0 and "undefinded" mean not chosen yet.
            public int modbus_baudrate = 0;
            public int modbus_slave_id = 0;
            public string modbus_com_port = "undefinded";
            // Service form: position, size, open at close (so) and its encrypted password (sp).
            public int sf_pos_x = 0;
            public int sf_pos_y = 0;
            public int sf_height = 0;
            public int sf_width = 0;
            public bool so = false;
            public string sp = new ZgCrypt().encryptDecrypt(" ");
        }

        public class OneSassionSettings
        {
            public bool bIoLinkOnlyStarted = false;
            public bool bModbusOnlyStarted = false;
        }

        public ProgrammSettings ProgSettings = new ProgrammSettings();
        public OneSassionSettings oneSassionSettings = new OneSassionSettings();

        /// <summary>
        /// Created once with the type; the private constructor leaves GetInstance as the only way
        /// to reach it.
        /// </summary>
        private static readonly ProgrammSettingsUtility instance = new ProgrammSettingsUtility();

        private ProgrammSettingsUtility()
        {
        }

        public static ProgrammSettingsUtility GetInstance()
        {
            return instance;
        }

        public bool ReadProgrammSettingsFromFile(string filePath)
        {
            filePath = FileUtility.PortablePath(filePath);
            try
            {
                if (File.Exists(filePath))
                {
                    ProgrammSettings settings = JsonConvert.DeserializeObject<ProgrammSettings>(File.ReadAllText(filePath));
                    if (settings != null)
                    {
                        // The current settings stay in place when the file is missing, holds JSON
                        // null, or cannot be read or parsed.
                        ProgSettings = settings;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadProgrammSettingsFromFile: " + ex.Message);
            }
            return false;
        }

        public bool WriteProgrammSettingsToFile(string filePath)
        {
            try
            {
                // Overwrites the whole file. All public fields of ProgSettings are written,
                // including those still at their defaults.
                File.WriteAllText(FileUtility.PortablePath(filePath), JsonConvert.SerializeObject(ProgSettings, Formatting.Indented));
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("WriteProgrammSettingsToFile: " + ex.Message);
                return false;
            }
        }
    }
}
