/*
 * Contract for storing private keys grouped by login and server URL. Keys can be found by name or
 * by taking any one, and deleted by name.
 */
using EUSignStandardCommon.Model;
using System.Collections.Generic;

namespace EUSignStandardCommon.Interfaces
{
    public interface IEUStorage
    {
        void Save(PrivateKey privateKey);

        PrivateKey FindKey(string name, string login, string serverUrl);

        PrivateKey FindKey(string login, string serverUrl);

        IEnumerable<PrivateKey> FindKeys(string login, string serverUrl);

        void Delete(string name, string login, string serverUrl);
    }
}
