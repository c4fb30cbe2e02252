namespace Sage.LinkedSourceCodeFiles
{
    /// <summary>
    /// Defines which cryptography algorithm should be used.
    /// </summary>
    internal enum CryptoAlgorithm
    {
        /// <summary>No Encryption Algorithm</summary>
        None,
        /// <summary>DES algorithm</summary>
        DES,
        /// <summary>RC2 algorithm</summary>
        RC2,
        /// <summary>Rijndael algorithm</summary>
        Rijndael,
        /// <summary>Triple DES algorithm</summary>
        TripleDES
    }
}
