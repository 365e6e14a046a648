using System.IO;

namespace CALDEREN.Utility
{
    public static class FileUtility
    {
        public static void CheckDirOrCreate(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}
