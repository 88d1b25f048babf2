using System;
using Acr.UserDialogs;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.Interfaces;
using Common.CoreStandard.Tools;
using Common.CoreStandard.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Common.CoreStandard
{
    /// <summary>
    /// Base of the company's apps: sign-in flow, activity state, network state, links and
    /// notifications. Apps override the members that describe them.
    /// </summary>
    public abstract class ApplicationBase : Application
    {
        static ApplicationBase _current;
        static bool? _lastNetworkReachable;

        protected ApplicationBase()
        {
            _current = this;
            Initialize();
            StartRegistrationFlow();
        }

        public static new ApplicationBase Current => _current;

        public static bool IsNetworkReachable => Connectivity.NetworkAccess == NetworkAccess.Internet;

        public virtual string AppId => GetType().Name;
        public virtual string DefaultUrl => null;
        public virtual Color MainAppColor => Color.FromHex("#2196F3");
        public virtual bool AllowToChangeUrl => false;
        public virtual bool PushNotificationsEnabled => false;
        public virtual bool AllowSmsAuth => false;
        public virtual bool AllowEmailAuth => true;
        public virtual bool AllowGoogleAuth => false;
        public virtual bool AllowFacebookAuth => false;
        public virtual bool AllowSignatureAuth => false;
        public virtual bool AllowForgotPassword => false;
        public virtual bool UseNativeHttpClient => false;
        public virtual bool AllowOffline => false;

        public virtual Page LoginPage => new View.LoginPage(new AuthenticationViewModel());

        public string GoogleAnalyticsId { get; set; }

        /// <summary>
        /// True from start or resume until sleep.
        /// </summary>
        public bool IsActive { get; protected set; }

        /// <summary>
        /// Set when the main page was asked for while inactive; it opens when the app becomes active.
        /// </summary>
        public bool PendingToOpenMainPage { get; set; }

        /// <summary>
        /// A notification the user opened while not signed in; shown by ProcessPendingPayload.
        /// </summary>
        NotificationPayload _pendingPayload;

        /// <summary>
        /// Runs first in the constructor. A new run starts signed out (it signs in again quietly).
        /// </summary>
        protected virtual void Initialize()
        {
            Settings.IsAutenticated = false;
            MessagingCenter.Subscribe<ApplicationBase, Uri>(this, Messages.IncomingUrl, (sender, uri) =>
            {
                SendOnAppLinkRequestReceived(uri);
            }, this);

            if (_lastNetworkReachable == null)
            {
                Connectivity.ConnectivityChanged += onConnectivityChanged;
            }
            _lastNetworkReachable = IsNetworkReachable;
        }

        /// <summary>
        /// Shows the login page; apps override it to skip it when they can.
        /// </summary>
        public virtual void StartRegistrationFlow()
        {
            MainPage = new NavigationPage(LoginPage);
        }

        /// <summary>
        /// Opens the app's main page; while inactive it is only marked as pending.
        /// </summary>
        public virtual void GotoMainPage()
        {
            if (!IsActive)
            {
                PendingToOpenMainPage = true;
            }
        }

        /// <summary>
        /// Shows the notification at once when signed in, else keeps it for after sign-in.
        /// </summary>
        public void HandleNotificationPayload(NotificationPayload payload)
        {
            if (Settings.IsAutenticated)
            {
                showPayload(payload);
            }
            else
            {
                _pendingPayload = payload;
            }
        }

        public void ProcessPendingPayload()
        {
            var payload = _pendingPayload;
            _pendingPayload = null;
            if (payload != null)
            {
                showPayload(payload);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            becomeActive();
        }

        protected override void OnResume()
        {
            base.OnResume();
            becomeActive();
        }

        protected override void OnSleep()
        {
            base.OnSleep();
            IsActive = false;
        }

        void becomeActive()
        {
            IsActive = true;
            if (PendingToOpenMainPage)
            {
                PendingToOpenMainPage = false;
                GotoMainPage();
            }
        }

        static void showPayload(NotificationPayload payload)
        {
            UserDialogs.Instance.Toast($"{payload.Title}: {payload.Text}");
        }

        static void onConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            bool reachable = e.NetworkAccess == NetworkAccess.Internet;
            if (reachable == _lastNetworkReachable || _current == null)
            {
                return;
            }
            _lastNetworkReachable = reachable;
            MessagingCenter.Send(_current, Messages.NetworkReachableChanged, reachable);
        }
    }
}
