// Stand-in for the interface of the same name in Syncfusion's Syncfusion.Core.XForms package.
using Xamarin.Forms;

namespace Syncfusion.XForms.Themes
{
    public interface IParentThemeElement
    {
        ResourceDictionary GetThemeDictionary();
    }
}
