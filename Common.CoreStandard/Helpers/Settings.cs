using System;
using Xamarin.Essentials;

namespace Common.CoreStandard.Helpers
{
    /// <summary>
    /// The library's settings, kept in Preferences. Apps derive from it to add their own.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The web-service address; ApplicationBase.Current.DefaultUrl until one is set.
        /// </summary>
        public static string ServiceUrl
        {
            get
            {
                var url = Preferences.Get("SERVICE_URL", (string)null);
                return string.IsNullOrEmpty(url) ? ApplicationBase.Current?.DefaultUrl : url;
            }
            set { setString("SERVICE_URL", value); }
        }

        public static string Session { get => Preferences.Get("SESSION", (string)null); set => setString("SESSION", value); }
        public static string UserId { get => Preferences.Get("USERID", (string)null); set => setString("USERID", value); }
        public static string UserName { get => Preferences.Get("USERNAME", (string)null); set => setString("USERNAME", value); }

        /// <summary>
        /// True once signed in during this run: ApplicationBase clears it at start, so each run
        /// signs in again (quietly, with what is stored).
        /// </summary>
        public static bool IsAutenticated { get => Preferences.Get("ISAUTENTICATED", false); set => Preferences.Set("ISAUTENTICATED", value); }
        public static bool RememberMe { get => Preferences.Get("REMEMBERME", false); set => Preferences.Set("REMEMBERME", value); }

        /// <summary>
        /// Turns on the library's own log of web-service requests.
        /// </summary>
        public static bool IsLoggingEnabled { get => Preferences.Get("ISLOGGINGENABLED", false); set => Preferences.Set("ISLOGGINGENABLED", value); }

        static void setString(string key, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Preferences.Remove(key);
            }
            else
            {
                Preferences.Set(key, value);
            }
        }
    }

    public static class ContentFileExtensions
    {
        /// <summary>
        /// The URL of a content file (a photo) on the web service: "content/&lt;name&gt;" beside
        /// the service address.
        /// </summary>
        public static string GetContentFileUrl(this string fileName)
        {
            return new Uri(new Uri(Settings.ServiceUrl), "content/" + Uri.EscapeDataString(fileName)).AbsoluteUri;
        }
    }
}
