/*
 * Adds a temporary test language beside the shipped ones and checks how the language singleton,
 * the settings screen, the About dialog and the translate tool use it. TestLanguage writes the
 * entry, the language file and the flag into the shared languages folder, then reloads the list.
 * Its Dispose restores languages.xml and deletes every file whose name contains "test", so each
 * test wraps its work in a using block. Modal dialogs are answered from WinForms timers, which
 * tick while the dialog's own message loop runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CALDEREN;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    /// <summary>
    /// Adds a second language (entry in languages.xml, its file with one translated text, its flag)
    /// beside the shipped ones, loads the list, and takes it all away again.
    /// </summary>
    public sealed class TestLanguage : IDisposable
    {
        /// <summary>
        /// The folder is shared with the installed program, so everything a test adds there must
        /// carry "test" in its name for RemoveFiles to clear it.
        /// </summary>
        public static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Theme.languagesLocalPath;
        public const string Name = "Testlanguage", FileName = "test_lng.xml", Flag = "test-flag.png";
        /// <summary>
        /// The original languages.xml text is kept as a string and written back in Dispose.
        /// </summary>
        private readonly string _languagesXml = File.ReadAllText(Folder + "languages.xml");
        public readonly languages Lang = languages.GetInstance();
        /// <summary>
        /// The position of the test language in the loaded list, or -1 if the reload did not pick
        /// it up.
        /// </summary>
        public readonly int Index;

        public TestLanguage()
        {
            // Files left by an aborted run are removed first, so they cannot clash with the new
            // entry.
            RemoveFiles();
            XDocument doc = XDocument.Parse(_languagesXml);
            doc.Root.Add(new XElement("language", new XAttribute("id", Name),
                new XElement("image", new XAttribute("name", Flag)), new XElement("file", new XAttribute("name", FileName))));
            doc.Save(Folder + "languages.xml");
            // Only the Ok button text is translated, so other lookups show what happens to texts
            // the language lacks.
            File.WriteAllText(Folder + FileName, "<language id=\"Testlanguage\"><Text id=\"localisetiontext_button_Ok\" value=\"Jawohl\"/></language>");
            // A blank 30 x 20 bitmap, saved as PNG under Flags, serves as the flag.
            using (var flag = new Bitmap(30, 20)) using (var file = File.Create(Folder + @"Flags\" + Flag)) flag.Save(file, ImageFormat.Png);
            // The dictionary must be reloaded after the files are written; otherwise the new
            // language is missing from the list and Index is -1.
            Lang.InitialiseDictionary();
            Index = Lang.GetLangugeList().FindIndex(l => l.name == Name);
        }

        public void Dispose()
        {
            // languages.xml is restored before the reload, so the list again holds only the
            // original languages.
            File.WriteAllText(Folder + "languages.xml", _languagesXml);
            RemoveFiles();
            Lang.InitialiseDictionary();
        }

        private static void RemoveFiles()
        {
            // Matches test_lng.xml, test-flag.png, and backups or new files made from them in
            // subfolders.
            foreach (string file in Directory.GetFiles(Folder, "*test*", SearchOption.AllDirectories)) File.Delete(file);
        }

        /// <summary>Runs act on the first shown form of type T (for dialogs a click opens modally).</summary>
        public static Timer WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still runs while a modal dialog
            // opened by PerformClick pumps messages.
            var timer = new Timer { Interval = 100 };
            bool seen = false;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
                // Acts on the second tick that finds it shown: on a loaded machine a click right
                // after the form turns visible can come before it takes input.
                if (form == null || !seen) { seen = form != null; return; }
                // The timer is disposed before act runs, so act happens once even if it opens
                // another modal loop in which the timer could tick again.
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Searches child controls recursively; indexing [0] throws if no control has that name.
        /// </summary>
        public static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];
    }

    public class LanguagesTests
    {
        [Fact]
        public void Changing_the_language_loads_its_texts_and_syncs_its_file_with_the_first_language()
        {
            using (var test = new TestLanguage())
            {
                // The English text is captured before switching, because afterwards GetText
                // answers in the test language.
                string englishCancel = test.Lang.GetText("localisetiontext_button_Cancel");
                // Setting Index switches the active language and loads its texts.
                test.Lang.Index = test.Index;
                Assert.Equal("Jawohl", test.Lang.GetText("localisetiontext_button_Ok"));
                // Texts the language lacks are taken over from the first one, marked to translate.
                Assert.Equal(englishCancel, test.Lang.GetText("localisetiontext_button_Cancel"));
                // Reading the file back shows the Cancel text copied in with to_translate set.
                Assert.True(test.Lang.LaodLngFileToTextItemList(test.Index, 0).Single(t => t.id == "localisetiontext_button_Cancel").to_translate);
            }
        }

        [Fact]
        public void Programm_settings_switch_every_open_screen_and_keep_the_settings_after_rereading()
        {
            // The file is written under FileUtility.PortablePath of this path, which is why it is
            // deleted through PortablePath at the end.
            const string path = "c:\\Temp\\Pelvetix_Group\\progsetting.json";
            var settingsUtil = ProgrammSettingsUtility.GetInstance();
            // Settings are reset before and after, so values from other tests neither affect this
            // one nor leak out of it.
            settingsUtil.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            using (var test = new TestLanguage())
            using (var about = new About_DialogForm("Version: 1.0.0", false))
            using (var settings = new GlobalProgrammSettings())
            {
                about.Show();
                settings.Show();
                ((ComboBox)TestLanguage.Find(settings, "cmbLanguage")).SelectedIndex = test.Index;
                ((CheckBox)TestLanguage.Find(settings, "cbExpertFineTuning")).Checked = true;
                // Choosing the language in the settings screen updates the About dialog that is
                // already open, whose Ok button now reads "Jawohl".
                Assert.Equal("Jawohl", TestLanguage.Find(about, "btnOk").Text);
                // Closing the settings form saves them; reading them back into fresh settings
                // proves they reached the file.
                settings.Close();

                settingsUtil.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
                Assert.True(settingsUtil.ReadProgrammSettingsFromFile(path));
                Assert.True(settingsUtil.ProgSettings.expert_fine_tunung);
                Assert.Equal(TestLanguage.Name, settingsUtil.ProgSettings.language_name);
                settingsUtil.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
                File.Delete(FileUtility.PortablePath(path));
            }
        }

        [Fact]
        public void About_shows_the_stamped_version_and_answers_yes_for_the_update_check()
        {
            using (var about = new About_DialogForm("Version: " + VersionBuilder.GetversionFromVersionInfo(), false))
            {
                about.Show();
                // The version passed in comes from the stamped version info, expected to be 1.0.0.
                Assert.Equal("Version: 1.0.0", TestLanguage.Find(about, "lblVersion").Text);
                ((Button)TestLanguage.Find(about, "btnUpdate")).PerformClick();
                // The update button closes the dialog with Yes.
                Assert.Equal(DialogResult.Yes, about.DialogResult);
            }
        }
        [Fact]
        public void Translate_tool_saves_an_edited_text_as_translated()
        {
            using (var test = new TestLanguage())
            using (var tool = new TranslateTool(test.Index))
            {
                tool.Show();
                var grid = (DataGridView)TestLanguage.Find(tool, "dgView");
                // Column 0 holds the text id, column 2 the translation, and column 3 the
                // to-translate flag.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "localisetiontext_button_Cancel");
                Assert.True((bool)row.Cells[3].Value);
                row.Cells[2].Value = "Abbrechen";
                ((Button)TestLanguage.Find(tool, "btnSave")).PerformClick();

                // The save is checked in the file itself: the edited value is stored and the flag
                // is cleared.
                var text = test.Lang.LaodLngFileToTextItemList(test.Index, 0).Single(t => t.id == "localisetiontext_button_Cancel");
                Assert.Equal("Abbrechen", text.value);
                Assert.False(text.to_translate);

                // With its file gone meanwhile, the save fails and says so.
                File.Delete(TestLanguage.Folder + TestLanguage.FileName);
                // error keeps the first "Language error" caption seen; each tick answers any
                // visible message box with OK, so the modal save can return.
                string error = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                        if (box == null) return;
                        error = error ?? (box.Text == "Language error" ? box.Text : null);
                        box.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    ((Button)TestLanguage.Find(tool, "btnSave")).PerformClick();
                }
                // The second save, made without the language file, reported the failure in a box
                // captioned "Language error".
                Assert.Equal("Language error", error);
            }
        }

        [Fact]
        public void Translate_tool_sync_backs_the_language_file_up()
        {
            using (var test = new TestLanguage())
            using (var tool = new TranslateTool(test.Index))
            {
                tool.Show();
                ((Button)TestLanguage.Find(tool, "btnSync")).PerformClick();
                // Sync writes exactly one backup, whose name ends with an underscore followed by
                // the language file name.
                Assert.Single(Directory.GetFiles(TestLanguage.Folder + @"Backup\", "*_" + TestLanguage.FileName));
            }
        }

        [Fact]
        public void New_language_dialog_adds_the_language_its_file_and_its_flag()
        {
            using (var test = new TestLanguage())
            using (var tool = new TranslateTool(0))
            {
                // The temporary flag name contains "test", so RemoveFiles also clears the copy the
                // dialog puts under Flags.
                string image = Path.Combine(Path.GetTempPath(), "test-newflag.png");
                using (var flag = new Bitmap(30, 20)) flag.Save(image, ImageFormat.Png);
                tool.Show();
                // The first test of a run: the tool takes the click only once it is shown.
                for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; ) Application.DoEvents();
                // Registered before the click, because the dialog opens modally and PerformClick
                // returns only after it closes.
                TestLanguage.WhenShown<NewLanguageDialog>(dialog =>
                {
                    TestLanguage.Find(dialog, "tbName").Text = "Newlanguage";
                    TestLanguage.Find(dialog, "tbFileName").Text = "test_new";
                    ((PictureBox)TestLanguage.Find(dialog, "pbFlag")).Load(image);
                    ((Button)TestLanguage.Find(dialog, "btnCreate")).PerformClick();
                });
                ((Button)TestLanguage.Find(tool, "btnNewLanguage")).PerformClick();

                languages.LanguageClass added = test.Lang.GetLangugeList().Single(l => l.name == "Newlanguage");
                // The file name is entered without an extension and gets .xml added.
                Assert.Equal("test_new.xml", added.fileName);
                Assert.True(File.Exists(TestLanguage.Folder + @"Flags\test-newflag.png"));
                // The new file is filled with the existing text ids, the Ok button's among them.
                Assert.Contains("localisetiontext_button_Ok", File.ReadAllText(TestLanguage.Folder + "test_new.xml"));
                File.Delete(image);
            }
        }

        [Fact]
        public void Language_files_are_zipped_for_sending()
        {
            // CompressLanguageFiles returns the zip as a byte array, which is read here from
            // memory.
            using (var test = new TestLanguage())
            using (var zip = new ZipArchive(new MemoryStream(test.Lang.CompressLanguageFiles(test.Index))))
            {
                // Ordinal order puts "languages.xml" first, and '-' (0x2D) sorts before '_'
                // (0x5F), so the flag comes before the language file.
                Assert.Equal(new[] { "languages.xml", TestLanguage.Flag, TestLanguage.FileName }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
            }
        }

    }
}
