// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity (a stand-in: no renderer, pages only get their lifecycle).
using System.ComponentModel;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Unlike Xamarin.Forms, where renderers raise Appearing and Disappearing, this stub raises
    /// them itself. LoadApplication shows the main page. Handlers on the application and on each
    /// shown page then hide the old page on PropertyChanging and show the new one on
    /// PropertyChanged. They do this for MainPage, CurrentPage, Detail and Flyout, each read by
    /// reflection.
    /// </summary>
    public class FormsAppCompatActivity : Activity
    {
        Application _application;

        /// <summary>
        /// Makes the app current, shows its main page (Appearing, and Disappearing for the page it replaces) and starts it.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            _application = application;
            Application.Current = application;
            application.PropertyChanging += OnApplicationPropertyChanging;
            application.PropertyChanged += OnApplicationPropertyChanged;
            Show(application.MainPage);
            application.SendStart();
        }

        public override void OnBackPressed()
        {
            if (_application?.MainPage?.SendBackButtonPressed() == true)
            {
                return;
            }
            base.OnBackPressed();
        }

        protected internal override void OnPause()
        {
            base.OnPause();
            _application?.SendSleep();
        }

        protected internal override void OnResume()
        {
            base.OnResume();
            _application?.SendResume();
        }

        void OnApplicationPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
            {
                Hide(_application.MainPage);
            }
        }

        void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
            {
                Show(_application.MainPage);
            }
        }

        /// <summary>
        /// What the renderers do when a page goes on screen: it appears with the pages it shows (a navigation page's
        /// current page, a flyout page's flyout and detail), and they follow pushes, pops and detail changes.
        /// </summary>
        static void Show(Page page)
        {
            if (page == null)
            {
                return;
            }
            page.SendAppearing();
            foreach (var child in Shown(page))
            {
                Show(child);
            }
            page.PropertyChanging += OnShownPageChanging;
            page.PropertyChanged += OnShownPageChanged;
        }

        static void Hide(Page page)
        {
            if (page == null)
            {
                return;
            }
            page.PropertyChanging -= OnShownPageChanging;
            page.PropertyChanged -= OnShownPageChanged;
            foreach (var child in Shown(page))
            {
                Hide(child);
            }
            page.SendDisappearing();
        }

        static Page[] Shown(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    return new[] { flyout.Flyout, flyout.Detail };
                case IPageContainer<Page> container:
                    return new[] { container.CurrentPage };
                default:
                    return new Page[0];
            }
        }

        static bool IsShownPageProperty(string name) => name == "CurrentPage" || name == "Detail" || name == "Flyout";

        static void OnShownPageChanging(object sender, PropertyChangingEventArgs e)
        {
            if (IsShownPageProperty(e.PropertyName))
            {
                Hide((Page)sender.GetType().GetProperty(e.PropertyName).GetValue(sender));
            }
        }

        static void OnShownPageChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsShownPageProperty(e.PropertyName))
            {
                Show((Page)sender.GetType().GetProperty(e.PropertyName).GetValue(sender));
            }
        }
    }
}
