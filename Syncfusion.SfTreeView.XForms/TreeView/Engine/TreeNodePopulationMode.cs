/*
 * Public two-value enum, Instant or OnDemand, members preserved against linker trimming.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.TreeView.Engine
{
    [Preserve(AllMembers = true)]
    public enum TreeNodePopulationMode
    {
        Instant,
        OnDemand
    }
}
