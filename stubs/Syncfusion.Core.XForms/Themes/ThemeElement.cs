// Stand-in for ThemeElement in Syncfusion's Syncfusion.Core.XForms package.
using Xamarin.Forms;

namespace Syncfusion.XForms.Themes
{
    public static class ThemeElement
    {
        /// <summary>
        /// Merges the element's theme dictionary into its resources once; the key records that it
        /// has been merged.
        /// </summary>
        public static void InitializeThemeResources(VisualElement element, string key)
        {
            if (!(element is IParentThemeElement parent) || element.Resources.ContainsKey(key))
            {
                return;
            }

            var dictionary = parent.GetThemeDictionary();
            element.Resources.MergedDictionaries.Add(dictionary);
            element.Resources.Add(key, dictionary);
        }
    }
}
