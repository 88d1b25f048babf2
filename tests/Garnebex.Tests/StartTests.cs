/*
 * Checks that the login page comes first and that a remembered sign-in lands on the staff list
 * after restart, even offline, showing stored people.
 */
using Xunit;

namespace Garnebex.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsLoginThenRememberedSignInSkipsItEvenOffline()
        {
            using var run = new AppRun();
            Assert.Contains("( Sign in )", run.Screen);
            Assert.Contains("== Сотрудники ==", run.SignIn(remember: true));

            run.Restart(online: false);
            var screen = run.Screen;
            Assert.Contains("== Сотрудники ==", screen);
            Assert.Contains("Петренко Олег Иванович", screen);
        }
    }
}
