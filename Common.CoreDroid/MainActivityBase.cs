using Android.OS;
using Common.CoreStandard;
using Common.CoreStandard.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Common.CoreDroid
{
    /// <summary>
    /// The activity of the company's apps: starts Forms, registers the Android helpers and loads the
    /// app the head creates.
    /// </summary>
    public abstract class MainActivityBase : FormsAppCompatActivity
    {
        public abstract ApplicationBase CreateApplication();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Forms.Init(this, bundle);
            DependencyService.RegisterSingleton<IFileSystemHelper>(new FileSystemHelper(this));
            LoadApplication(CreateApplication());
        }
    }
}
