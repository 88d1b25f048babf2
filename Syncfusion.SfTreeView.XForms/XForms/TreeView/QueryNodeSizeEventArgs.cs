using System;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.QueryNodeSize" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class QueryNodeSizeEventArgs : EventArgs
    {
        /// <summary>
        /// Set internally before the event is raised; GetActualNodeHeight depends on it.
        /// </summary>
        internal ITreeItemView TreeNodeInfo { get; set; }

        /// <summary>
        /// Gets the current <see cref="TreeViewNode" />.
        /// </summary>
        public Syncfusion.TreeView.Engine.TreeViewNode Node { get; internal set; }

        /// <summary>
        /// For a getting actual node height.
        /// </summary>
        public double GetActualNodeHeight()
        {
             // Measures the item view's height, so a handler can start from the measured size
             // before setting Height; this throws if TreeNodeInfo was not assigned.
             return this.TreeNodeInfo.CalculateHeight();
        }

        /// <summary>
        /// Gets or sets the height of the treeView node.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="SolnoDor.QueryNodeSize" /> event was handled.
        /// </summary>
        public bool Handled { get; set; }
    }
}
