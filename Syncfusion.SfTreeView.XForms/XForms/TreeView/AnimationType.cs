/*
 * Internal enum of three animation kinds, defaulting to None, the zero value.
 */
namespace Syncfusion.XForms.TreeView
{
    internal enum AnimationType
    {
        None,
        FadeIn,
        Transform
    }
}
