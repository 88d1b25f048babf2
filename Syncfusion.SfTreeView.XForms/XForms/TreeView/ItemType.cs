/*
 * Public enum with a single member, Node, which is also its default.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum ItemType
    {
        Node
    }
}
