// Stand-in for the native EUSign signature library: PKCS#12 keys, detached CMS signatures, key media and tunnels on this machine.
using EUSignStandardCommon;
using EUSignStandardCommon.Model;
using EUSignStandardCommon.Properties;
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Xamarin.Forms;

[assembly: Dependency(typeof(EUSign.SignatureRepository))]

namespace EUSign
{
    public class SignatureRepository : ISignatureRepository
    {
        readonly Dictionary<int, TcpListener> _tunnels = new Dictionary<int, TcpListener>();
        X509Certificate2 _readKey;
        FileSystemWatcher _watcher;

        public event EventHandler<EventArgs> HardwareKeyPlugged;

        /// <summary>
        /// Hardware key media: each PKCS#12 file in this folder is a key on a plugged device.
        /// </summary>
        string MediaFolder => Path.Combine(GetStorageDirectory(), "media");

        public string GetStorageDirectory()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Directory.CreateDirectory(Path.Combine(folder, "EUSign")).FullName;
        }

        public void Initialize()
        {
            Directory.CreateDirectory(MediaFolder);
        }

        public bool IsPrivateKeyReaded()
        {
            return _readKey != null;
        }

        public SignatureResult Sign(byte[] fileData, KeyBase key, string password)
        {
            X509Certificate2 certificate;
            try
            {
                certificate = open(key, password);
            }
            catch (Exception)
            {
                return new SignatureResult(EUError.ReadKeyError);
            }
            try
            {
                var signer = new CmsSigner(certificate) { IncludeOption = X509IncludeOption.EndCertOnly };
                signer.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.UtcNow));
                var cms = new SignedCms(new ContentInfo(fileData), true);
                cms.ComputeSignature(signer);
                return new SignatureResult(Convert.ToBase64String(cms.Encode()), info(cms.SignerInfos[0]));
            }
            catch (Exception)
            {
                return new SignatureResult(EUError.SignError);
            }
        }

        public SignatureResult Verify(string signature, byte[] fileData)
        {
            try
            {
                var cms = new SignedCms(new ContentInfo(fileData), true);
                cms.Decode(Convert.FromBase64String(signature));
                cms.CheckSignature(true);
                return new SignatureResult(signature, info(cms.SignerInfos[0]));
            }
            catch (Exception)
            {
                return new SignatureResult(EUError.VerifyError);
            }
        }

        public EUResultBase ReadPrivateKey(KeyBase key, string password)
        {
            try
            {
                _readKey = open(key, password);
                return new EUResultBase { Success = true };
            }
            catch (Exception)
            {
                return new EUResultBase(EUError.ReadKeyError);
            }
        }

        public void ResetPrivateKey()
        {
            _readKey = null;
        }

        public void InitUsb()
        {
            _watcher?.Dispose();
            _watcher = new FileSystemWatcher(Directory.CreateDirectory(MediaFolder).FullName);
            _watcher.Created += (sender, args) => HardwareKeyPlugged?.Invoke(this, EventArgs.Empty);
            _watcher.EnableRaisingEvents = true;
        }

        public List<HardwareKey> GetKeyMedias()
        {
            return Directory.CreateDirectory(MediaFolder).GetFiles().OrderBy(file => file.Name)
                .Select((file, index) => new HardwareKey { Name = file.Name, TypeIndex = 0, DeviceIndex = index }).ToList();
        }

        public List<HardwareKey> GetHardwareKeys()
        {
            return GetKeyMedias();
        }

        /// <summary>
        /// The gateway tunnel is not rebuilt: a loopback listener stands for its local end. An empty
        /// password means the key already read is used.
        /// </summary>
        public ConnectionResult SecureConnect(KeyBase key, string password, string gateName, string gatewayAddress, int gatewayPort)
        {
            try
            {
                open(string.IsNullOrEmpty(password) ? null : key, password);
            }
            catch (Exception)
            {
                return new ConnectionResult(EUError.ReadKeyError);
            }
            try
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                lock (_tunnels)
                {
                    _tunnels[port] = listener;
                }
                return new ConnectionResult(port);
            }
            catch (SocketException)
            {
                return new ConnectionResult(EUError.CantStartSCClient);
            }
        }

        public bool IsSecureClientRunning()
        {
            lock (_tunnels)
            {
                return _tunnels.Count > 0;
            }
        }

        public void SecureDisconnect(int port)
        {
            lock (_tunnels)
            {
                if (_tunnels.TryGetValue(port, out var listener))
                {
                    listener.Stop();
                    _tunnels.Remove(port);
                }
            }
        }

        public EUResultBase GetDataHash(string data, Operators mobileOperator, out string hash)
        {
            return hashOf(() => Encoding.UTF8.GetBytes(data), mobileOperator, out hash);
        }

        public EUResultBase GetFileHash(string fileName, Operators mobileOperator, out string hash)
        {
            return hashOf(() => File.ReadAllBytes(fileName), mobileOperator, out hash);
        }

        public string GetPrivateKeyInfo(KeyBase key, string password, List<KCC> certificationCenters)
        {
            var certificate = open(key, password);
            var issuer = certificate.GetNameInfo(X509NameType.SimpleName, true);
            var center = certificationCenters?.FirstOrDefault(kcc => kcc.Names != null && kcc.Names.Contains(issuer));
            return $"Subject: {certificate.Subject}\nIssuer: {certificate.Issuer}\n"
                + $"Valid: {certificate.NotBefore:dd.MM.yyyy} - {certificate.NotAfter:dd.MM.yyyy}\nSerial: {certificate.SerialNumber}\n"
                + $"Certification centre: {(center == null ? "not in the list" : center.Names[0] + " (" + center.Address + ")")}";
        }

        /// <summary>
        /// A null key stands for the key already read; a hardware key is its file on the media.
        /// </summary>
        X509Certificate2 open(KeyBase key, string password)
        {
            if (key == null)
            {
                return _readKey ?? throw new CryptographicException("No private key has been read");
            }
            var data = key is PrivateKey privateKey ? privateKey.KeyData : File.ReadAllBytes(Path.Combine(MediaFolder, key.Name));
            return new X509Certificate2(data, password);
        }

        static EUResultBase hashOf(Func<byte[]> read, Operators mobileOperator, out string hash)
        {
            hash = null;
            if (!Enum.IsDefined(typeof(Operators), mobileOperator)) return new EUResultBase(Resources.EdsUsingError);
            try
            {
                using (var sha = SHA256.Create())
                {
                    hash = Convert.ToBase64String(sha.ComputeHash(read()));
                }
            }
            catch (Exception)
            {
                return new EUResultBase(Resources.CantAccessToSigningFile);
            }
            return new EUResultBase { Success = true };
        }

        static SignatureInfo info(SignerInfo signer)
        {
            var certificate = signer.Certificate;
            var names = subjectNames(certificate.SubjectName);
            string name(string oid) => names.TryGetValue(oid, out var value) ? value : null;
            var time = signer.SignedAttributes.Cast<CryptographicAttributeObject>().SelectMany(attribute => attribute.Values.Cast<AsnEncodedData>())
                .OfType<Pkcs9SigningTime>().FirstOrDefault();
            return new SignatureInfo
            {
                DateSign = time?.SigningTime.ToLocalTime() ?? DateTime.Now,
                UserSign = name("2.5.4.3"),
                Email = certificate.GetNameInfo(X509NameType.EmailName, false),
                Post = name("2.5.4.12"),
                Organization = name("2.5.4.10"),
                City = name("2.5.4.7"),
                OrganizationStateCode = name("2.5.4.97"),
                UserStateCode = name("2.5.4.5"),
                KeyCertificationCenter = certificate.GetNameInfo(X509NameType.SimpleName, true),
                KeyNumber = certificate.SerialNumber
            };
        }

        /// <summary>
        /// Attribute values of a distinguished name by OID (common name 2.5.4.3, title 2.5.4.12, ...).
        /// </summary>
        static Dictionary<string, string> subjectNames(X500DistinguishedName name)
        {
            var result = new Dictionary<string, string>();
            var sequence = new AsnReader(name.RawData, AsnEncodingRules.DER).ReadSequence();
            while (sequence.HasData)
            {
                var set = sequence.ReadSetOf();
                while (set.HasData)
                {
                    var pair = set.ReadSequence();
                    var oid = pair.ReadObjectIdentifier();
                    result[oid] = pair.ReadCharacterString((UniversalTagNumber)pair.PeekTag().TagValue);
                }
            }
            return result;
        }
    }
}
