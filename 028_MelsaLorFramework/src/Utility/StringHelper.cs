using System;
using System.Text;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Makes names for generated CSS classes.
    /// </summary>
    public static class StringHelper
    {
        private const string Letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static readonly Random Random = new Random();

        /// <summary>A string of the given length of random letters, so it can start a CSS class name.</summary>
        public static string RandomString(int length)
        {
            var result = new StringBuilder(length);
            lock (Random)
            {
                for (var i = 0; i < length; i++)
                {
                    result.Append(Letters[Random.Next(Letters.Length)]);
                }
            }
            return result.ToString();
        }
    }
}
