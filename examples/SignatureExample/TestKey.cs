/*
 * Builds a new throwaway two-certificate chain on each call. A self-signed P-256 centre
 * certificate is marked as a certificate authority. It issues a signer certificate, which is
 * exported together with the signer's private key as PKCS#12 under the given password.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace SignatureExample
{
    public static class TestKey
    {
        public const string CentreName = "Garnebex Test Certification Centre";

        /// <summary>
        /// A PKCS#12 key whose certificate the test certification centre issued.
        /// </summary>
        public static byte[] Create(string signerName, string password)
        {
            using var centreKey = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            using var signerKey = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var now = DateTimeOffset.UtcNow;
            var centreRequest = new CertificateRequest($"CN={CentreName}, O=Garnebex, C=UA", centreKey, HashAlgorithmName.SHA256);
            // The extension marks the centre as a certificate authority with no path-length limit,
            // and it is flagged critical.
            centreRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            // The centre is valid from one day ago to two years ahead. The signer's span, from one
            // hour ago to one year ahead, lies inside it, as request.Create requires of an issuer.
            using var centre = centreRequest.CreateSelfSigned(now.AddDays(-1), now.AddYears(2));
            var subject = new X500DistinguishedNameBuilder();
            subject.AddCommonName(signerName);
            // These are the X.500 title, organizationIdentifier and serialNumber attributes.
            subject.Add("2.5.4.12", "Accountant");
            subject.AddOrganizationName("Garnebex");
            subject.AddLocalityName("Kyiv");
            subject.Add("2.5.4.97", "NTRUA-12345678");
            subject.Add("2.5.4.5", "TINUA-1234567890");
            subject.AddEmailAddress("signer@garnebex.example");
            var request = new CertificateRequest(subject.Build(), signerKey, HashAlgorithmName.SHA256);
            // The serial number is 8 random bytes.
            using var certificate = request.Create(centre, now.AddHours(-1), now.AddYears(1), RandomNumberGenerator.GetBytes(8));
            // Create returns a certificate without a private key, so the key is attached here for
            // the export to include it.
            using var withKey = certificate.CopyWithPrivateKey(signerKey);
            return withKey.Export(X509ContentType.Pkcs12, password);
        }
    }
}
