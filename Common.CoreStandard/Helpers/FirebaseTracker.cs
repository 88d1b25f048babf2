// Stand-in for the Firebase Analytics event tracker (an outside service): events go to the app log.
using Plugin.SimpleLogger;

namespace Common.CoreStandard.Helpers
{
    public static class FirebaseTracker
    {
        public static void SendEvent(string screen, string name, string value)
        {
            CrossSimpleLogger.Current.Info($"Event {screen} {name} {value}");
        }
    }
}
