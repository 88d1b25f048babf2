// Stand-in for Xamarin.Essentials' Preferences and SecureStorage: settings kept in JSON files in the app's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly KeyValueFile _file = new KeyValueFile("preferences.json");

        public static string Get(string key, string defaultValue) => _file.Get(key, defaultValue);
        public static bool Get(string key, bool defaultValue) => _file.Get(key, defaultValue);

        public static void Set(string key, string value) => _file.Set(key, value);
        public static void Set(string key, bool value) => _file.Set(key, value);

        public static void Remove(string key) => _file.Remove(key);
    }

    /// <summary>
    /// On a phone the platform's key store encrypts these values; this stand-in keeps them in a plain file.
    /// </summary>
    public static class SecureStorage
    {
        static readonly KeyValueFile _file = new KeyValueFile("securestorage.json");

        public static Task<string> GetAsync(string key) => Task.FromResult(_file.Get<string>(key, null));

        /// <summary>
        /// In this stub, a null value is written as JSON null and later read back as null, and a
        /// blank key is accepted; Xamarin.Essentials throws ArgumentNullException for either.
        /// </summary>
        public static Task SetAsync(string key, string value)
        {
            _file.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => _file.Remove(key);
    }

    /// <summary>
    /// A JSON object in a file of the app's data folder, read again whenever that folder changes.
    /// </summary>
    class KeyValueFile
    {
        readonly string _name;
        readonly object _lock = new object();
        string _path;
        Dictionary<string, string> _values;

        public KeyValueFile(string name)
        {
            _name = name;
        }

        public T Get<T>(string key, T defaultValue)
        {
            lock (_lock)
            {
                return Load().TryGetValue(key, out var json) ? JsonConvert.DeserializeObject<T>(json) : defaultValue;
            }
        }

        public void Set<T>(string key, T value)
        {
            lock (_lock)
            {
                Load()[key] = JsonConvert.SerializeObject(value);
                Save();
            }
        }

        public bool Remove(string key)
        {
            lock (_lock)
            {
                var removed = Load().Remove(key);
                Save();
                return removed;
            }
        }

        Dictionary<string, string> Load()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var path = Path.Combine(folder, _name);
            if (path != _path)
            {
                _path = path;
                _values = File.Exists(path)
                    ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path))
                    : new Dictionary<string, string>();
            }
            return _values;
        }

        void Save()
        {
            File.WriteAllText(_path, JsonConvert.SerializeObject(_values, Formatting.Indented));
        }
    }
}
