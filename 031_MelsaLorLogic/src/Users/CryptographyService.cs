/*
 * Produces salted SHA-512 hashes. CreateHash draws a fresh random salt and hashes the data with
 * it, while ComputeHash rehashes data with a salt already known, so a stored hash can be checked
 * by recomputing it and comparing. The string overloads encode the text as UTF-8, pass hash and
 * salt as Base64, and delegate to the byte-array overloads.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using App.Reporting;

namespace MelsaLor.Logic.Users
{
    public class CryptographyService
    {
        /// <summary>
        /// Salt size in bytes, read once per instance when the field is initialised; CreateSalt
        /// uses it for every salt this instance makes.
        /// </summary>
        int saltLength = ResourceBundle.GetDataSourceName(9025);

        public CryptographyService() { }

        public void CreateHash(string data, out string hash, out string salt)
        {
            byte[] hashData, saltData;
            byte[] dataBytes = Encoding.UTF8.GetBytes(data);
            CreateHash(dataBytes, out hashData, out saltData);
            hash = Convert.ToBase64String(hashData);
            salt = Convert.ToBase64String(saltData);
        }

        public string ComputeHash(string data, string salt)
        {
            var dataBytes = Encoding.UTF8.GetBytes(data);
            // The salt must be Base64 text, as CreateHash returns it, or FromBase64String throws.
            var saltBytes = Convert.FromBase64String(salt);
            var hashData = ComputeHash(dataBytes, saltBytes);
            string hash = Convert.ToBase64String(hashData);
            return hash;
        }

        public void CreateHash(byte[] data, out byte[] hash, out byte[] salt)
        {
            salt = CreateSalt();
            hash = ComputeHash(data, salt);
        }

        public byte[] ComputeHash(byte[] data, byte[] salt)
        {
            byte[] dataSalt = CreateSaltedData(data, salt);
            byte[] hash = ComputeSha512Hash(dataSalt);
            return hash;
        }

        private byte[] CreateSalt()
        {
            byte[] salt = new byte[saltLength];

            using (RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider())
            {
                provider.GetBytes(salt);
                return salt;
            }
        }

        private byte[] CreateSaltedData(byte[] data, byte[] salt)
        {
            // The data goes first and the salt after it. For 3 data bytes and a 16-byte salt the
            // buffer is 19 bytes, with the salt starting at offset 3. Changing this order would
            // make every stored hash stop matching.
            byte[] saltedData = new byte[data.Length + salt.Length];
            Buffer.BlockCopy(data, 0, saltedData, 0, data.Length);
            Buffer.BlockCopy(salt, 0, saltedData, data.Length, salt.Length);
            return saltedData;
        }

        private byte[] ComputeSha512Hash(byte[] saltedData)
        {
            using (SHA512 sha512 = SHA512.Create())
            {
                // SHA-512 always returns 64 bytes, whatever the input length.
                return sha512.ComputeHash(saltedData);
            }
        }
    }
}
