/*
 * XAML markup extension that swaps a resource key for its translated text. Each instance asks the
 * platform ILocalize service for the culture when XAML creates it, then looks the key up when
 * ProvideValue runs. A null key yields an empty string, and a key with no entry is shown as is.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garnebex.Helpers.Localization
{
    /// <summary>
    /// ContentProperty lets XAML pass the key positionally instead of writing Text=.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        readonly CultureInfo ci;
        const string ResourceId = "Garnebex.Resources.GarnebexResources";

        public TranslateExtension()
        {
            ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        }

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";
            var resourceManager = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);

            var translation = resourceManager.GetString(Text, ci);

            if (translation == null)
            {
                translation = Text; // returns the key, which gets displayed to the user
            }
            return translation;
        }
    }
}
