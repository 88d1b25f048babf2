/*
 * Checks the staff list page after sign-in: its as-of time and stored copy, search, menu filters
 * and sort order, and, in RulesTests, grouping and refresh on one shared signed-in run. Rows
 * flattens a screen dump into a comma-separated line of surnames and group titles, so a whole list
 * is compared in one assertion. Page reaches the PersonsPage inside the flyout's navigation detail
 * so tests can read the view model directly. RulesTests creates its AppRun once per class through
 * the SignedIn fixture, so its tests share the signed-in app and whatever filter or search an
 * earlier test left.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Common.CoreStandard.Converters;
using Garnebex.View;
using Garnebex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static Garnebex.ViewModel.PersonsPageViewModel;

namespace Garnebex.Tests
{
    public class StaffListTests
    {
        /// <summary>
        /// The list's rows as surnames and group titles ("# title"), in screen order.
        /// </summary>
        internal static string Rows(string screen) => string.Join(", ", screen.Split('\n').Select(l => l.TrimEnd('\r'))
            .Where(l => l.StartsWith("- ") || l.StartsWith("# ")).Select(l => l.StartsWith("# ") ? l : l.Substring(2).Split(' ')[0]));

        /// <summary>
        /// Runs on the UI thread; the casts fail if the main page is not the flyout with a
        /// navigation detail, as before sign-in.
        /// </summary>
        internal static PersonsPage Page() => UiThread.Run(() => (PersonsPage)((NavigationPage)((FlyoutPage)Application.Current.MainPage).Detail).RootPage);

        /// <summary>
        /// Built with the app's own short date converter so the expected text matches its format;
        /// the double space after the label is part of the screen text.
        /// </summary>
        static string AsOf(DateTime utc) => "Данные на  " + new DateToStringShort().Convert(utc, null, null, null);

        [Fact]
        public void ListShowsItsTimeKeepsItWhenUnchangedReplacesItWhenChangedAndShowsTheStoredCopyOffline()
        {
            using var run = new AppRun();
            var staff = run.StaffFile;
            // A fixed write time makes the as-of line predictable, since the list's time follows
            // the file's write time.
            File.SetLastWriteTimeUtc(staff, new DateTime(2025, 3, 14, 10, 30, 0, DateTimeKind.Utc));
            var screen = run.SignIn(remember: true);
            Assert.Contains(AsOf(new DateTime(2025, 3, 14, 10, 30, 0, DateTimeKind.Utc)), screen);
            // The person's own time is passed with unspecified kind and goes through the same
            // converter as the screen.
            Assert.Contains($"- Коваленко Марина Сергеевна  [{new DateToStringShort().Convert(new DateTime(2025, 3, 14, 9, 5, 0), null, null, null)}] Кабинет Б12", screen);
            // A snapshot of the items, compared after an offline and online round to show that an
            // unchanged file does not replace the list.
            var shown = Page().ViewModel.Persons.ToList();

            Assert.Contains("Нет соединения", run.Do("offline"));
            Assert.DoesNotContain("Нет соединения", run.Do("online"));
            Assert.Equal(shown, Page().ViewModel.Persons);

            File.WriteAllText(staff, File.ReadAllText(staff).Replace("Кабинет Б12", "Кабинет Б15"));
            // New text with a later time makes the next online load replace the list.
            File.SetLastWriteTimeUtc(staff, new DateTime(2025, 3, 14, 11, 45, 0, DateTimeKind.Utc));
            Assert.Contains("Кабинет Б15", run.Do("offline", "online"));

            // Starting offline must show the stored copy, with the later time and the changed
            // room.
            run.Restart(online: false);
            screen = run.Screen;
            Assert.Contains("Нет соединения", screen);
            Assert.Contains(AsOf(new DateTime(2025, 3, 14, 11, 45, 0, DateTimeKind.Utc)), screen);
            Assert.Contains("Коваленко Марина Сергеевна  [", screen);
            Assert.Contains("Кабинет Б15", screen);
        }

        [Fact]
        public void SearchFindsAPartOfANameOrOfTheDetailTextInAnyCase()
        {
            using var run = new AppRun();
            run.SignIn();
            Assert.Equal("Кравченко, Петренко", Rows(run.Do("type Поиск... оЛЕГ")));
            Assert.Equal("Мельник, Ткаченко", Rows(run.Do("type Поиск... ПЕРЕГОВОРНАЯ")));
        }

        [Fact]
        public void EachMenuFilterShowsItsPeopleMovesTheCheckAndIsKeptAfterRestart()
        {
            using var run = new AppRun();
            // People with no key may come with no key attribute at all.
            File.WriteAllText(run.StaffFile, File.ReadAllText(run.StaffFile).Replace("\"HASKEY\": \"-\", ", ""));
            run.SignIn(remember: true);
            // Each filter tap replaces the list; group filters give titles in title order, each
            // followed by its people.
            Assert.Equal("Коваленко, Мельник, Петренко, Ткаченко, Шевченко", Rows(run.Do("menu", "tap В офисе")));
            Assert.Equal("Коваленко, Петренко", Rows(run.Do("menu", "tap В офисе с ключами")));
            Assert.Equal("Бондаренко, Кравченко, Олейник", Rows(run.Do("menu", "tap Вне офиса")));
            Assert.Equal("# Бухгалтерия, Коваленко, Кравченко, # Отдел продаж, Бондаренко, Мельник, Ткаченко, # Отдел разработки, Олейник, Петренко, Шевченко",
                Rows(run.Do("menu", "tap По отделам")));
            var rooms = "# Кабинет Б12, Коваленко, # Кабинет Б14, Петренко, Шевченко, # Отсутствует в офисе, Бондаренко, Кравченко, Олейник, # Переговорная А3, Мельник, Ткаченко";
            Assert.Equal(rooms, Rows(run.Do("menu", "tap По комнатам")));

            // The last chosen filter is kept across the restart.
            run.Restart();
            Assert.Equal(rooms, Rows(run.Screen));
            var menu = run.Do("menu");
            Assert.Contains("(accept_white.png)  По комнатам", menu);
            // Splitting on the icon name gives one part more than its occurrences, so a single
            // part after skipping the first means exactly one checked item.
            Assert.Single(menu.Split("accept_white.png").Skip(1));
        }

        [Fact]
        public void SortToggleShowsNewestMovesFirstOrByNameWithItsIconAndIsKeptAfterRestart()
        {
            using var run = new AppRun();
            run.SignIn(remember: true);
            var byDate = "Ткаченко, Мельник, Шевченко, Коваленко, Петренко, Олейник, Бондаренко, Кравченко";
            // One tap switches to newest-first, and the toolbar icon then changes to the alphabet
            // one.
            Assert.Equal(byDate, Rows(run.Do("tap Сортировка")));
            Assert.Equal("sort_by_alpha.png", SortIcon());

            run.Restart();
            Assert.Equal(byDate, Rows(run.Screen));
            Assert.Equal("sort_by_alpha.png", SortIcon());
            // The order kept after restart is still by date, so the next tap returns to the
            // alphabet order and its clock icon.
            Assert.Equal("Бондаренко, Коваленко, Кравченко, Мельник, Олейник, Петренко, Ткаченко, Шевченко", Rows(run.Do("tap Сортировка")));
            Assert.Equal("access_time.png", SortIcon());

            // Reads the first toolbar item's icon file on the UI thread; it relies on the sort
            // button being the first item.
            static string SortIcon() => UiThread.Run(() => ((FileImageSource)Page().ToolbarItems[0].IconImageSource).File);
        }
    }

    /// <summary>
    /// The rules under the list, on one signed-in app.
    /// </summary>
    public class RulesTests : IClassFixture<RulesTests.SignedIn>
    {
        /// <summary>
        /// Built once for the class: its constructor signs in and Dispose ends the run after the
        /// last test.
        /// </summary>
        public sealed class SignedIn : IDisposable
        {
            public readonly AppRun Run = new AppRun();

            public SignedIn() => Run.SignIn();

            public void Dispose() => Run.Dispose();
        }

        readonly AppRun _run;

        public RulesTests(SignedIn signedIn) => _run = signedIn.Run;

        [Theory]
        [InlineData("Все", "Кравченко, Олейник, Петренко, Ткаченко")]
        [InlineData("В офисе", "Петренко, Ткаченко")]
        [InlineData("В офисе с ключами", "Петренко")]
        [InlineData("Вне офиса", "Кравченко, Олейник")]
        [InlineData("По отделам", "# Бухгалтерия, Кравченко, # Отдел продаж, Ткаченко, # Отдел разработки, Олейник, Петренко")]
        [InlineData("По комнатам", "# Кабинет Б14, Петренко, # Отсутствует в офисе, Кравченко, Олейник, # Переговорная А3, Ткаченко")]
        public void FiltersWithSearchText(string filter, string rows)
        {
            // Each case sets its own filter and then the search text, so earlier state on the
            // shared run does not matter; the search is case-insensitive and matches names and
            // detail text.
            Assert.Equal(rows, StaffListTests.Rows(_run.Do("menu", "tap " + filter, "type Поиск... ОЛ")));
        }

        [Fact]
        public void GroupsAreOrderedByTitleAndKeepTheChosenOrderWithin()
        {
            // Groups are built from the page's current items; titles come in title order, while
            // people keep the date order inside each group.
            var persons = StaffListTests.Page().ViewModel.Persons.ToList();
            Assert.Equal("Бухгалтерия: Коваленко Кравченко; Отдел продаж: Ткаченко Мельник Бондаренко; Отдел разработки: Шевченко Петренко Олейник",
                string.Join("; ", PersonGroup.CreateGroups(persons, FilterItem.Department, SortItem.Date).Select(g => g.Title + ": " + string.Join(" ", g.Select(p => p.Name.Split(' ')[0])))));
            // The key filter yields no groups at all, whatever the items.
            Assert.Empty(PersonGroup.CreateGroups(persons, FilterItem.HasKey, SortItem.Alphabet));
        }

        [Fact]
        public void ARefreshInProgressKeepsTheListBusyAndMakesAnotherReturnAtOnce()
        {
            var viewModel = StaffListTests.Page().ViewModel;
            // An earlier refresh may still be working on a worker thread, which the phone does not wait for.
            Assert.True(SpinWait.SpinUntil(() => !UiThread.Run(() => viewModel.IsBusy), TimeSpan.FromSeconds(20)));
            // Both calls run in one UI-thread turn, so the second starts while the first is
            // pending: it returns a completed task, and IsBusy stays true.
            var (first, second, busy) = UiThread.Run(() => (viewModel.RefreshPersons(), viewModel.RefreshPersons(), viewModel.IsBusy));
            Assert.True(busy);
            Assert.False(first.IsCompleted);
            Assert.True(second.IsCompleted);
            // Waiting for the phone to go idle lets the first refresh finish, after which IsBusy
            // is cleared.
            _run.Phone.WaitIdle();
            Assert.True(first.IsCompleted);
            Assert.False(viewModel.IsBusy);
        }
    }
}
