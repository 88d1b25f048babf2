using System.Collections.Generic;

namespace Common.CoreStandard.Interfaces
{
    /// <summary>
    /// What a push notification carries: the text shown to the user and its data fields.
    /// </summary>
    public class NotificationPayload
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public IDictionary<string, string> Data { get; set; }
    }
}
