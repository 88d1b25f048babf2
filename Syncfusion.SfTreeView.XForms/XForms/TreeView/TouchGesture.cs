/*
 * Public enum of three gestures, with Tap being zero and the default.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum TouchGesture
    {
        Tap,
        DoubleTap,
        Hold
    }
}
