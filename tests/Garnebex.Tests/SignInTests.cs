/*
 * Exercises each way into the app on a fresh AppRun: login and password, an SMS code, an external
 * provider and a password reset, each checked against the screen text the run returns. Codes and
 * passwords the server sends are read back from the run's output by their line prefix, taking the
 * last space-separated word.
 */
using System;
using System.Linq;
using Xunit;

namespace Garnebex.Tests
{
    public class SignInTests
    {
        /// <summary>
        /// Heading of the staff list, the page shown once sign-in succeeds.
        /// </summary>
        const string MainPage = "== Сотрудники ==";

        [Fact]
        public void EmptyFieldIsToldBeforeSendingWrongPasswordIsToldAndANotRememberedSignInIsAskedAgain()
        {
            using var run = new AppRun();
            // With the server stopped, anything sent would be told as "not available".
            run.Server.Stop();
            Assert.Contains("Enter the login and the password", run.SignIn(password: ""));
            // Restarting on the same port keeps run.Address valid for the requests that follow.
            run.Server.Start(new Uri(run.Address).Port);
            Assert.Contains("Wrong login or password", run.SignIn(password: "Petrenko2024"));
            Assert.Contains(MainPage, run.SignIn());

            // The last sign-in set no remember flag, so a restart returns to the login page.
            run.Restart();
            Assert.Contains("( Sign in )", run.Screen);
        }

        [Fact]
        public void SmsCodeFromTheServerSignsInAndAWrongCodeIsRefused()
        {
            using var run = new AppRun();
            run.Do("tap Sign in by SMS", "type Phone 0501234567", "tap Send code");
            var code = run.LastOutput("SMS to 0501234567:").Split(' ').Last();
            // The wrong code adds one and wraps to four digits, so 9999 becomes 0000 and 0042
            // becomes 0043; for any four-digit code it differs from the real one.
            Assert.Contains("Wrong SMS code", run.Do($"type SMS code {(int.Parse(code) + 1) % 10000:D4}", "tap Confirm"));
            Assert.Contains(MainPage, run.Do($"type SMS code {code}", "tap Confirm"));
        }

        [Fact]
        public void ExternalSignInTakesTheAccountTheProviderNames()
        {
            using var run = new AppRun();
            // An empty answer to the provider prompt counts as cancelling, an e-mail no user has
            // is refused, and a known e-mail signs in as that account, whose photo the menu then
            // shows.
            Assert.Contains("Sign-in cancelled", run.Do("tap Sign in with Facebook", ""));
            Assert.Contains("No user has the e-mail nobody@example.com", run.Do("tap Sign in with Google", "nobody@example.com"));
            Assert.Contains(MainPage, run.Do("tap Sign in with Google", "m.kovalenko@example.com"));
            Assert.Contains("kovalenko.png", run.Do("menu"));
        }

        [Fact]
        public void ForgottenPasswordGivesANewPasswordThatWorksAndTheOldOneNoLonger()
        {
            using var run = new AppRun();
            Assert.Contains("Toast: A new password has been sent to your e-mail", run.Do("tap Forgot password?", "shevchenko"));
            var password = run.LastOutput("Mail to a.shevchenko@example.com:").Split(' ').Last();
            // Once the reset has run, the old password must be refused and only the mailed one
            // accepted.
            Assert.Contains("Wrong login or password", run.SignIn("shevchenko", "Shevchenko2025"));
            Assert.Contains(MainPage, run.SignIn("shevchenko", password));
        }
    }
}
