// Stand-in for Realm's ThreadSafeReference (Realm .NET package).
using System.Linq;
using System.Linq.Expressions;

namespace Realms
{
    public static class ThreadSafeReference
    {
        /// <summary>
        /// Keeps the query's expression so another instance can run it over its own results.
        /// </summary>
        public static Query<T> Create<T>(IQueryable<T> value)
        {
            return new Query<T>(value.Expression);
        }

        public sealed class Query<T>
        {
            internal Query(Expression expression)
            {
                Expression = expression;
            }

            internal Expression Expression { get; }
        }
    }
}
