/*
 * Turns a string into Base64 of a 16-byte IV followed by AES cipher text and back, with a 256-bit
 * key that Init derives by PBKDF2; Globals applies it to the password elements of the settings
 * file. Init must run first, since both methods use its key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DPAB.Utils
{
    /// <summary>
    /// Encrypts short secrets, such as passwords in a settings file, with AES under a key derived
    /// from the text given to Init. The result is Base64 text holding the IV and the cipher text.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("DPAB.Utils.Encryption");
        private static byte[] key;

        public static void Init(string secret)
        {
            // 10,000 rounds over the secret and the fixed salt give the same key for the same
            // secret, so text encrypted in one run decrypts in the next.
            using (var derive = new Rfc2898DeriveBytes(secret, Salt, 10000))
            {
                key = derive.GetBytes(32);
            }
        }

        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
                return string.Empty;

            using (var aes = Aes.Create())
            using (var output = new MemoryStream())
            {
                aes.Key = key;
                // The IV, fresh for each Aes instance, goes first so Decrypt can read it back; the
                // last padded block is only written when the CryptoStream is disposed, hence
                // ToArray after its block. E.g. "hello" is 5 bytes, padded to 16, plus the 16-byte
                // IV: 32 bytes, 44 Base64 characters.
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(plainText);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;

            var data = Convert.FromBase64String(cipherText);
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                // BlockSize is 128 bits, so the first 16 bytes are the IV and the rest the cipher
                // text; input shorter than 16 bytes throws in Array.Copy.
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
