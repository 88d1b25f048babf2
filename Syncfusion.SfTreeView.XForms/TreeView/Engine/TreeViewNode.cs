using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Syncfusion.TreeView.Engine
{
    /// <summary>
    /// Defines an individual item in SolnoDor.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class TreeViewNode : INotifyPropertyChanged, IDisposable
    {
        #region Fields

        /// <summary>
        /// Only written by the constructor and the internal Level setter; the Level getter ignores
        /// it and counts parents, but max-level recalculation reads this stored value.
        /// </summary>
        private int level;

        private int maxLevel;

        /// <summary>
        /// Rows this node occupies when laid out: 1 for the node itself plus every visible
        /// descendant, so a leaf or collapsed node holds 1.
        /// </summary>
        private int yAmountCache = 1;

        private bool isExpanded;

        private object content;


        private bool hasChildNodes;

        private bool showExpanderAnimation;

        internal IEnumerable childItemSource;

        internal bool isDirty;

        internal bool isChildNodeAvailabilityChecked;

        internal bool isVisibleChildNodeAvailabilityChecked;

        /// <summary>
        /// Defines the isChecked
        /// </summary>
        private bool? isChecked = false;

        internal bool shouldUpdateChildNodes;


        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeViewNode"/> class.
        /// </summary>
        public TreeViewNode()
        {
            // Passing this node lets the collection know its owner.
            this.ChildNodes = new TreeViewNodeCollection(this);
            // Starts dirty so the first GetYAmountCache or GetMaxLevel call computes real values
            // instead of returning the defaults.
            this.isDirty = true;
        }

        #endregion Constructor

        #region Custom event

        /// <summary>
        /// Defines the PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The RaisedOnPropertyChanged
        /// </summary> 
        /// <param name="propertyName">The propertyName<see cref="string"/></param>
        public void RaisedOnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion Custom event

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether [show expander animation].
        /// </summary>
        /// <value><c>true</c> if [show expander animation]; otherwise, <c>false</c>.</value>
        public bool ShowExpanderAnimation
        {
            get => this.showExpanderAnimation;

            set
            {
                if (this.showExpanderAnimation != value)
                {
                    this.showExpanderAnimation = value;
                    this.RaisedOnPropertyChanged("ShowExpanderAnimation");
                    // Every public setter raises PropertyChanged on the node itself and then
                    // bubbles the same name to the top node, where the tree-wide listener is
                    // attached.
                    this.NotifyPropertyChangeToRootNode("ShowExpanderAnimation");
                }
            }
        }

        /// <summary>
        /// Gets the Level.
        /// </summary>
        /// <value>The level.</value>
        public int Level
        {
            get
            {
                if (this.ParentNode != null)
                {
                    // Depth is derived from the parent chain on every read: a root is 0 and its
                    // grandchild is 2. This walks every ancestor each time.
                    return this.ParentNode.Level + 1;
                }

                return 0;
            }

            internal set
            {
                this.level = value;
                this.RaisedOnPropertyChanged("Level");
                this.NotifyPropertyChangeToRootNode("Level");
            }
        }


        /// <summary>
        /// Gets the Visible Nodes Count.
        /// </summary>
        /// <value>The count of visible Nodes.</value>
        public int VisibleNodesCount
        {
            // Excludes the node's own row, e.g. an expanded node with 3 leaf children has a cache
            // of 4 and reports 3. A dirty cache is recomputed first.
            get { return this.GetYAmountCache() - 1; }
        }

        internal IEnumerable ChildItemSource
        {
            get => this.childItemSource;

            set
            {
                this.childItemSource = value;
                this.NotifyPropertyChangeToRootNode("ChildItemSource");
            }
        }

        /// <summary>
        /// Gets and Sets ChildNodes.
        /// </summary>
        /// <value>The child nodes.</value>
        public TreeViewNodeCollection ChildNodes
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the ParentNode.
        /// </summary>
        /// <value>The ParentNode.</value>
        public TreeViewNode ParentNode
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets and Sets IsExpanded.
        /// </summary>
        /// <value><c>true</c> if expanded; otherwise, <c>false</c>.</value>
        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }

            set
            {
                if (this.isExpanded != value)
                {
                    this.isExpanded = value;
                    // Runs before the notifications so handlers that read row counts see every
                    // ancestor marked dirty and get recomputed values.
                    this.SetDirtyOnExpandOrCollapse();
                    this.RaisedOnPropertyChanged("IsExpanded");
                    this.NotifyPropertyChangeToRootNode("IsExpanded");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of Indicates whether a data item is checked or not.
        /// </summary>
        /// <value>The is checked.</value>
        public bool? IsChecked
        {
            get => this.isChecked;

            set
            {
                if (this.isChecked != value)
                {
                    // Marks that the change came through the public setter, so the flag can later
                    // be used to push the new state down to children; SetIsChecked lets the caller
                    // choose instead.
                    this.shouldUpdateChildNodes = true;
                    this.isChecked = value;
                    this.RaisedOnPropertyChanged("IsChecked");
                    this.NotifyPropertyChangeToRootNode("IsChecked");
                }
            }
        }

        /// <summary>
        /// Gets and Sets Content.
        /// </summary>
        /// <value>The content.</value>
        public object Content
        {
            get
            {
                return this.content;
            }

            set
            {
                if (this.content != value)
                {
                    this.content = value;
                    this.RaisedOnPropertyChanged("Content");
                    this.NotifyPropertyChangeToRootNode("Content");
                }
            }
        }

        /// <summary>
        /// Gets and Sets HasChildNodes.
        /// </summary>
        /// <value><c>true</c> if this instance has child nodes; otherwise, <c>false</c>.</value>
        public bool HasChildNodes
        {
            get
            {
                return this.hasChildNodes;
            }

            set
            {
                // No equality check, so every assignment raises both notifications even when the
                // value is unchanged.
                this.hasChildNodes = value;
                this.RaisedOnPropertyChanged("HasChildNodes");
                this.NotifyPropertyChangeToRootNode("HasChildNodes");
            }
        }
        #endregion Public Properties

        #region Internal Methods

        /// <summary>
        /// Set Dirty
        /// </summary>
        public void SetDirty()
        {
            if (!this.isDirty)
            {
                this.isDirty = true;
            }
        }

        /// <summary>
        /// Get YAmountCache.
        /// </summary>
        /// <returns>The YAmountCache.<see cref="int"/></returns>
        internal virtual int GetYAmountCache()
        {
            // Both caches are refreshed together and the dirty flag cleared once; clearing it
            // after only one recalculation would leave the other stale.
            if (this.isDirty)
            {
                this.RecalculateYAmount();
                this.RecalculateMaxLevel();
                this.isDirty = false;
            }

            return this.yAmountCache;
        }

        /// <summary>
        /// Populate child nodes.
        /// </summary>
        /// <param name="childItems">The Child Items.</param>
        public void PopulateChildNodes(IEnumerable childItems)
        {
            this.ChildItemSource = childItems;
        }

        /// <summary>
        /// Notify a property change of this node to the root node.
        /// </summary>
        /// <param name="propertyName">The property name changed in this node</param>
        internal void NotifyPropertyChangeToRootNode(string propertyName)
        {
            this.NotifyPropertyChangedToRootNode(this, propertyName, PropertyChangeNotificationSource.Node);
        }

        #endregion

        #region Internal Members

        /// <summary>
        /// Defines the TreeViewNodePropertyChanged.
        /// </summary>
        internal event TreeViewNodePropertyChangedEventHandler TreeViewNodePropertyChanged;

        /// <summary>
        /// Defines the TreeViewNodeChildNodesCollectionChanged.
        /// </summary>
        internal event TreeViewNodeChildNodesCollectionChangedEventHandler TreeViewNodeChildNodesCollectionChanged;

        /// <summary>
        /// Notify Collection change to Root Node.
        /// </summary>
        /// <param name="node">The node<see cref="TreeViewNode"/></param>
        /// <param name="count">The count<see cref="int"/></param>
        /// <param name="args">The args<see cref="NotifyCollectionChangedEventArgs"/></param>
        internal void NotifyCollectionChangedToRootNode(TreeViewNode node, int count, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // Walks up recursively to the top node; only a node with no parent raises the event,
            // passing the node where the change started.
            if (this.ParentNode != null)
            {
                this.ParentNode.NotifyCollectionChangedToRootNode(node, count, args);
            }
            else
            {
                if (this.TreeViewNodeChildNodesCollectionChanged != null)
                {
                    this.TreeViewNodeChildNodesCollectionChanged(node, count, args);
                }
            }
        }

        /// <summary>
        /// Notify Changes to root node
        /// </summary>
        /// <param name="node">the current node to node changes</param>
        /// <param name="propertyName">The property name changed in current node</param>
        internal void NotifyPropertyChangedToRootNode(TreeViewNode node, string propertyName, PropertyChangeNotificationSource notificationSource = PropertyChangeNotificationSource.Node)
        {
            // Same upward walk as for collection changes: intermediate nodes never raise
            // TreeViewNodePropertyChanged, only the node with no parent does.
            if (this.ParentNode != null)
            {
                this.ParentNode.NotifyPropertyChangedToRootNode(node, propertyName, notificationSource);
            }
            else
            {
                if (this.TreeViewNodePropertyChanged != null)
                {
                    this.TreeViewNodePropertyChanged(node, notificationSource, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// Mirror of GetYAmountCache with the two recalculations in the opposite order; either path
        /// leaves both caches current.
        /// </summary>
        internal int GetMaxLevel()
        {
            if (this.isDirty)
            {
                this.RecalculateMaxLevel();
                this.RecalculateYAmount();
                this.isDirty = false;
            }

            return this.maxLevel;
        }

        #endregion Internal Members

        #region Constructor

        internal TreeViewNode(object content, int level, bool isExpanded, TreeViewNode parentNode)
        {
            this.Content = content;
            this.ChildNodes = new TreeViewNodeCollection(this);
            this.ParentNode = parentNode;
            // Writes the field directly so construction neither marks ancestors dirty nor raises
            // IsExpanded notifications.
            this.isExpanded = isExpanded;
            this.isDirty = true;
            // Goes through the internal setter, so PropertyChanged and a bubbled Level
            // notification fire while ParentNode is already set.
            this.Level = level;
            this.maxLevel = level;
        }
        #endregion Constructor

        #region Internal Methods

        /// <summary>
        /// Recalculate max level.
        /// </summary>
        internal void RecalculateMaxLevel()
        {
            int calculatedResult = 1;
            this.RecalculateMaxLevel(this, ref calculatedResult);
            this.maxLevel = calculatedResult;
        }

        /// <summary>
        /// Set dirty on expand or collapse.
        /// </summary>
        internal void SetDirtyOnExpandOrCollapse()
        {
            // Marks this node and every ancestor dirty, because each ancestor's row count and max
            // level include this subtree.
            TreeViewNode tempNode = this;

            while (tempNode != null)
            {
                tempNode.SetDirty();
                tempNode = tempNode.ParentNode;
            }
        }

        /// <summary>
        /// Set the value of Indicates whether a data item is checked or not.
        /// </summary>
        /// <param name="value">The value<see cref="bool?"/>.</param>
        /// <param name="canUpdateChildNodes">The canUpdateChildNodes<see cref="bool"/>.</param>
        internal void SetIsChecked(bool? value, bool canUpdateChildNodes = false)
        {
            // Unlike the IsChecked setter, this skips the equality check and raises only the local
            // PropertyChanged, so nothing is bubbled to the top node.
            this.shouldUpdateChildNodes = canUpdateChildNodes;
            this.isChecked = value;
            this.RaisedOnPropertyChanged("IsChecked");
        }

        internal bool SubscribeContentPropertyChange()
        {
            // Content that does not implement INotifyPropertyChanged is not subscribed and the
            // caller gets false.
            if (!(this.Content is INotifyPropertyChanged nodeContent))
            {
                return false;
            }

            nodeContent.PropertyChanged += this.Content_PropertyChanged;
            return true;
        }

        internal bool UnSubscribeContentPropertyChange()
        {
            if (!(this.Content is INotifyPropertyChanged nodeContent))
            {
                return false;
            }

            nodeContent.PropertyChanged -= this.Content_PropertyChanged;
            return true;
        }

        /// <summary>
        /// Counts the children plus each child's own visible rows as if this node were open,
        /// without changing its expanded state. Example: 2 children, one of them expanded with 3
        /// visible rows, gives 2 + 0 + 3 = 5.
        /// </summary>
        internal int GetYAmountCacheOfCollapsedNode()
        {
            int count = this.ChildNodes.Count;

            foreach (var node in this.ChildNodes)
            {
                count += node.VisibleNodesCount;
            }

            return count;
        }

        /// <summary>
        /// Recalculate y amount.
        /// </summary>
        private void RecalculateYAmount()
        {
            int calculatedResult = 1;
            this.RecalculateYAmount(this, ref calculatedResult);
            this.yAmountCache = calculatedResult;
        }

        private void RecalculateYAmount(TreeViewNode node, ref int rowCount)
        {
            if (node == null)
            {
                return;
            }

            if (node.IsExpanded)
            {
                // Each direct child adds one row; its visible descendants come from the child's
                // own cache minus its self row. Collapsed nodes add nothing and stay at 1.
                rowCount = rowCount + node.ChildNodes.Count();

                foreach (var child in node.ChildNodes)
                {
                    // Calling GetYAmountCache on each child recalculates only dirty subtrees, so
                    // clean branches reuse their cached value.
                    rowCount = rowCount + (child.GetYAmountCache() - 1);
                }
            }
        }


        /// <summary>
        /// Recalculate Max level.
        /// </summary>
        private void RecalculateMaxLevel(TreeViewNode node, ref int deepestLevel)
        {
            if (node == null)
            {
                return;
            }

            // Starts from the stored level field rather than the computed Level property, then
            // takes the deepest level found among expanded descendants.
            deepestLevel = node.level;

            if (node.IsExpanded)
            {
                foreach (var child in node.ChildNodes)
                {
                    // Only expanded nodes look at their children, so levels inside collapsed
                    // branches never raise the maximum.
                    int nodeLevel = child.GetMaxLevel();

                    if (nodeLevel > deepestLevel)
                    {
                        deepestLevel = nodeLevel;
                    }
                }
            }
        }

        private void Content_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Content changes reach the top node tagged with the Content source so listeners can
            // tell them apart from changes to the node's own properties.
            this.NotifyPropertyChangedToRootNode(this, e.PropertyName, PropertyChangeNotificationSource.Content);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Detaches from the content before releasing it, so content that outlives this node
            // stops calling back into it.
            if (this.Content != null)
            {
                this.UnSubscribeContentPropertyChange();
            }

            if (this.ChildNodes != null)
            {
                this.ChildNodes.Dispose();
            }

            // Cutting the parent link means later notifications from this node no longer reach the
            // old tree.
            this.ParentNode = null;
        }

        #endregion
    }
}
