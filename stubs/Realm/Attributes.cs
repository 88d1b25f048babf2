// Stand-in for Realm's model base class and attributes (Realm .NET package).
using System;

namespace Realms
{
    /// <summary>
    /// Base of stored classes. Stored are the public auto-properties with a getter and a setter.
    /// </summary>
    public abstract class RealmObject
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}

namespace Realms.Weaving
{
    /// <summary>
    /// Keeps members from being stripped by a linker; nothing to do here.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
    }
}
