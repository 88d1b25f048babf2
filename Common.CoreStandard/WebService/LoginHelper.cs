using System;
using System.Threading.Tasks;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Common.CoreStandard.WebService
{
    /// <summary>
    /// The sign-in calls. Each returns null on success, else the reason to show the user.
    /// </summary>
    public static class LoginHelper
    {
        const string _credentialsKey = "CREDENTIALS";
        static Task _quietLogin;

        /// <summary>
        /// What a quiet sign-in needs: login and password, or an external provider's token.
        /// </summary>
        class Credentials
        {
            public string Login, Password, Provider, Token;

            /// <summary>
            /// The sign-in call these credentials make, and its arguments.
            /// </summary>
            public string Method() => Token != null ? "LOGINEXTERNAL" : "LOGIN";
            public object Args() => Token != null ? (object)new { PROVIDER = Provider, TOKEN = Token } : new { LOGIN = Login, PASSWORD = Password };
        }

        public static Task<string> Login(string login, string password, bool rememberMe)
        {
            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrEmpty(password))
            {
                return Task.FromResult("Enter the login and the password");
            }
            var credentials = new Credentials { Login = login.Trim(), Password = password };
            return signIn(credentials.Method(), credentials.Args(), rememberMe, credentials, false);
        }

        /// <summary>
        /// Asks the service to send a sign-in code to the phone.
        /// </summary>
        public static async Task<string> SendSmsCode(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone))
            {
                return "Enter the phone number";
            }
            return errorOf(await WebServiceHelper.Call("SENDSMSCODE", new { PHONE = phone.Trim() }));
        }

        /// <summary>
        /// A code is good for one sign-in, so nothing is kept for a quiet sign-in later.
        /// </summary>
        public static Task<string> LoginBySms(string phone, string code, bool rememberMe)
        {
            if (string.IsNullOrWhiteSpace(phone) || string.IsNullOrWhiteSpace(code))
            {
                return Task.FromResult("Enter the phone number and the SMS code");
            }
            return signIn("LOGINBYSMS", new { PHONE = phone.Trim(), CODE = code.Trim() }, rememberMe, null, false);
        }

        /// <summary>
        /// Signs in through the provider's page ("google" or "facebook").
        /// </summary>
        public static async Task<string> LoginExternal(string provider, bool rememberMe)
        {
            if (!ApplicationBase.IsNetworkReachable)
            {
                return "No network connection";
            }
            string token;
            try
            {
                var callback = new Uri(ApplicationBase.Current.AppId.Trim('_').ToLowerInvariant() + "://auth");
                var result = await WebAuthenticator.AuthenticateAsync(new Uri(new Uri(Settings.ServiceUrl), "auth/" + provider), callback);
                token = result?.AccessToken;
            }
            catch (TaskCanceledException)
            {
                token = null;
            }
            if (string.IsNullOrEmpty(token))
            {
                return "Sign-in cancelled";
            }
            var credentials = new Credentials { Provider = provider, Token = token };
            return await signIn(credentials.Method(), credentials.Args(), rememberMe, credentials, false);
        }

        /// <summary>
        /// Asks the service to mail a new password for the login or e-mail.
        /// </summary>
        public static async Task<string> ForgotPassword(string login)
        {
            if (string.IsNullOrWhiteSpace(login))
            {
                return "Enter the login or e-mail";
            }
            return errorOf(await WebServiceHelper.Call("FORGOTPASSWORD", new { LOGIN = login.Trim() }));
        }

        public static bool HasStoredCredentials()
        {
            return readCredentials() != null;
        }

        /// <summary>
        /// Clears the session, the user and the stored credentials.
        /// </summary>
        public static void Logout()
        {
            Settings.Session = null;
            Settings.UserId = null;
            Settings.UserName = null;
            Settings.IsAutenticated = false;
            SecureStorage.Remove(_credentialsKey);
        }

        /// <summary>
        /// Signs in again without asking: with the stored credentials, or else by taking up the
        /// current session. Does nothing when signed in, with nothing stored or with no network.
        /// </summary>
        public static Task TryLoginFromCurrentSessionOrSecureStorage()
        {
            if (_quietLogin == null || _quietLogin.IsCompleted)
            {
                _quietLogin = quietLogin();
            }
            return _quietLogin;
        }

        static async Task quietLogin()
        {
            if (Settings.IsAutenticated || !ApplicationBase.IsNetworkReachable)
            {
                return;
            }
            var credentials = readCredentials();
            if (credentials != null)
            {
                await signIn(credentials.Method(), credentials.Args(), true, credentials, true);
            }
            else if (!string.IsNullOrEmpty(Settings.Session) && !string.IsNullOrEmpty(Settings.UserId))
            {
                Settings.IsAutenticated = true;
                MessagingCenter.Send(ApplicationBase.Current, Messages.AuthenticationComplete);
            }
        }

        /// <summary>
        /// On success keeps the session and user, stores or forgets the credentials, announces
        /// the sign-in and, unless quiet, opens the main page.
        /// </summary>
        static async Task<string> signIn(string method, object args, bool rememberMe, Credentials credentials, bool quiet)
        {
            var reply = await WebServiceHelper.Call(method, args);
            var error = errorOf(reply);
            if (error != null)
            {
                return error;
            }
            var result = reply["result"] as JObject;
            if (string.IsNullOrEmpty((string)result?["SESSION"]))
            {
                return "The server sent no session";
            }

            Settings.Session = (string)result["SESSION"];
            Settings.UserId = (string)result["USERID"];
            Settings.UserName = (string)result["USERNAME"];
            Settings.IsAutenticated = true;
            Settings.RememberMe = rememberMe;
            if (rememberMe && credentials != null)
            {
                await SecureStorage.SetAsync(_credentialsKey, JsonConvert.SerializeObject(credentials));
            }
            else
            {
                SecureStorage.Remove(_credentialsKey);
            }

            MessagingCenter.Send(ApplicationBase.Current, Messages.AuthenticationComplete);
            if (!quiet)
            {
                ApplicationBase.Current.GotoMainPage();
            }
            return null;
        }

        static string errorOf(JObject reply)
        {
            if (reply == null)
            {
                return ApplicationBase.IsNetworkReachable ? "The server is not available" : "No network connection";
            }
            var error = reply["error"];
            if (error != null)
            {
                return string.IsNullOrEmpty((string)error) ? "The server refused the request" : (string)error;
            }
            return null;
        }

        static Credentials readCredentials()
        {
            // Read on a pool thread so waiting here cannot block the UI thread's own continuations.
            var text = Task.Run(() => SecureStorage.GetAsync(_credentialsKey)).GetAwaiter().GetResult();
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<Credentials>(text);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
