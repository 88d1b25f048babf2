/*
 * Drives the employees page. The constructor shows the Person rows stored in Realm; RefreshPersons
 * then either reloads them offline or fetches the server list, replaces the stored rows when the
 * server's sync time differs, and rebuilds the shown list and photos. Each rebuild turns stored
 * rows into PersonViewModels on a worker thread. MakeFilteredPersons then filters and sorts them,
 * and for Department or Place groups them, into FilteredPersons or Groups on the captured UI
 * context. The background steps share one pattern: a newer call cancels the previous token source
 * 200 ms later, and a cancelled or faulted run drops its result.
 */
using Common.CoreStandard;
using Common.CoreStandard.Converters;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.Tools;
using Common.CoreStandard.ViewModel;
using Realms;
using Garnebex.Factory.ViewModel;
using Garnebex.Helpers;
using Garnebex.Interfaces;
using Garnebex.Model;
using Garnebex.Properties;
using Garnebex.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garnebex.ViewModel
{
    /// <summary>
    /// One titled bucket of persons. It is both the collection shown under a group header and an
    /// ISearchResult, so groups and single persons can travel in one result list.
    /// </summary>
    public class PersonGroup : ObservableCollectionFast<PersonViewModel>, ISearchResult
    {
        public string Title { get; }

        public PersonGroup(string title)
        {
            Title = title;
        }

        /// <summary>
        /// Returns an empty collection unless filter is Department or Place. Persons are sorted
        /// first (newest LastMoveDate first for Date, otherwise by name), so each group keeps that
        /// order, and the groups themselves are sorted by title. Example with Department and
        /// Alphabet: Cid(A), Ann(A), Bob(B) gives A:[Ann, Cid] then B:[Bob]. A null key makes the
        /// dictionary throw.
        /// </summary>
        public static ObservableCollectionFast<PersonGroup> CreateGroups(IEnumerable<PersonViewModel> persons, PersonsPageViewModel.FilterItem filter, PersonsPageViewModel.SortItem sort)
        {
            if (filter != PersonsPageViewModel.FilterItem.Department && filter != PersonsPageViewModel.FilterItem.Place)
            {
                return new ObservableCollectionFast<PersonGroup>();
            }

            Dictionary<string, PersonGroup> groups = new Dictionary<string, PersonGroup>();
            var orderedPersons = sort == PersonsPageViewModel.SortItem.Date ?
                persons.OrderByDescending(x => x.LastMoveDate) : persons.OrderBy(x => x.Name);

            foreach (PersonViewModel person in orderedPersons)
            {
                // Place groups by GroupTitle and Department by Department, and persons with equal
                // keys share one group.
                string key = filter == PersonsPageViewModel.FilterItem.Place ? person.GroupTitle : person.Department;

                if (!groups.TryGetValue(key, out PersonGroup group))
                {
                    group = new PersonGroup(key);
                    groups.Add(key, group);
                }

                group.Add(person);
            }

            return new ObservableCollectionFast<PersonGroup>(groups.Values.OrderBy(x => x.Title));
        }
    }

    public class PersonsPageViewModel : BaseViewModel, ISearchResult
    {
        /// <summary>
        /// In, Out and HasKey drop persons, Department and Place group them, and the other modes
        /// keep every person that matches the search text.
        /// </summary>
        public enum FilterItem
        {
            All, In, Out, Place, HasKey, Department, None
        }

        public enum SortItem
        {
            Alphabet, Date
        }

        /// <summary>
        /// Raised from resetPhotos when a saved user's id equals the settings' UserId, carrying
        /// that user's PhotoName.
        /// </summary>
        public event EventHandler<Xamarin.Forms.Internals.EventArg<string>> OnAccountPhotoChanged;

        /// <summary>
        /// Opened on the constructing thread and used directly by RefreshPersons, getUsersForUpdate
        /// and resetPhotos. Worker steps open their own instances, since a Realm instance is bound
        /// to its thread.
        /// </summary>
        private Realm _realm;

        private ObservableCollectionFast<PersonViewModel> _persons;
        private ObservableCollectionFast<PersonViewModel> _filteredPersons;

        private FilterItem _filter;
        private SortItem _sort = SortItem.Date;
        /// <summary>
        /// Taken once from network reachability at construction; set IsOffline to change it later.
        /// </summary>
        private bool _isOffline = !ApplicationBase.IsNetworkReachable;
        private bool _isDownloadingPhotos;

        /// <summary>
        /// Sync time of the first shown row. RefreshPersons compares it with the server's value to
        /// skip an unchanged list.
        /// </summary>
        private DateTime _lastSyncDate;
        private string _lastSync;

        public ObservableCollectionFast<PersonViewModel> Persons
        {
            get { return _persons; }
            set { SetPropertyChanged(ref _persons, value); }
        }

        public ObservableCollectionFast<PersonViewModel> FilteredPersons
        {
            get { return _filteredPersons; }
            set { SetPropertyChanged(ref _filteredPersons, value); }
        }

        public ObservableCollectionFast<PersonGroup> Groups { get; }

        public string SearchText { get; set; }

        /// <summary>
        /// Setting Filter or Sort raises no change notice and does not refilter; the lists follow
        /// only on the next MakeFilteredPersons.
        /// </summary>
        public FilterItem Filter { get => _filter; set => _filter = value; }
        public SortItem Sort { get => _sort; set => _sort = value; }
        public bool IsOffline { get => _isOffline; set => SetPropertyChanged(ref _isOffline, value); }
        public DateTime LastSyncDate { get => _lastSyncDate; set => SetPropertyChanged(ref _lastSyncDate, value); }
        public string LastSync { get => _lastSync; set => SetPropertyChanged(ref _lastSync, value); }

        public PersonsPageViewModel()
        {
            // Enum.Parse throws if the saved setting is not an exact member name.
            Filter = (FilterItem)Enum.Parse(typeof(FilterItem), Garnebex.Helpers.Settings.Filter);
            Sort = (SortItem)Enum.Parse(typeof(SortItem), Garnebex.Helpers.Settings.Sort);

            Persons = new ObservableCollectionFast<PersonViewModel>();
            FilteredPersons = new ObservableCollectionFast<PersonViewModel>();
            Groups = new ObservableCollectionFast<PersonGroup>();

            _realm = RealmHelper.GetRealmInstance();
           
            // Stored rows are shown before any network call. The task is kept so RefreshPersons
            // can wait for it.
            var persons = _realm.All<Person>().OrderBy(p => p.Name).ToList();
            _storedCopyShown = resetPersons(persons);
        }

        /// <summary>
        /// Token source of the latest getPersonViewModels run; a new run cancels it 200 ms later.
        /// </summary>
        private CancellationTokenSource _resetPersonsCancelSource;
        private Task _storedCopyShown;


        /// <summary>
        /// A call made while IsBusy is set returns at once. Offline, it redisplays the stored rows.
        /// Online, a null or empty server list skips the write, and resetPersons then changes
        /// nothing. A first row whose sync time matches the shown one ends the refresh before
        /// writing, so photos are not refreshed either.
        /// </summary>
        public async Task RefreshPersons()
        {
            if (IsBusy)
            {
                return;
            }

            using (new Busy(this))
            {
                // The stored copy must be shown before LastSyncDate can say the list is unchanged.
                await _storedCopyShown;
                if (IsOffline)
                {
                    var storedPersons = _realm.All<Person>().OrderBy(p => p.Name).ToList();
                    resetPersons(storedPersons);
                    return;
                }

                var serverPersons = await PersonsRepository.GetPersons();
                if (serverPersons != null && serverPersons.Count > 0)
                {
                    // Example: if the shown list and the server's first row carry the same sync
                    // time, nothing is written and the current list stays.
                    if (LastSyncDate == serverPersons[0].LastSyncDate.LocalDateTime)
                    {
                        return;
                    }
                    // Replaces every stored Person in one write transaction, so the store holds
                    // either the old list or the whole new one.
                    _realm.Write(() =>
                    {
                        _realm.RemoveAll<Person>();
                        foreach (Person person in serverPersons)
                        {
                            _realm.Add(person);
                        }
                    });
                }
                await resetPersons(serverPersons);
                // Photos come after the new list is shown, since getUsersForUpdate reads the users
                // from Persons.
                await RefreshPhotos(serverPersons);
            }
        }

        /// <summary>
        /// RefreshPersons awaits it, so the photos are asked for the persons it has just shown.
        /// </summary>
        private async Task resetPersons(IList<Person> personsModels)
        {
            if (personsModels == null || !personsModels.Any())
            {
                return;
            }

            // Only the first row's sync time is used for the whole list.
            LastSyncDate = personsModels[0].LastSyncDate.LocalDateTime;

            // DateTime.MinValue, the value ClearPersons sets, shows Resources.NoData instead of a
            // converted date.
            string lastSync = LastSyncDate != DateTime.MinValue ? (string)new DateToStringShort().Convert(LastSyncDate, null, null, null) : Resources.NoData;
            LastSync = " " + lastSync;

            // The view models are built from the rows stored in Realm, and personsModels only has
            // to be non-empty here; RefreshPersons writes the server rows before this call.
            List<PersonViewModel> personViewModels = await getPersonViewModels(personsModels);
         
            Persons.Reset(personViewModels);

            await MakeFilteredPersons();
        }

        private CancellationTokenSource _filterCancelSource;

        /// <summary>
        /// Filters a snapshot of Persons with the current SearchText, Filter and Sort on a worker
        /// thread. It then writes the result into Groups for Department or Place, or into
        /// FilteredPersons otherwise. It must be called on a thread with a SynchronizationContext,
        /// because TaskScheduler.FromCurrentSynchronizationContext throws without one, and that
        /// context also runs the collection updates.
        /// </summary>
        public async Task MakeFilteredPersons()
        {
            // A newer call cancels the previous run 200 ms later. If that run's continuation has
            // not started by then, it is skipped and its awaiter gets a TaskCanceledException,
            // caught below.
            _filterCancelSource?.CancelAfter(200);

            _filterCancelSource = new CancellationTokenSource();
            CancellationToken ct = _filterCancelSource.Token;

            try
            {
                await Task.Factory.StartNew(() => filterPersons(SearchText, Filter, Sort, Persons), ct)
                    .ContinueWith(t =>
                    {
                        // A faulted filter run leaves both shown collections unchanged.
                        if (t.IsFaulted || t.IsCanceled)
                        {
                            return;
                        }

                        if (Filter == FilterItem.Department || Filter == FilterItem.Place)
                        {
                            Groups.Reset(t.Result);
                            return;
                        }

                        FilteredPersons.Reset(t.Result);
                    }, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (TaskCanceledException) { }
        }

        /// <summary>
        /// Sorts all persons (Date: newest LastMoveDate first; otherwise by name). It then keeps
        /// those whose Name or DetailedText contains searchText, ignoring case in the current
        /// culture, and that pass the In, Out or HasKey test. Example: search "an" with In keeps
        /// "Anna" when not exited and drops "Ivan" when exited. With no search text and no dropping
        /// filter, every person is copied.
        /// </summary>
        private ObservableCollectionFast<ISearchResult> filterPersons(string searchText, FilterItem filter, SortItem sort, ObservableCollectionFast<PersonViewModel> allPersons)
        {
            searchText = searchText ?? string.Empty;

            allPersons = sort == SortItem.Date ?
                new ObservableCollectionFast<PersonViewModel>(allPersons.OrderByDescending(p => p.LastMoveDate)) :
                new ObservableCollectionFast<PersonViewModel>(allPersons.OrderBy(p => p.Name));

            var persons = new ObservableCollectionFast<PersonViewModel>();

            if (!string.IsNullOrEmpty(searchText) || filter == FilterItem.In || filter == FilterItem.Out || filter == FilterItem.HasKey)
            {
                foreach (PersonViewModel person in allPersons)
                {
                    if (!string.IsNullOrEmpty(searchText) && person.Name.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) == -1 &&
                        person.DetailedText.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) == -1)
                    {
                        continue;
                    }

                    if (filter == FilterItem.In && person.IsExited)
                    {
                        continue;
                    }

                    if (filter == FilterItem.Out && !person.IsExited)
                    {
                        continue;
                    }

                    // HasKey needs a person who is not exited and has a key.
                    if (filter == FilterItem.HasKey && (person.IsExited || !person.HasKey))
                    {
                        continue;
                    }

                    persons.Add(person);
                }
            }
            else
            {
                persons.AddRangeTop(allPersons, false);
            }

            if (filter == FilterItem.Department || filter == FilterItem.Place)
            {
                // Department and Place results come back as PersonGroup items rather than single
                // persons.
                return new ObservableCollectionFast<ISearchResult>(PersonGroup.CreateGroups(persons, filter, sort));
            }

            return new ObservableCollectionFast<ISearchResult>(persons);
        }

        /// <summary>
        /// Null input yields a single stub entry with Resources.NoEmployeesInOffice and
        /// IsStabPerson set. Otherwise it opens a new Realm on a worker thread, reads every stored
        /// Person by name, and pairs each with the PhotoName of the first UserInfo with the same
        /// UserId, or an empty string. A cancelled or faulted run returns an empty list.
        /// </summary>
        private async Task<List<PersonViewModel>> getPersonViewModels(IList<Person> persons)
        {
            List<PersonViewModel> personViewModels = new List<PersonViewModel>();

            if (persons == null)
            {
                personViewModels.Add(new PersonViewModel() { Name = Resources.NoEmployeesInOffice, IsStabPerson = true });
                return personViewModels;
            }

            _resetPersonsCancelSource?.CancelAfter(200);

            _resetPersonsCancelSource = new CancellationTokenSource();
            CancellationToken ct = _resetPersonsCancelSource.Token;

            try
            {
                await Task.Factory.StartNew(() =>
                {
                    using Realm tempRealm = RealmHelper.GetNewRealmInstance();
                    var models = tempRealm.All<Person>().OrderBy(p => p.Name).ToList();
                    List<PersonViewModel> viewModels = new List<PersonViewModel>();
                    PersonViewModelFactory factory = new PersonViewModelFactory();
                    viewModels.AddRange(models.Select(person =>
                    {
                        string photoName = string.Empty;

                        var users = tempRealm.All<UserInfo>().Where(u => u.UserId == person.UserId);
                        if (users.Any())
                        {
                            photoName = users.First().PhotoName;
                        }

                        return factory.GetViewModel(person, photoName);
                    }));

                    return viewModels;
                }, ct).ContinueWith(t =>
                {
                    if (t.IsFaulted || t.IsCanceled)
                    {
                        return;
                    }
                    // Runs on the captured context; for non-null input this is the only place
                    // personViewModels gets filled.
                    personViewModels = new List<PersonViewModel>(t.Result);
                }, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (TaskCanceledException) { }

            return personViewModels;
        }

        private CancellationTokenSource _savedUsersCancelSource;
        /// <summary>
        /// Builds the list sent to UsersRepository.UpdateUsers. For each shown person, a user
        /// already saved with a name goes with its stored Hash, a person with only a UserId goes as
        /// a bare UserInfo, and a person with neither is left out. Persons is read from the worker
        /// thread.
        /// </summary>
        private async Task<List<UserInfo>> getUsersForUpdate()
        {
            _savedUsersCancelSource?.CancelAfter(200);

            _savedUsersCancelSource = new CancellationTokenSource();
            List<UserInfo> usersForUpdate = new List<UserInfo>();
            // Realm results cannot cross threads, so the query is wrapped in a ThreadSafeReference
            // and resolved in the worker's own Realm.
            var usersRef = ThreadSafeReference.Create(_realm.All<UserInfo>().OrderBy(p => p.Name));
            CancellationToken ct = _savedUsersCancelSource.Token;

            try
            {
                await Task.Factory.StartNew(() =>
                {
                    List<UserInfo> users = new List<UserInfo>();
                    using Realm tempRealm = RealmHelper.GetNewRealmInstance();
                    var savedUsers = tempRealm.ResolveReference(usersRef);

                    foreach (PersonViewModel personVM in Persons)
                    {
                        UserInfo user = savedUsers.FirstOrDefault(m => m.UserId == personVM.UserId);

                        if (!string.IsNullOrEmpty(user?.Name))
                        {
                            users.Add(new UserInfo(user.UserId) { Hash = user.Hash });
                        }
                        else if (!string.IsNullOrEmpty(personVM.UserId))
                        {
                            users.Add(new UserInfo(personVM.UserId));
                        }
                    }

                    return users;
                }, ct).ContinueWith(t =>
                {
                    if (t.IsFaulted || t.IsCanceled)
                    {
                        return;
                    }
                    usersForUpdate = new List<UserInfo>(t.Result);
                }, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (TaskCanceledException) { }

            return usersForUpdate;
        }

        /// <summary>
        /// Saves the returned users in one async write, with update set so an existing row with the
        /// same primary key is overwritten. It also announces the current user's new photo through
        /// OnAccountPhotoChanged.
        /// </summary>
        private async Task resetPhotos(List<UserInfo> updatedUsers)
        {
            try
            {
                await _realm.WriteAsync(tempRealm =>
                {
                    foreach (UserInfo newUser in updatedUsers)
                    {
                        tempRealm.Add(newUser, true);

                        if (newUser.UserId == Common.CoreStandard.Helpers.Settings.UserId)
                        {
                            OnAccountPhotoChanged?.Invoke(this, new Xamarin.Forms.Internals.EventArg<string>(newUser.PhotoName));
                        }
                    }
                });
            }
            catch (TaskCanceledException) { }
        }

        /// <summary>
        /// Asks the server about every shown user and stops when nothing came back or a save is
        /// already running. After saving, it rebuilds the list from personsModels so the view
        /// models pick up the new photo names. Exceptions from saving are swallowed, so the flag is
        /// cleared either way.
        /// </summary>
        public async Task RefreshPhotos(IList<Person> personsModels)
        {
            List<UserInfo> usersForUpdate = await getUsersForUpdate();
            List<UserInfo> updatedUsers = await UsersRepository.UpdateUsers(usersForUpdate, false, true);

            // _isDownloadingPhotos is checked only after the server call, so a second overlapping
            // refresh still asks the server but does not save while the first is saving.
            if (updatedUsers == null || updatedUsers.Count == 0 || _isDownloadingPhotos)
            {
                return;
            }

            _isDownloadingPhotos = true;

            try
            {
                await resetPhotos(updatedUsers);
            }
            catch (Exception)
            {
            }

            _isDownloadingPhotos = false;

            resetPersons(personsModels);
        }

        /// <summary>
        /// Empties all three shown collections; the rows stored in Realm stay.
        /// </summary>
        public void ClearPersons()
        {
            Persons.Clear();
            FilteredPersons.Clear();
            Groups.Clear();
            // Forgets the shown sync date too, so the next refresh does not take the list as unchanged.
            LastSyncDate = DateTime.MinValue;
        }

        /// <summary>
        /// True only when a UserId is set in settings and that user is among Persons with a
        /// non-null CurrentPlace. The user must also have a key whose KeyOwner, upper-cased,
        /// contains the given marker text. KeyOwner must be non-null when HasKey is true, or
        /// ToUpper throws.
        /// </summary>
        public bool CanCloseOffice()
        {
            if (string.IsNullOrEmpty(Common.CoreStandard.Helpers.Settings.UserId))
            {
                return false;
            }

            var profile = Persons.FirstOrDefault(p => p.UserId == Common.CoreStandard.Helpers.Settings.UserId);
            if (profile?.CurrentPlace == null)
            {
                return false;
            }

            return profile.HasKey && profile.KeyOwner.ToUpper().Contains("Б14");
        }
    }
}
