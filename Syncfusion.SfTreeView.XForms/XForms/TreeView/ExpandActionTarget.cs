/*
 * Public two-value enum; Expander is zero, so it is the default value.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum ExpandActionTarget
    {
        Expander,
        Node
    }
}
