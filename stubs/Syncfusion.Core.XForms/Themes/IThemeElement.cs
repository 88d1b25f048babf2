// Stand-in for the interface of the same name in Syncfusion's Syncfusion.Core.XForms package.
namespace Syncfusion.XForms.Themes
{
    public interface IThemeElement
    {
        void OnControlThemeChanged(string oldTheme, string newTheme);

        void OnCommonThemeChanged(string oldTheme, string newTheme);
    }
}
