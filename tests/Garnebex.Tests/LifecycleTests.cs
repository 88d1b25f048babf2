/*
 * Drives the app through whole life-cycle runs on a fresh AppRun, checking the rendered screen
 * text after each restart, sleep, resume, offline and online switch, or pushed notification.
 * EditStaff changes the server's staff data and moves the file's write time forward, so the app
 * finds a newer version on its next load; the tests use this to tell a reload from a kept list.
 * UiThread, reflection and MessagingCenter reach state the screen text does not show, such as the
 * menu gesture, the app's private sleep time or an incoming link.
 */
using System;
using System.IO;
using System.Reflection;
using Common.CoreStandard;
using Common.CoreStandard.Tools;
using FFImageLoading;
using FFImageLoading.Cache;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using CoreSettings = Common.CoreStandard.Helpers.Settings;

namespace Garnebex.Tests
{
    public class LifecycleTests
    {
        /// <summary>
        /// Text of the login page's button as the screen dump shows it; finding it means the login
        /// page is up.
        /// </summary>
        const string LoginScreen = "( Sign in )";
        /// <summary>
        /// Shown while the app has no network, so its presence or absence marks the offline state.
        /// </summary>
        const string NoConnection = "Нет соединения";

        /// <summary>
        /// Edits the server's staff file; its write time, moved on by the minutes, is the new LASTSYNC.
        /// </summary>
        static void EditStaff(AppRun run, string from, string to, int minutes)
        {
            var path = run.StaffFile;
            File.WriteAllText(path, File.ReadAllText(path).Replace(from, to));
            // The time is set after the write, since writing resets it to now; the growing offsets
            // 1, 2 and 3 keep each edit later than the one before, even within one minute.
            File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddMinutes(minutes));
        }

        /// <summary>
        /// Read on the UI thread; the cast fails if the main page is not the flyout, for example
        /// while the login page is shown.
        /// </summary>
        static bool MenuGestureEnabled() => UiThread.Run(() => ((FlyoutPage)Application.Current.MainPage).IsGestureEnabled);

        [Fact]
        public void LogOutShowsTheLoginScreenAndARestartNoLongerSkipsIt()
        {
            using var run = new AppRun();
            // With remember set, a restart would skip the login page, so seeing it again after
            // logging out shows that logging out drops the remembered sign-in.
            run.SignIn(remember: true);
            Assert.Contains(LoginScreen, run.Do("menu", "tap Выход"));

            run.Restart();
            Assert.Contains(LoginScreen, run.Screen);
        }

        [Fact]
        public void StartLongResumeAndNetworkBackRefreshAShortResumeDoesNotAndTheTabletMenuGestureFollowsDetails()
        {
            using var run = new AppRun();
            run.SignIn(remember: true);
            // A write time one minute ahead makes the start after Restart load the edited list;
            // authentication must also survive the restart.
            EditStaff(run, "Кабинет Б12", "Кабинет Б20", 1);
            run.Restart();
            Assert.Contains("Кабинет Б20", run.Screen);
            Assert.True(CoreSettings.IsAutenticated);

            EditStaff(run, "Б20", "Б21", 2);
            // A sleep and an immediate resume keep the old text, even though the file now has a
            // later time.
            Assert.Contains("Кабинет Б20", run.Do("sleep", "resume"));
            run.Do("sleep");
            // App keeps its sleep time private and reads the clock itself: the test moves that time six minutes back.
            UiThread.Send(() => typeof(App).GetField("_lastSleepTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ApplicationBase.Current, DateTime.Now.AddMinutes(-6)));
            // With the sleep time six minutes back, the resume counts as long and reloads, showing
            // the second edit.
            Assert.Contains("Кабинет Б21", run.Do("resume"));

            Assert.Contains(NoConnection, run.Do("offline"));
            EditStaff(run, "Б21", "Б22", 3);
            // Coming back online must hide the no-connection text and load the edit made while
            // offline.
            var screen = run.Do("online");
            Assert.DoesNotContain(NoConnection, screen);
            Assert.Contains("Кабинет Б22", screen);

            run.Restart(tablet: true);
            run.Do("tap Петренко");
            // On a tablet, opening a person's details turns the menu gesture off, and going back
            // turns it on again.
            Assert.False(MenuGestureEnabled());
            run.Do("back");
            Assert.True(MenuGestureEnabled());
        }

        [Fact]
        public void TheHeadPassesLinksTrimsImagesBuildsNotificationsAndShowsOneOpenedBeforeSignInAfterIt()
        {
            using var run = new AppRun();
            // Before sign-in a push becomes a notification with vibration and light; once
            // SignalAboutNotifications is false, the light is left out but vibration stays.
            Assert.Contains("Notification (Garnebex, vibrate, light) Сбор: в 15:00", run.Do("push Сбор|в 15:00"));
            Garnebex.Helpers.Settings.SignalAboutNotifications = false;
            Assert.Contains("Notification (Garnebex, vibrate) Обед: в 13:00", run.Do("push Обед|в 13:00"));
            // A notification tapped before sign-in shows no toast at once; its toast appears when
            // SignIn completes, so the opened notification is held until then.
            Assert.DoesNotContain("Toast", run.Do("tap Сбор: в 15:00"));
            Assert.Contains("Toast: Сбор: в 15:00", run.SignIn());

            Uri received = null;
            // Subscribing just before the open and unsubscribing just after limits the handler to
            // this one message.
            MessagingCenter.Subscribe<ApplicationBase, Uri>(this, Messages.IncomingUrl, (_, uri) => received = uri);
            run.Do("open garnebex://person/1001");
            MessagingCenter.Unsubscribe<ApplicationBase, Uri>(this, Messages.IncomingUrl);
            Assert.Equal(new Uri("garnebex://person/1001"), received);

            // The photo URL comes from the server address with the service endpoint replaced by
            // the content path, e.g. .../webservice.asmx becomes .../content/ and the image name.
            var photo = run.Address.Replace("webservice.asmx", "content/petrenko.png");
            Assert.Contains(photo, ImageService.Instance.GetCachedSources(CacheType.Memory));
            run.Do("trim");
            // Trimming empties the memory cache while the disk cache keeps the photo.
            Assert.Empty(ImageService.Instance.GetCachedSources(CacheType.Memory));
            Assert.Contains(photo, ImageService.Instance.GetCachedSources(CacheType.Disk));
        }
    }
}
