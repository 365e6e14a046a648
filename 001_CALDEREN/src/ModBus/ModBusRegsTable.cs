/*
 * Loads Modbus register descriptions from modbus.json in the machine-wide application data folder
 * and turns each entry into a ModBusItem. The nested Schema classes mirror the JSON layout: a
 * top-level items array whose entries carry name, address, type, unit, description and a
 * read/write permission object. ReadTablesFromFile does the parsing, and LoadModBusItems maps the
 * result, returning an empty list whenever no table could be read.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using CALDEREN.Description;
using CALDEREN.Themes;

using Newtonsoft.Json;

namespace CALDEREN.ModBus
{
    public class ModBusRegsTable
    {
        public class SchemaRegsTable
        {
            [JsonProperty("items")]
            public SchemaRegsTableItem[] tableItems { get; set; }
        }
        public class SchemaRegsTableItem
        {
            [JsonProperty("name")]
            public string name { get; set; }

            [JsonProperty("address")]
            public ulong address { get; set; }

            [JsonProperty("type")]
            public string type { get; set; }

            [JsonProperty("permission")]
            public SchemaRegPermissionTableItem permission { get; set; }

            [JsonProperty("unit")]
            public string unit { get; set; }

            [JsonProperty("description")]
            public string description { get; set; }

            /// <summary>
            /// Has no JsonProperty attribute, and LoadModBusItems does not read it.
            /// </summary>
            public string s_value;
        }
        public class SchemaRegPermissionTableItem
        {
            [JsonProperty("read")]
            public string read { get; set; }

            [JsonProperty("write")]
            public string write { get; set; }
        }

        /// <summary>
        /// The folder is CommonApplicationData plus Theme.dataFolderPath plus a Modbus subfolder,
        /// so the table is shared by all users of the machine.
        /// </summary>
        static string modBusTableFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Theme.dataFolderPath + "\\Modbus\\"; //Pfad ohne Dateiname
        static string modBusTableFileName = modBusTableFilePath + "modbus.json";

        /// <summary>
        /// Returns null when the file is missing, when reading or parsing throws (the message goes
        /// to the console), or when the JSON deserializes to null. Null values and keys with no
        /// matching property are ignored rather than raising errors.
        /// </summary>
        private SchemaRegsTable ReadTablesFromFile()
        {
            try
            {
                if (File.Exists(modBusTableFileName))
                {
                    using (var sr = new StreamReader(modBusTableFileName))
                    {
                        var json = sr.ReadToEnd();
                        var settings = new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            MissingMemberHandling = MissingMemberHandling.Ignore
                        };

                        SchemaRegsTable pRetObject = JsonConvert.DeserializeObject<SchemaRegsTable>(json, settings);

                        if (pRetObject != null)
                        {
                            return pRetObject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SchemaMappingTableItem exception: " + ex.Message);
            }

            return null;
        }

        // load the register descriptions from the json file
        public List<ModBusItem> LoadModBusItems()
        {
            List<ModBusItem> ret_val = new List<ModBusItem>();

            SchemaRegsTable param = ReadTablesFromFile();

            if (param != null)
            {
                ret_val.Clear();
                // One ModBusItem per entry, in file order; the last two constructor arguments are
                // always an empty string and false.
                foreach (SchemaRegsTableItem tableItem in param.tableItems)
                {
                    ModBusItem item = new ModBusItem(tableItem.name, tableItem.address, tableItem.type,
                        tableItem.permission.read, tableItem.permission.write, tableItem.unit,
                        tableItem.description, "", false);
                    ret_val.Add(item);
                }
            }
            else
            {
                Console.WriteLine("LoadTableRows param == null");
            }

            return ret_val;
        }
    }
}
