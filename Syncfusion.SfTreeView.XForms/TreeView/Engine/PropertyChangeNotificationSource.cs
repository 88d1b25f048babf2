/*
 * Internal enum telling whether a property change came from the node or its content.
 */
namespace Syncfusion.TreeView.Engine
{
    internal enum PropertyChangeNotificationSource
    {
        Node,
        Content
    }
}
