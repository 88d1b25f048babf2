/*
 * A page that creates its view model or takes one, and makes it the binding context. It calls
 * OnLoaded only the first time the page appears, for one-time loading.
 */
using Xamarin.Forms;

namespace Common.CoreStandard.ViewModel
{
    public class BaseContentPage<TViewModel> : ContentPage where TViewModel : BaseViewModel, new()
    {
        bool _loaded;

        public BaseContentPage() : this(new TViewModel())
        {
        }

        public BaseContentPage(TViewModel viewModel)
        {
            ViewModel = viewModel;
            BindingContext = viewModel;
        }

        public TViewModel ViewModel { get; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // OnAppearing fires each time the page comes back into view; the flag limits OnLoaded
            // to the first time.
            if (!_loaded)
            {
                _loaded = true;
                OnLoaded();
            }
        }

        /// <summary>
        /// Called once, the first time the page appears.
        /// </summary>
        protected virtual void OnLoaded()
        {
        }
    }
}
