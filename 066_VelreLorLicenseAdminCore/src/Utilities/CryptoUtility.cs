/*
 * Turns a string into a short uppercase code by appending SALT, hashing the UTF-8 bytes with
 * SHA-256 and trimming the Base64 text.
 */
namespace VelreLor.LicenseAdmin.Core.Utilities
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;

    internal static class CryptoUtility
    {
        private const string SALT = "<HASH_SALT_PLACEHOLDER>";

        public static string HashValue(string value)
        {
            // A null value hashes the same as an empty one, since string concatenation treats null
            // as empty.
            byte[] inputBytes = Encoding.UTF8.GetBytes(value + SALT);
            using (SHA256CryptoServiceProvider sha256Csp = new SHA256CryptoServiceProvider())
            {
                var hashFromCsp = Convert.ToBase64String(sha256Csp.ComputeHash(inputBytes)).ToUpper(CultureInfo.InvariantCulture);
                // After these swaps only letters and digits remain, and letter O becomes digit 0.
                // A 32-byte hash gives 44 Base64 characters, so the result is always cut to 8.
                var result = hashFromCsp.Replace("/", "X").Replace("+", "X").Replace("=", "X").Replace("O", "0");
                return result.Length > 8 ? result.Substring(0, 8) : result;
            }
        }
    }
}
