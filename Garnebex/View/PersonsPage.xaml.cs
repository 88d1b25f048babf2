/*
 * The code-behind for the people list page, which ties the list, search bar, sort button and
 * office-closing notification panel to its view model. The parameterless constructor restores the
 * saved filter and sort and wires up the list. It also subscribes to app resume, network and
 * authentication events, each of which triggers a refresh, logging in first when needed. Every
 * filter, search or sort change rebuilds the view model's filtered data. After a filter or search
 * change, the page also decides whether to show the list or the empty-state view. Subscriptions
 * added here stay until UnsubscribeMessages is called.
 */
using System;
using Xamarin.Forms;
using Garnebex.Helpers;
using Garnebex.Properties;
using Garnebex.Repository;
using Garnebex.Tools;
using Garnebex.ViewModel;
using Common.CoreStandard;
using Common.CoreStandard.Controls;
using Acr.UserDialogs;
using Common.CoreStandard.WebService;

namespace Garnebex.View 
{
    public partial class PersonsPage : PersonsPageXaml
	{
		public PersonsPage()
		{
			InitializeComponent ();
            init();
        }

        /// <summary>
        /// Only the parameterless constructor calls init, so a page built with this overload has no
        /// restored settings, list source or subscriptions from it.
        /// </summary>
        public PersonsPage(PersonsPageViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }

        void init()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                searchBar.HeightRequest = 40;
            }

            // Enum.Parse throws if the saved Filter or Sort text is not a member name of the enum.
            ViewModel.Filter = (PersonsPageViewModel.FilterItem)Enum.Parse(typeof(PersonsPageViewModel.FilterItem), Settings.Filter);
            ViewModel.Sort = (PersonsPageViewModel.SortItem)Enum.Parse(typeof(PersonsPageViewModel.SortItem), Settings.Sort);
            sortingToolbarItem.Icon = (FileImageSource)getSortingIcon(ViewModel.Sort);
            initListView(ViewModel.Filter);
            initSubscriptions();

            var app = (App)ApplicationBase.Current;
            app.AuthenticationCompleted += onAuthenticationCompleted;
             
