using System;
using Syncfusion.TreeView.Engine;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.NodeExpanded"/> and <see cref="SolnoDor.NodeCollapsed" />
    /// </summary>
    [Preserve(AllMembers = true)]
    public class NodeExpandedCollapsedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the current <see cref="TreeViewNode" />.
        /// </summary>
        public TreeViewNode Node { get; internal set; }
    }
}
