/*
 * Builds the app's side menu. On load it reads the saved filter name from settings and parses it
 * into a PersonsPageViewModel.FilterItem. It then fills the list view with two groups: a filter
 * group, whose current entry shows a check icon, and a general group with clear-cache and exit
 * entries. The filter group is kept in a field so ResetFilter can later move the check icon.
 * RefreshAuthenticated looks up the signed-in user in the Realm instance opened by the
 * constructors and passes that user's photo name to RefreshAuthenticatedPhoto, which sets the
 * header image.
 */
using System;
using System.Linq;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.ViewModel;
using Realms;
using Garnebex.Helpers;
using Garnebex.Model;
using Garnebex.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garnebex.View
{
    public partial class MenuPage : MenuPageXaml
    {
        /// <summary>
        /// Set in OnLoaded and holding only MenuPageFilterItem entries, which ResetFilter depends
        /// on when it casts each item.
        /// </summary>
        private MenuPageGroup _filterGroup;
        private Realm _realm;

        public ListView ListView => listView;

        public MenuPage()
        {
            InitializeComponent();

            // Both constructors open the Realm instance here, so RefreshAuthenticated can query it
            // as soon as OnLoaded runs.
            _realm = RealmHelper.GetRealmInstance();
        }

        public MenuPage(MenuViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            _realm = RealmHelper.GetRealmInstance();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // The setting holds a FilterItem name such as "In". Parsing it gives a boxed enum that
            // each entry below compares with Equals, so for "In" only entry 2 gets
            // accept_white.png and the rest get ic_empty.png.
            var filter = Enum.Parse(typeof(PersonsPageViewModel.FilterItem), Garnebex.Helpers.Settings.Filter);

            var listSource = new System.Collections.ObjectModel.ObservableCollection<MenuPageGroup>();

            _filterGroup = new MenuPageGroup
            {
                GroupTitle = Garnebex.Properties.Resources.Filter.ToUpper()
            };
            _filterGroup.Add(
                   new MenuPageFilterItem
                   {
                       Id = 1,
                       Title = Garnebex.Properties.Resources.All,
                       Filter = PersonsPageViewModel.FilterItem.All,
                       Icon = filter.Equals(PersonsPageViewModel.FilterItem.All)
                        ? "accept_white.png"
                        : "ic_empty.png"
                   }
               );
            _filterGroup.Add(
                new MenuPageFilterItem
                {
                    Id = 2,
                    Title = Garnebex.Properties.Resources.InOffice,
                    Filter = PersonsPageViewModel.FilterItem.In,
                    Icon = filter.Equals(PersonsPageViewModel.FilterItem.In)
                              ? "accept_white.png"
                              : "ic_empty.png"
                }
            );
            _filterGroup.Add(
                 new MenuPageFilterItem
                 {
                     Id = 3,
                     Title = Garnebex.Properties.Resources.InOfficeWithKeys,
                     Filter = PersonsPageViewModel.FilterItem.HasKey,
                     Icon = filter.Equals(PersonsPageViewModel.FilterItem.HasKey)
                              ? "accept_white.png"
                              : "ic_empty.png"
                 }
            );
            _filterGroup.Add(
                new MenuPageFilterItem
                {
                    Id = 4,
                    Title = Garnebex.Properties.Resources.OutOfOffice,
                    Filter = PersonsPageViewModel.FilterItem.Out,
                    Icon = filter.Equals(PersonsPageViewModel.FilterItem.Out)
                         ? "accept_white.png"
                         : "ic_empty.png"
                }
            );
            _filterGroup.Add(
                new MenuPageFilterItem
                {
                    Id = 6,
                    Title = Garnebex.Properties.Resources.ByDepartments,
                    Filter = PersonsPageViewModel.FilterItem.Department,
                    Icon = filter.Equals(PersonsPageViewModel.FilterItem.Department)
                              ? "accept_white.png"
                              : "ic_empty.png"
                }
            );
            // Entries appear in the order they are added, not by Id, so rooms (Id 5) is listed
            // after departments (Id 6).
            _filterGroup.Add(
                new MenuPageFilterItem
                {
                    Id = 5,
                    Title = Garnebex.Properties.Resources.ByRooms,
                    Filter = PersonsPageViewModel.FilterItem.Place,
                    Icon = filter.Equals(PersonsPageViewModel.FilterItem.Place)
                           ? "accept_white.png"
                           : "ic_empty.png",
                    
                }
            );


            var menuPageGroup = new MenuPageGroup
            {
                GroupTitle = Garnebex.Properties.Resources.General.ToUpper()
            };
            // Unlike the filter entries, these are plain MenuPageItem objects with no Filter
            // value, told apart only by Id and title.
            menuPageGroup.Add(
               new MenuPageItem
               {
                   Id = 902,
                   Title = Garnebex.Properties.Resources.ClearCache
               }
           );
            menuPageGroup.Add(
                new MenuPageItem
                {
                    Id = 901,
                    Title = Garnebex.Properties.Resources.Exit
                }
            );


            listSource.Add(_filterGroup);
            listSource.Add(menuPageGroup);

            this.listView.ItemsSource = listSource;

            // Sets the header photo on every load, after the menu source is in place.
            this.RefreshAuthenticated();
        }

        /// <summary>
        /// Clears every filter entry to ic_empty.png and then marks the given one with
        /// accept_white.png, so when that entry belongs to the group it is the only one checked.
        /// This must run after OnLoaded, which creates _filterGroup.
        /// </summary>
        public void ResetFilter(MenuPageFilterItem menuFilterItem)
        {
            foreach (MenuPageItem menuItem in _filterGroup)
            {
                var filterItem = (MenuPageFilterItem)menuItem;
                filterItem.Icon = "ic_empty.png";
            }
            menuFilterItem.Icon = "accept_white.png";
        }

        public void RefreshAuthenticated()
        {
            string photoName = string.Empty;

            var id = Common.CoreStandard.Helpers.Settings.UserId;

            // Users are matched on the id kept in shared settings. With no match, photoName stays
            // empty and the default photo is used.
            var matchingUsers = _realm.All<UserInfo>().Where(u => u.UserId == id);

            if (matchingUsers != null && matchingUsers.Count() > 0)
            {
                var user = matchingUsers.First();
                photoName = user.PhotoName;
            }

            this.RefreshAuthenticatedPhoto(photoName);
        }

        public void RefreshAuthenticatedPhoto(
            string photoName)
        {
            // A null or empty name falls back to the bundled user_photo.png; any other name is
            // turned into a content file URL.
            this.photo.Source = string.IsNullOrEmpty(photoName)
                ? "user_photo.png"
                : photoName.GetContentFileUrl();
        }
    }

    /// <summary>
    /// Non-generic intermediate class that binds the page to BaseContentPage&lt;MenuViewModel&gt;.
    /// Both of its constructors only forward to the base.
    /// </summary>
    public class MenuPageXaml : BaseContentPage<MenuViewModel>
    {
        public MenuPageXaml()
        {
        }

        public MenuPageXaml(MenuViewModel viewModel) : base(viewModel)
        {
        }
    }
}
