/*
 * Holds employee lists for binding. Replacing Persons or FilteredPersons raises a change notice
 * through SetPropertyChanged, while Groups, the grouped view of persons, can only be set from
 * inside the class.
 */
using Common.CoreStandard.Tools;
using Common.CoreStandard.ViewModel;
using Garnebex.Helpers;
using Garnebex.Repository;

namespace Garnebex.ViewModel
{
    public class EmployeesViewModel : BaseViewModel
    {
        private ObservableCollectionFast<PersonViewModel> _persons;
        private ObservableCollectionFast<PersonViewModel> _filteredPersons;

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
        
        public ObservableCollectionFast<PersonGroup> Groups { get; private set; }
    }
}
