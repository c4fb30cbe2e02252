/*
 * Gives algorithm names as the short names of the System.Security.Cryptography base classes, such
 * as "DES", with None as an empty string.
 */
using System.Security.Cryptography;
using System.Security;

namespace Sage.LinkedSourceCodeFiles
{
    internal static class CryptoAlgorithmName
    {
        public static string None { get { return string.Empty; } }
        /// <summary>
        /// typeof(...).Name keeps each value equal to the framework type name rather than a typed
        /// literal.
        /// </summary>
        public static string DES { get { return typeof(System.Security.Cryptography.DES).Name; } }
        public static string RC2 { get { return typeof(System.Security.Cryptography.RC2).Name; } }
        public static string Rijndael { get { return typeof(System.Security.Cryptography.Rijndael).Name; } }
        public static string TripleDES { get { return typeof(System.Security.Cryptography.TripleDES).Name; } }
    }
}
