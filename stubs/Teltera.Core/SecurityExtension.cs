// Stand-in for Teltera.Core.Helpers.Security (the maker's library is not available): the licence text is encrypted with a key that ships only in that library, so Decrypt refuses every licence.
using System;

namespace Teltera.Core.Helpers.Security
{
    public static class SecurityExtension
    {
        public static string Decrypt(this string encrypted)
        {
            throw new NotSupportedException("The licence cannot be decrypted: its key is not available.");
        }
    }
}
