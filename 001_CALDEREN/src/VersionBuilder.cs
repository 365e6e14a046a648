/*
 * Builds version strings for the executing assembly, either from the last write time of its file
 * on disk, as day.month.year, or from the product version stored in that file's version info.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace CALDEREN
{
    public static class VersionBuilder
    {
        public static string GetVersionFromAssemblyDate()
        {
            // Version bilden key data from assembly date
            Assembly assm = Assembly.GetExecutingAssembly();
            DateTime datetime = File.GetLastWriteTime(assm.Location);

            // Day and month are written without leading zeros, so the string's length varies.
            return string.Format("{0}.{1}.{2}",
                                  datetime.Day,
                                  datetime.Month,
                                  datetime.Year);
        }

        public static string GetversionFromVersionInfo()
        {
            Assembly assm = Assembly.GetExecutingAssembly();
            return FileVersionInfo.GetVersionInfo(assm.Location).ProductVersion;
        }

    }
}
