/*
 * Public two-value enum; Start is zero and therefore the default value.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum ExpanderPosition
    {
        Start,
        End
    }
}
