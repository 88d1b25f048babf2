// Stand-in for Realm's Realm class (Realm .NET package): instances on one file share what was committed to it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace Realms
{
    public class Realm : IDisposable
    {
        readonly RealmConfiguration _config;
        readonly Store _store;
        /// <summary>
        /// The open write transaction's private copy of the tables; null outside Write.
        /// </summary>
        Dictionary<string, object> _transaction;
        bool _disposed;

        Realm(RealmConfiguration config)
        {
            _config = config;
            _store = Store.Open(config);
        }

        public static Realm GetInstance(RealmConfiguration config)
        {
            return new Realm(config);
        }

        /// <summary>
        /// Live results: each enumeration reads the current objects.
        /// </summary>
        public IQueryable<T> All<T>() where T : RealmObject
        {
            // LINQ to objects runs these queries, so any operator works here, while Realm's own
            // query provider throws NotSupportedException for operators it cannot translate.
            return new Results<T>(this);
        }

        /// <summary>
        /// All or nothing: if the action throws, nothing it did is kept.
        /// </summary>
        public void Write(Action action)
        {
            if (_transaction != null)
            {
                throw new InvalidOperationException("The Realm is already in a write transaction.");
            }

            lock (_store.WriteLock)
            {
                _transaction = _store.Snapshot();
                try
                {
                    action();
                    _store.Commit(_transaction, _config.SchemaVersion);
                }
                finally
                {
                    _transaction = null;
                }
            }
        }

        public Task WriteAsync(Action<Realm> action)
        {
            return Task.Run(() =>
            {
                using (Realm realm = new Realm(_config))
                {
                    realm.Write(() => action(realm));
                }
            });
        }

        /// <summary>
        /// With a [PrimaryKey], an object with the same key replaces the stored one when update is
        /// set, and fails otherwise.
        /// </summary>
        public T Add<T>(T item, bool update = false) where T : RealmObject
        {
            List<object> table = Writable(item.GetType());
            if (table.Contains(item))
            {
                return item;
            }

            PropertyInfo key = Store.PrimaryKey(item.GetType());
            int index = key == null ? -1 : table.FindIndex(other => Equals(key.GetValue(other), key.GetValue(item)));
            if (index >= 0 && !update)
            {
                // Throws InvalidOperationException, while Realm throws
                // RealmDuplicatePrimaryKeyValueException when an object with a stored primary key
                // is added without update.
                throw new InvalidOperationException($"A {item.GetType().Name} with primary key '{key.GetValue(item)}' is already stored.");
            }

            if (index >= 0)
            {
                table[index] = item;
            }
            else
            {
                table.Add(item);
            }

            return item;
        }

        public void RemoveAll<T>() where T : RealmObject
        {
            Writable(typeof(T)).Clear();
        }

        public IQueryable<T> ResolveReference<T>(ThreadSafeReference.Query<T> reference)
        {
            return ((IQueryable<T>)new Results<T>(this)).Provider.CreateQuery<T>(new Rebinder(this).Visit(reference.Expression));
        }

        public void Dispose()
        {
            _disposed = true;
        }

        internal IEnumerable<T> Live<T>()
        {
            foreach (object item in Current(typeof(T)))
            {
                yield return (T)item;
            }
        }

        List<object> Current(Type type)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(Realm));
            }

            return _transaction != null ? Store.Table(_transaction, type) : _store.Committed(type);
        }

        List<object> Writable(Type type)
        {
            if (_transaction == null)
            {
                throw new InvalidOperationException("Changes need a write transaction (Write or WriteAsync).");
            }

            return Current(type);
        }

        interface IResults
        {
            IQueryable For(Realm realm);
        }

        sealed class Results<T> : EnumerableQuery<T>, IResults
        {
            public Results(Realm realm) : base(realm.Live<T>())
            {
            }

            public IQueryable For(Realm realm)
            {
                return new Results<T>(realm);
            }
        }

        /// <summary>
        /// Points a query taken from another instance at this instance's results.
        /// </summary>
        sealed class Rebinder : ExpressionVisitor
        {
            readonly Realm _realm;

            public Rebinder(Realm realm)
            {
                _realm = realm;
            }

            protected override Expression VisitConstant(ConstantExpression node)
            {
                return node.Value is IResults results ? Expression.Constant(results.For(_realm), node.Type) : node;
            }
        }
    }
}
