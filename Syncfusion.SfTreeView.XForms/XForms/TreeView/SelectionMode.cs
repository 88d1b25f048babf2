/*
 * Public enum of five selection modes; Single is zero, so default, and None equals 4.
 */
using System;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.TreeView
{
    [Preserve(AllMembers = true)]
    public enum SelectionMode
    {
        Single,
        SingleDeselect,
        Multiple,
        Extended,
        None
    }
}
