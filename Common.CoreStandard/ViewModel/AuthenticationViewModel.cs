/*
 * Holds what the login page binds to and runs its sign-in actions through LoginHelper. Each action
 * goes through run, which refuses to start while another is busy and marks the view model busy
 * while it runs. It stores the returned string as ErrorText, and a null or empty result counts as
 * success.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.WebService;

namespace Common.CoreStandard.ViewModel
{
    /// <summary>
    /// What the login page shows and does. A failed action puts its reason in ErrorText.
    /// </summary>
    public class AuthenticationViewModel : BaseViewModel
    {
        string _logoImage;
        string _login;
        string _password;
        /// <summary>
        /// Starts from the stored RememberMe setting. It is passed to each sign-in call but not
        /// written back here.
        /// </summary>
        bool _rememberMe = Settings.RememberMe;
        string _phone;
        string _smsCode;
        bool _isSmsMode;
        bool _isCodeSent;
        string _errorText;

        public string LogoImage { get => _logoImage; set => SetPropertyChanged(ref _logoImage, value); }
        public string Login { get => _login; set => SetPropertyChanged(ref _login, value); }
        public string Password { get => _password; set => SetPropertyChanged(ref _password, value); }
        public bool RememberMe { get => _rememberMe; set => SetPropertyChanged(ref _rememberMe, value); }
        public string Phone { get => _phone; set => SetPropertyChanged(ref _phone, value); }
        public string SmsCode { get => _smsCode; set => SetPropertyChanged(ref _smsCode, value); }
        public bool IsSmsMode { get => _isSmsMode; set => SetPropertyChanged(ref _isSmsMode, value); }
        public bool IsCodeSent { get => _isCodeSent; set => SetPropertyChanged(ref _isCodeSent, value); }

        public string ErrorText
        {
            get => _errorText;
            set
            {
                if (SetPropertyChanged(ref _errorText, value))
                {
                    // HasError is computed from the field, so its change is raised by hand
                    // together with ErrorText.
                    OnPropertyChanged(nameof(HasError));
                }
            }
        }

        public bool HasError => !string.IsNullOrEmpty(_errorText);

        public Task SignIn() => run(() => LoginHelper.Login(Login, Password, RememberMe));

        public Task SignInExternal(string provider) => run(() => LoginHelper.LoginExternal(provider, RememberMe));

        public Task ConfirmSmsCode() => run(() => LoginHelper.LoginBySms(Phone, SmsCode, RememberMe));

        public async Task SendSmsCode()
        {
            if (await run(() => LoginHelper.SendSmsCode(Phone)))
            {
                // Set only on success, which reveals the code-entry panel on the login page.
                IsCodeSent = true;
            }
        }

        /// <summary>
        /// Asks the login or e-mail, then tells the outcome in a toast.
        /// </summary>
        public async Task ForgotPassword()
        {
            var answer = await UserDialogs.Instance.PromptAsync("Enter your login or e-mail", "Forgot password?", "OK", "Cancel", "Login or e-mail");
            if (!answer.Ok || string.IsNullOrWhiteSpace(answer.Text))
            {
                return;
            }
            // Busy disables the page's buttons while the request runs; this method does not check
            // IsBusy itself.
            using (new Busy(this))
            {
                var error = await LoginHelper.ForgotPassword(answer.Text);
                // The result is an error text, or null on success, in which case the fixed success
                // message is shown.
                UserDialogs.Instance.Toast(error ?? "A new password has been sent to your e-mail");
            }
        }

        /// <summary>
        /// Runs one action at a time; true when it succeeded.
        /// </summary>
        async Task<bool> run(Func<Task<string>> action)
        {
            if (IsBusy)
            {
                return false;
            }
            // Disposing Busy at the end of the using clears IsBusy even when the action throws.
            using (new Busy(this))
            {
                // Cleared first so the old error disappears during the request. This also means
                // the same error returned twice still raises a change.
                ErrorText = null;
                ErrorText = await action();
                return !HasError;
            }
        }
    }
}