            // Refreshes now only when already logged in and online; otherwise the first load waits
            // for AuthenticationCompleted or a network-reachable message.
            if(Common.CoreStandard.Helpers.Settings.IsAutenticated && ApplicationBase.IsNetworkReachable)
            {
                onAuthenticated();
            }
        }

        void onAuthenticationCompleted(object sender, EventArgs args) => onAuthenticated();

        void onAuthenticated()
        {
            // Passing true lets RefreshPersons add the office-closing toolbar button on this
            // start-up refresh.
            RefreshPersons(true);
            ApplicationBase.Current.ProcessPendingPayload();
        }

        void initSubscriptions()
        {
            MessagingCenter.Subscribe<ApplicationBase>(this, Messages.OnResumeApplicationAction, async(ApplicationBase sender) => {
                // On resume, the login is retried first so that the refresh runs with a session
                // where one can be restored.
                if(!Common.CoreStandard.Helpers.Settings.IsAutenticated)
                {
                    await Common.CoreStandard.WebService.LoginHelper.TryLoginFromCurrentSessionOrSecureStorage();
                }
                RefreshPersons();
            });
            

            MessagingCenter.Subscribe<ApplicationBase, Boolean>(this, Messages.NetworkReachableChanged, async(sender, isNetworkReachable) =>
            {
                // Sets the offline flag on every change, but only refreshes when the network comes
                // back.
                ViewModel.IsOffline = !isNetworkReachable;

                if(isNetworkReachable)
                {
                    if(!Common.CoreStandard.Helpers.Settings.IsAutenticated)
                    {
                        await Common.CoreStandard.WebService.LoginHelper.TryLoginFromCurrentSessionOrSecureStorage();
                    }                    
                    RefreshPersons();
                }

            });

        }

        /// <summary>
        /// Undoes both MessagingCenter subscriptions and the event handler from init, so the page
        /// stops reacting to app-wide events.
        /// </summary>
        public void UnsubscribeMessages()
        {
            MessagingCenter.Unsubscribe<ApplicationBase>(this, Messages.OnResumeApplicationAction);
            MessagingCenter.Unsubscribe<ApplicationBase, Boolean>(this, Messages.NetworkReachableChanged);
            ((App)ApplicationBase.Current).AuthenticationCompleted -= onAuthenticationCompleted;
        }

        public async void ChangeFilter(PersonsPageViewModel.FilterItem filterItem)
        {
            ViewModel.Filter = filterItem;
            await ViewModel.MakeFilteredPersons();
            // Runs after the view model has rebuilt the data, so the empty check sees the new
            // Groups or FilteredPersons count.
            checkListViewItems();
            initListView(filterItem);
        }

        void initListView(PersonsPageViewModel.FilterItem filterItem)
        {
            // Place and Department show grouped sections with a header template; every other
            // filter shows a flat list.
            if (filterItem == PersonsPageViewModel.FilterItem.Place || filterItem == PersonsPageViewModel.FilterItem.Department)
            {
                listView.ItemsSource = ViewModel.Groups;
                listView.IsGroupingEnabled = true;
                listView.GroupHeaderTemplate = (DataTemplate)listView.Resources["GroupTemplate"];
            }
            else
            {
                listView.ItemsSource = ViewModel.FilteredPersons;
                listView.IsGroupingEnabled = false;
            }
        }

        void OnRefresh(object sender, EventArgs e)
        {
            RefreshPersons();
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var person = e.SelectedItem as PersonViewModel;
            // Also returns when the selection is cleared at the end of this method, since that
            // clearing raises this event again with null.
            if (person == null || person.IsStabPerson)
            {
                return;
            }
            var personDetailPage = new PersonDetailPage(person);
            await Navigation.PushAsync(personDetailPage);
            // Clearing the selection lets the same person be tapped again after returning from the
            // detail page.
            listView.SelectedItem = null;
        }

        void checkListViewItems()
        {
            // Checks the collection that initListView bound for the current filter, so an empty
            // result swaps the list for the no-items view.
            bool personsEmpty;
            if (ViewModel.Filter == PersonsPageViewModel.FilterItem.Place || ViewModel.Filter == PersonsPageViewModel.FilterItem.Department)
            {
                personsEmpty = ViewModel.Groups.Count == 0;
            }
            else
            {
                personsEmpty = ViewModel.FilteredPersons.Count == 0;
            }

            listView.IsVisible = !personsEmpty;
            noItemsView.IsVisible = personsEmpty;
        }

        async void OnSearchTextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.SearchText = e.NewTextValue;
            await ViewModel.MakeFilteredPersons();
            checkListViewItems();
        }

        public async void OnSearchDone(object sender, EventArgs e)
        {
            await ViewModel.MakeFilteredPersons();
            checkListViewItems();
        }

        public async void RefreshPersons(bool isOnStart=false)
        {
           await ViewModel.RefreshPersons();

            // The button is added only on the start-up refresh while the toolbar holds one item;
            // once it is added the count is two, so it is never added twice.
            if (isOnStart && ToolbarItems.Count == 1 && ViewModel.CanCloseOffice())
            {
                var notificationToolbarItem = new ToolbarItem { Order = ToolbarItemOrder.Primary, Text = Garnebex.Properties.Resources.NotifyAboutOfficeClosing, Icon = "send_mail.png" };
                notificationToolbarItem.Clicked += OnNotifyClosedOfficeClicked;
                ToolbarItems.Add(notificationToolbarItem);
            }
        }

        public async void OnClearCache()
        {
            // Empties the held persons before reloading, so the list is rebuilt from a fresh
            // fetch.
            ViewModel.ClearPersons();
            await ViewModel.RefreshPersons();
        }

        void OnNotifyClosedOfficeClicked(object sender, EventArgs e)
        {
            timePickerView.IsVisible = true;
            // Opens the time picker preset to the current time of day.
            timePicker.Time = DateTime.Now.ToLocalTime().TimeOfDay;
        }

        async void SendNotification(object sender, EventArgs e)
        {
            timePickerView.IsVisible = false;
            // Only hours and minutes are sent; the picker's seconds are dropped.
            await PersonsRepository.SendNotification(timePicker.Time.Hours, timePicker.Time.Minutes);
            UserDialogs.Instance.Toast(Garnebex.Properties.Resources.Notification);
        }

        void CancelNotification(object sender, EventArgs e)
        {
            timePickerView.IsVisible = false;
        }

        async void onChangeSortClicked(object sender, System.EventArgs e)
        {
            // Toggles between the two orders: Date becomes Alphabet, and any other value becomes
            // Date.
            ViewModel.Sort = ViewModel.Sort == PersonsPageViewModel.SortItem.Date ? PersonsPageViewModel.SortItem.Alphabet : PersonsPageViewModel.SortItem.Date;
            sortingToolbarItem.Icon = (FileImageSource)getSortingIcon(ViewModel.Sort);
            await ViewModel.MakeFilteredPersons();
            // Saved after the rebuild so that init restores this order on the next launch.
            Settings.Sort = ViewModel.Sort.ToString();
        }

        string getSortingIcon(PersonsPageViewModel.SortItem sort)
        {
            // Shows the icon of the order a tap would switch to, so Date sort displays the
            // alphabetical icon.
            return sort == PersonsPageViewModel.SortItem.Date ? "sort_by_alpha.png" : "access_time.png";
        }

    }
}
