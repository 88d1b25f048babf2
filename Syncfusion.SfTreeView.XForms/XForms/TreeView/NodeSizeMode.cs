/*
 * Public two-value enum, None by default, carrying no Preserve attribute.
 */
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    public enum NodeSizeMode
    {
          None,
          Dynamic
    }
}
