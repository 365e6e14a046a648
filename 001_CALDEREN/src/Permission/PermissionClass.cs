using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CALDEREN.Crypt;
using CALDEREN.Enums;
using CALDEREN.Themes;

namespace CALDEREN.Permission
{
    /// <summary>
    /// The access level of the service views. A password gives the level the permission table
    /// (Permission\permissions.json in the data folder, password to level name) holds for it;
    /// any other password, or no table, gives none.
    /// </summary>
    public class PermissionClass
    {
        public delegate void EventPermissionChange();
        /// <summary>
        /// Raised on every SetPermission, also when the level stays the same, so that entering the
        /// password again reopens the service view.
        /// </summary>
        public event EventPermissionChange onPermissionChangeEvent;

        public static string permissionTableFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Theme.dataFolderPath + @"Permission\permissions.json";

        private E_PERMISSIONS permission = E_PERMISSIONS.none;
        private string password = " ";

        private static readonly PermissionClass instance = new PermissionClass();

        private PermissionClass()
        {
        }

        public static PermissionClass GetInstance()
        {
            return instance;
        }

        public E_PERMISSIONS GetPermission()
        {
            return permission;
        }

        public void SetPermission(string password)
        {
            this.password = password;
            permission = E_PERMISSIONS.none;
            try
            {
                Dictionary<string, E_PERMISSIONS> table = JsonConvert.DeserializeObject<Dictionary<string, E_PERMISSIONS>>(File.ReadAllText(permissionTableFilePath));
                E_PERMISSIONS level;
                if (password != null && table != null && table.TryGetValue(password, out level))
                    permission = level;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Permission table: " + ex.Message);
            }

            if (onPermissionChangeEvent != null)
                onPermissionChangeEvent();
        }

        /// <summary>
        /// The last password given, encrypted as ProgSettings.sp stores it.
        /// </summary>
        public string GetPermissionPassword()
        {
            return new ZgCrypt().encryptDecrypt(password ?? string.Empty);
        }
    }
}
