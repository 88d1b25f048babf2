/*
 * Keeps the app's signing settings in device preferences through Xamarin.Essentials, with every
 * property static so the values are shared across the process. Plain values are stored as they
 * are. The certification center and the hardware key are stored as JSON text and are parsed again
 * on every read, so each read returns a new object. NeedResetSettings lives only in memory and
 * starts as true. The certification center and offline mode setters set it to true again, which
 * lets callers see that those settings changed.
 */
using EUSignStandardCommon.Model;
using Newtonsoft.Json;
using System.Linq;
using Xamarin.Essentials;

namespace EUSignStandardCommon.Helpers
{
    public class EUSettings
    {
        private const string _kccKey = "KEY_CERTIFICATION_CENTER";
        private const string _keyNameKey = "KEY_PRIVATE_KEY_NAME";
        private const string _useHardwareKeyKey = "KEY_USE_HARDWARE_KEY";
        private const string _hardwareKeyKey = "KEY_HARDWARE_KEY";
        private const string _offlineModeKey = "KEY_EDS_OFFLINE";
        private const string _usePopupPageKey = "KEY_USE_POPUP_PAGE";

        public static KCC CertificationCenter
        {
            get
            {
                // A null, empty or whitespace-only stored value falls back to the first entry of
                // SignatureManager.GetKCCs(), or null if that list is empty. The fallback is not
                // saved, so it is worked out again on each read.
                string value = Preferences.Get(_kccKey, null);

                if (!string.IsNullOrWhiteSpace(value))
                {
                    return JsonConvert.DeserializeObject<KCC>(value);
                }
                else
                {
                    return SignatureManager.GetKCCs().FirstOrDefault();
                }
            }
            set
            {
                // Setting null stores the JSON text "null". That is not blank, so it reads back as
                // null and does not use the fallback.
                Preferences.Set(_kccKey, JsonConvert.SerializeObject(value));
                NeedResetSettings = true;
            }
        }

        public static string PrivateKeyName
        {
            get
            {
                // Blank values and missing values both read back as null, so callers only need to
                // check for null.
                string value = Preferences.Get(_keyNameKey, null);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
                else
                {
                    return null;
                }
            }
            set => Preferences.Set(_keyNameKey, value);
        }

        public static bool UseHardwareKey
        {
            get => Preferences.Get(_useHardwareKeyKey, false);
            set => Preferences.Set(_useHardwareKeyKey, value);
        }

        public static HardwareKey HardwareKey
        {
            get
            {
                // Missing or blank means no hardware key has been chosen, and the getter returns
                // null.
                string value = Preferences.Get(_hardwareKeyKey, null);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return JsonConvert.DeserializeObject<HardwareKey>(value);
                }
                else
                {
                    return null;
                }
            }
            set => Preferences.Set(_hardwareKeyKey, JsonConvert.SerializeObject(value));
        }

        public static bool IsOfflineMode
        {
            get => Preferences.Get(_offlineModeKey, false);
            set
            {
                Preferences.Set(_offlineModeKey, value);
                NeedResetSettings = true;
            }
        }

        public static bool UsePopupPage
        {
            get => Preferences.Get(_usePopupPageKey, true);
            set => Preferences.Set(_usePopupPageKey, value);
        }

        /// <summary>
        /// This flag is not persisted, so it is true again after every restart.
        /// </summary>
        public static bool NeedResetSettings { get; set; } = true;
    }
}
