// Stand-in for Android.App of the Android API (a stand-in: no phone here, the phone stand-in drives the lifecycle).
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public bool IsFinishing { get; private set; }

        /// <summary>
        /// SetTheme ignores the resource id in this stub and changes nothing, unlike Android, which
        /// applies that theme to the activity.
        /// </summary>
        public void SetTheme(int resId)
        {
        }

        /// <summary>
        /// Finish here only sets IsFinishing, whereas on Android the activity is also closed and
        /// destroyed.
        /// </summary>
        public void Finish()
        {
            IsFinishing = true;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnNewIntent(Intent intent)
        {
        }

        protected internal virtual void OnPause()
        {
        }

        protected internal virtual void OnResume()
        {
        }
    }

    public class Application : Context
    {
        public Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }
    }

    /// <summary>
    /// What the system uses to drive an activity through its lifecycle; the phone stand-in calls it.
    /// </summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);

        public void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.OnNewIntent(intent);

        public void CallActivityOnPause(Activity activity) => activity.OnPause();

        public void CallActivityOnResume(Activity activity) => activity.OnResume();

        public void CallApplicationOnCreate(Application app) => app.OnCreate();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public bool StateNotNeeded { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool UsesCleartextTraffic { get; set; }
    }
}
