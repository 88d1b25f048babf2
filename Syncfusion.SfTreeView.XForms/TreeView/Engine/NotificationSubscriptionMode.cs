/*
 * Flags enum whose values 1, 2 and 4 use separate bits, so they combine with bitwise OR.
 */
using System;
using Xamarin.Forms.Internals;

namespace Syncfusion.TreeView.Engine
{
    [Flags]
    [Preserve(AllMembers = true)]
    public enum NotificationSubscriptionMode
    {
        None = 1,
        CollectionChange = 2,
        PropertyChange = 4
    }
}
