using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xamarin.Forms.Platform.Android;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garnebex.Tests
{
    /// <summary>
    /// One install of the app on the phone stand-in, with its own data folder and the web service in-process on a free port.
    /// </summary>
    public sealed class AppRun : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "garnebex-" + Guid.NewGuid().ToString("N"));

        public AppRun(bool tablet = false, bool online = true)
        {
            var data = Path.Combine(_folder, "ws");
            Directory.CreateDirectory(data);
            foreach (var file in Directory.GetFiles(WebService.Server.DefaultDataFolder, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(data, Path.GetRelativePath(WebService.Server.DefaultDataFolder, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(_folder, "app"));
            StaffFile = Path.Combine(data, "staff.json");
            Server = new WebService.Server(data);
            Server.Output += line => { lock (Output) Output.Add(line); };
            Address = Server.Start(0);
            Restart(tablet, online);
        }

        public WebService.Server Server { get; }
        public string Address { get; }

        /// <summary>
        /// The server's staff data; its last write time is the list's LASTSYNC.
        /// </summary>
        public string StaffFile { get; }
        public List<string> Output { get; } = new List<string>();
        public Phone Phone { get; private set; }
        public string Screen => Phone.Screen();

        /// <summary>
        /// Quits the app and starts it again, as a new process would: the app's static Realm instance is let go.
        /// </summary>
        public Phone Restart(bool tablet = false, bool online = true)
        {
            if (Phone != null && !Phone.IsClosed)
            {
                Phone.Do("quit");
            }
            // A new process starts with no subscriptions of the previous app's pages and no open Realm instance.
            UiThread.Send(() =>
            {
                const BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Static;
                typeof(Xamarin.Forms.MessagingCenter).GetMethod("ClearSubscribers", statics).Invoke(null, null);
                typeof(Garnebex.Helpers.RealmHelper).GetField("_instance", statics).SetValue(null, null);
            });
            return Phone = Phone.Start(Address, tablet, online);
        }

        public string Do(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
            {
                screen = Phone.Do(command);
            }
            return screen;
        }

        public string SignIn(string login = "petrenko", string password = "Petrenko2025", bool remember = false)
        {
            Do($"type Login or e-mail {login}", $"type Password {password}");
            if (remember)
            {
                Do("tap Remember me");
            }
            return Do("tap Sign in");
        }

        /// <summary>
        /// The last line the server wrote that starts with the text.
        /// </summary>
        public string LastOutput(string start)
        {
            lock (Output)
            {
                return Output.LastOrDefault(l => l.StartsWith(start));
            }
        }

        public void Dispose()
        {
            if (!Phone.IsClosed)
            {
                Phone.Do("quit");
            }
            Server.Stop();
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
