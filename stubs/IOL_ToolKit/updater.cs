// Stand-in for updater.exe of the IOL tool kit (a program of the maker that IoLToolKit runs; not
// available): checks the arguments IoLToolKit passes
//   -tg <prepbox.dev|scm.port1|scm.port2|scm.smart> -uf "<firmware file>"
// and the firmware file (.iolfw for a port device, .zip package for scm.smart, not empty), then
// reports the update's progress on stdout. No device is reached.
// Exit codes: 0 updated, 1 bad arguments, 2 file not found, 3 wrong or empty firmware file.
using System;
using System.IO;

static class Updater
{
    static int Main(string[] args)
    {
        string target = null, file = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "-tg") target = args[i + 1];
            else if (args[i] == "-uf") file = args[i + 1];
        }
        string[] targets = { "prepbox.dev", "scm.port1", "scm.port2", "scm.smart" };
        if (target == null || Array.IndexOf(targets, target) < 0 || file == null)
        {
            Console.WriteLine("Usage: updater -tg <target> -uf <firmware file>");
            return 1;
        }
        if (!File.Exists(file))
        {
            Console.WriteLine("Firmware file not found: " + file);
            return 2;
        }
        string type = target == "scm.smart" ? ".zip" : ".iolfw";
        long length = new FileInfo(file).Length;
        if (!file.EndsWith(type, StringComparison.OrdinalIgnoreCase) || length == 0)
        {
            Console.WriteLine("Not a " + type + " firmware file for " + target + ": " + file);
            return 3;
        }
        Console.WriteLine("Update " + target + " with " + Path.GetFileName(file) + " (" + length + " bytes)");
        for (int percent = 25; percent <= 100; percent += 25)
            Console.WriteLine(percent + " %");
        Console.WriteLine("Update done");
        return 0;
    }
}
