namespace Common.CoreStandard.Interfaces
{
    /// <summary>
    /// What a push notification carries: the text shown to the user.
    /// </summary>
    public class NotificationPayload
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }
}
