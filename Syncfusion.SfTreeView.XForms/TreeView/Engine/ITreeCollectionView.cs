/*
 * Internal contract for a tree collection view: settable configuration (auto-expand, population,
 * subscription and check-box modes, child property name, items source, hierarchy descriptors,
 * load-on-demand command) plus callbacks that receive node property, child-collection and
 * child-items-source changes and raise the node-checked event.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

namespace Syncfusion.TreeView.Engine
{
    internal interface ITreeCollectionView
    {
        AutoExpandMode AutoExpandMode{get;set;}
        TreeNodePopulationMode NodePopulationMode{get;set;}
        NotificationSubscriptionMode NotificationSubscriptionMode { get; set; }
        string ChildPropertyName { get; set; }
        void ExpandNode(TreeViewNode treeNode);
        void Node_PropertyChanged(TreeViewNode node, PropertyChangeNotificationSource notificationSource, System.ComponentModel.PropertyChangedEventArgs e);
        void Node_CollectionChanged(TreeViewNode node, int count, System.Collections.Specialized.NotifyCollectionChangedEventArgs e);
        /// <summary>
        /// Receives both the old and the new child node counts alongside the change arguments.
        /// </summary>
        void ChildItemsSourceChanged(TreeViewNode node, int oldChildNodesCount, int newChildNodescount, PropertyChangedEventArgs e);
        HierarchyPropertyDescriptors HierarchyPropertyDescriptors { get; set; }
        CheckBoxMode CheckBoxMode { get; set; }
        ICommand LoadOnDemandCommand { get; set; }
        object ItemsSource { get; set; }
        void RaiseNodeCheckedEvent(TreeViewNode treeNode);
    }
}
