/*
 * Public enum of three check-box modes, members preserved against linker trimming.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.TreeView.Engine
{
    [Preserve(AllMembers = true)]
    public enum CheckBoxMode
    {
        None,
        Individual,
        Recursive
    }
}
