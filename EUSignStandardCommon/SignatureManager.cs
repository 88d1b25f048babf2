/*
 * Wraps a platform-supplied signature repository, resolved once through the Xamarin.Forms
 * DependencyService, in static methods that sign, verify, read private keys and open secure
 * gateway connections. Most operations first copy the CA certificates into place, then ask for a
 * password by popup page or prompt when the key has none stored, and then run the blocking
 * repository call on a thread-pool task. A key comes either from the hardware key held in
 * EUSettings or from the IEUStorage store, depending on EUSettings.UseHardwareKey. SignOnce and
 * SecurityConnect switch the shared EUSettings offline mode and certification center for the call
 * and restore them afterwards. Small result classes carry the outcome back to callers.
 */
using Acr.UserDialogs;
using EUSignStandardCommon.Helpers;
using EUSignStandardCommon.Interfaces;
using EUSignStandardCommon.Model;
using EUSignStandardCommon.View;
using Newtonsoft.Json;
using Plugin.NetStandardStorage.Implementations;
using Plugin.SimpleLogger;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace EUSignStandardCommon
{
    /// <summary>
    /// Every member is static, so all callers share one repository, one USB flag and one semaphore.
    /// </summary>
    public class SignatureManager
    {
        /// <summary>
        /// Manifest resource prefix for the embedded CA list; GetKCCs appends ".CAs.json" to it.
        /// </summary>
        const string _centersFolderId = "EUSignStandardCommon.Assets.eds_centers";
        /// <summary>
        /// Prefix that copyAssetsCertificates looks for inside resource names and strips, together
        /// with its trailing dot, to get the file name to write.
        /// </summary>
        const string _certificatesFolderId = "EUSignStandardCommon.Assets.eds_certificates";

        /// <summary>
        /// Resolved once at type initialization; every method below goes through this one instance.
        /// </summary>
        static readonly ISignatureRepository _repository = DependencyService.Get<ISignatureRepository>();
        /// <summary>
        /// Lets InitUsb set up USB and subscribe to plug events once per process.
        /// </summary>
        static bool _isUsbInited = false;
        /// <summary>
        /// An initial and maximum count of 1 lets only one Initialize run at a time; a later call
        /// waits until the earlier one releases.
        /// </summary>
        static readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Raised with fresh EventArgs each time the repository reports a plugged key; subscribers
        /// can then call GetHardwareKeys to refresh their list.
        /// </summary>
        public static event EventHandler<EventArgs> HardwareKeysChanged;

        public static void InitUsb()
        {
            // Without this flag a second call would add another handler, and HardwareKeysChanged
            // would fire twice for each plug.
            if (_isUsbInited) return;
            _isUsbInited = true;
            _repository.InitUsb();
            _repository.HardwareKeyPlugged += (sender, args) =>
            {
                HardwareKeysChanged?.Invoke(sender, new EventArgs());
            };
        }

        /// <summary>
        /// Runs the media scan on a pool thread so the calling UI thread stays responsive.
        /// </summary>
        public static async Task<List<HardwareKey>> GetHardwareKeys()
        {
            return await Task.Run(() =>
            {
                return _repository.GetKeyMedias();
            });
        }

        /// <summary>
        /// Being async void, callers cannot await this or observe its errors. An exception from the
        /// repository ends the call, and the finally block releases the semaphore in either case.
        /// </summary>
        public static async void Initialize()
        {
            await _semaphore.WaitAsync();
            try
            {
                await Task.Run(() =>
                {
                    _repository.Initialize();
                });
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Signs with an explicit key and certificate center instead of the stored settings. Online
        /// mode and the given center apply only for the sign call; the previous values are then
        /// restored.
        /// </summary>
        public static async Task<SignatureResult> SignOnce(byte[] fileBytes, KeyBase key, string password, KCC certificateCenter)
        {
            if (fileBytes == null) return new SignatureResult(Properties.Resources.CantAccessToSigningFile);
            var offline = EUSettings.IsOfflineMode;
            var currentCertificateCenter = EUSettings.CertificationCenter;
            EUSettings.IsOfflineMode = false;
            EUSettings.CertificationCenter = certificateCenter;
            var result = await sign(fileBytes, key, password);
            EUSettings.IsOfflineMode = offline;
            EUSettings.CertificationCenter = currentCertificateCenter;
            // Clears the key read for this one-off signature so that a later Sign does not take
            // the IsPrivateKeyReaded shortcut with it.
            _repository.ResetPrivateKey();
            return result;
        }

        /// <summary>
        /// Uses the key already read into the repository if there is one. Otherwise it takes the
        /// stored key named by EUSettings.PrivateKeyName or the connected hardware key, and asks
        /// for a password when needed.
        /// </summary>
        public static async Task<SignatureResult> Sign(byte[] fileBytes, IProgressDialog loading, string storageUserId, string webServiceUrl)
        {
            if (fileBytes == null)
            {
                CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager Sign - Empty file");
                return new SignatureResult(Properties.Resources.CantAccessToSigningFile);
            }
            SignatureResult signResult;
            if (_repository.IsPrivateKeyReaded())
            {
                // A key that is already read needs no key or password here, so sign gets nulls for
                // both.
                return await sign(fileBytes, null, null);
            }
            if (!EUSettings.UseHardwareKey)
            {
                var storage = DependencyService.Get<IEUStorage>();
                var key = storage.FindKey(EUSettings.PrivateKeyName, storageUserId, webServiceUrl);
                if (key == null) return new SignatureResult(Properties.Resources.NeedSpecifyPrivateKeyInSettings);
                var remember = false;
                // A stored key may carry a saved password; only an empty one triggers the prompt,
                // whose Remember choice decides later saving.
                if (string.IsNullOrEmpty(key.Password))
                {
                    var passwordResult = await setPassword(loading);
                    if (!passwordResult.IsSet) return passwordResult.ErrorResult;
                    key.Password = passwordResult.Password;
                    remember = passwordResult.Remember;
                }
                signResult = await sign(fileBytes, key, key.Password);
                // Saving happens only after a successful signature, so a wrong password typed with
                // Remember on is never persisted.
                if (signResult.Success && remember)
                {
                    storage.Save(key);
                }
            }
            else
            {
                var key = EUSettings.HardwareKey;
                if (key == null) return new SignatureResult(Properties.Resources.HardwareKeyNotConnected);
                // Hardware keys are always prompted for, with the Remember option hidden, and
                // their password is not stored.
                var passwordResult = await setPassword(loading, false);
                if (!passwordResult.IsSet) return passwordResult.ErrorResult;
                signResult = await sign(fileBytes, key, passwordResult.Password);
            }
            return signResult;
        }

        /// <summary>
        /// Returns IsSet false with an ErrorResult on cancel or on a blank password, so callers
        /// only test IsSet. Any progress dialog is hidden while asking and shown again afterwards.
        /// </summary>
        static async Task<PasswordResult> setPassword(IProgressDialog loading, bool withRemember = true)
        {
            CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager SetPassword - Start");
            loading?.Hide();
            PasswordResult passwordResult;
            if (EUSettings.UsePopupPage)
            {
                // The popup reports through an event, so a TaskCompletionSource turns PasswordSet
                // into something awaitable; TrySetResult ignores any later firing.
                var tcs = new TaskCompletionSource<PasswordResult>();
                var page = new PasswordPopupPage(withRemember);
                page.PasswordSet += (s, e) =>
                {
                    tcs.TrySetResult(new PasswordResult
                    {
                        IsSet = e.IsSet,
                        Password = e.Password,
                        Remember = e.Remember
                    });
                };
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page);
                // Completes when the page raises PasswordSet, which it does only after popping
                // itself.
                passwordResult = await tcs.Task;
            }
            else
            {
                // The plain prompt has no Remember option, so Remember is always false on this
                // path.
                var dialogResult = await UserDialogs.Instance.PromptAsync(Properties.Resources.EnterPrivateKeyPassword, null, null, null, Properties.Resources.Password, InputType.Password);
                passwordResult = new PasswordResult
                {
                    IsSet = dialogResult.Ok,
                    Password = dialogResult.Text,
                    Remember = false
                };
            }
            loading?.Show();
            // A cancel keeps the password text but marks the result with OperationCanceled.
            if (!passwordResult.IsSet)
            {
                passwordResult.ErrorResult = new SignatureResult(Properties.Resources.OperationCanceled);
                CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager SetPassword - {Properties.Resources.OperationCanceled}");
            }
            else if (string.IsNullOrWhiteSpace(passwordResult.Password))
            {
                // Whitespace-only input such as "   " becomes a not-set result with
                // PasswordCantBeEmpty.
                passwordResult.IsSet = false;
                passwordResult.ErrorResult = new SignatureResult(Properties.Resources.PasswordCantBeEmpty);
                CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager SetPassword - {Properties.Resources.PasswordCantBeEmpty}");
            }
            CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager SetPassword - End");
            return passwordResult;
        }

        /// <summary>
        /// Shared by SignOnce and Sign. The certificates are copied before the repository is
        /// called, and the call itself runs off the UI thread.
        /// </summary>
        static async Task<SignatureResult> sign(byte[] fileData, KeyBase key, string password)
        {
            await copyAssetsCertificates();
            return await Task.Run(() =>
            {
                return _repository.Sign(fileData, key, password);
            });
        }

        /// <summary>
        /// Same order as sign: the certificates are copied first, then the repository verifies on a
        /// pool thread.
        /// </summary>
        public static async Task<SignatureResult> Verify(string signature, byte[] fileBytes)
        {
            await copyAssetsCertificates();
            return await Task.Run(() =>
            {
                return _repository.Verify(signature, fileBytes);
            });
        }

        public static string GetStorageDirectory()
        {
            return _repository.GetStorageDirectory();
        }

        /// <summary>
        /// A CAs.json in the app-data folder takes precedence over the embedded copy. JSON that
        /// deserializes to null gives an empty list.
        /// </summary>
        public static List<KCC> GetKCCs()
        {
            string content;
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (File.Exists(appDataFolder + "/CAs.json"))
            {
                content = File.ReadAllText(appDataFolder + "/CAs.json");
            }
            else
            {
                using (StreamReader stream = new StreamReader(typeof(SignatureManager).GetTypeInfo().Assembly.GetManifestResourceStream(_centersFolderId + ".CAs.json")))
                {
                    content = stream.ReadToEnd();
                }
            }
            return JsonConvert.DeserializeObject<List<KCC>>(content) ?? new List<KCC>();
        }

        /// <summary>
        /// Resolves the key by name, or takes the hardware key; when none is found, the lookup's
        /// message becomes the error.
        /// </summary>
        public static async Task<EUResultBase> ReadPrivateKey(string keyName, string storageUserId, string serverId, IProgressDialog loading)
        {
            var keyResult = getKey(keyName, storageUserId, serverId);
            var key = keyResult.Key;
            if (key == null) return new EUResultBase(keyResult.Value);
            return await ReadPrivateKey(key, loading);
        }

        /// <summary>
        /// Reads a key into the repository so that later Sign calls can skip the key lookup and
        /// password prompt. It requires EUSettings.CertificationCenter to be set, and it offers
        /// Remember only when the key is a stored PrivateKey.
        /// </summary>
        public static async Task<EUResultBase> ReadPrivateKey(KeyBase key, IProgressDialog loading)
        {
            await copyAssetsCertificates();
            var remember = false;
            if (EUSettings.CertificationCenter == null) return new EUResultBase(Properties.Resources.NeedSpecifyCertCenterInSettings);
            if (string.IsNullOrEmpty(key.Password))
            {
                var passwordResult = await setPassword(loading, key is PrivateKey);
                if (!passwordResult.IsSet) return new EUResultBase(passwordResult.ErrorResult.Error);
                key.Password = passwordResult.Password;
                remember = passwordResult.Remember;
            }
            var result = await Task.Run(() =>
            {
                return _repository.ReadPrivateKey(key, key.Password);
            });
            if (result.Success && remember)
            {
                // The cast relies on Remember being offered only for PrivateKey keys, as the
                // setPassword call above arranges.
                DependencyService.Get<IEUStorage>().Save((PrivateKey)key);
            }
            return result;
        }

        public static void ResetPrivateKey()
        {
            _repository.ResetPrivateKey();
        }

        /// <summary>
        /// Stores key data under a name for one user and server. With askForReplace, an existing
        /// key of that name asks for confirmation, and No returns false with nothing saved.
        /// </summary>
        public static async Task<bool> SavePrivateKey(string name, byte[] data, string password, string storageUserId, string webServiceUrl, bool askForReplace = true)
        {
            if (string.IsNullOrEmpty(name))
            {
                UserDialogs.Instance.Toast(Properties.Resources.ErrorWhileFileOpening);
                return false;
            }
            var storage = DependencyService.Get<IEUStorage>();
            if (askForReplace)
            {
                if (storage.FindKey(name, storageUserId, webServiceUrl) != null)
                {
                    var confirmed = await UserDialogs.Instance.ConfirmAsync(Properties.Resources.KeyWithTheSameNameAlreadyExists, Properties.Resources.ReplaceQuestion, Properties.Resources.Yes, Properties.Resources.No);
                    if (!confirmed) return false;
                }
            }
            // A null password is stored as empty, so the next use of this key prompts for one.
            var key = new PrivateKey { Name = name, Login = storageUserId, Password = password ?? string.Empty, KeyData = data, ServerUrl = webServiceUrl };
            storage.Save(key);
            UserDialogs.Instance.Toast(Properties.Resources.KeyCopiedToSecureStorage);
            return true;
        }

        public static List<string> GetPrivateKeysNames(string storageUserId, string serverId)
        {
            var result = new List<string>();
            var keys = DependencyService.Get<IEUStorage>().FindKeys(storageUserId, serverId);
            // A null result from the store gives an empty list instead of null.
            if (keys == null) return result;
            foreach (var key in keys)
            {
                result.Add(key.Name);
            }
            return result;
        }

        /// <summary>
        /// Returns either the key with a null message, or a null key with the resource message to
        /// show. The hardware branch ignores the name and the ids.
        /// </summary>
        static KeyValuePair<KeyBase, string> getKey(string name, string storageUserId, string serverId)
        {
            KeyBase key;
            if (EUSettings.UseHardwareKey)
            {
                key = EUSettings.HardwareKey;
                if (key == null) return new KeyValuePair<KeyBase, string>(null, Properties.Resources.HardwareKeyNotConnected);
            }
            else
            {
                key = DependencyService.Get<IEUStorage>().FindKey(name, storageUserId, serverId);
                if (key == null) return new KeyValuePair<KeyBase, string>(null, Properties.Resources.NeedSpecifyPrivateKeyInSettings);
            }
            return new KeyValuePair<KeyBase, string>(key, null);
        }

        public static async Task<ConnectionResult> SecurityConnect(string keyName, KCC certificateCenter, string gateName, string gatewayAddress, int gatewayPort, IProgressDialog loading)
        {
            // The storage server id is the gateway address followed by the port, e.g. "host" and
            // 443 give "host443". The save below builds the same string, so the saved key is found
            // again.
            var keyResult = getKey(keyName, gateName, gatewayAddress + gatewayPort.ToString());
            var key = keyResult.Key;
            if (key == null) return new ConnectionResult(keyResult.Value);
            return await SecurityConnect(key, certificateCenter, gateName, gatewayAddress, gatewayPort, loading, false);
        }

        /// <summary>
        /// Opens a secure gateway connection with the given key. The password is resolved only when
        /// no key is read yet; otherwise it is passed as empty.
        /// </summary>
        public static async Task<ConnectionResult> SecurityConnect(KeyBase key, KCC certificateCenter, string gateName, string gatewayAddress, int gatewayPort, IProgressDialog loading, bool saveKey = false)
        {
            await copyAssetsCertificates();
            var offline = EUSettings.IsOfflineMode;
            var currentCertificateCenter = EUSettings.CertificationCenter;
            var remember = false;
            var password = string.Empty;
            if (!_repository.IsPrivateKeyReaded())
            {
                if (string.IsNullOrEmpty(key.Password))
                {
                    var passwordResult = await setPassword(loading, key is PrivateKey);
                    if (!passwordResult.IsSet) return new ConnectionResult(passwordResult.ErrorResult.Error);
                    password = passwordResult.Password;
                    remember = passwordResult.Remember;
                }
                else
                {
                    password = key.Password;
                }
            }
            // Online mode and the given center apply during the connection. Offline mode is
            // restored afterwards, but the center stays active on success and is put back only on
            // failure.
            EUSettings.IsOfflineMode = false;
            EUSettings.CertificationCenter = certificateCenter;
            var result = await Task.Run(() =>
            {
                return _repository.SecureConnect(key, password, gateName, gatewayAddress, gatewayPort);
            });
            EUSettings.IsOfflineMode = offline;
            if (result.Success)
            {
                if (key is PrivateKey privateKey)
                {
                    // The key is saved when the caller asks or the user ticked Remember. The
                    // password is kept only with Remember, so saveKey alone stores the key data
                    // but not the password. Passing false for askForReplace overwrites any
                    // same-named key without asking.
                    if (saveKey || remember)
                    {
                        await SavePrivateKey(privateKey.Name, privateKey.KeyData, remember ? password : string.Empty, gateName, gatewayAddress + gatewayPort.ToString(), false);
                    }
                    // Makes this key the selected one for later lookups by Sign and
                    // GetPrivateKeyInfo.
                    EUSettings.PrivateKeyName = key.Name;
                }
                else
                {
                    if (key is HardwareKey hardwareKey)
                    {
                        // Switches the app to hardware mode with the key that just connected.
                        EUSettings.UseHardwareKey = true;
                        EUSettings.HardwareKey = hardwareKey;
                    }
                }
            }
            else
            {
                EUSettings.CertificationCenter = currentCertificateCenter;
            }
            return result;
        }

        public static bool IsSecureClientRunning()
        {
            return _repository.IsSecureClientRunning();
        }

        public static void SecurityDisconnect(int port)
        {
            _repository.SecureDisconnect(port);
        }

        public static EUResultBase GetDataHash(string data, Operators mobileOperator, out string hash)
        {
            // Thin pass-through; the repository fills hash and reports success or error in the
            // result.
            return _repository.GetDataHash(data, mobileOperator, out hash);
        }

        public static EUResultBase GetFileHash(string fileName, Operators mobileOperator, out string hash)
        {
            return _repository.GetFileHash(fileName, mobileOperator, out hash);
        }

        /// <summary>
        /// Picks the key the same way as Sign, but without the shortcut for a key that is already
        /// read. On the stored-key path a repository exception becomes the Error text; on the
        /// hardware path it reaches the caller.
        /// </summary>
        public static async Task<GetPrivateKeyInfoResult> GetPrivateKeyInfo(IProgressDialog loading, string storageUserId, string webServiceUrl, List<KCC> certificationCenters)
        {
            var result = new GetPrivateKeyInfoResult();
            if (!EUSettings.UseHardwareKey)
            {
                var storage = DependencyService.Get<IEUStorage>();
                var key = storage.FindKey(EUSettings.PrivateKeyName, storageUserId, webServiceUrl);
                if (key == null)
                {
                    result.Error = Properties.Resources.NeedSpecifyPrivateKeyInSettings;
                    return result;
                }
                var remember = false;
                if (string.IsNullOrEmpty(key.Password))
                {
                    var passwordResult = await setPassword(loading);
                    if (!passwordResult.IsSet)
                    {
                        result.Error = passwordResult.ErrorResult.Error;
                        return result;
                    }
                    key.Password = passwordResult.Password;
                    // The password is saved once it is accepted, and only if the user chose to
                    // remember it.
                    remember = passwordResult.Remember;
                }
                try
                {
                    // Runs on the caller's thread, unlike the repository calls that are wrapped in
                    // Task.Run.
                    var privateKeyInfo = _repository.GetPrivateKeyInfo(key, key.Password, certificationCenters);
                    if (remember)
                    {
                        // Saved only after the info call returns without throwing, so a rejected
                        // password is not stored.
                        storage.Save(key);
                    }
                    result.PrivateKeyInfo = privateKeyInfo;
                }
                catch (Exception ex)
                {
                    result.Error = ex.Message;
                    result.Success = false;
                    return result;
                }
                result.Success = true;
                return result;
            }
            var hardwareKey = EUSettings.HardwareKey;
            if (hardwareKey == null)
            {
                result.Error = Properties.Resources.HardwareKeyNotConnected;
                return result;
            }
            var hardwareKeyPasswordResult = await setPassword(loading, false);
            if (!hardwareKeyPasswordResult.IsSet)
            {
                result.Error = hardwareKeyPasswordResult.ErrorResult.Error;
                return result;
            }
            result.PrivateKeyInfo = _repository.GetPrivateKeyInfo(hardwareKey, hardwareKeyPasswordResult.Password, certificationCenters);
            result.Success = true;
            return result;
        }

        /// <summary>
        /// If a user-supplied CACertificates.p7b exists in app data, it is read and rewritten at
        /// the same path, and no embedded certificate is copied. Otherwise each embedded resource
        /// under the certificates prefix is written into the repository's storage directory unless
        /// a file of that name is already there. Existing files are never overwritten on this path.
        /// </summary>
        static async Task copyAssetsCertificates()
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var customCertificatesPath = appDataFolder + "/CACertificates.p7b";
            if (File.Exists(customCertificatesPath))
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(customCertificatesPath)))
                {
                    await createFile("CACertificates.p7b", stream, appDataFolder);
                }
            }
            else
            {
                CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager CopyAssetsCertificates - Start");
                var assembly = typeof(SignatureManager).GetTypeInfo().Assembly;
                var resourceNames = assembly.GetManifestResourceNames();
                if (resourceNames == null || resourceNames.Length == 0) return;
                foreach (var resourceName in resourceNames)
                {
                    if (resourceName.Contains(_certificatesFolderId))
                    {
                        // For example, the certificates prefix followed by ".root.cer" yields
                        // "root.cer".
                        var resultFileName = resourceName.Replace(_certificatesFolderId + ".", string.Empty);
                        var destinationFolder = _repository.GetStorageDirectory();
                        // UWP paths use a backslash; other platforms use a forward slash.
                        var separator = Device.RuntimePlatform == Device.UWP ? "\\" : "/";
                        var fileSystem = new FileSystem();
                        var existingFile = fileSystem.GetFileFromPath(destinationFolder + separator + resultFileName);
                        if (existingFile == null)
                        {
                            using (var stream = assembly.GetManifestResourceStream(resourceName))
                            {
                                await createFile(resultFileName, stream, destinationFolder);
                            }
                        }
                    }
                }
                CrossSimpleLogger.Current.Info($"({DateTime.Now:dd.MM.yyyy HH:mm:ss:fff}) SignatureManager CopyAssetsCertificates - End");
            }
        }

        /// <summary>
        /// Buffers the whole stream in memory, then writes it with ReplaceExisting, so an earlier
        /// file of that name is replaced. It returns the full path of the written file.
        /// </summary>
        static async Task<string> createFile(string name, Stream fileStream, string destinationFolder)
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                fileStream.CopyTo(ms);
                data = ms.ToArray();
            }
            var fileSystem = new FileSystem();
            var folder = fileSystem.GetFolderFromPath(destinationFolder);
            var file = folder.CreateFile(name, Plugin.NetStandardStorage.Abstractions.Types.CreationCollisionOption.ReplaceExisting);
            using (var fileHandler = file.Open(FileAccess.ReadWrite))
            {
                await fileHandler.WriteAsync(data, 0, data.Length);
            }
            return file.FullPath;
        }
    }

    /// <summary>
    /// Outcome of setPassword; ErrorResult is filled only when IsSet is false.
    /// </summary>
    class PasswordResult
    {
        public bool IsSet { get; set; }
        public string Password { get; set; }
        public bool Remember { get; set; }
        public SignatureResult ErrorResult { get; set; }
    }

    /// <summary>
    /// The signature constructor alone sets Success; the error constructors leave Signature and
    /// Info null.
    /// </summary>
    public class SignatureResult : EUResultBase
    {
        public SignatureResult() { }

        public SignatureResult(string error) : base(error) { }

        public SignatureResult(EUError error) : base(error) { }

        public SignatureResult(string signature, SignatureInfo info)
        {
            Success = true;
            Signature = signature;
            Info = info;
        }

        public string Signature { get; }

        public SignatureInfo Info { get; }
    }

    /// <summary>
    /// LocalPort is set only by the success constructor; the error constructors leave it at 0.
    /// </summary>
    public class ConnectionResult : EUResultBase
    {
        public ConnectionResult(string error) : base(error) { }

        public ConnectionResult(EUError error) : base(error) { }

        public ConnectionResult(int localPort)
        {
            Success = true;
            LocalPort = localPort;
        }

        public int LocalPort { get; }
    }

    /// <summary>
    /// Not an EUResultBase; Success stays false unless a caller sets it, as GetPrivateKeyInfo does
    /// on success.
    /// </summary>
    public class GetPrivateKeyInfoResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public string PrivateKeyInfo { get; set; }
    }
}
