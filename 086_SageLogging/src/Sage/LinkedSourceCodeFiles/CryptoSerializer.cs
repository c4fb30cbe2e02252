using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Sage.LinkedSourceCodeFiles
{
    /// <summary>
    /// Writes a string to a file encrypted with a symmetric algorithm, and reads it back.
    /// The text is stored as UTF-8; <see cref="CryptoAlgorithm.None"/> stores it unencrypted.
    /// </summary>
    internal static class CryptoSerializer
    {
        /// <summary>
        /// Encrypts the text and writes it to the file, replacing any file there.
        /// </summary>
        public static void EncryptStringToBinaryFile(string text, CryptoAlgorithm algorithm, byte[] iv, byte[] key, string fileName)
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                if (algorithm == CryptoAlgorithm.None)
                {
                    file.Write(plain, 0, plain.Length);
                    return;
                }
                using (SymmetricAlgorithm crypto = Create(algorithm))
                using (CryptoStream stream = new CryptoStream(file, crypto.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                {
                    stream.Write(plain, 0, plain.Length);
                }
            }
        }

        /// <summary>
        /// Reads and decrypts the file; an empty string where the file does not exist.
        /// </summary>
        public static string DecryptBinaryFileToString(string fileName, CryptoAlgorithm algorithm, byte[] iv, byte[] key)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }
            if (algorithm == CryptoAlgorithm.None)
            {
                return Encoding.UTF8.GetString(File.ReadAllBytes(fileName));
            }
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (SymmetricAlgorithm crypto = Create(algorithm))
            using (CryptoStream stream = new CryptoStream(file, crypto.CreateDecryptor(key, iv), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static SymmetricAlgorithm Create(CryptoAlgorithm algorithm)
        {
            string name;
            switch (algorithm)
            {
                case CryptoAlgorithm.DES: name = CryptoAlgorithmName.DES; break;
                case CryptoAlgorithm.RC2: name = CryptoAlgorithmName.RC2; break;
                case CryptoAlgorithm.Rijndael: name = CryptoAlgorithmName.Rijndael; break;
                case CryptoAlgorithm.TripleDES: name = CryptoAlgorithmName.TripleDES; break;
                default: throw new ArgumentOutOfRangeException("algorithm", algorithm, null);
            }
            return SymmetricAlgorithm.Create(name);
        }
    }
}
