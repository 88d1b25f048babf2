using System;
using System.Collections.Generic;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.SelectionChanging" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ItemSelectionChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Gets the list of <see cref="TreeViewNode.Content" /> which added to the selection.
        /// </summary>
        public IList<object> AddedItems { get; internal set; }

        /// <summary>
        /// Gets the list of <see cref="TreeViewNode.Content" /> which removed the selection.
        /// </summary>
        public IList<object> RemovedItems { get; internal set; }
    }

    /// <summary>
    /// Gives data about the <see cref="SolnoDor.SelectionChanged" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ItemSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the list of <see cref="TreeViewNode.Content" /> which added to the selection.
        /// </summary>
        public IList<object> AddedItems { get; internal set; }

        /// <summary>
        /// Gets the list of <see cref="TreeViewNode.Content" /> which removed the selection.
        /// </summary>
        public IList<object> RemovedItems { get; internal set; }
    }
}
