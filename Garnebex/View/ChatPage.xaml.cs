/*
 * Measures how long the chat page stays visible and reports that duration as a tracking event when
 * the page disappears.
 */
namespace Garnebex.View {
    using Common.CoreStandard.Helpers;
    using System;
    
    
    public partial class ChatPage : ChatPageXaml {

        private System.DateTime startTime;

        public ChatPage() {
            this.InitializeComponent();
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            // Reset on each appearance, so every report covers only the latest visit.
            startTime = DateTime.Now;
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();

            // The TimeSpan string looks like "00:01:05.1234567" for about 65 seconds.
            FirebaseTracker.SendEvent(GetType().Name, "Time", (DateTime.Now - startTime).ToString());
        }
    }
}
