/*
 * Opens Skype through a "skype:" URI that either calls or chats with a login.
 */
using Xamarin.Essentials;

namespace Garnebex.Helpers
{
	public class SkypeService
	{
		public static async void CallSkype(string skypeLogin)
		{
			await Launcher.OpenAsync(GetUri(skypeLogin, true));
		}

		public static string GetUri(string skypeLogin, bool isForCall)
		{
			// For example "bob" with isForCall true gives "skype:bob?call".
			return $"skype:{skypeLogin}?{(isForCall ? "call" : "chat")}";
		}
    }
}
