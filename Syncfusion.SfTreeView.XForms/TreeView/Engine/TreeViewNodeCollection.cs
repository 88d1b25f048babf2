using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms.Internals;

namespace Syncfusion.TreeView.Engine
{
    /// <summary>
    /// The child nodes of one node (or, with a null owner, the root nodes of a tree view).
    /// </summary>
    [Preserve(AllMembers = true)]
    public class TreeViewNodeCollection : ObservableCollection<TreeViewNode>, IDisposable
    {
        private readonly TreeViewNode owner;

        public TreeViewNodeCollection(TreeViewNode owner)
        {
            this.owner = owner;
        }

        public void Dispose()
        {
            foreach (var node in this)
            {
                node.Dispose();
            }

            this.Items.Clear();
        }

        /// <summary>
        /// Nodes are attached and detached before the change is raised, so handlers see the tree as
        /// it now stands.
        /// </summary>
        protected override void InsertItem(int index, TreeViewNode item)
        {
            this.Attach(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, TreeViewNode item)
        {
            this.Detach(this[index]);
            this.Attach(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this.Detach(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var node in this)
            {
                this.Detach(node);
            }

            base.ClearItems();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            owner?.NotifyCollectionChangedToRootNode(owner, this.Count, e);
        }

        private void Attach(TreeViewNode node)
        {
            node.ParentNode = owner;
            node.SubscribeContentPropertyChange();
            StoreLevels(node);
            owner?.SetDirtyOnExpandOrCollapse();
        }

        private void Detach(TreeViewNode node)
        {
            node.UnSubscribeContentPropertyChange();
            node.ParentNode = null;
            StoreLevels(node);
            owner?.SetDirtyOnExpandOrCollapse();
        }

        /// <summary>
        /// Stores the new depth in the node and its descendants, because max-level recalculation
        /// reads the stored level, and marks them dirty so their max levels are recalculated.
        /// </summary>
        private static void StoreLevels(TreeViewNode node)
        {
            node.Level = node.Level;
            node.SetDirty();
            foreach (var child in node.ChildNodes)
            {
                StoreLevels(child);
            }
        }
    }
}
