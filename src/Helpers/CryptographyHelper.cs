/*
 * Uses AES-CBC with a 32-byte key, the SHA-256 of a fixed string, so AES-256. EncryptData puts the
 * fresh IV in front, and DecryptData takes the first BlockSize/8 = 16 bytes back as the IV.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Mirivio.Smsing.Helpers
{
    /// <summary>
    /// AES encryption of the stored certificates; the random IV stands before the cipher text.
    /// </summary>
    static class CryptographyHelper
    {
        static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("Mirivio.Smsing.Certificates"));

        public static byte[] EncryptData(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                return aes.IV.Concat(aes.EncryptCbc(data, aes.IV)).ToArray();
            }
        }

        public static byte[] DecryptData(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                // Input shorter than 16 bytes makes AsSpan throw; bad padding makes DecryptCbc
                // throw.
                var ivLength = aes.BlockSize / 8;
                return aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength));
            }
        }
    }
}
