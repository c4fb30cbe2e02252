using MelsaLor.Framework;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Encrypts and decrypts connection strings, tokens and verification values with the system
    /// pass phrase (or the one given).
    /// </summary>
    public static class ConnectionStringCipher
    {
        public static string Decrypt(string cipherText, string passphrase)
        {
            return cipherText.Decrypt(passphrase);
        }

        public static string Decrypt(string cipherText)
        {
            return cipherText.Decrypt(SystemConfiguration.PassPhrase);
        }

        public static string Protect(string clearText)
        {
            return clearText.Encrypt(SystemConfiguration.PassPhrase);
        }

        public static string Unprotect(string cipherText)
        {
            return cipherText.Decrypt(SystemConfiguration.PassPhrase);
        }
    }
}
