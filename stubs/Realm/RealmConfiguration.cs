// Stand-in for Realm's RealmConfiguration (Realm .NET package).
using System;
using System.IO;

namespace Realms
{
    public class RealmConfiguration
    {
        /// <summary>
        /// The default database file, default.realm in the app's data folder.
        /// </summary>
        public RealmConfiguration()
        {
            DatabasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "default.realm");
        }

        internal string DatabasePath { get; }

        /// <summary>
        /// Saved in the file; a file written with a higher version cannot be opened.
        /// </summary>
        public ulong SchemaVersion { get; set; }
    }
}
