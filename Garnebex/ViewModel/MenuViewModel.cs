/*
 * Exposes the user name, read from Settings on every get with no change notice, and a bindable
 * photo URL.
 */
using Common.CoreStandard.Helpers;
using Common.CoreStandard.ViewModel;

namespace Garnebex.ViewModel
{
    public class MenuViewModel : BaseViewModel
    {
        public string UserName { get => Settings.UserName; }

        private string _photoUrl;

        public string PhotoUrl
        {
            get => _photoUrl; set => SetPropertyChanged(ref _photoUrl, value);
        }
    }
}
