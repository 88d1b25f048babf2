/*
 * Internal delegate whose signature matches ITreeCollectionView.Node_CollectionChanged, so that
 * method can be its target.
 */
using System.Collections.Specialized;

namespace Syncfusion.TreeView.Engine
{
    internal delegate void TreeViewNodeChildNodesCollectionChangedEventHandler(TreeViewNode treeViewNode, int count, NotifyCollectionChangedEventArgs e);
}
