/*
 * Exercises SignatureManager's static API end to end: saving and listing keys, reading them with a
 * password, signing, verifying, hashing, the gateway tunnel and hardware keys. Each test gets a
 * new temporary home, with its data and config folders set through XDG_DATA_HOME and
 * XDG_CONFIG_HOME, so stored keys, preferences and CAs.json start empty. Password prompts and
 * confirmations go to the Dialogs fake, which records every message in Said and answers from the
 * Answers queue, so a test must enqueue one answer per expected dialog, in order, before the call.
 * With UsePopupPage on, a test starts the operation, answers the PasswordPopupPage through
 * answerPopup and only then awaits the result.
 */
using Acr.UserDialogs;
using EUSignStandardCommon;
using EUSignStandardCommon.Helpers;
using EUSignStandardCommon.Interfaces;
using EUSignStandardCommon.Model;
using EUSignStandardCommon.Properties;
using EUSignStandardCommon.View;
using Rg.Plugins.Popup.Services;
using SignatureExample;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace EUSign.Tests
{
    public class SignatureManagerTests
    {
        /// <summary>
        /// User and Server together name the account under which keys are stored and looked up;
        /// another user name on the same server sees none of them.
        /// </summary>
        const string User = "olena";
        const string Server = "http://server";
        const string Secret = "secret";
        /// <summary>
        /// The tests read this key's certificate back as signed by Olena Kovalenko at centre
        /// TestKey.CentreName; Secret opens it, and any other password fails with the reading
        /// error.
        /// </summary>
        static readonly byte[] _key = TestKey.Create("Olena Kovalenko", Secret);
        static readonly byte[] _data = Encoding.UTF8.GetBytes("document");
        /// <summary>
        /// A new fake per test instance; the constructor installs it as UserDialogs.Instance, so
        /// each test starts with an empty queue and an empty record.
        /// </summary>
        readonly Dialogs _dialogs = new Dialogs();
        /// <summary>
        /// The folder XDG_CONFIG_HOME points to; tests drop CAs.json and a document to hash here.
        /// </summary>
        readonly string _config;

        static SignatureManagerTests()
        {
            // Runs once, before the first instance of this class is built, so Program.Start is
            // done before any test's constructor.
            Program.Start();
        }

        public SignatureManagerTests()
        {
            var home = Directory.CreateTempSubdirectory().FullName;
            _config = Directory.CreateDirectory(Path.Combine(home, "config")).FullName;
            // On Unix, .NET takes LocalApplicationData from XDG_DATA_HOME and ApplicationData from
            // XDG_CONFIG_HOME. The Preferences and SecureStorage files therefore move into this
            // new data folder, and their KeyValueFile notices the changed path and starts from an
            // empty dictionary.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
            UserDialogs.Instance = _dialogs;
            // Drops any key loaded by an earlier test; the second test shows that a loaded key
            // stays in use without a prompt.
            SignatureManager.ResetPrivateKey();
            // Off so that passwords are asked through the Dialogs fake; popup tests turn it on
            // themselves.
            EUSettings.UsePopupPage = false;
            // Matches the name save uses, so Sign and ReadPrivateKey find the saved key.
            EUSettings.PrivateKeyName = "key";
        }

        /// <summary>
        /// Saves _key as "key" for User on Server with the given password; after save(null) the
        /// tests find an empty stored password.
        /// </summary>
        static Task<bool> save(string password) => SignatureManager.SavePrivateKey("key", _key, password, User, Server, false);

        /// <summary>
        /// Reads the password kept with the saved key, which is "" when none was remembered. The
        /// lookup ignores case: the first test finds the key it saved as "KEY" through this "key"
        /// lookup.
        /// </summary>
        static string storedPassword() => DependencyService.Get<IEUStorage>().FindKey("key", User, Server).Password;

        /// <summary>
        /// A hardware key is a PKCS#12 file on the media the signature stand-in watches.
        /// </summary>
        static void plugHardwareKey()
        {
            // GetStorageDirectory/media is the folder scanned for hardware keys, and
            // GetHardwareKeys lists the file by its name, token.p12.
            var media = Directory.CreateDirectory(Path.Combine(SignatureManager.GetStorageDirectory(), "media")).FullName;
            File.WriteAllBytes(Path.Combine(media, "token.p12"), _key);
        }

        static async Task<PasswordPopupPage> popup()
        {
            // Polls every 10 ms with no limit, so the test waits for as long as no popup is shown;
            // the bottom page of the stack is returned.
            while (PopupNavigation.Instance.PopupStack.Count == 0)
            {
                await Task.Delay(10);
            }
            return (PasswordPopupPage)PopupNavigation.Instance.PopupStack[0];
        }

        /// <summary>
        /// Acts as the user: types the password and taps OK; the remember switch can be toggled only when shown.
        /// </summary>
        static async Task<PasswordPopupPage> answerPopup(string password, bool remember)
        {
            var page = await popup();
            var rememberSwitch = page.FindByName<Switch>("rememberSwitch");
            // A hidden switch is left off even when remember is asked for; the hardware-key test
            // uses this to see that remembering is not offered.
            rememberSwitch.IsToggled = remember && rememberSwitch.IsVisible;
            page.FindByName<Entry>("passwordEntry").Text = password;
            // Calls the OK handler directly, with the page as sender, as a tap on OK would.
            page.onOkTapped(page, EventArgs.Empty);
            return page;
        }

        [Fact]
        public async Task SavedKeysAreListedAndReplacedOnlyWhenConfirmed()
        {
            // An empty name fails before anything is stored and is reported as
            // ErrorWhileFileOpening, the first entry of Said.
            Assert.False(await SignatureManager.SavePrivateKey("", _key, Secret, User, Server));
            Assert.True(await save(Secret));
            // "KEY" clashes with the saved "key", so a confirmation is asked. The null answer
            // declines it, and the save returns false without asking anything more.
            _dialogs.Answers.Enqueue(null);
            Assert.False(await SignatureManager.SavePrivateKey("KEY", _key, "other", User, Server));
            // A non-null answer accepts the replacement. The record then carries the new name
            // "KEY" and, because the password is null, an empty stored password.
            _dialogs.Answers.Enqueue("yes");
            Assert.True(await SignatureManager.SavePrivateKey("KEY", _key, null, User, Server));
            Assert.Equal(new[] { "KEY" }, SignatureManager.GetPrivateKeysNames(User, Server));
            Assert.Equal("", storedPassword());
            // Keys are kept per user, so another user on the same server lists none.
            Assert.Empty(SignatureManager.GetPrivateKeysNames("someone else", Server));
            // Five messages in order: the empty-name error, the first save, two same-name
            // confirmations and the accepted replacement.
            Assert.Equal(new[] { Resources.ErrorWhileFileOpening, Resources.KeyCopiedToSecureStorage, Resources.KeyWithTheSameNameAlreadyExists,
                Resources.KeyWithTheSameNameAlreadyExists, Resources.KeyCopiedToSecureStorage }, _dialogs.Said);
        }

        [Fact]
        public async Task ReadKeyAsksForThePasswordAndThenSignsWithoutAsking()
        {
            await save(null);
            var centre = EUSettings.CertificationCenter;
            // With no centre chosen, the read stops with NeedSpecifyCertCenterInSettings before
            // any prompt. The Answers queue is still empty here, so a prompt would make Dequeue
            // throw.
            EUSettings.CertificationCenter = null;
            Assert.Equal(Resources.NeedSpecifyCertCenterInSettings, (await SignatureManager.ReadPrivateKey("key", User, Server, null)).Error);
            EUSettings.CertificationCenter = centre;
            // The two queued answers feed the next two reads: "wrong" fails with the combined
            // reading-error text, and Secret then succeeds.
            _dialogs.Answers.Enqueue("wrong");
            _dialogs.Answers.Enqueue(Secret);
            Assert.Equal(Resources.ReadingKeyError + ". " + Resources.PossiblyPasswordIsIncorrect, (await SignatureManager.ReadPrivateKey("key", User, Server, null)).Error);
            Assert.True((await SignatureManager.ReadPrivateKey("key", User, Server, null)).Success);
            // The key read above stays loaded, so Sign succeeds under an unknown key name with the
            // queue empty, that is, without asking. The password typed at the prompt is not stored
            // either.
            EUSettings.PrivateKeyName = "missing";
            Assert.True((await SignatureManager.Sign(_data, null, User, Server)).Success);
            Assert.Equal("", storedPassword());
        }

        [Fact]
        public async Task SignWithStoredKeyAsksForAPasswordThatIsNeitherCancelledNorEmpty()
        {
            // Null data fails first, before the missing key is noticed. With no saved key, the
            // next call reports NeedSpecifyPrivateKeyInSettings although PrivateKeyName is set.
            Assert.Equal(Resources.CantAccessToSigningFile, (await SignatureManager.Sign(null, null, User, Server)).Error);
            Assert.Equal(Resources.NeedSpecifyPrivateKeyInSettings, (await SignatureManager.Sign(_data, null, User, Server)).Error);
            await save(null);
            // Each Sign below takes exactly one answer. Null cancels, and a blank password is
            // refused rather than asked again, so only the third call reaches the key.
            _dialogs.Answers.Enqueue(null);
            _dialogs.Answers.Enqueue(" ");
            _dialogs.Answers.Enqueue(Secret);
            Assert.Equal(Resources.OperationCanceled, (await SignatureManager.Sign(_data, null, User, Server)).Error);
            Assert.Equal(Resources.PasswordCantBeEmpty, (await SignatureManager.Sign(_data, null, User, Server)).Error);
            var result = await SignatureManager.Sign(_data, null, User, Server);
            // Signer and centre come from the key's certificate.
            Assert.Equal("Olena Kovalenko", result.Info.UserSign);
            Assert.Equal(TestKey.CentreName, result.Info.KeyCertificationCenter);
            // The text of the last prompt is EnterPrivateKeyPassword.
            Assert.Equal(Resources.EnterPrivateKeyPassword, _dialogs.Said.Last());
        }

        [Fact] // the hardware key's password is never offered for remembering
        public async Task HardwareKeyIsListedAndItsPasswordAskedEveryTimeWithoutRemember()
        {
            EUSettings.UseHardwareKey = true;
            // With no file under the media folder, the hardware key is reported as not connected
            // before any password is asked.
            Assert.Equal(Resources.HardwareKeyNotConnected, (await SignatureManager.Sign(_data, null, User, Server)).Error);
            plugHardwareKey();
            var keys = await SignatureManager.GetHardwareKeys();
            Assert.Equal("token.p12", keys.Single().Name);
            EUSettings.HardwareKey = keys[0];
            EUSettings.UsePopupPage = true;
            // The Sign call is wrapped so that both delegates have the type Task<EUResultBase>.
            // The second operation runs after the first succeeded, so its popup shows that a
            // hardware key's password is asked again.
            foreach (var operation in new Func<Task<EUResultBase>>[] { async () => await SignatureManager.Sign(_data, null, User, Server),
                () => SignatureManager.ReadPrivateKey(EUSettings.HardwareKey, null) })
            {
                // Started but not awaited: the operation waits on the popup, which answerPopup
                // fills in before the result is awaited.
                var result = operation();
                Assert.False((await answerPopup(Secret, true)).FindByName<Switch>("rememberSwitch").IsVisible);
                Assert.True((await result).Success);
            }
        }

        [Fact]
        public async Task SignOnceUsesTheGivenCentreAndRestoresTheSettings()
        {
            // Named only; it is made the current centre so the test can see it put back after
            // SignOnce used another one.
            var centre = new KCC { Names = new List<string> { "Other centre" } };
            EUSettings.IsOfflineMode = true;
            EUSettings.CertificationCenter = centre;
            // SignOnce takes the key bytes, the password and the centre directly, with no saved
            // key and no prompt; here it uses the bundled centre.
            var result = await SignatureManager.SignOnce(_data, new PrivateKey { KeyData = _key }, Secret, SignatureManager.GetKCCs()[0]);
            Assert.True(result.Success);
            // Both settings that were changed for the signing are restored afterwards.
            Assert.True(EUSettings.IsOfflineMode);
            Assert.Equal("Other centre", EUSettings.CertificationCenter.Names.Single());
            // A wrong password gives the same combined text as ReadPrivateKey.
            Assert.Equal(Resources.ReadingKeyError + ". " + Resources.PossiblyPasswordIsIncorrect,
                (await SignatureManager.SignOnce(_data, new PrivateKey { KeyData = _key }, "wrong", centre)).Error);
        }

        [Fact]
        public async Task VerifyReturnsTheSignerAndRejectsOtherData()
        {
            // A null centre still signs.
            var signed = await SignatureManager.SignOnce(_data, new PrivateKey { KeyData = _key }, Secret, null);
            var info = (await SignatureManager.Verify(signed.Signature, _data)).Info;
            // All the subject fields come back from the signer's certificate, and the key number
            // matches the signing result.
            Assert.Equal(("Olena Kovalenko", "signer@garnebex.example", "Accountant", "Garnebex", "Kyiv", "NTRUA-12345678", "TINUA-1234567890"),
                (info.UserSign, info.Email, info.Post, info.Organization, info.City, info.OrganizationStateCode, info.UserStateCode));
            Assert.Equal(signed.Info.KeyNumber, info.KeyNumber);
            // DateSign is the signing time, at most a minute before now.
            Assert.InRange(DateTime.Now - info.DateSign, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            var other = await SignatureManager.Verify(signed.Signature, Encoding.UTF8.GetBytes("other"));
            // The same signature over other bytes fails with VerificationError.
            Assert.Equal(Resources.VerificationError, other.Error);
        }

        [Fact] // an app-data CAs.json overrides the embedded one
        public void CentresComeFromTheAssetsUnlessTheAppDataHasThem()
        {
            // With no CAs.json in the config folder, the list is the one bundled centre, marked
            // IsTest, and the centre setting defaults to it.
            var centre = SignatureManager.GetKCCs().Single();
            Assert.True(centre.IsTest);
            Assert.Equal(TestKey.CentreName, EUSettings.CertificationCenter.Names.Single());
            // A CAs.json in the config folder replaces the list: issuerCNs fills Names and
            // cmpAddressPort fills CmpPort. With no centre saved yet, the setting follows the new
            // list.
            File.WriteAllText(Path.Combine(_config, "CAs.json"), "[{\"issuerCNs\": [\"Local\"], \"cmpAddressPort\": \"80\"}]");
            Assert.Equal("80", SignatureManager.GetKCCs().Single().CmpPort);
            Assert.Equal("Local", EUSettings.CertificationCenter.Names.Single());
            // Once a centre is saved, it outlives the list: a CAs.json of null gives an empty
            // list, yet the setting keeps its address.
            EUSettings.CertificationCenter = centre;
            File.WriteAllText(Path.Combine(_config, "CAs.json"), "null");
            Assert.Empty(SignatureManager.GetKCCs());
            Assert.Equal(centre.CmpAddress, EUSettings.CertificationCenter.CmpAddress);
            // A blank key name reads back as null.
            EUSettings.PrivateKeyName = " ";
            Assert.Null(EUSettings.PrivateKeyName);
        }

        [Fact]
        public async Task SecurityConnectOpensATunnelAndRemembersTheKey()
        {
            EUSettings.UsePopupPage = true;
            var centre = new KCC { Names = new List<string> { "Gateway centre" } };
            // Not awaited: SecurityConnect first asks through the popup, where remember is
            // switched on.
            var connecting = SignatureManager.SecurityConnect(new PrivateKey { Name = "gate key", KeyData = _key }, centre, "gate", "10.0.0.1", 9000, null);
            await answerPopup(Secret, true);
            var result = await connecting;
            using (var client = new TcpClient())
            {
                // The connect succeeds only if a listener is on the returned LocalPort of the
                // loopback address.
                await client.ConnectAsync("127.0.0.1", result.LocalPort);
            }
            Assert.True(SignatureManager.IsSecureClientRunning());
            // A successful connect makes the key and the centre it used the current settings.
            Assert.Equal("gate key", EUSettings.PrivateKeyName);
            Assert.Equal("Gateway centre", EUSettings.CertificationCenter.Names.Single());
            Assert.Equal(Secret, DependencyService.Get<IEUStorage>().FindKey("gate key", "gate", "10.0.0.19000").Password);
            // Closing by that port leaves no client running.
            SignatureManager.SecurityDisconnect(result.LocalPort);
            Assert.False(SignatureManager.IsSecureClientRunning());
        }

        [Fact] // SecurityConnect restores the settings when it fails or is cancelled
        public async Task SecurityConnectRestoresTheSettingsWhenItDoesNotConnect()
        {
            EUSettings.IsOfflineMode = true;
            // UsePopupPage is off here, so the two queued answers feed the two passes: null
            // cancels, and "wrong" fails the key read.
            _dialogs.Answers.Enqueue(null);
            _dialogs.Answers.Enqueue("wrong");
            foreach (var error in new[] { Resources.OperationCanceled, Resources.ReadingKeyError + ". " + Resources.PossiblyPasswordIsIncorrect })
            {
                var key = new PrivateKey { Name = "gate key", KeyData = _key };
                var result = await SignatureManager.SecurityConnect(key, new KCC { Names = new List<string> { "Gateway" } }, "gate", "10.0.0.1", 9000, null);
                Assert.Equal(error, result.Error);
                // After either failure, the offline flag and the default bundled centre are back
                // as before.
                Assert.True(EUSettings.IsOfflineMode);
                Assert.Equal(TestKey.CentreName, EUSettings.CertificationCenter.Names.Single());
            }
        }

        [Fact]
        public void HashesAreSha256ForTheKnownOperatorsOnly()
        {
            // Base64 of SHA-256 over the UTF-8 bytes of "document". The file below gets the same
            // bytes, so the data hash and the file hash must agree.
            var expected = Convert.ToBase64String(SHA256.HashData(_data));
            Assert.True(SignatureManager.GetDataHash("document", Operators.Kyivstar, out var hash).Success);
            Assert.Equal(expected, hash);
            var file = Path.Combine(_config, "document.txt");
            File.WriteAllBytes(file, _data);
            Assert.True(SignatureManager.GetFileHash(file, Operators.Lifecell, out hash).Success);
            Assert.Equal(expected, hash);
            // An operator value of 0 is refused with EdsUsingError and sets the out hash to null;
            // a missing file only fails.
            Assert.Equal(Resources.EdsUsingError, SignatureManager.GetDataHash("document", 0, out hash).Error);
            Assert.Null(hash);
            Assert.False(SignatureManager.GetFileHash(file + ".missing", Operators.Vodafone, out hash).Success);
        }

        [Fact]
        public async Task KeyInfoNamesTheCentreAndSavesThePasswordOnlyWhenAcceptedAndRemembered()
        {
            await save(null);
            _dialogs.Answers.Enqueue("wrong");
            // With a null name, the saved key is read; a wrong password fails and stores nothing.
            Assert.False((await SignatureManager.GetPrivateKeyInfo(null, User, Server, SignatureManager.GetKCCs())).Success);
            Assert.Equal("", storedPassword());
            EUSettings.UsePopupPage = true;
            // Both passes use the popup, and only the pass with remember on stores Secret. The
            // false pass comes first, so its empty check is not hidden by an earlier save.
            foreach (var remember in new[] { false, true })
            {
                var reading = SignatureManager.GetPrivateKeyInfo(null, User, Server, SignatureManager.GetKCCs());
                await answerPopup(Secret, remember);
                var result = await reading;
                Assert.Contains("CN=Olena Kovalenko", result.PrivateKeyInfo);
                // The info text names the key's centre together with its address, 127.0.0.1.
                Assert.Contains($"Certification centre: {TestKey.CentreName} (127.0.0.1)", result.PrivateKeyInfo);
                Assert.Equal(remember ? Secret : "", storedPassword());
            }
        }

        [Fact] // HardwareKeysChanged fires once per plugged key, however often InitUsb was called
        public async Task PluggingAKeyRaisesHardwareKeysChangedOnce()
        {
            var changes = 0;
            // The count is raised with Interlocked, so a raise from another thread is counted
            // exactly.
            SignatureManager.HardwareKeysChanged += (sender, args) => Interlocked.Increment(ref changes);
            SignatureManager.InitUsb();
            // The second call checks that repeated setup does not add a second raise.
            SignatureManager.InitUsb();
            plugHardwareKey();
            // Waits up to 100 × 20 ms = 2 s for the first raise, then 200 ms more, so that any
            // duplicate is counted before the check.
            for (var i = 0; i < 100 && changes == 0; i++)
            {
                await Task.Delay(20);
            }
            await Task.Delay(200);
            Assert.Equal(1, changes);
        }

        [Fact] // PasswordSet is raised once per popup
        public async Task PasswordPopupAnswersOnceForBackOutsideTapAndOk()
        {
            await save(null);
            EUSettings.UsePopupPage = true;
            // As the popup library does with a back press: the popup is asked first, and popped only if it does not take the press.
            var leaves = new Action<PasswordPopupPage>[] { page => { if (!page.SendBackButtonPressed()) PopupNavigation.Instance.PopAsync(); }, page => page.SendBackgroundClick(),
                page => page.onOkTapped(page, EventArgs.Empty) };
            // leaves[0] presses back, leaves[1] taps outside and leaves[2] taps OK. Only OK signs,
            // but each way raises PasswordSet once and closes the popup.
            foreach (var leave in leaves)
            {
                var signing = SignatureManager.Sign(_data, null, User, Server);
                var page = await popup();
                var raised = 0;
                // Subscribed after the popup is shown but before the leave action, so every raise
                // for this page is counted.
                page.PasswordSet += (sender, args) => raised++;
                page.FindByName<Entry>("passwordEntry").Text = Secret;
                leave(page);
                // The comparison is between delegate references, so only the OK pass expects
                // success.
                Assert.Equal(leave == leaves[2], (await signing).Success);
                // Gives a late second PasswordSet, or a pending pop, time to happen before
                // counting.
                await Task.Delay(600);
                Assert.Equal(1, raised);
                Assert.Empty(PopupNavigation.Instance.PopupStack);
            }
        }

        [Fact] // the password is remembered only after a successful sign
        public async Task RememberedPasswordIsSavedOnlyAfterASuccessfulSign()
        {
            await save(null);
            EUSettings.UsePopupPage = true;
            // The wrong password comes first, so its empty check runs before any password was
            // saved; with Secret, the remembered password is stored.
            foreach (var password in new[] { "wrong", Secret })
            {
                var signing = SignatureManager.Sign(_data, null, User, Server);
                await answerPopup(password, true);
                Assert.Equal(password == Secret, (await signing).Success);
                Assert.Equal(password == Secret ? Secret : "", storedPassword());
            }
        }

        [Fact]
        public async Task BundledCertificatesAreCopiedWithoutOverwriting()
        {
            var copy = Path.Combine(SignatureManager.GetStorageDirectory(), "CA.cer");
            // An empty signature is enough to make Verify copy the bundled CA.cer into the storage
            // folder.
            await SignatureManager.Verify("", _data);
            Assert.Contains(TestKey.CentreName, X509CertificateLoader.LoadCertificate(File.ReadAllBytes(copy)).Subject);
            File.WriteAllText(copy, "local");
            // A second Verify leaves an existing copy as it is.
            await SignatureManager.Verify("", _data);
            Assert.Equal("local", File.ReadAllText(copy));
        }

        /// <summary>
        /// Scripted IUserDialogs: every toast title and every prompt or confirmation message goes
        /// into Said in order, and each prompt or confirmation takes the next entry of Answers.
        /// </summary>
        class Dialogs : IUserDialogs
        {
            public readonly Queue<string> Answers = new Queue<string>();
            public readonly List<string> Said = new List<string>();

            public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
            {
                Said.Add(title);
                // Callers get null instead of a dismissal handle.
                return null;
            }

            public Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "",
                InputType inputType = InputType.Default, CancellationToken? cancelToken = null)
            {
                Said.Add(message);
                // Dequeue throws on an empty queue, so a prompt the test did not expect makes it
                // fail.
                var answer = Answers.Dequeue();
                // A null answer becomes a cancelled prompt (Ok false), and any other answer a
                // confirmed one with that text.
                return Task.FromResult(new PromptResult(answer != null, answer));
            }

            public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
            {
                Said.Add(message);
                // Any non-null answer, even "", accepts.
                return Task.FromResult(Answers.Dequeue() != null);
            }
        }
    }
}
