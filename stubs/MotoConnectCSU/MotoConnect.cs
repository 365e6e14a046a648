// Stand-in for MotoConnectCSU.MotoConnect (MotoConnectCSU.dll), the pendant's link to the robot
// controller, which is not available here. It plays the controller: an I/O image (address -> value,
// address 0 included, where unassigned roles are read and written), the jobs loaded on it and the
// jobs deleted from it. The operating mode comes from the environment variable
// MOTOCONNECT_STATUS = "mode,remote,start,hold" (default "1,0,0,0": local teach mode, not remote,
// play stopped); e.g. "2,0,1,0" reports play mode, started, not held.
using System;
using System.Collections.Generic;
using System.IO;

namespace MotoConnectCSU
{
    public class MotoConnect
    {
        /// <summary>The controller's digital I/O image.</summary>
        public readonly Dictionary<uint, ushort> IO = new Dictionary<uint, ushort>();
        /// <summary>Jobs loaded on the controller: name (without .JBI) -> job text.</summary>
        public readonly Dictionary<string, string> Jobs = new Dictionary<string, string>();
        /// <summary>Names passed to YppDeleteJob, in order.</summary>
        public readonly List<string> DeletedJobs = new List<string>();

        private static short Status(int i)
        {
            string s = Environment.GetEnvironmentVariable("MOTOCONNECT_STATUS");
            return short.Parse((string.IsNullOrEmpty(s) ? "1,0,0,0" : s).Split(',')[i]);
        }

        public int YppGetMode(out short mode, out short remote)
        {
            mode = Status(0);
            remote = Status(1);
            return 0;
        }

        public int YppGetCycle(out short cycle)
        {
            cycle = 0;
            return 0;
        }

        public int YppGetPlayStatus(out short start, out short hold)
        {
            start = Status(2);
            hold = Status(3);
            return 0;
        }

        public int YppWriteIO(uint address, uint value)
        {
            lock (IO) IO[address] = (ushort)value;
            return 0;
        }

        public int YppReadIO(uint address, out ushort value)
        {
            lock (IO) IO.TryGetValue(address, out value);
            return 0;
        }

        public int YppDeleteJob(string jobName, out ushort jobsDeleted)
        {
            lock (Jobs)
            {
                jobsDeleted = (ushort)(Jobs.Remove(jobName) ? 1 : 0);
                DeletedJobs.Add(jobName);
            }
            return 0;
        }

        /// <summary>Loads dir/fileName (a .JBI job file) onto the controller; -1 when the file is missing.</summary>
        public int YppLoadFile(int device, string dir, string fileName)
        {
            string path = Path.Combine(dir, fileName);
            if (!File.Exists(path))
                return -1;
            lock (Jobs) Jobs[Path.GetFileNameWithoutExtension(fileName)] = File.ReadAllText(path);
            return 0;
        }
    }
}
