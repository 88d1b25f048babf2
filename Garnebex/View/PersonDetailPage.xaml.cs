/*
 * Shows one person's details bound to the given PersonViewModel, and opens Skype, Telegram, Viber,
 * WhatsApp or a ChatPage from taps. It times each visit between OnAppearing and OnDisappearing and
 * reports it to FirebaseTracker. On tablets it sends MenuEnableChangedAction false on appearing
 * and true on leaving.
 */
using System;
using Xamarin.Forms;
using Garnebex.ViewModel;
using Garnebex.Helpers;
using Garnebex.Tools;
using Plugin.NetStandardStorage.Abstractions.Types;
using Plugin.NetStandardStorage.Abstractions.Interfaces;
using Common.CoreStandard;
using Newtonsoft.Json.Linq;
using Common.CoreStandard.Interfaces;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Common.CoreStandard.Helpers;

namespace Garnebex.View {
	public partial class PersonDetailPage : ContentPage {
		/// <summary>
		/// Set in OnAppearing and read in OnDisappearing, so each report covers one visit.
		/// </summary>
		DateTime startTime;

		/// <summary>
		/// Same object as BindingContext; the Viber and WhatsApp handlers read PhoneNumber from it.
		/// </summary>
		PersonViewModel viewModel;

		public PersonDetailPage(PersonViewModel person) {
			InitializeComponent();

			BindingContext = viewModel = person;

			if (Device.RuntimePlatform == Device.iOS) {
				mobile.HeightRequest = 39;
				email.HeightRequest = 39;
			}

			// Text is read when tapped, so the latest bound value is used.
			skype.GestureRecognizers.Add(new TapGestureRecognizer((view) => {
				OnSkypeClicked();
			}));
		}

		protected override void OnAppearing() {
			base.OnAppearing();

			startTime = DateTime.Now;

			if (Device.Idiom == TargetIdiom.Tablet) {
				MessagingCenter.Send(ApplicationBase.Current, Messages.MenuEnableChangedAction, false);
			}
		}

		protected override void OnDisappearing() {
			base.OnDisappearing();

			// TimeSpan.ToString gives the constant format, e.g. 00:01:05.2500000 for 65.25
			// seconds.
			FirebaseTracker.SendEvent(GetType().Name, "Time", (DateTime.Now - startTime).ToString());

			if (Device.Idiom == TargetIdiom.Tablet) {
				MessagingCenter.Send(ApplicationBase.Current, Messages.MenuEnableChangedAction, true);
			}
		}

		async void OnSkypeClicked() {
			SkypeService.CallSkype(skype.Text);
		}

		async void OpenChatClicked(object sender, EventArgs e) {
			await Navigation.PushAsync(new ChatPage());
		}

		async void TelegramTapped(object sender, System.EventArgs e) {
			// The empty catch swallows Launcher.OpenAsync failures inside this async void handler.
			try {
				await Launcher.OpenAsync($"tg://resolve?domain={mobile.Text}");
			}
			catch {
			}
		}

		async void ViberTapped(object sender, System.EventArgs e) {
			try {
				// Viber and WhatsApp get the bound PhoneNumber with a 38 prefix, while Telegram
				// gets the displayed mobile.Text.
				await Launcher.OpenAsync($"viber://contact?number=38{viewModel.PhoneNumber}");
			}
			catch {
			}
		}

		async void WhatsAppTapped(object sender, System.EventArgs e) {
			try {
				await Launcher.OpenAsync($"https://wa.me/38{viewModel.PhoneNumber}");
			}
			catch {
			}
		}
	}
}
