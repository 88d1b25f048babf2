using System;
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Syncfusion.TreeView.Engine
{
    /// <summary>
    /// Reads and writes members of objects whose members come from System.Dynamic (ExpandoObject,
    /// DynamicObject), through call sites with the binders below.
    /// </summary>
    internal class DynamicHelper
    {
        /// <summary>
        /// What a binding gives when the object has no such member.
        /// </summary>
        private static readonly object NotFound = new object();

        public static bool CheckIsDynamicObject(Type type)
        {
            // Named in full: this namespace's own IDynamicMetaObjectProvider hides System.Dynamic's.
            return typeof(System.Dynamic.IDynamicMetaObjectProvider).IsAssignableFrom(type);
        }

        /// <summary>
        /// Returns null when the object has no member of that name.
        /// </summary>
        public object GetValue(object data, string propertyName)
        {
            var site = CallSite<Func<CallSite, object, object>>.Create(new GetBinder(propertyName));
            var value = site.Target(site, data);
            return value == NotFound ? null : value;
        }

        public bool SetValue(object data, string propertyName, object value)
        {
            var site = CallSite<Func<CallSite, object, object, object>>.Create(new SetBinder(propertyName));
            return site.Target(site, data, value) != NotFound;
        }

        private static DynamicMetaObject Fail(DynamicMetaObject target)
        {
            return new DynamicMetaObject(
                Expression.Constant(NotFound),
                target.Restrictions.Merge(BindingRestrictions.GetTypeRestriction(target.Expression, target.LimitType)));
        }

        private class GetBinder : GetMemberBinder
        {
            public GetBinder(string name)
                : base(name, false)
            {
            }

            public override DynamicMetaObject FallbackGetMember(DynamicMetaObject target, DynamicMetaObject errorSuggestion)
            {
                return errorSuggestion ?? Fail(target);
            }
        }

        private class SetBinder : SetMemberBinder
        {
            public SetBinder(string name)
                : base(name, false)
            {
            }

            public override DynamicMetaObject FallbackSetMember(DynamicMetaObject target, DynamicMetaObject value, DynamicMetaObject errorSuggestion)
            {
                return errorSuggestion ?? Fail(target);
            }
        }
    }
}
