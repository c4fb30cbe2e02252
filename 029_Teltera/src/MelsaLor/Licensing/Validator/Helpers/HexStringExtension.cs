using System;
using System.Text;

namespace MelsaLor.Licensing.Validator.Helpers
{
    /// <summary>
    /// Reads a licence handed over as hex text.
    /// </summary>
    public static class HexStringExtension
    {
        /// <summary>
        /// Each pair of hex digits becomes one ASCII character; text of odd length or with a
        /// non-hex digit throws FormatException.
        /// </summary>
        public static string FromHexStringToAscii(this string hex)
        {
            if (hex == null)
            {
                throw new ArgumentNullException("hex");
            }
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("Hex text must have an even number of digits.");
            }

            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return Encoding.ASCII.GetString(bytes);
        }
    }
}
