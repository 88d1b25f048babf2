/*
 * Popup that asks for a private key password, optionally with a Remember switch. Each way of
 * closing it, whether OK, Cancel, the back button or a tap outside, goes through onPasswordSet.
 * That method pops the page, waits half a second and then raises PasswordSet. Only OK reports
 * IsSet true along with the text and the switch state.
 */
using Rg.Plugins.Popup.Extensions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace EUSignStandardCommon.View
{
    public partial class PasswordPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public event EventHandler<PasswordSetEventArgs> PasswordSet;

        public PasswordPopupPage()
        {
            InitializeComponent();
            BackgroundClicked += onClose;
        }

        /// <summary>
        /// When showRemember is false, the switch and its label are hidden; OK still reads the
        /// switch state.
        /// </summary>
        public PasswordPopupPage(bool showRemember) : this()
        {
            rememberSwitch.IsVisible = showRemember;
            rememberLabel.IsVisible = showRemember;
        }

        protected override bool OnBackButtonPressed()
        {
            onPasswordSet();
            // Dismissing with the back button counts as cancel: the listener gets IsSet false.
            // onPasswordSet has popped the popup, so the press is taken here and not handled again.
            return true;
        }

        public void onOkTapped(object sender, EventArgs e)
        {
            onPasswordSet(true, passwordEntry.Text, rememberSwitch.IsToggled);
        }

        protected void onCancelTapped(object sender, EventArgs e)
        {
            onPasswordSet();
        }

        void onClose(object sender, EventArgs e)
        {
            onPasswordSet();
        }

        /// <summary>
        /// The pop is awaited and the 500 ms delay runs before the event, so the listener resumes
        /// only after the popup is gone.
        /// </summary>
        async void onPasswordSet(bool isSet = false, string password = null, bool remember = false)
        {
            await Navigation.PopPopupAsync();
            await Task.Delay(500);
            PasswordSet?.Invoke(this, new PasswordSetEventArgs(isSet, password, remember));
        }
    }

    public class PasswordSetEventArgs : EventArgs
    {
        public bool IsSet { get; set; }
        public string Password { get; set; }
        public bool Remember { get; set; }

        public PasswordSetEventArgs() { }

        public PasswordSetEventArgs(bool isSet, string password, bool remember)
        {
            IsSet = isSet;
            Password = password;
            Remember = remember;
        }
    }
}
