using System;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// Gives data about the <see cref="SolnoDor.Loaded" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class TreeViewLoadedEventArgs : EventArgs
    {
    }
}
