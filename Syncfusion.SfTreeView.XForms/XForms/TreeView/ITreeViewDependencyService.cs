namespace Syncfusion.XForms.TreeView
{
    using System.Collections.ObjectModel;

    using Syncfusion.TreeView.Engine;
    using Xamarin.Forms.Internals;

    /// <summary>
    /// Common interface for performing certain activities in native view instead of Xamarin view.
    /// </summary>
    [Preserve(AllMembers = true)]
    internal interface ITreeViewDependencyService
    {
        /// <summary>
        /// Refreshes the native tree view.
        /// </summary>
        void RefreshView(object nativetreeview); 

        /// <summary>
        /// Used to expand all nodes.
        /// </summary>
        void ExpandAll(object nativetreeview);

        /// <summary>
        /// Used to collapse all nodes.
        /// </summary>
        void CollapseAll(object nativetreeview);

        /// <summary>
        /// Used to expand the node.
        /// </summary>
        /// <param name="item">TreeViewNode.</param>
        void ExpandNode(object nativetreeview, TreeViewNode item);

        /// <summary>
        /// Used to collapse the node.
        /// </summary>
        /// <param name="item">TreeViewNode.</param>
        void CollapseNode(object nativetreeview, TreeViewNode item);

        /// <summary>
        /// Used to collapse all nodes till the level.
        /// </summary>
        /// <param name="level">Level of the node to be collapsed.</param>
        void CollapseNodes(object nativetreeview, int level);

        /// <summary>
        /// Used to expand all nodes till the level.
        /// </summary>
        /// <param name="level">Level of the node to be expanded.</param>
        void ExpandNodes(object nativetreeview, int level);

        /// <summary>
        /// Used to bring the particular node into view.
        /// </summary>
        /// <param name="item">TreeViewNode</param>
        /// <param name="disableAnimation">Sets whether to disable scrolling animation.</param>
        /// <param name="canExpand">Expands the to node while bringing to view.</param>
        /// <param name="scrollToPosition">Determines whether to bring to start, end or current position.</param>
        void BringIntoView(object nativetreeview, TreeViewNode item, bool disableAnimation, bool canExpand, ScrollToPosition scrollToPosition = ScrollToPosition.Start);

        /// <summary>
        /// Used to bring the particular node into view.
        /// </summary>
        /// <param name="dataObject">Item object.</param>
        /// <param name="disableAnimation">Sets whether to disable scrolling animation.</param>
        /// <param name="canExpand">Expands the to node while bringing to view.</param>
        /// <param name="scrollToPosition">Determines whether to bring to start, end or current position.</param>
        void BringIntoView(object nativetreeview, object dataObject, bool disableAnimation, bool canExpand, ScrollToPosition scrollToPosition = ScrollToPosition.Start);

        /// <summary>
        /// Used to refresh nodes already created in TreeView
        /// </summary>
        /// <param name="dataObject">Data object whose associated nodes to be refreshed</param>
        void ResetTreeViewItems(object nativetreeview, object dataObject=null);

        /// <summary>
        /// To get checked nodes 
        /// </summary>
        ObservableCollection<TreeViewNode> GetCheckedNodes(object nativetreeview);
    }
}
