// Stand-in for write_parameters.exe of the IOL tool kit (a program of the maker that IoLToolKit
// runs; not available): checks the arguments IoLToolKit passes
//   -tg <prepbox.dev|scm.port1|scm.port2|scm.smart> -se <product id> -pf "<parameters .json>" -wu yes -wi no
// reads the JSON object of parameters and reports each one on stdout as written. No device is
// reached (the main window has closed the master connection while the tool kit runs).
// Exit codes: 0 written, 1 bad arguments, 2 file not found, 3 not a JSON object of parameters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

static class WriteParameters
{
    static int Main(string[] args)
    {
        Dictionary<string, string> opt = new Dictionary<string, string>();
        // An option's value is the argument after it (a product id with spaces arrives split; its
        // first word is kept).
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i].StartsWith("-") && !opt.ContainsKey(args[i])) opt[args[i]] = args[i + 1];
        string[] targets = { "prepbox.dev", "scm.port1", "scm.port2", "scm.smart" };
        if (!opt.ContainsKey("-tg") || Array.IndexOf(targets, opt["-tg"]) < 0 || !opt.ContainsKey("-se") || !opt.ContainsKey("-pf"))
        {
            Console.WriteLine("Usage: write_parameters -tg <target> -se <product id> -pf <file.json> [-wu yes|no] [-wi yes|no]");
            return 1;
        }
        if (!File.Exists(opt["-pf"]))
        {
            Console.WriteLine("Parameter file not found: " + opt["-pf"]);
            return 2;
        }
        Dictionary<string, object> parameters;
        try { parameters = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(opt["-pf"])); }
        catch (Exception ex) { parameters = null; Console.WriteLine(ex.Message); }
        if (parameters == null || parameters.Count == 0)
        {
            Console.WriteLine("No parameters in " + opt["-pf"]);
            return 3;
        }
        Console.WriteLine("Device " + opt["-se"] + " on " + opt["-tg"]);
        foreach (KeyValuePair<string, object> p in parameters)
            Console.WriteLine("write " + p.Key + " = " + new JavaScriptSerializer().Serialize(p.Value));
        Console.WriteLine(parameters.Count + " parameters written");
        return 0;
    }
}
