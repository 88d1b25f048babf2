using System;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.NodeChecked" />
    /// </summary>
    [Preserve(AllMembers = true)]
    public class NodeCheckedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the current <see cref="Syncfusion.TreeView.Engine.TreeViewNode" />.
        /// </summary>
        public Syncfusion.TreeView.Engine.TreeViewNode Node { get; internal set; }
    }
}
