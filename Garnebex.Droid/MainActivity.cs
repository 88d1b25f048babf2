/*
 * Android entry activity: it supplies the shared App, swaps the splash theme for the regular one
 * after base setup, forwards links from new intents to the shared UI layer as Uri messages, and
 * frees image and managed memory when asked to trim.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using FFImageLoading;
using Garnebex.Tools;
using System;

namespace Garnebex.Droid
{
    /// <summary>
    /// With SingleTop, a relaunch while this activity is on top is routed to OnNewIntent instead of
    /// creating another instance.
    /// </summary>
    [Activity(Label = "@string/app_name", Icon = "@drawable/icon", Theme = "@style/GARNEBEX_Theme.Splash", MainLauncher = true,
                ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.SingleTop,
                AlwaysRetainTaskState = true, StateNotNeeded = false)]
    public class MainActivity : Common.CoreDroid.MainActivityBase
    {
        public override Common.CoreStandard.ApplicationBase CreateApplication()
        {
            return new App();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Setting the status bar color needs API level 21, so older devices keep the default
            // color.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.SetStatusBarColor(Color.ParseColor("#858585"));
            }

            Window.SetBackgroundDrawableResource(Resource.Drawable.splash);

            // We need to remove the splash screen style because otherwise it will take precedence over
            // the splash screen set in Styles.xml
            SetTheme(Resource.Style.MyTheme);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Without a data Uri there is nothing to route, so no message is sent.
            if (Intent == null || intent.Data == null)
            {
                return;
            }

            // Send the Uri to Forms
            Xamarin.Forms.MessagingCenter.Send(
                Common.CoreStandard.ApplicationBase.Current,
                Messages.IncomingUrl,
                new System.Uri(intent.Data.ToString()));
        }

        public override void OnTrimMemory([Android.Runtime.GeneratedEnum] TrimMemory level)
        {
            // Decoded images are dropped from the cache first so that the forced full collection
            // after it can reclaim them.
            ImageService.Instance.InvalidateMemoryCache();
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            base.OnTrimMemory(level);
        }
    }
}
