/*
 * Looks up localized strings from the app's resource file, using a culture fetched once from the
 * platform ILocalize service.
 */
using System.Reflection;
using System.Resources;
using Xamarin.Forms;

namespace Garnebex.Helpers.Localization
{
    public class Localize
    {
        /// <summary>
        /// Set once, on the first use of the class, so later changes to the device culture are not
        /// seen here.
        /// </summary>
        static readonly System.Globalization.CultureInfo ci;

        static Localize()
        {
            ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        }

        public static string GetString(string key, string comment)
        {
            var resourceManager = new ResourceManager("Garnebex.Resources.GarnebexResources", typeof(Localize).GetTypeInfo().Assembly);
            // Uses the culture captured at startup rather than the thread's culture; an unknown
            // key gives ResourceManager's null result.
            return resourceManager.GetString(key, ci);
        }
    }
}
