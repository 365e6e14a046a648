/*
 * Compile-time constants: an ID mask, plus the server, paths and login used for a cloud setup
 * download. Since const values are inlined, callers must be recompiled after any change.
 */
namespace CALDEREN.Constants
{
    public static class ProgrammConstants
    {
        public const int idVariantMask = 0xFF00FF;
        public const string constCloudServerUrl = "cloud.example";
        public const string constSetupName = "Setup_ZG_IO_LINK_HMI_";
        public const string constBaseAddressUri = "https://cloud.example/webdav/";
        public const string constCloudUserName = "hmi";
        public const string constCloudPassword = "<cloud-password>";
        public const string constCloudSetupPath = "https://cloud.example/webdav/My Files/HMI Distribution";
    }
}
