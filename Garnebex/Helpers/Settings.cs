/*
 * Typed wrappers over Xamarin.Essentials Preferences for app options. Each property reads and
 * writes one key and gives a default when nothing is stored yet: notifications on, culture "ru",
 * filter All, sort Alphabet, and photos needing an update. Because that last default is true, the
 * first UsersHelper.Init after install wipes the photo cache. Setting Culture also switches the
 * generated resources' culture right away.
 */
using System.Globalization;
using Garnebex.ViewModel;
using Xamarin.Essentials;

namespace Garnebex.Helpers
{
    public class Settings : Common.CoreStandard.Helpers.Settings
    {
        static readonly string _filterKey = "filter";
        static readonly string _sortKey = "sort";

        const string _signalAboutNotificationsKey = "SIGNALABOUTNOTIFICATIONS";
        const string _cultureKey = "CULTURE";
        const string _needUpdatePhotosKey = "NEED_UPDATE_PHOTOS";

        public static bool SignalAboutNotifications
        {
            set { Preferences.Set(_signalAboutNotificationsKey, value); }
            get { return Preferences.Get(_signalAboutNotificationsKey, true); }
        }

        public static string Culture
        {
            get
            {
                return Preferences.Get(_cultureKey, "ru");
            }
            set
            {
                // Applied before saving, so an invalid culture name throws and nothing is stored.
                Properties.Resources.Culture = new CultureInfo(value);
                Preferences.Set(_cultureKey, value);
            }
        }

        public static string Filter
        {
            // Stored as the enum member's name, for example "All", so readers must parse it back.
            get { return Preferences.Get(_filterKey, PersonsPageViewModel.FilterItem.All.ToString()); }
            set { Preferences.Set(_filterKey, value); }
        }
        public static string Sort
        {
            get { return Preferences.Get(_sortKey, PersonsPageViewModel.SortItem.Alphabet.ToString()); }
            set { Preferences.Set(_sortKey, value); }
        }

        public static bool NeedUpdatePhotos
        {
            set { Preferences.Set(_needUpdatePhotosKey, value); }
            // UsersHelper.Init reads this and sets it to false once the refresh is done.
            get { return Preferences.Get(_needUpdatePhotosKey, true); }
        }
    }
}
