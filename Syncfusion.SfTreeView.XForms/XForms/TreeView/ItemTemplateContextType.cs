/*
 * Public two-value enum; Node is zero and the default, members preserved.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum ItemTemplateContextType
    {
        Node,
        Item
    }
}
