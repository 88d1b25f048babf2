using System;
using Syncfusion.TreeView.Engine;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.ItemTapped" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ItemTappedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the current <see cref="TreeViewNode"/>.
        /// </summary>
        public TreeViewNode Node { get; internal set; }

        /// <summary>
        /// Gets the value of the tapped point position.
        /// </summary>
        public Point Position { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether the tapped event was handled.
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Gives data about the <see cref="SolnoDor.ItemDoubleTapped" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ItemDoubleTappedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the current <see cref="TreeViewNode" />.
        /// </summary>
        public TreeViewNode Node { get; internal set; }

        /// <summary>
        /// Gets the value of the tapped point position.
        /// </summary>
        public Point Position { get; internal set; }

        /// <summary>
        ///  Gets or sets a value indicating whether the double tapped event was handled.
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Gives data about the <see cref="SolnoDor.ItemHolding" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ItemHoldingEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the current <see cref="TreeViewNode" />.
        /// </summary>
        public TreeViewNode Node { get; internal set; }

        /// <summary>
        /// Gets the value of the tapped point position.
        /// </summary>
        public Point Position { get; internal set; }

        /// <summary>
        ///  Gets or sets a value indicating whether the holding event was handled.
        /// </summary>
        public bool Handled { get; set; }
    }
}
