/*
 * Partial IEUStorage implementation in which subclasses provide saving, listing keys by login and
 * server URL, and deleting. Both FindKey overloads are built on FindKeys.
 */
using EUSignStandardCommon.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EUSignStandardCommon.Interfaces
{
    public abstract class EUStorageBase : IEUStorage
    {
        public abstract void Save(PrivateKey privateKey);

        public PrivateKey FindKey(string name, string login, string serverUrl)
        {
            IEnumerable<PrivateKey> keys = FindKeys(login, serverUrl);
            if (keys == null) return null;
            // Names are compared with ordinal, case-insensitive rules, and the first match wins.
            // The result is null when FindKeys returns null or no key matches.
            return keys.FirstOrDefault(key => string.Equals(key.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public PrivateKey FindKey(string login, string serverUrl)
        {
            IEnumerable<PrivateKey> keys = FindKeys(login, serverUrl);
            if (keys == null) return null;
            // Returns whichever key FindKeys yields first, in the subclass's own order.
            return keys.FirstOrDefault();
        }

        public abstract IEnumerable<PrivateKey> FindKeys(string login, string serverUrl);

        public abstract void Delete(string name, string login, string serverUrl);
    }
}
