namespace Common.CoreStandard.Tools
{
    /// <summary>
    /// Names of the messages the library sends through MessagingCenter, with ApplicationBase as
    /// the sender type; each value equals its own name.
    /// </summary>
    public class Messages
    {
        /// <summary>Sent after every successful sign-in.</summary>
        public const string AuthenticationComplete = "AuthenticationComplete";
        /// <summary>Sent with a bool, the new IsNetworkReachable.</summary>
        public const string NetworkReachableChanged = "NetworkReachableChanged";
        /// <summary>Sent with the System.Uri of a link that opened the app.</summary>
        public const string IncomingUrl = "IncomingUrl";
    }
}
