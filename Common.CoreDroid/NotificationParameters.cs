using System;

namespace Common.CoreDroid
{
    /// <summary>
    /// How a push message is shown as an Android notification: its title, the activity it opens and
    /// whether it vibrates and blinks the light.
    /// </summary>
    public class NotificationParameters
    {
        public string Title { get; set; }
        public Type ActivityType { get; set; }
        public bool Vibrate { get; set; }
        public bool MakeLight { get; set; }
    }
}
