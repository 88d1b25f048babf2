/*
 * Internal enum listing three refresh modes, with default member values 0, 1 and 2.
 */
namespace Syncfusion.TreeView.Engine
{
    internal enum TreeViewRefreshMode
    {
        None,
        DeferRefresh,
        NodeRefresh
    }
}
