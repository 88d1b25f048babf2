using Syncfusion.TreeView.Engine;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.NodeExpanding"/> and <see cref="SolnoDor.NodeCollapsing" />
    /// </summary>
    [Preserve(AllMembers = true)]
    public class NodeExpandingCollapsingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Gets the current <see cref="TreeViewNode" />.
        /// </summary>
        public TreeViewNode Node { get; internal set; }
    }
}
