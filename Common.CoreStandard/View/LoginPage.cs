/*
 * Builds the sign-in screen in code, bound to an AuthenticationViewModel. Fields and buttons write
 * to the view model and call it, and its busy, error and SMS state decide what is enabled or
 * visible. The flags of ApplicationBase.Current are read once here, so they decide which sign-in
 * methods appear; a flag changed later has no effect on a page already built.
 */
using Common.CoreStandard.ViewModel;
using Xamarin.Forms;

namespace Common.CoreStandard.View
{
    /// <summary>
    /// The sign-in screen: the logo, then the sign-in methods ApplicationBase.Current allows.
    /// </summary>
    public class LoginPage : ContentPage
    {
        /// <summary>
        /// Kept for the button and label lambdas, which call into the view model after
        /// construction.
        /// </summary>
        readonly AuthenticationViewModel _viewModel;

        public LoginPage(AuthenticationViewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = viewModel;
            var app = ApplicationBase.Current;
            // With no current app, the colour falls back to the platform accent.
            var color = app?.MainAppColor ?? Color.Accent;

            var logo = new Image { HeightRequest = 120, HorizontalOptions = LayoutOptions.Center };
            logo.SetBinding(Image.SourceProperty, nameof(AuthenticationViewModel.LogoImage));
            var layout = new StackLayout { Padding = new Thickness(20), Spacing = 10, Children = { logo } };

            // Shown unless the app turns e-mail off. With no current app, null != false is true,
            // so the fields still appear. The later checks use == true, so they hide their methods
            // in that case.
            if (app?.AllowEmailAuth != false)
            {
                layout.Children.Add(entry("Login or e-mail", nameof(AuthenticationViewModel.Login), Keyboard.Email));
                var password = entry("Password", nameof(AuthenticationViewModel.Password), Keyboard.Default);
                password.IsPassword = true;
                layout.Children.Add(password);
            }

            var rememberSwitch = new Switch { OnColor = color };
            rememberSwitch.SetBinding(Switch.IsToggledProperty, nameof(AuthenticationViewModel.RememberMe));
            var rememberLabel = new Label { Text = "Remember me", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.StartAndExpand };
            // Tapping the label flips RememberMe, and the switch follows through its binding.
            rememberLabel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => _viewModel.RememberMe = !_viewModel.RememberMe) });
            layout.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { rememberLabel, rememberSwitch } });

            if (app?.AllowEmailAuth != false)
            {
                layout.Children.Add(button("Sign in", () => _viewModel.SignIn(), color));
            }
            if (app?.AllowSmsAuth == true)
            {
                // Through NotConverter, the SMS button hides itself once SMS mode is on, and the
                // phone panel shows instead.
                var smsButton = button("Sign in by SMS", () => _viewModel.IsSmsMode = true, color);
                smsButton.SetBinding(IsVisibleProperty, nameof(AuthenticationViewModel.IsSmsMode), converter: new NotConverter());
                layout.Children.Add(smsButton);
                layout.Children.Add(panel(nameof(AuthenticationViewModel.IsSmsMode),
                    entry("Phone", nameof(AuthenticationViewModel.Phone), Keyboard.Telephone),
                    button("Send code", () => _viewModel.SendSmsCode(), color)));
                // The code panel appears only after SendSmsCode succeeded and set IsCodeSent. Both
                // panels then stay visible together.
                layout.Children.Add(panel(nameof(AuthenticationViewModel.IsCodeSent),
                    entry("SMS code", nameof(AuthenticationViewModel.SmsCode), Keyboard.Numeric),
                    button("Confirm", () => _viewModel.ConfirmSmsCode(), color)));
            }
            if (app?.AllowGoogleAuth == true)
            {
                layout.Children.Add(button("Sign in with Google", () => _viewModel.SignInExternal("google"), color));
            }
            if (app?.AllowFacebookAuth == true)
            {
                layout.Children.Add(button("Sign in with Facebook", () => _viewModel.SignInExternal("facebook"), color));
            }
            if (app?.AllowForgotPassword == true)
            {
                var forgot = button("Forgot password?", () => _viewModel.ForgotPassword(), Color.Transparent);
                forgot.TextColor = color;
                layout.Children.Add(forgot);
            }

            // Visible only while ErrorText is non-empty, through HasError.
            var error = new Label { TextColor = Color.Red, HorizontalTextAlignment = TextAlignment.Center };
            error.SetBinding(Label.TextProperty, nameof(AuthenticationViewModel.ErrorText));
            error.SetBinding(IsVisibleProperty, nameof(AuthenticationViewModel.HasError));
            layout.Children.Add(error);
            var busy = new ActivityIndicator { Color = color };
            busy.SetBinding(ActivityIndicator.IsRunningProperty, nameof(BaseViewModel.IsBusy));
            busy.SetBinding(IsVisibleProperty, nameof(BaseViewModel.IsBusy));
            layout.Children.Add(busy);

            Content = new ScrollView { Content = layout };
        }

        /// <summary>
        /// Entry's text binds two-way by default, so typing writes straight to the view model
        /// property.
        /// </summary>
        static Entry entry(string placeholder, string path, Keyboard keyboard)
        {
            var entry = new Entry { Placeholder = placeholder, Keyboard = keyboard };
            entry.SetBinding(Entry.TextProperty, path);
            return entry;
        }

        static Button button(string text, System.Action action, Color color)
        {
            var button = new Button { Text = text, BackgroundColor = color, TextColor = Color.White };
            button.Clicked += (sender, e) => action();
            // Every button is disabled while the view model is busy, so a second tap cannot start
            // another action.
            button.SetBinding(IsEnabledProperty, nameof(BaseViewModel.IsNotBusy));
            return button;
        }

        static StackLayout panel(string visibleWhen, params Xamarin.Forms.View[] views)
        {
            // Hidden by default; the binding to the visibleWhen bool property shows it when that
            // property turns true.
            var panel = new StackLayout { IsVisible = false };
            foreach (var view in views)
            {
                panel.Children.Add(view);
            }
            panel.SetBinding(IsVisibleProperty, visibleWhen);
            return panel;
        }

        class NotConverter : IValueConverter
        {
            /// <summary>
            /// Negates a bool in both directions; a value that is not a bool throws on the cast.
            /// </summary>
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => !(bool)value;
            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => !(bool)value;
        }
    }
}
