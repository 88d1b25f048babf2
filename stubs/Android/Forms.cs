// Stand-in for Xamarin.Forms' Android platform start (Forms.Init and the platform services); a stand-in, no renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    /// <summary>
    /// Init keeps the activity as Context and installs the platform services, the dp screen size,
    /// the idiom and the system text styles that Device and DependencyService hand to the rest of
    /// Xamarin.Forms.
    /// </summary>
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            var configuration = activity.Resources.Configuration;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo(configuration.ScreenWidthDp, configuration.ScreenHeightDp);
            Device.SetIdiom(configuration.SmallestScreenWidthDp >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class AndroidPlatformServices : IPlatformServices
        {
            static readonly HttpClient _http = new HttpClient();
            static readonly HashSet<Timer> _timers = new HashSet<Timer>();

            public bool IsInvokeRequired => !UiThread.IsCurrent;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// This is always Light in this stub, unlike Xamarin.Forms, which follows the device's
            /// dark-mode setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => UiThread.Post(action);

            public Ticker CreateTicker() => new UiTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
                }
            }

            /// <summary>
            /// These sizes are fixed in this stub, and the target type and useOldSizes are ignored;
            /// Xamarin.Forms on Android takes them from the device's text appearances.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 12;
                    case NamedSize.Medium: return 16;
                    case NamedSize.Large: return 20;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Title: return 24;
                    case NamedSize.Header: return 96;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>
            /// The cancellation token is not passed on here, so cancelling does not stop the
            /// download, unlike Xamarin.Forms, which gives it to the request.
            /// </summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => _http.GetStreamAsync(uri);

            public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStore(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

            public void OpenUriAction(Uri uri) => Xamarin.Essentials.Launcher.OpenAsync(uri);

            public void QuitApplication() => (Context as Android.App.Activity)?.Finish();

            /// <summary>
            /// No renderer measures here: a view asks for what it is offered, up to 100 by 40.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                return new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 40)));
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => UiThread.Post(() =>
                {
                    if (callback())
                    {
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                        return;
                    }
                    lock (_timers)
                    {
                        _timers.Remove(timer);
                    }
                    timer.Dispose();
                }));
                lock (_timers)
                {
                    _timers.Add(timer);
                }
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }
        }

        class UiTicker : Ticker
        {
            Timer _timer;

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => UiThread.Post(() => SendSignals()), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        class AndroidDeviceInfo : DeviceInfo
        {
            public AndroidDeviceInfo(int widthDp, int heightDp)
            {
                ScaledScreenSize = new Size(widthDp, heightDp);
                PixelScreenSize = new Size(widthDp * ScalingFactor, heightDp * ScalingFactor);
            }

            public override Size PixelScreenSize { get; }

            public override Size ScaledScreenSize { get; }

            /// <summary>
            /// The density is fixed at 2 in this stub, where Xamarin.Forms uses the display's
            /// density, so PixelScreenSize is twice the dp size: 720 by 1280 for 360 by 640.
            /// </summary>
            public override double ScalingFactor => 2;
        }

        /// <summary>
        /// The Device.Styles text styles, sized by the named sizes.
        /// </summary>
        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var dictionary = new ResourceDictionary();
                dictionary[Device.Styles.TitleStyleKey] = LabelStyle(NamedSize.Title);
                dictionary[Device.Styles.SubtitleStyleKey] = LabelStyle(NamedSize.Medium);
                dictionary[Device.Styles.BodyStyleKey] = LabelStyle(NamedSize.Default);
                dictionary[Device.Styles.CaptionStyleKey] = LabelStyle(NamedSize.Caption);
                dictionary[Device.Styles.ListItemTextStyleKey] = LabelStyle(NamedSize.Medium);
                dictionary[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(NamedSize.Small);
                return dictionary;
            }

            static Style LabelStyle(NamedSize size)
            {
                var style = new Style(typeof(Label));
                style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) });
                return style;
            }
        }

        class FolderStore : IIsolatedStorageFile
        {
            readonly string _root;

            public FolderStore(string root)
            {
                _root = root;
            }

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Path.Combine(_root, path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(_root, path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Path.Combine(_root, path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Path.Combine(_root, path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                return Task.FromResult<Stream>(new FileStream(Path.Combine(_root, path), mode, access, share));
            }
        }
    }
}
