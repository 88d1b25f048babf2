/*
 * Code-behind for the master-detail main page. Menu selections either change the persons list
 * filter, log out, or clear the image cache. Photo changes on the persons page are forwarded to
 * the menu, and a messaging subscription turns the swipe gesture on or off. Logout removes this
 * page's subscriptions and the persons page's subscriptions before the registration flow restarts.
 */
using System;
using System.Threading.Tasks;
using Common.CoreStandard;
using Common.CoreStandard.View;
using Common.CoreStandard.WebService;
using Garnebex.Helpers;
using Garnebex.ViewModel;
using FFImageLoading;
using FFImageLoading.Cache;
using Garnebex.Model;
using Garnebex.Tools;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Garnebex.View
{
    public partial class MainPage 
    {
        public MainPage()
        {
            InitializeComponent();

            // This subscription is paired with unsubscribeMessages, which runs during logout.
            initSubscriptions();

            menuPage.ListView.ItemSelected += OnItemSelected;
            personsPage.ViewModel.OnAccountPhotoChanged += onAccountPhotoChanged;

            if (Device.RuntimePlatform == Device.UWP)
            {
                Master.Icon = "swap.png";
            }
        }
        void initSubscriptions()
        {
            MessagingCenter.Subscribe<ApplicationBase, bool>(this, Messages.MenuEnableChangedAction, (sender, enabled) =>
            {
                IsGestureEnabled = enabled;
            }, null);
        }

        void unsubscribeMessages()
        {
            MessagingCenter.Unsubscribe<ApplicationBase, bool>(this, Messages.MenuEnableChangedAction);
        }

        public void Refresh()
        {
            personsPage.RefreshPersons(false);
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as MenuPageItem;
            if (item == null)
                return;

            // Ids below 900 are filter entries. The cast below is unchecked, so every such item
            // must be a MenuPageFilterItem.
            if (item.Id < 900)
            {
                IsPresented = false;
                // Closes the menu, then waits 300 ms before the list content changes.
                await Task.Delay(300);

                var filterItem = ((MenuPageFilterItem)item);
                var nextFilter = filterItem.Filter;
                // The filter is persisted and applied only when it differs. Choosing the current
                // filter just closes the menu and clears the selection.
                if (personsPage.ViewModel.Filter != nextFilter)
                {
                    Settings.Filter = nextFilter.ToString();
                    menuPage.ResetFilter(filterItem);
                    personsPage.ChangeFilter(nextFilter);
                }
                // Clearing the selection lets the same item be chosen again, because ItemSelected
                // fires only when the selection changes.
                menuPage.ListView.SelectedItem = null;
                return;
            }

            if (item.Id == 901)
            {
                // Subscriptions are removed before logout and before StartRegistrationFlow picks
                // the next page. This branch leaves the menu selection as it is.
                unsubscribeMessages();
                personsPage.UnsubscribeMessages();
                LoginHelper.Logout();
                ApplicationBase.Current.StartRegistrationFlow();
            }

            if (item.Id == 902)
            {
                IsPresented = false;
                await Task.Delay(300);
                // CacheType.All clears both the memory and disk caches of FFImageLoading before
                // the persons page reacts.
                await ImageService.Instance.InvalidateCacheAsync(CacheType.All);
                personsPage.OnClearCache();
                menuPage.ListView.SelectedItem = null;
            }

        }

        void onAccountPhotoChanged(object o, EventArg<string> eventArgs)
        {
            menuPage.RefreshAuthenticatedPhoto(eventArgs.Data);
        }

        protected override bool OnBackButtonPressed()
        {
            // On iOS it returns false, so the press is not handled here.
            if (Device.RuntimePlatform == Device.iOS)
            {
                return false;
            }
            if (Detail == null)
                return false;

            // At the root of the detail stack, the base handling decides. Otherwise the top page
            // is popped without awaiting, and true marks the press as handled.
            if (Detail.Navigation.NavigationStack.Count == 1)
                return base.OnBackButtonPressed();

            Detail.Navigation.PopAsync();

            return true;
        }
    }
}
