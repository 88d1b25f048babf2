/*
 * Reads or writes a named property on a data object: through DynamicHelper when its type counts as
 * dynamic, otherwise through a PropertyInfoCollection built for its type.
 */
using System.Dynamic;

namespace Syncfusion.TreeView.Engine
{
    internal class TreeViewCollectionHelper
    {
        #region Methods

        internal static object GetValue(object data, string propertyName)
        {
            // data must not be null, because its type is read before any lookup.
            if (DynamicHelper.CheckIsDynamicObject(data.GetType()))
            {
                return new DynamicHelper().GetValue(data, propertyName);
            }

            var propInfo = new PropertyInfoCollection(data.GetType());
            return propInfo.GetValue(data, propertyName);
        }

        internal static bool SetValue(object data, string propertyName, object value)
        {
            if (DynamicHelper.CheckIsDynamicObject(data.GetType()))
            {
                return new DynamicHelper().SetValue(data, propertyName, value);
            }

            // Evalulate property.
            var propInfo = new PropertyInfoCollection(data.GetType());
            // PropertyInfoCollection.SetValue takes the value before the property name, the
            // reverse of this method's order.
            return propInfo.SetValue(data, value, propertyName);
        }
        #endregion Methods
    }
}
