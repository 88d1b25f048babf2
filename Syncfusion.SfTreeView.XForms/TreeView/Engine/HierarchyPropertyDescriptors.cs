namespace Syncfusion.TreeView.Engine
{
    /// <summary>
    /// Held by the tree view for describing how its items' hierarchy is read; nothing reads it yet.
    /// </summary>
    public class HierarchyPropertyDescriptors
    {
    }
}
