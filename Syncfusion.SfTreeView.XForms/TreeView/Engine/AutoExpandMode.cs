/*
 * Public enum of three auto-expand choices, with members kept from linker trimming.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.TreeView.Engine
{
    [Preserve(AllMembers = true)]
    public enum AutoExpandMode
    {
        None,
        RootNodesExpanded,
        AllNodesExpanded
    }
}
