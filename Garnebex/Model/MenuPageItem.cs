/*
 * Defines bindable menu entries whose Id, Title and Icon raise change notifications through
 * SetPropertyChanged; the filter variant also carries a PersonsPageViewModel.FilterItem.
 */
using Common.CoreStandard.ViewModel;
using Garnebex.ViewModel;

namespace Garnebex.Model
{
    public class MenuPageItem : BaseViewModel
    {
        private int _id;
        public int Id { get => _id; set => SetPropertyChanged(ref _id, value); }

        private string _title;
        public string Title { get => _title; set => SetPropertyChanged(ref _title, value); }

        private string _icon;
        public string Icon { get => _icon; set => SetPropertyChanged(ref _icon, value); }
    }

    /// <summary>
    /// Keeps all the inherited notifying properties and adds one more that notifies the same way.
    /// </summary>
    public class MenuPageFilterItem : MenuPageItem
    {
        private PersonsPageViewModel.FilterItem _filter;

        public PersonsPageViewModel.FilterItem Filter { get => _filter; set => SetPropertyChanged(ref _filter, value); }
    }
}
