/*
 * A console example that stores a generated test key through SignatureManager, signs the file
 * named on the command line and verifies that signature. It then prints the signer's details and
 * the certification centres. Start runs before any SignatureManager call, so the key storage is
 * registered first. The exit code is 2 for bad usage, 1 when signing or verifying fails, and 0
 * when both succeed.
 */
using Android.Content;
using EUSignStandardCommon;
using EUSignStandardCommon.Helpers;
using EUSignStandardCommon.Interfaces;
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SignatureExample
{
    public static class Program
    {
        const string User = "example";
        const string Server = "http://127.0.0.1:5000";
        const string KeyName = "Example key";

        /// <summary>
        /// Starts the Forms platform stand-in and hands in the key storage. A phone loads every
        /// assembly of the app at start; here the signature stand-in is loaded by name so that
        /// DependencyService finds its [assembly: Dependency].
        /// </summary>
        public static void Start()
        {
            Assembly.Load("EUSign");
            Forms.Init(new Context(), null);
            // After this, a DependencyService lookup of IEUStorage yields FileKeyStorage, so
            // stored keys land in its JSON file.
            DependencyService.Register<IEUStorage, FileKeyStorage>();
        }

        public static async Task<int> Main(string[] args)
        {
            // Exactly one argument is accepted, and it must name an existing file.
            if (args.Length != 1 || !File.Exists(args[0]))
            {
                Console.WriteLine("Usage: dotnet run --project examples/SignatureExample -- <file to sign>");
                return 2;
            }
            Start();
            SignatureManager.Initialize();

            // The password "secret" that protects the PKCS#12 export is the one handed to
            // SavePrivateKey. The key is stored under KeyName for this user and server.
            await SignatureManager.SavePrivateKey(KeyName, TestKey.Create("Olena Kovalenko", "secret"), "secret", User, Server, false);
            Console.WriteLine("Stored keys: " + string.Join(", ", SignatureManager.GetPrivateKeysNames(User, Server)));
            // These settings pick the software key stored just above by its name before Sign runs.
            EUSettings.UseHardwareKey = false;
            EUSettings.PrivateKeyName = KeyName;

            var data = File.ReadAllBytes(args[0]);
            var signed = await SignatureManager.Sign(data, null, User, Server);
            if (!signed.Success)
            {
                Console.WriteLine("Signing failed: " + signed.Error);
                return 1;
            }
            Console.WriteLine($"Signed {args[0]}: {signed.Signature.Length} base64 characters");
            // Verification checks the returned signature against the same bytes that were signed.
            var verified = await SignatureManager.Verify(signed.Signature, data);
            Console.WriteLine("Verified: " + (verified.Success ? "yes" : verified.Error));
            // When verification returns no signer info, the info from signing is printed instead.
            var info = verified.Info ?? signed.Info;
            Console.WriteLine($"Signer: {info.UserSign} <{info.Email}>, {info.Post}, {info.Organization}, {info.City}");
            Console.WriteLine($"State codes: organisation {info.OrganizationStateCode}, signer {info.UserStateCode}");
            Console.WriteLine($"Certification centre: {info.KeyCertificationCenter}, key number {info.KeyNumber}, signed at {info.DateSign:dd.MM.yyyy HH:mm:ss}");
            Console.WriteLine("Certification centres:");
            foreach (var kcc in SignatureManager.GetKCCs())
            {
                Console.WriteLine($"  {string.Join(" / ", kcc.Names)}: {kcc.Address}, CMP {kcc.CmpAddress}:{kcc.CmpPort}, TSP {kcc.TspAddress}:{kcc.TspPort}{(kcc.IsTest ? " (test)" : "")}");
            }
            return verified.Success ? 0 : 1;
        }
    }
}
