// Replaces the maker's encryption helpers (Fluke.Calibration.Encryption, MetTeam_Mobile.Helpers.EncryptionShared):
// MD5 hex digests and pass-phrase AES (Rijndael) encryption shared with the mobile client.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Fluke.Calibration.Encryption
{
  public static class Encryption
  {
    public static string ComputeMD5(byte[] data)
    {
      using (var md5 = MD5.Create())
        return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
    }
  }
}

namespace MetTeam_Mobile.Helpers
{
  public static class EncryptionShared
  {
    private const int ITERATIONS = 2, KEY_SIZE = 256;
    private const string INIT_VECTOR = "@1b3F4e2C5fAg758";

    public static string MOBILE_ENCRYPTION_KEY { get; } = "MobileConfigurationKey";

    public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm)
      => Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(plainText), passPhrase, saltValue, hashAlgorithm, ITERATIONS, INIT_VECTOR, KEY_SIZE));

    public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm)
      => Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(cipherText), passPhrase, saltValue, hashAlgorithm, ITERATIONS, INIT_VECTOR, KEY_SIZE));

    public static byte[] Encrypt(byte[] plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
      => Transform(true, plainText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);

    public static byte[] Decrypt(byte[] cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
      => Transform(false, cipherText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);

    // The key is derived from the pass phrase and salt; CBC mode with PKCS7 padding.
    private static byte[] Transform(bool encrypt, byte[] data, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
      using (var password = new PasswordDeriveBytes(passPhrase, Encoding.ASCII.GetBytes(saltValue ?? ""), hashAlgorithm, passwordIterations))
      using (var rijndael = new RijndaelManaged { Mode = CipherMode.CBC })
      {
        byte[] key = password.GetBytes(keySize / 8), iv = Encoding.ASCII.GetBytes(initVector);
        using (var transform = encrypt ? rijndael.CreateEncryptor(key, iv) : rijndael.CreateDecryptor(key, iv))
          return transform.TransformFinalBlock(data, 0, data.Length);
      }
    }
  }
}
