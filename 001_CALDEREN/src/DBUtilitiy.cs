/*
 * Gives the program one SQLite database. The constructor first makes sure a local copy of the
 * named file exists, copying it from the common application data folder when needed, and then sets
 * the file path used for connecting. Callers must call DBConnect before querying. DBTrySQLQuery
 * and DBSQLTransaction both use that single shared connection until DBDisconnect closes and clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace CALDEREN
{
    internal class DBUtilitiy
    {
        #region Attribute

        /// <summary>
        /// Null before DBConnect, after DBDisconnect, or when the database file was missing at
        /// connect time.
        /// </summary>
        public SQLiteConnection DBConnection { get { return _dbConnection; } }

        private string _dbPath = "";
        private string _filename = "";
        private SQLiteConnection _dbConnection = null;
        #endregion

        public DBUtilitiy(string dbfile)
        {
            // bevor die DB-Datei geöffnet werden kann, muss diese
            // aus dem AppData-Verzeichnis (hat Schreibrechte und kann von
            // allen Nutzern genutzt werden) in das Temp-Verzeichnis kopiert werden

            CheckOrCreateLocalCopyOfDb(dbfile);


            _dbPath = @"C:\\TEMP\\NorriLia\\ZG_IO_LINK_HMI\\DB";
            _filename = _dbPath + "\\" + dbfile;
        }

        private void CheckOrCreateLocalCopyOfDb(string dbfile)
        {
            // Each entry is appended to folderpath in turn, so the loop creates C:\Temp, then
            // C:\Temp\NorriLia, and so on down to the DB folder.
            List<string> folders = new List<string> { @"\Temp", @"\NorriLia", @"\ZG_IO_LINK_HMI", @"\DB" };
            string folderpath = "C:";

            // Erstellt die lokalen Verzeichnisse, falls nicht vorhanden
            foreach (string folderName in folders)
            {
                folderpath += folderName;
                if (!Directory.Exists(folderpath))
                {
                    Directory.CreateDirectory(folderpath);
                }
            }

            // prüfen (und ggf kopieren) der lokalen Datenbank Datei
            if (!File.Exists(folderpath + @"\" + dbfile))
            {
                // This runs only when no local copy exists, so an existing local file is never
                // replaced. If the source folder or file is missing, nothing is copied and
                // DBConnect later leaves the connection null.
                string sourcedb = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Themes.Theme.dataFolderPath + "DB";
                if (Directory.Exists(sourcedb))
                {
                    sourcedb += @"\" + dbfile;
                    if (File.Exists(sourcedb))
                    {
                        File.Copy(sourcedb, folderpath + @"\" + dbfile);
                    }
                }
            }
        }

        public string DBGetConnectionString() { return @"Data Source = " + _filename + "; Version = 3;"; }

        public void DBConnect()
        {
            string dbCS = @"Data Source = " + _filename + "; Version = 3;";
            if (File.Exists(_filename))
            {
                _dbConnection = new SQLiteConnection(dbCS);
                _dbConnection.Open();
            }
        }

        public void DBDisconnect()
        {
            if (_dbConnection != null)
            {
                _dbConnection.Close();
                _dbConnection = null;
            }
        }

        public DataSet DBTrySQLQuery(string sql)  // führt einen SQL String aus und gibt das Ergebnis im DataSet zurück
        {
            // Without an open connection the caller gets null rather than an empty DataSet.
            if (_dbConnection != null)
            {
                DataSet ds = new DataSet();
                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, _dbConnection);
                da.Fill(ds);
                return ds;
            }
            else return null;
        }

        public int DBSQLTransaction(string sql)
        {
            int ret = 0;
            try
            {
                SQLiteCommand _dbCommand = new SQLiteCommand(_dbConnection);
                // If ExecuteNonQuery throws, Commit is skipped and disposing the transaction rolls
                // the statement back.
                using (SQLiteTransaction transaction = _dbConnection.BeginTransaction())
                {
                    _dbCommand.Transaction = transaction;
                    _dbCommand.CommandText = sql;
                    _dbCommand.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
            catch { ret = -1; }
            // Returns 0 on commit and -1 on any exception, including a call made while no
            // connection is open.
            return ret;
        }
    }
}
