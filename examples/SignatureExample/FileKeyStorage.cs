/*
 * Implements EUStorageBase by keeping every PrivateKey in one JSON list file in the local
 * application data folder. Each call reads the whole file through load, and Save and Delete write
 * the whole list back. FindKeys matches login and server URL exactly. Save and Delete also match
 * the key name, ignoring case.
 */
using EUSignStandardCommon.Interfaces;
using EUSignStandardCommon.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SignatureExample
{
    /// <summary>
    /// The platform's secure key storage, kept here as a JSON file in the app's data folder.
    /// </summary>
    public class FileKeyStorage : EUStorageBase
    {
        /// <summary>
        /// SpecialFolderOption.Create makes the data folder if it is missing, so the first write
        /// does not fail for want of a folder.
        /// </summary>
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "eukeys.json");

        public override IEnumerable<PrivateKey> FindKeys(string login, string serverUrl)
        {
            return load().Where(key => key.Login == login && key.ServerUrl == serverUrl).ToList();
        }

        public override void Save(PrivateKey privateKey)
        {
            // Any key with the same name (ignoring case), login and server is dropped first. For
            // example, saving "key" replaces a stored "Key" for that login and server, so the list
            // keeps one entry per name.
            var keys = load().Where(key => !same(key, privateKey.Name, privateKey.Login, privateKey.ServerUrl)).ToList();
            keys.Add(privateKey);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(keys));
        }

        public override void Delete(string name, string login, string serverUrl)
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(load().Where(key => !same(key, name, login, serverUrl)).ToList()));
        }

        static bool same(PrivateKey key, string name, string login, string serverUrl)
        {
            return string.Equals(key.Name, name, StringComparison.OrdinalIgnoreCase) && key.Login == login && key.ServerUrl == serverUrl;
        }

        static List<PrivateKey> load()
        {
            // With no file yet, this gives an empty list, so FindKeys finds nothing and Delete
            // writes an empty list.
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<List<PrivateKey>>(File.ReadAllText(FilePath)) : new List<PrivateKey>();
        }
    }
}
