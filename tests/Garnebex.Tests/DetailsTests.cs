/*
 * Checks the staff details screen, the menu, stored photo names and the values PersonViewModel
 * derives for display. Scenario tests start an AppRun, sign in and drive the phone with text
 * commands, matching the returned screen text, opened links, toasts and the server's output. The
 * Theory tests build view models directly. Realm reads and page building go through UiThread.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using Garnebex.Helpers;
using Garnebex.Model;
using Garnebex.View;
using Garnebex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using CoreSettings = Common.CoreStandard.Helpers.Settings;

namespace Garnebex.Tests
{
    public class DetailsTests
    {
        static string Content(AppRun run) => run.Address.Replace("webservice.asmx", "content/");

        /// <summary>
        /// Maps each stored UserInfo to its photo name. ToDictionary throws on a repeated UserId,
        /// so an equal dictionary also means one record per user.
        /// </summary>
        static Dictionary<string, string> StoredPhotos() =>
            UiThread.Run(() => RealmHelper.GetRealmInstance().All<UserInfo>().ToList().ToDictionary(u => u.UserId, u => u.PhotoName));

        [Fact]
        public void DetailsShowThePersonOpenTheLinksAndTellTheTimeOnPage()
        {
            using var run = new AppRun();
            run.SignIn();
            var screen = run.Do("tap Петренко");
            // In the screen text, each label is followed by two spaces before its value.
            foreach (var line in new[] { "Отдел:  Отдел разработки", "Место:  Кабинет Б14", "Датчик:  Дверь Б14", "Время:  14.03.2025 08:47",
                "Моб.:  +380 (50) 123 45 67", "Тел.:  214", "E-mail:  o.petrenko@example.com", "Skype:  o.petrenko" })
            {
                Assert.Contains(line, screen);
            }
            Assert.Contains("Opened: skype:o.petrenko?call", run.Do("tap o.petrenko"));
            // The pattern accepts the link with or without the slash before ?number.
            Assert.Matches(@"Opened: viber://contact/?\?number=380501234567", run.Do("tap viber"));
            Assert.Contains("Opened: https://wa.me/380501234567", run.Do("tap whatsapp"));
            Assert.Contains("Opened: tel:+380501234567", run.Do("tap +380 (50) 123 45 67"));
            Assert.Contains("Opened: mailto:o.petrenko@example.com", run.Do("tap o.petrenko@example.com"));

            run.Do("back");
            // LocalApplicationData follows the XDG_DATA_HOME that AppRun set, so this is the log
            // of this install; the page's time entry is there once the page is left.
            var log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "app.log");
            Assert.Contains("Event PersonDetailPage Time", File.ReadAllText(log));
            screen = run.Do("tap Кравченко");
            // A person with no place and no sensor shows these fallback texts.
            Assert.Contains("Место:  Отсутствует в офисе", screen);
            Assert.Contains("Датчик:  Нет данных", screen);
        }

        [Fact]
        public void PhotoNamesAreStoredAndTheRowsAndTheMenuFollowThem()
        {
            using var run = new AppRun();
            run.SignIn();
            // The third person has no photo, which is stored as null.
            Assert.Equal(new Dictionary<string, string> { ["1001"] = "petrenko.png", ["1002"] = "kovalenko.png", ["1003"] = null }, StoredPhotos());
            Assert.Contains($"({Content(run)}kovalenko.png)", run.Do("tap Коваленко"));

            var menu = run.Do("back", "menu");
            Assert.Contains($"({Content(run)}petrenko.png)", menu);
            // The status icon is the bundled ic_empty.png, not a server photo.
            Assert.Contains("(ic_empty.png)  В офисе", menu);
            var built = UiThread.Run(() =>
            {
                var page = new MenuPage(new MenuViewModel());
                // Even when built outside navigation, the menu page points its photo at the
                // server's copy of the signed-in user's photo.
                page.SendAppearing();
                return page.FindByName<CachedImage>("photo").Source;
            });
            Assert.Equal($"{Content(run)}petrenko.png", ((UriImageSource)built).Uri.ToString());
        }

        [Fact]
        public void OnlyTheKeyHolderOfB14SendsTheOfficeClosingNotice()
        {
            const string notify = "[Уведомить о закрытии офиса]";
            using var run = new AppRun();
            // Kovalenko does not get the button; Restart keeps the same install for the second
            // sign-in.
            Assert.DoesNotContain(notify, run.SignIn("kovalenko", "Kovalenko2025"));

            run.Restart();
            Assert.Contains(notify, run.SignIn());
            Assert.Contains("[timePicker: ", run.Do("tap Уведомить о закрытии офиса"));
            var screen = run.Do("type timePicker 18:30", "tap Отправить");
            Assert.Contains("Toast: Уведомление отправлено", screen);
            Assert.DoesNotContain("[timePicker: ", screen);
            // The server logs the notice with the group and the chosen time.
            Assert.Equal("Notification for group 291263: office closes at 18:30", run.LastOutput("Notification"));

            // Cancel closes the picker without sending.
            Assert.DoesNotContain("[timePicker: ", run.Do("tap Уведомить о закрытии офиса", "tap Отмена"));
        }

        [Fact]
        public void ClearCacheEmptiesTheImageCachesAndReloadsTheList()
        {
            using var run = new AppRun();
            run.SignIn();
            // Signing in loads the list's photos, which puts Petrenko's photo in the disk cache.
            Assert.Contains(Content(run) + "petrenko.png", ImageService.Instance.GetCachedSources(CacheType.Disk));

            var screen = run.Do("menu", "tap Очистить кэш");
            // After clearing, no cache type holds anything, and the list is shown again.
            Assert.Empty(ImageService.Instance.GetCachedSources(CacheType.All));
            Assert.Contains("- Петренко Олег Иванович", screen);
        }

        [Fact]
        public void FirstStartMakesThePhotoCacheAnewAndClearsStoredPhotosOnce()
        {
            using var run = new AppRun();
            // The photos folder exists from the first start, and NeedUpdatePhotos is already reset
            // by then.
            var folder = UsersHelper.GetPhotosFolder().FullPath;
            Assert.True(Directory.Exists(folder));
            Assert.False(Settings.NeedUpdatePhotos);
            run.SignIn();
            File.WriteAllText(Path.Combine(folder, "1001"), "photo");

            run.Restart();
            // An ordinary restart keeps the cached photo files and the three stored photo records.
            Assert.True(File.Exists(Path.Combine(folder, "1001")));
            Assert.Equal(3, StoredPhotos().Count);

            // As on a first start over the data of an older install.
            Settings.NeedUpdatePhotos = true;
            run.Restart();
            // With the flag set, the start empties the folder and the stored photo records and
            // then resets the flag, so this happens only once.
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Empty(StoredPhotos());
            Assert.False(Settings.NeedUpdatePhotos);
        }

        [Theory]
        [InlineData("0501234567", "+380 (50) 123 45 67")]
        [InlineData("214", "214")]
        [InlineData(null, "")]
        public void PhoneIsFormattedOnlyWhenItHasTenDigits(string phone, string shown)
        {
            // Ten digits follow +38 and are grouped: 0501234567 gives +380 (50) 123 45 67. 214
            // stays as it is, and null becomes empty.
            Assert.Equal(shown, new PersonViewModel { PhoneNumber = phone }.PhoneNumberFormatted);
        }

        [Theory]
        [InlineData(0, "Дверь Б14", "#FF000000", false)]
        [InlineData(1, "Выход 1 этаж", "#FFFF0000", true)]
        [InlineData(1, null, "#FF808080", false)]
        public void PlaceColourAndOnStreetFollowExitAndSensor(int exited, string sensor, string colour, bool onStreet)
        {
            var person = new PersonViewModel { LastMoveSensor = sensor, Exited = exited };
            // Exited with a sensor gives red and on the street; not exited gives black. With no
            // sensor, the colour is grey and the person is not on the street even when exited.
            // ToHex gives #AARRGGBB.
            Assert.Equal((colour, onStreet), (person.PlaceColor.ToHex(), person.IsOnStreet));
        }

        [Theory]
        [InlineData(0, "09:00")]
        [InlineData(1, "Вчера 09:00")]
        [InlineData(5, null)]
        public void DetailTextShowsTheTimeTodayYesterdayOrTheDate(int daysAgo, string time)
        {
            // 9:00 on the day daysAgo back. Today shows only the time, yesterday adds Вчера, and
            // older days fall back to the date and time in the current culture's "g" format.
            var moved = DateTime.Today.AddDays(-daysAgo).AddHours(9);
            var person = new PersonViewModel { CurrentPlace = "Кабинет Б14", LastMoveDate = moved };
            Assert.Equal($"[{time ?? moved.ToString("g")}] Кабинет Б14", person.DetailedText);
        }

        [Theory]
        [InlineData(null, "Кабинет Б14", "Б14", false)]
        [InlineData("1001", null, "Б14", false)]
        [InlineData("1001", "Кабинет Б12", "Б12", false)]
        [InlineData("1001", "Кабинет Б14", "б14", true)]
        public void CanCloseOfficeOnlyThePresentKeyOwnerOfB14(string userId, string place, string keyOwner, bool can)
        {
            using var run = new AppRun();
            // True only for the signed-in user 1001 with a place who holds the key of Б14. The
            // owner match ignores case, as the lower-case б14 shows, and Б12 does not count.
            Assert.Equal(can, UiThread.Run(() =>
            {
                CoreSettings.UserId = userId;
                var person = new PersonViewModel();
                person.SetPerson(new Person { UserId = "1001", CurrentPlace = place, HasKey = "+", KeyOwner = keyOwner, MoveDate = DateTime.Now }, null);
                var model = new PersonsPageViewModel();
                model.Persons.Reset(new[] { person });
                return model.CanCloseOffice();
            }));
        }
    }
}
