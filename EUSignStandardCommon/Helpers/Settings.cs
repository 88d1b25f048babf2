using Xamarin.Essentials;

namespace EUSignStandardCommon.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Changing this key orphans any value saved under the old one.
        /// </summary>
        private const string SettingsKey = "settings_key";

        public static string GeneralSettings
        {
            // Returns an empty string when nothing was saved.
            get => Preferences.Get(SettingsKey, SettingsDefault);
            set => Preferences.Set(SettingsKey, value);
        }

        /// <summary>
        /// Static field initialization runs before the getter can first be used, so the default is
        /// never null.
        /// </summary>
        static readonly string SettingsDefault = string.Empty;

    }
}
