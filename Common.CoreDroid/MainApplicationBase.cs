using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Common.CoreStandard;
using Common.CoreStandard.Interfaces;

namespace Common.CoreDroid
{
    /// <summary>
    /// The Android application of the company's apps: turns push messages into notifications and hands
    /// an opened notification's payload to the app.
    /// </summary>
    public class MainApplicationBase : Application
    {
        readonly List<Notification> _notifications = new List<Notification>();

        public MainApplicationBase(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static string NotificationSenderId { get; set; }

        /// <summary>
        /// The notifications shown and not yet opened, oldest first.
        /// </summary>
        public IReadOnlyList<Notification> Notifications => _notifications;

        /// <summary>
        /// Android's defaults: the payload's title, vibration and light on, no activity to open.
        /// </summary>
        public virtual NotificationParameters GetNotificationParameters(NotificationPayload notificationPayload)
        {
            return new NotificationParameters
            {
                Title = notificationPayload?.Title,
                Vibrate = true,
                MakeLight = true
            };
        }

        /// <summary>
        /// A push message arrived: when the app takes push notifications it is shown as a notification,
        /// else it is dropped (null).
        /// </summary>
        public Notification OnMessageReceived(NotificationPayload payload)
        {
            if (ApplicationBase.Current?.PushNotificationsEnabled != true)
            {
                return null;
            }
            var notification = new Notification(GetNotificationParameters(payload), payload);
            _notifications.Add(notification);
            return notification;
        }

        /// <summary>
        /// The user opened the notification: it goes away and its payload goes to the app.
        /// </summary>
        public void OpenNotification(Notification notification)
        {
            _notifications.Remove(notification);
            ApplicationBase.Current.HandleNotificationPayload(notification.Payload);
        }
    }

    public class Notification
    {
        public Notification(NotificationParameters parameters, NotificationPayload payload)
        {
            Parameters = parameters;
            Payload = payload;
        }

        public NotificationParameters Parameters { get; }
        public NotificationPayload Payload { get; }
    }
}
