/*
 * Checks that settings written to progsetting.json are read back unchanged, that a missing or
 * malformed file leaves the defaults in place, and how service passwords map to permission levels.
 * ProgrammSettingsUtility and PermissionClass are singletons shared by every test, so each test
 * puts back what it changed. The sp field holds the password as encoded by ZgCrypt.encryptDecrypt,
 * and applying that call again yields the plain text.
 */
using System.IO;
using CALDEREN.Crypt;
using CALDEREN.Enums;
using CALDEREN.Permission;
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    // progsetting.json (read at start, written at close) and the service password levels that
    // ServiceForm's panels and the replay of an open service form rest on.
    public class SettingsAndPermissionTests
    {
        /// <summary>
        /// Writing and reading use this Windows-style path as given; the cleanup passes it through
        /// FileUtility.PortablePath to delete the same file.
        /// </summary>
        private const string settingsFile = "c:\\Temp\\Pelvetix_Group\\progsetting.json";

        [Fact]
        public void Settings_written_at_close_are_read_at_the_next_start()
        {
            ProgrammSettingsUtility util = ProgrammSettingsUtility.GetInstance();
            util.ProgSettings.language_name = "English";
            util.ProgSettings.expert_fine_tunung = true;
            util.ProgSettings.modbus_com_port = "/dev/pts/7";
            util.ProgSettings.sf_pos_x = 120;
            util.ProgSettings.sp = new ZgCrypt().encryptDecrypt("service");
            FileUtility.CheckDirOrCreate("c:\\Temp\\Pelvetix_Group");
            Assert.True(util.WriteProgrammSettingsToFile(settingsFile));

            // Fresh defaults before the read, so every asserted value can only have come from the
            // file.
            util.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            Assert.True(util.ReadProgrammSettingsFromFile(settingsFile));

            Assert.Equal("English", util.ProgSettings.language_name);
            Assert.True(util.ProgSettings.expert_fine_tunung);
            Assert.Equal("/dev/pts/7", util.ProgSettings.modbus_com_port);
            Assert.Equal(120, util.ProgSettings.sf_pos_x);
            // A second encryptDecrypt turns the stored value back into "service".
            Assert.Equal("service", new ZgCrypt().encryptDecrypt(util.ProgSettings.sp));

            // The saved password would open the service form in the windows of later tests.
            File.Delete(FileUtility.PortablePath(settingsFile));
            // Leaves the shared settings at their defaults for later tests.
            util.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
        }

        [Fact]
        public void Without_a_readable_settings_file_the_defaults_stay_and_replay_no_permission()
        {
            ProgrammSettingsUtility util = ProgrammSettingsUtility.GetInstance();
            // Starts from defaults, so nothing left by an earlier test can pass the asserts below.
            util.ProgSettings = new ProgrammSettingsUtility.ProgrammSettings();
            File.WriteAllText("broken_progsetting.json", "{ not json");

            Assert.False(util.ReadProgrammSettingsFromFile("missing_progsetting.json"));
            Assert.False(util.ReadProgrammSettingsFromFile("broken_progsetting.json"));
            // "undefinded" and 0 are the default values, showing that neither failed read changed
            // the settings.
            Assert.Equal("undefinded", util.ProgSettings.modbus_com_port);
            Assert.Equal(0, util.ProgSettings.modbus_baudrate);

            // Replays the default saved password as a start would; it grants no level.
            PermissionClass.GetInstance().SetPermission(new ZgCrypt().encryptDecrypt(util.ProgSettings.sp));
            Assert.Equal(E_PERMISSIONS.none, PermissionClass.GetInstance().GetPermission());
        }

        [Fact]
        public void Passwords_give_the_levels_of_the_shipped_table_and_any_other_gives_none()
        {
            PermissionClass permission = PermissionClass.GetInstance();
            // Each level's own name serves as its password.
            foreach (E_PERMISSIONS level in new[] { E_PERMISSIONS.user, E_PERMISSIONS.service, E_PERMISSIONS.production, E_PERMISSIONS.debug, E_PERMISSIONS.developer })
            {
                permission.SetPermission(level.ToString());
                Assert.Equal(level, permission.GetPermission());
            }
            permission.SetPermission("wrong");
            Assert.Equal(E_PERMISSIONS.none, permission.GetPermission());
            permission.SetPermission("");
            Assert.Equal(E_PERMISSIONS.none, permission.GetPermission());
        }

        [Fact]
        public void Every_password_entry_raises_the_event_and_the_saved_password_replays_its_level()
        {
            PermissionClass permission = PermissionClass.GetInstance();
            int raised = 0;
            // Counts how often the event fires.
            PermissionClass.EventPermissionChange handler = () => raised++;
            permission.onPermissionChangeEvent += handler;
            try
            {
                permission.SetPermission("service");
                permission.SetPermission("service");
                permission.SetPermission("wrong");
                // Three calls raise three events, including the repeated password and the wrong
                // one.
                Assert.Equal(3, raised);

                permission.SetPermission("debug");
                // The stored password is the encoded form, not the plain text.
                string sp = permission.GetPermissionPassword();
                Assert.NotEqual("debug", sp);
                // Drops the level, so the next assert can only pass through the replayed password.
                permission.SetPermission(" ");
                permission.SetPermission(new ZgCrypt().encryptDecrypt(sp));
                Assert.Equal(E_PERMISSIONS.debug, permission.GetPermission());
            }
            finally
            {
                permission.onPermissionChangeEvent -= handler;
                // Runs even on failure, so other tests do not start with the debug level.
                permission.SetPermission(" ");
            }
        }
    }
}
