/*
 * Encrypt writes salt, then IV, then cipher text, and Decrypt slices the decoded bytes at the same
 * offsets. Both get their key from CreateAes, so a text decrypts only with the passphrase,
 * SaltSize and Iterations it was encrypted with.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Encrypts and decrypts text with a passphrase the caller gives: AES with a key derived from
    /// the passphrase (PBKDF2, random salt); the output is base64 of salt, IV and cipher text.
    /// </summary>
    public static class PassphraseCipherExtension
    {
        /// <summary>
        /// Changing SaltSize or Iterations leaves earlier cipher texts unreadable, because Decrypt
        /// derives the key again with the current values.
        /// </summary>
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public static string Encrypt(this string clearText, string passphrase)
        {
            // Null gives null, while an empty string still yields one padded block: 16 salt + 16
            // IV + 16 cipher bytes, 48 bytes or 64 base64 characters.
            if (clearText == null) return null;
            var salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (var aes = CreateAes(passphrase, salt))
            {
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(salt, 0, salt.Length);
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(clearText);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    // The CryptoStream is disposed first so its final padded block is flushed into
                    // output before ToArray reads it.
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public static string Decrypt(this string cipherText, string passphrase)
        {
            if (cipherText == null) return null;
            // Non-base64 text throws FormatException, and fewer than 16 bytes makes Array.Copy
            // throw.
            var data = Convert.FromBase64String(cipherText);
            var salt = new byte[SaltSize];
            Array.Copy(data, salt, SaltSize);
            using (var aes = CreateAes(passphrase, salt))
            {
                // AES has a 128-bit block, so the IV is 16 bytes and the cipher text starts at
                // offset 32.
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                var offset = SaltSize + iv.Length;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var clear = decryptor.TransformFinalBlock(data, offset, data.Length - offset);
                    return Encoding.UTF8.GetString(clear);
                }
            }
        }

        private static Aes CreateAes(string passphrase, byte[] salt)
        {
            if (passphrase == null) throw new ArgumentNullException(nameof(passphrase));
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(passphrase, salt, Iterations))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
