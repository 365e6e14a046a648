/*
 * Loads the data files that ship with the program through the program's own language, preset and
 * sensor-database classes, and checks that what the views rely on is there. The language test also
 * scans the program's source files for text keys and resolves each of them against the loaded
 * language files.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CALDEREN.JSON_DB;
using CALDEREN.Languages;
using CALDEREN.Utility;
using Newtonsoft.Json;
using Xunit;

namespace Tests.CALDEREN
{
    // The data files that ship under 001_CALDEREN/data, read through the program's own classes.
    public class DataFilesTests
    {
        [Fact]
        public void Every_text_key_in_the_code_resolves_from_the_shipped_language_files()
        {
            languages lang = languages.GetInstance();
            Assert.True(lang.InitialiseDictionary());
            Assert.Equal("English", lang.GetSelectetLangugeName());
            Assert.NotNull(lang.GetLangugeList()[0].image);

            // The path is relative to the test's working directory, four levels up, so it depends
            // on where the test runner starts.
            string src = Path.GetFullPath("../../../../001_CALDEREN/src");
            var keys = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "localisetiontext_[A-Za-z0-9_]+").Cast<Match>().Select(m => m.Value))
                .Where(k => !k.EndsWith("_0x")).Distinct().ToList();
            // The floor on the count makes an empty scan, such as a wrong source path, fail
            // instead of passing the empty check below.
            Assert.True(keys.Count > 300);
            // "no text" is what GetLanguageText gives for a key it cannot find.
            Assert.Empty(keys.Where(k => lang.GetLanguageText(k) == "no text"));
            // DiagnosisControl builds "localisetiontext_diagnosis_0x" + the code in four hex digits.
            Assert.True(lang.ContainsKey("localisetiontext_diagnosis_0x" + 0.ToString("x4").ToUpper()));
        }

        [Fact]
        public void Presets_are_read_per_profile_with_the_columns_the_selection_list_shows()
        {
            PresetManager.SchemaPresetManagerDeviceType[] presets = PresetManager.ReadPresetsFromFile("basic");
            Assert.NotNull(presets);
            Assert.Contains(presets, p => p.shortcut == "CTRL+1" && !string.IsNullOrEmpty(p.name));
            foreach (string profile in new[] { "advanced", "axis", "dcap", "swivel" })
                Assert.NotEmpty(PresetManager.ReadPresetsFromFile(profile));
            // A profile without a preset file gives null, not an empty array.
            Assert.Null(PresetManager.ReadPresetsFromFile("none"));

            // The experts name the list columns from each property's first attribute, in order.
            var columns = typeof(PresetManager.SchemaPresetManagerDeviceType).GetProperties()
                .Select(p => ((JsonPropertyAttribute)p.GetCustomAttributes(true)[0]).PropertyName).ToList();
            // Every property's first attribute must be its JsonPropertyAttribute or the cast
            // throws; the twelve names in declaration order are the list columns, the first being
            // name.
            Assert.Equal("name", columns[0]);
            Assert.Equal(12, columns.Count);
        }

        [Fact]
        public void The_HSC_sensor_database_is_copied_and_read()
        {
            HSC_DB db = new HSC_DB();
            db.HSC_DB_Initialize();
            // The order matters: initialise, make the local copy of the JSON file, then read it,
            // before getHscDb returns the read scheme.
            db.CheckOrCreateLocalCopyOfJson("JSON_HSC_DB.json");
            db.ReadJsonHscDb();
            DBModele.SensorROOTScheme scheme = db.getHscDb();

            Assert.NotNull(scheme);
            // HSC_Expert preselects the second sensor type and the first output-signal scheme.
            Assert.True(scheme.semicode.Select(s => s.type).Distinct().Count() > 1);
            Assert.NotEmpty(scheme.scheme.schemes);
            foreach (string name in new[] { "clamped_without_tool_max", "clamped_with_tool_min", "clamped_with_tool_max", "clamped_collet_open_min", "pin_count" })
                Assert.Contains(scheme.parameters, p => p.name == name);
        }
    }
}
