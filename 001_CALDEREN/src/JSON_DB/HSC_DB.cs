/*
 * Keeps a local copy of a JSON sensor database and deserializes it into a
 * DBModele.SensorROOTScheme. CheckOrCreateLocalCopyOfJson has to run first: it builds a folder
 * chain starting from "C:", copies the named file there from the DB folder under common
 * application data when no local copy exists yet, and stores the final path in _filename.
 * ReadJsonHscDb then reads that path, and getHscDb returns the result. The result is null until a
 * read succeeds, and HSC_DB_Initialize sets it back to null.
 */
using DBModele;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace CALDEREN.JSON_DB
{
    public class HSC_DB
    {
        private DBModele.SensorROOTScheme _jsonHSCDB;

        public HSC_DB()
        {
        }

        public void HSC_DB_Initialize()
        {
            _jsonHSCDB = null;
        }

        public DBModele.SensorROOTScheme getHscDb()
        {
            return _jsonHSCDB;
        }
        public void CheckOrCreateLocalCopyOfJson(string jsonFile)
        {
            List<string> folderNames = new List<string>()
            {
                @"\Temp",@"\Pelvetix_Group",@"\ZG_IO_LINK_HMI",@"\DB"
            };
            string fullFolder = "C:";
            foreach (string folderName in folderNames)
            {
                // Each segment is appended to the previous result, so the folders are checked and
                // created one level at a time, outermost first.
                fullFolder = Utility.FileUtility.PortablePath(fullFolder + folderName);
                if (!Directory.Exists(fullFolder))
                {
                    Directory.CreateDirectory(fullFolder);
                }
            }
            //get path
            if (!File.Exists(fullFolder + Path.DirectorySeparatorChar + jsonFile))
            {
                // An existing local file is never overwritten. If neither file exists, nothing is
                // copied and _filename still points at the missing local path.
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + CALDEREN.Themes.Theme.dataFolderPath + "DB";
                if (Directory.Exists(folderPath))
                {
                    folderPath = folderPath + @"\" + jsonFile;
                    if (File.Exists(folderPath))
                    {
                        File.Copy(folderPath, fullFolder + Path.DirectorySeparatorChar + jsonFile);
                    }
                }

            }

            // Set even when no file exists at this path; ReadJsonHscDb checks for the file before
            // reading.
            _filename = fullFolder + Path.DirectorySeparatorChar + jsonFile;
        }

        public void ReadJsonHscDb()
        {
            // A missing file leaves _jsonHSCDB with whatever value it had before.
            if (File.Exists(_filename))
            {
                string jsonData = File.ReadAllText(_filename);
                // ReadAllText is outside this try, so read errors reach the caller. Only
                // deserialization errors are caught; they are written to the console, and since
                // the assignment never happens, the previous value stays.
                try
                {
                    _jsonHSCDB = JsonConvert.DeserializeObject<SensorROOTScheme>(jsonData);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ReadJsonHscDb error:" + ex.Message);
                }
            }
        }

        private string _filename = "";
    }
}
