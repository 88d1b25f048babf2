/*
 * Application class that sets the notification sender id when constructed and fills in
 * notification parameters, titling them with the app name and opening MainActivity.
 */
using System;

using Android.App;
using Android.Runtime;

using Common.CoreDroid;
using Common.CoreStandard.Interfaces;

namespace Garnebex.Droid
{
    [Application(UsesCleartextTraffic = true)]
    public class MainApplication : MainApplicationBase
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
            : base(handle, transer)
        {
            MainApplicationBase.NotificationSenderId = "YOUR_NOTIFICATION_SENDER_ID";
        }

        public override NotificationParameters GetNotificationParameters(NotificationPayload notificationPayload)
        {
            var parameters = base.GetNotificationParameters(notificationPayload);
            parameters.Title = GetString(Resource.String.app_name);
            parameters.ActivityType = typeof(MainActivity);

            // When this setting is on, only the title and activity change from the base
            // parameters; otherwise vibration is forced on and the light off.
            if (Garnebex.Helpers.Settings.SignalAboutNotifications)
            {
                return parameters;
            }

            parameters.Vibrate = true;
            parameters.MakeLight = false;
            return parameters;
        }
    }
}
