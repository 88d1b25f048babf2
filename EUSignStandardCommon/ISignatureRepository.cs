/*
 * Contract for the signing back end. It covers start-up, reading and resetting a private key,
 * signing and checking byte data, listing hardware keys and key media, and opening or closing a
 * secure client connection through a gateway. It also computes data and file hashes for a mobile
 * operator. HardwareKeyPlugged reports when a device is attached.
 */
using EUSignStandardCommon.Model;
using System;
using System.Collections.Generic;

namespace EUSignStandardCommon
{
    public interface ISignatureRepository
    {
        event EventHandler<EventArgs> HardwareKeyPlugged;

        string GetStorageDirectory();

        bool IsPrivateKeyReaded();

        void Initialize();

        SignatureResult Sign(byte[] fileData, KeyBase key, string password);

        SignatureResult Verify(string signature, byte[] fileData);

        EUResultBase ReadPrivateKey(KeyBase key, string password);

        void ResetPrivateKey();

        void InitUsb();

        List<HardwareKey> GetKeyMedias();

        List<HardwareKey> GetHardwareKeys();

        ConnectionResult SecureConnect(KeyBase key, string password, string gateName, string gatewayAddress, int gatewayPort);

        bool IsSecureClientRunning();

        void SecureDisconnect(int port);

        /// <summary>
        /// The hash comes back through the out parameter, and the returned result tells whether the
        /// call succeeded.
        /// </summary>
        EUResultBase GetDataHash(string data, Operators mobileOperator, out string hash);

        EUResultBase GetFileHash(string fileName, Operators mobileOperator, out string hash);

        string GetPrivateKeyInfo(KeyBase key, string password, List<KCC> certificationCenters);
    }
}
