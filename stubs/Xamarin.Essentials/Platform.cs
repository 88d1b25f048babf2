// Stand-in for Xamarin.Essentials' Launcher, Connectivity and WebAuthenticator: what the phone would do, handed to the phone stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        /// <summary>
        /// Whoever plays the phone: it receives each URI that would open another app.
        /// </summary>
        public static Action<Uri> Handler { get; set; }

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            Handler?.Invoke(uri);
            return Task.CompletedTask;
        }
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access)
        {
            NetworkAccess = access;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>
        /// The phone stand-in switches the network here.
        /// </summary>
        public static void SetNetworkAccess(NetworkAccess access)
        {
            if (NetworkAccess == access)
            {
                return;
            }
            NetworkAccess = access;
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access));
        }
    }

    public class WebAuthenticatorResult
    {
        public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public string AccessToken => Get("access_token");

        public string Get(string key) => Properties.TryGetValue(key, out var value) ? value : null;
    }

    /// <summary>
    /// The provider's sign-in is an outside service: this stand-in asks the phone's user which account signs in
    /// and returns a token naming it ("provider:e-mail").
    /// </summary>
    public static class WebAuthenticator
    {
        public static async Task<WebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
        {
            var provider = url.Segments.Last().Trim('/');
            var answer = await UserDialogs.Instance.PromptAsync($"Sign in with {provider}: account e-mail");
            if (!answer.Ok || string.IsNullOrWhiteSpace(answer.Text))
            {
                throw new TaskCanceledException("Sign-in was cancelled");
            }
            var result = new WebAuthenticatorResult();
            result.Properties["access_token"] = provider + ":" + answer.Text.Trim();
            return result;
        }
    }
}
