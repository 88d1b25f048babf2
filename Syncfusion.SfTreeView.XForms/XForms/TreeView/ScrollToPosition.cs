/*
 * Public enum of four scroll targets; Start is zero and is the default in BringIntoView.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum ScrollToPosition
    {
        Start,
        MakeVisible,
        Center,
        End
    }
}
