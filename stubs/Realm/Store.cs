// Stand-in for Realm's storage engine (Realm .NET package): objects kept in memory per file and saved to it as JSON at each commit.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Realms
{
    internal sealed class Store
    {
        static readonly Dictionary<string, Store> _stores = new Dictionary<string, Store>();
        static readonly ConcurrentDictionary<Type, PropertyInfo[]> _stored = new ConcurrentDictionary<Type, PropertyInfo[]>();

        public readonly object WriteLock = new object();
        readonly object _lock = new object();
        readonly string _path;
        /// <summary>
        /// Committed tables by full type name: a List of objects, or the file's JArray until first read.
        /// </summary>
        Dictionary<string, object> _tables;
        DateTime _stamp;
        ulong _schemaVersion;

        Store(string path)
        {
            _path = path;
        }

        public static Store Open(RealmConfiguration config)
        {
            string path = Path.GetFullPath(config.DatabasePath);
            Store store;
            lock (_stores)
            {
                if (!_stores.TryGetValue(path, out store))
                {
                    store = _stores[path] = new Store(path);
                }
            }

            lock (store._lock)
            {
                store.LoadIfChanged();
                // Only a lower configured version is refused here. A higher one reaches the file
                // only at the next Commit, whereas Realm migrates and raises the file's version
                // when it opens it.
                if (config.SchemaVersion < store._schemaVersion)
                {
                    throw new InvalidOperationException($"{path} has schema version {store._schemaVersion}, higher than {config.SchemaVersion}.");
                }
            }

            return store;
        }

        public List<object> Committed(Type type)
        {
            lock (_lock)
            {
                return Table(_tables, type);
            }
        }

        public Dictionary<string, object> Snapshot()
        {
            lock (_lock)
            {
                return _tables.ToDictionary(t => t.Key, t => t.Value is List<object> list ? new List<object>(list) : t.Value);
            }
        }

        /// <summary>
        /// Saves the tables to the file, then makes them the committed ones.
        /// </summary>
        public void Commit(Dictionary<string, object> tables, ulong schemaVersion)
        {
            lock (_lock)
            {
                JObject objects = new JObject();
                foreach (KeyValuePair<string, object> table in tables)
                {
                    objects[table.Key] = table.Value as JArray ?? new JArray(((List<object>)table.Value).Select(write));
                }

                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                // Realm keeps its own binary file format, but this stub writes the whole database
                // as JSON text and rewrites it in full at each commit.
                File.WriteAllText(_path, new JObject { ["SchemaVersion"] = schemaVersion, ["Objects"] = objects }.ToString());
                _tables = tables;
                _schemaVersion = schemaVersion;
                _stamp = File.GetLastWriteTimeUtc(_path);
            }
        }

        public static List<object> Table(Dictionary<string, object> tables, Type type)
        {
            tables.TryGetValue(type.FullName, out object table);
            if (!(table is List<object> list))
            {
                list = table == null ? new List<object>() : ((JArray)table).Select(j => read((JObject)j, type)).ToList();
                tables[type.FullName] = list;
            }

            return list;
        }

        public static PropertyInfo PrimaryKey(Type type)
        {
            return stored(type).FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute)));
        }

        /// <summary>
        /// Reads the file again when it changed or vanished since this store last wrote it.
        /// </summary>
        void LoadIfChanged()
        {
            DateTime stamp = File.GetLastWriteTimeUtc(_path);
            if (_tables != null && stamp == _stamp)
            {
                return;
            }

            _tables = new Dictionary<string, object>();
            _schemaVersion = 0;
            _stamp = stamp;
            if (!File.Exists(_path))
            {
                return;
            }

            using (JsonTextReader reader = new JsonTextReader(File.OpenText(_path)) { DateParseHandling = DateParseHandling.None })
            {
                JObject file = JObject.Load(reader);
                _schemaVersion = (ulong)file["SchemaVersion"];
                foreach (JProperty table in ((JObject)file["Objects"]).Properties())
                {
                    _tables[table.Name] = table.Value;
                }
            }
        }

        /// <summary>
        /// Public auto-properties with a getter and a setter (those with a compiler-made backing field).
        /// </summary>
        static PropertyInfo[] stored(Type type)
        {
            return _stored.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.DeclaringType.GetField($"<{p.Name}>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                .ToArray());
        }

        static JObject write(object item)
        {
            JObject json = new JObject();
            foreach (PropertyInfo property in stored(item.GetType()))
            {
                object value = property.GetValue(item);
                json[property.Name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            }

            return json;
        }

        static object read(JObject json, Type type)
        {
            // Each read builds plain detached objects through their constructors, unlike Realm,
            // whose query results are live objects bound to the database.
            object item = Activator.CreateInstance(type, true);
            foreach (PropertyInfo property in stored(type))
            {
                if (json.TryGetValue(property.Name, out JToken value))
                {
                    property.SetValue(item, value.ToObject(property.PropertyType));
                }
            }

            return item;
        }
    }
}
