/*
 * Groups hashing helpers, passphrase-based symmetric encryption passed through to
 * EncryptionShared, and RSA encryption that uses one key pair stored in the database.
 * GetCryptoProvider is the hub of the RSA methods. On first use it creates a key in a machine key
 * container and stores the full key XML, private part included, in Server.mNotes, encrypted under
 * a key built from the database identifier. Later calls load the key from there. The RSA chunking
 * methods depend on KEY_SIZE, so the encrypt and decrypt sides must agree on it.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using Fluke.Calibration.Encryption;
using MetTeam_Mobile.Helpers;
using bravator.Models;
using System.Configuration;
using System.Collections.Generic;

namespace bravator.Helpers
{
    public class Encryption
    {

        public static readonly string MOBILE_ENCRYPTION_KEY = EncryptionShared.MOBILE_ENCRYPTION_KEY;

        /// <summary>
        /// The key size is given in bits: 768 / 8 = 96 bytes per RSA block. The chunk sizes below
        /// depend on this.
        /// </summary>
        private const int KEY_SIZE = 768;
        private const int PROVIDER_RSA_FULL = 1;

        private const string CONTAINER_NAME = "bravator.Licensing(Development)";

        public const string SHA1_HASH_ALGORITHM = "SHA1";
        public const string SHA256_HASH_ALGORITHM = "SHA256";
        public const string INIT_VECTOR = "@1b3F4e2C5fAg758";

        public static int RandomNumber(int min, int max)
        {
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] data = new byte[4];
                rng.GetBytes(data);
                uint rawResult = BitConverter.ToUInt32(data, 0);
                // Dividing the raw value by 2^32 gives a fraction in [0, 1), so the result falls
                // in [min, max). For example, min 1, max 7 and raw 2^31 give 1 + 6 * 0.5 = 4.
                return (int)(min + ((max - min) * (rawResult / 4294967296.0)));
            }
        }

        public static string HashPassword(string plaintextPassword, Guid userUID)
        {
            // The salt is the GUID's hash code in hex, with at least 8 digits, reversed. For
            // example, hash code 0x1A2B becomes "00001A2B" and then "B2A10000". A negative hash
            // code formats as 16 hex digits.
            char[] uName = Convert.ToInt64(userUID.GetHashCode()).ToString("X8").ToCharArray();
            Array.Reverse(uName);
            string uNameStr = new string(uName);
            string valueToEncrypt = plaintextPassword + uNameStr;
            return GenerateSha1PasswordHash(valueToEncrypt);
        }

        public static string HashPassword(string plaintextPassword, decimal userUID)
        {
            // Convert.ToInt64 rounds a fractional decimal to the nearest integer. For example, 42
            // becomes "0000002A" and then "A2000000".
            char[] uName = Convert.ToInt64(userUID).ToString("X8").ToCharArray();
            Array.Reverse(uName);
            string uNameStr = new string(uName);
            string valueToEncrypt = plaintextPassword + uNameStr;
            return GenerateSha1PasswordHash(valueToEncrypt);
        }

        public static string GenerateSha1PasswordHash(string valueToEncrypt)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            // SHA-1 over the UTF-8 bytes yields 20 bytes, written as 40 uppercase hex characters.
            byte[] encryptedBytes = sha1.ComputeHash(Encoding.UTF8.GetBytes(valueToEncrypt));
            StringBuilder sb = new StringBuilder(encryptedBytes.Length * 2);

            foreach (byte b in encryptedBytes)
                sb.AppendFormat("{0:X2}", b);

            return sb.ToString();
        }

        public static string Hash(byte[] data)
        {
            return Fluke.Calibration.Encryption.Encryption.ComputeMD5(data);
        }

        public static string Hash(string data)
        {
            return Hash(Encoding.UTF8.GetBytes(data));
        }

        public static string UrlEncode(string value)
        {
            return HttpUtility.UrlEncode(value);
        }

        /// <summary>
        /// Encrypts a plain text string to a base 64 string
        /// </summary>
        public static string Encrypt(string plainText, string passPhrase, string saltValue = "", string hashAlgorithm = SHA1_HASH_ALGORITHM)
        {
            return EncryptionShared.Encrypt(plainText, passPhrase, saltValue, hashAlgorithm);
        }

        /// <summary>
        /// Decrypt always uses SHA1, so text that Encrypt produced with SHA256 will not decrypt
        /// through this overload.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase, string saltValue = "")
        {
            return EncryptionShared.Decrypt(cipherText, passPhrase, saltValue, SHA1_HASH_ALGORITHM);
        }

        public static string GetClientRSAKey()
        {
            using (RSACryptoServiceProvider rsaProvider = GetCryptoProvider())
            {
                // Only the modulus is returned, as hex; the public exponent is not included.
                byte[] bytesOut = rsaProvider.ExportParameters(false).Modulus;
                return ExtensionFunctions.ByteArrayToHexString(bytesOut);
            }
        }

        public static string GetPublicEncryptionKey()
        {
            using (RSACryptoServiceProvider rsaProvider = GetCryptoProvider())
            {
                var publicKey = rsaProvider.ToXmlString(false);
                return publicKey;
            }
        }

        internal static string EncryptWithPublicKey(string plainText)
        {
            // Encoding.Unicode is UTF-16, so each character takes two bytes before encryption, and
            // DecryptWithPrivateKey must decode the same way.
            byte[] encodedPlainText = Encoding.Unicode.GetBytes(plainText);
            byte[] encryptedText = EncryptWithPublicKey(encodedPlainText);
            return Convert.ToBase64String(encryptedText);
        }

        internal static byte[] EncryptWithPublicKey(byte[] bytes)
        {
            using (RSACryptoServiceProvider cryptoProvider = GetCryptoProvider())
            {
                // Each plain chunk holds at most 96 - 42 = 54 bytes and encrypts to a 96-byte
                // block. For example, 100 bytes run as chunks of 54 and 46 and give 192 bytes of
                // output.
                int chunkSize = (KEY_SIZE / 8) - 42;
                int length = bytes.Length;
                int chunks = length / chunkSize;
                List<byte> encryptedBytes = new List<byte>();

                // The loop runs chunks + 1 times. When the length is an exact multiple of 54,
                // including zero, the last pass encrypts an empty chunk and adds one more block.
                for (int i = 0; i <= chunks; i++)
                {
                    int chunkLength = (length - (chunkSize * i) > chunkSize) ? chunkSize : (length - (chunkSize * i));
                    byte[] newBytes = new byte[chunkLength];
                    Buffer.BlockCopy(bytes, chunkSize * i, newBytes, 0, chunkLength);
                    byte[] chunkText = cryptoProvider.Encrypt(newBytes, false);
                    encryptedBytes.AddRange(chunkText);
                }

                return encryptedBytes.ToArray();
            }
        }

        internal static string DecryptWithPrivateKey(string cipherText)
        {
            byte[] decodedCipherText = Convert.FromBase64String(cipherText);
            byte[] decrytedText = DecryptWithPrivateKey(decodedCipherText);
            return Encoding.Unicode.GetString(decrytedText);
        }

        internal static byte[] DecryptWithPrivateKey(byte[] cipherText)
        {
            using (RSACryptoServiceProvider cryptoProvider = GetCryptoProvider())
            {
                // The ciphertext is read in 96-byte blocks. Integer division drops any trailing
                // partial block.
                int chunkSize = (KEY_SIZE / 8);
                int length = cipherText.Length;
                int chunks = length / chunkSize;
                List<byte> decryptedBytes = new List<byte>();

                for (int i = 0; i < chunks; i++)
                {
                    int chunkLength = (length - (chunkSize * i) > chunkSize) ? chunkSize : (length - (chunkSize * i));
                    byte[] newBytes = new byte[chunkLength];
                    Buffer.BlockCopy(cipherText, chunkSize * i, newBytes, 0, chunkLength);
                    byte[] chunkText = cryptoProvider.Decrypt(newBytes, false);
                    decryptedBytes.AddRange(chunkText);
                }

                return decryptedBytes.ToArray();
            }
        }

        internal static RSACryptoServiceProvider GetCryptoProvider()
        {
            // The stored key is protected under this string, so it can be decrypted only by code
            // that builds the same database identifier.
            var lookupKey = "<key>" + Licensing.getDatabaseIdentifier() + "</key>";

            using (CymeToDataContext data = new CymeToDataContext())
            {
                var server = Server.Retrieve();
                if (server.mNotes == null)
                {
                    CspParameters cspParameters = new CspParameters(PROVIDER_RSA_FULL);
                    cspParameters.KeyContainerName = CONTAINER_NAME;
                    cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
                    cspParameters.ProviderName = "Microsoft Strong Cryptographic Provider";

                    RSACryptoServiceProvider rsaProvider;
                    try
                    {
                        rsaProvider = new RSACryptoServiceProvider(KEY_SIZE, cspParameters);
                    }
                    catch
                    {
                        // If the default container cannot be opened for any reason, the call is
                        // retried with the container name suffixed by the database identifier.
                        cspParameters.KeyContainerName = cspParameters.KeyContainerName + Licensing.getDatabaseIdentifier();
                        rsaProvider = new RSACryptoServiceProvider(KEY_SIZE, cspParameters);
                    }
                    
                    // Saving the private key XML means every later call, through the else branch,
                    // uses this same key pair. The SerialNumber app setting is recorded alongside
                    // it.
                    server.mNotes = Encrypt(rsaProvider.ToXmlString(true), lookupKey, string.Empty, SHA1_HASH_ALGORITHM);
                    server.cReferenceNumber = ConfigurationManager.AppSettings.Get("SerialNumber");
                    server.Update();
                    return rsaProvider;
                }
                else
                {
                    // The constructor's own temporary key is replaced by the stored key pair from
                    // the XML.
                    RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                    rsaProvider.FromXmlString(Decrypt(server.mNotes, lookupKey, string.Empty));
                    return rsaProvider;
                }

            }
        }

        /// <summary>
        /// These byte overloads expose every EncryptionShared setting. Decrypt must receive the
        /// same passphrase, salt, algorithm, iterations, vector and key size that were used to
        /// encrypt.
        /// </summary>
        internal static byte[] Encrypt(
            byte[] plainText, 
            string passPhrase, 
            string saltValue = "", 
            string hashAlgorithm = SHA1_HASH_ALGORITHM, 
            int passwordIterations = 2, 
            string initVector = INIT_VECTOR, 
            int keySize = 256)
        {
            return EncryptionShared.Encrypt(plainText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);
        }

        internal static byte[] Decrypt(
            byte[] cipherTextBytes, 
            string passPhrase, 
            string saltValue = "", 
            string hashAlgorithm = SHA1_HASH_ALGORITHM, 
            int passwordIterations = 2, 
            string initVector = INIT_VECTOR, 
            int keySize = 256)
        {
            return EncryptionShared.Decrypt(cipherTextBytes, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);
        }
    }
}
