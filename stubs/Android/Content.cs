// Stand-in for Android.Content, Android.Content.PM and Android.Content.Res of the Android API (a stand-in).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// Every context here returns the one shared Resources.System, whereas on Android a context
        /// returns its app's resources and Resources.getSystem gives only system resources.
        /// </summary>
        public Res.Resources Resources => Res.Resources.System;

        /// <summary>
        /// The app's cache folder: "cache" under the local application data folder.
        /// </summary>
        public Java.IO.File CacheDir
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cache");
                Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        /// <summary>
        /// Finds the Resource.String constant with this id in the app's assembly and reads its value
        /// from the Resources/values/strings.xml embedded there.
        /// </summary>
        public string GetString(int resId)
        {
            var assembly = GetType().Assembly;
            var field = assembly.GetTypes()
                .Where(t => t.Name == "String" && t.DeclaringType?.Name == "Resource")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == resId);
            // Android resolves the id through the compiled resource table; here the id must equal
            // a literal field of a nested Resource.String class, and no match, no embedded
            // strings.xml or no entry of that name all throw NotFoundException.
            using (var stream = field == null ? null : assembly.GetManifestResourceStream("Resources/values/strings.xml"))
            {
                var value = stream == null ? null : XDocument.Load(stream).Root.Elements("string")
                    .FirstOrDefault(e => (string)e.Attribute("name") == field.Name);
                if (value == null)
                {
                    throw new Res.Resources.NotFoundException("String resource ID #0x" + resId.ToString("x"));
                }
                return value.Value;
            }
        }
    }

    public class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }

        public Net.Uri Data { get; set; }
    }

    public enum TrimMemory
    {
        RunningModerate = 5,
        RunningLow = 10,
        RunningCritical = 15,
        UiHidden = 20,
        Background = 40,
        Moderate = 60,
        Complete = 80
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public static Resources System { get; } = new Resources();

        public Configuration Configuration { get; } = new Configuration();

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>
    /// Screen size in density-independent pixels; the phone stand-in sets it (a tablet is 600 or more at its smallest side).
    /// </summary>
    public class Configuration
    {
        public int ScreenWidthDp { get; set; } = 360;
        public int ScreenHeightDp { get; set; } = 640;
        public int SmallestScreenWidthDp => Math.Min(ScreenWidthDp, ScreenHeightDp);
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path)
        {
            AbsolutePath = Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }
}
