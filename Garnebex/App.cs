/*
 * Configures a Xamarin.Forms application on top of ApplicationBase: the overridden properties fix
 * the web-service URL, brand colour and which sign-in methods, offline use and push notifications
 * are allowed. At start, OnStart initializes the users helper, runs the base start and then calls
 * OnResume. OnSleep and OnResume share _lastSleepTime, so the resume message goes out only after a
 * long enough absence. StartRegistrationFlow decides between the login page and the main page.
 * GotoMainPage only sets a pending flag while the app is inactive.
 */
using System;

using Xamarin.Forms;
using Common.CoreStandard.ViewModel;
using Common.CoreStandard.View;
using Garnebex.View;
using Garnebex.Tools;
using Common.CoreStandard.Helpers;
using Common.CoreStandard;
using Common.CoreStandard.WebService;

namespace Garnebex
{
    public class App : ApplicationBase
    {
        /// <summary>
        /// Written by OnSleep. It stays DateTime.MinValue until the first sleep, and OnResume reads
        /// that value as "never slept".
        /// </summary>
        DateTime _lastSleepTime;

        public override string AppId
        {
            get { return "_GARNEBEX"; }
        }

        public override bool AllowToChangeUrl 
        { 
            get { return false; } 
        }

        public override bool PushNotificationsEnabled
        {
            get { return true; }
        }

        public override string DefaultUrl
        {
            get { return "https://m.service.example/ws/webservice.asmx"; }
        }

        public override Color MainAppColor
        {
            get { return Color.FromHex("#234A8D"); }
        }

        public override bool AllowSmsAuth
        {
            get { return true; }
        }

        public override bool AllowEmailAuth 
        {
            get { return true; } 
        }

        public override bool AllowGoogleAuth 
        {
            get { return true; } 
        }

        public override bool AllowFacebookAuth 
        { 
            get { return true; } 
        }

        public override bool AllowSignatureAuth 
        { 
            get { return false; } 
        }

        public override bool AllowForgotPassword
        {
            get { return true; }
        }

        public override bool UseNativeHttpClient
        {
            get { return true; }
        }

        public override bool AllowOffline 
        { 
            get { return true; } 
        }

        public event EventHandler<EventArgs> AuthenticationCompleted;

        public override Page LoginPage
        {
            get
            {
                // Each read of LoginPage builds a new view model and page. Only iOS gets the
                // localized title and menu icon; other platforms get an empty title and no icon.
                var vm = new AuthenticationViewModel();
                vm.LogoImage = "logo_icon_300.png";
                return new LoginPage(vm)
                {
                    Title = Device.RuntimePlatform == Device.iOS ? Garnebex.Properties.Resources.Enter : "",
                    Icon = Device.RuntimePlatform == Device.iOS ? "profile_menu.png" : null
                };
            }
        }

        protected override void Initialize()
        {
            base.Initialize();

            // Re-raises the shared AuthenticationComplete message as this instance's
            // AuthenticationCompleted event. The null source argument accepts a message from any
            // ApplicationBase sender.
            MessagingCenter.Subscribe<Common.CoreStandard.ApplicationBase>(this, Messages.AuthenticationComplete, (_) =>
            {
                AuthenticationCompleted?.Invoke(this, EventArgs.Empty);
            }, null);

            GoogleAnalyticsId = "YOUR_GOOGLE_ANALYTICS_ID";

            Settings.IsLoggingEnabled = false;
        }

        public override async void StartRegistrationFlow()
        {
            // Login is skipped only when all three conditions hold: offline use is allowed,
            // remember-me is set and credentials are stored. Otherwise the login page is wrapped
            // in a NavigationPage so it can push further pages.
            if(AllowOffline && Settings.RememberMe && LoginHelper.HasStoredCredentials())
            {
                GotoMainPage();
            }
            else
            {
                MainPage = new NavigationPage(LoginPage);
            }
        }

        public override void GotoMainPage()
        {
            // While the app is inactive, no page is built; the request is kept in
            // PendingToOpenMainPage instead.
            if(!IsActive)
            {
                PendingToOpenMainPage = true;
                return;
            }
            MainPage = new Garnebex.View.MainPage();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Worked example: sleep at 10:00 and resume at 10:06 gives 6 minutes, which is over 5,
            // so the message is sent. Resuming at 10:04, or at exactly 10:05, sends nothing.
            if (_lastSleepTime == DateTime.MinValue
                    || DateTime.Now.Subtract(_lastSleepTime).TotalMinutes > 5)
            {
                MessagingCenter.Send(ApplicationBase.Current, Messages.OnResumeApplicationAction);
            }
        }

        protected override void OnStart()
        {
            // The photo cache and the stored users' photo records are made anew on the first start.
            Helpers.UsersHelper.Init();
            base.OnStart();
            // On a fresh start _lastSleepTime is still MinValue, so this call always broadcasts
            // the resume message at launch.
            OnResume();
        }

        protected override void OnSleep()
        {
            _lastSleepTime = DateTime.Now;
            base.OnSleep();
        }
    }
}
