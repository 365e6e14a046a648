using System;
using System.IO;
using System.Text.RegularExpressions;

namespace CALDEREN.Utility
{
    public static class FileUtility
    {
        public static void CheckDirOrCreate(string path)
        {
            path = PortablePath(path);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Under Mono a drive path such as c:\Temp\x.json becomes c:/Temp/x.json, a folder c: in
        /// the working folder (start.sh and test.sh prepare it); on Windows the path stays.
        /// </summary>
        public static string PortablePath(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return path;
            return Regex.Replace(path.Replace('\\', '/'), "^[A-Za-z]:/", "c:/");
        }
    }
}
