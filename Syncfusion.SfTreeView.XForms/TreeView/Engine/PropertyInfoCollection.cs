using System;
using System.Collections.Generic;
using System.Reflection;

namespace Syncfusion.TreeView.Engine
{
    /// <summary>
    /// The public, non-indexed properties of a type by name, read and written by reflection.
    /// </summary>
    internal class PropertyInfoCollection : Dictionary<string, PropertyInfo>
    {
        public PropertyInfoCollection(Type type)
        {
            foreach (var property in type.GetProperties())
            {
                if (property.GetIndexParameters().Length == 0)
                {
                    this[property.Name] = property;
                }
            }
        }

        /// <summary>
        /// Returns null when the type has no publicly readable property of that name.
        /// </summary>
        public object GetValue(object component, string propertyName)
        {
            return this.TryGetValue(propertyName, out var property) && property.GetMethod?.IsPublic == true
                ? property.GetValue(component)
                : null;
        }

        /// <summary>
        /// Writes only through a public setter; returns whether the value was written.
        /// </summary>
        public bool SetValue(object component, object value, string propertyName)
        {
            if (!this.TryGetValue(propertyName, out var property) || property.SetMethod?.IsPublic != true)
            {
                return false;
            }

            property.SetValue(component, value);
            return true;
        }
    }
}
