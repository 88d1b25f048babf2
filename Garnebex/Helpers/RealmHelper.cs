/*
 * Hands out Realm database instances that all use one configuration, either a lazily created
 * shared instance or a new one on each call.
 */
using Realms;

namespace Garnebex.Helpers
{
    public class RealmHelper
    {
        /// <summary>
        /// Created on the first GetRealmInstance call and reused from then on.
        /// </summary>
        private static Realm _instance;

        public static Realm GetRealmInstance()
        {
            if (_instance != null)
            {
                return _instance;
            }

            _instance = GetNewRealmInstance();

            return _instance;
        }

        /// <summary>
        /// Opens a separate instance each time, with the same configuration as the shared one.
        /// </summary>
        public static Realm GetNewRealmInstance()
        {
            return Realm.GetInstance(getConfiguration());
        }

        static RealmConfiguration getConfiguration()
        {
            return new RealmConfiguration
            {
                SchemaVersion = 3
            };
        }
    }
}
