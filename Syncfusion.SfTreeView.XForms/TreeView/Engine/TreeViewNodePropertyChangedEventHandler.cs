/*
 * Internal delegate whose signature matches ITreeCollectionView.Node_PropertyChanged, so that
 * method can be its target.
 */
using System.ComponentModel;

namespace Syncfusion.TreeView.Engine
{
    internal delegate void TreeViewNodePropertyChangedEventHandler(TreeViewNode treeViewNode, PropertyChangeNotificationSource notificationSource, PropertyChangedEventArgs e);
}
