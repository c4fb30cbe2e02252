namespace VelreLor.DatabaseConnection
{
    using System.Collections.Concurrent;
    using System.Linq;

    using VelreLor.AccountingCore.Interfaces;

    /// <summary>
    /// A named file dictionary for created services.
    /// </summary>
    /// <seealso cref="System.Collections.Concurrent.ConcurrentDictionary{System.Tuple{System.String, System.Int32}, System.String}" />
    /// <seealso cref="VelreLor.AccountingCore.Interfaces.INamedFileDictionary" />
    public sealed class NamedFileDictionary : ConcurrentDictionary<System.Tuple<string, int>, string>, INamedFileDictionary
    {
        /// <summary>
        /// Gets the registered name from the abbreviation.
        /// </summary>
        /// <param name="abbreviation">The abbreviation.</param>
        /// <param name="fileCode">The file code.</param>
        /// <returns>The expanded registered name.</returns>
        public string GetRegisteredNameFromAbbreviation(string abbreviation, int fileCode = 0)
        {
            // Keys are matched by substring, so "." plus the abbreviation matches any key that
            // contains it and not only a key that ends with it. The first match wins, and the
            // order of a concurrent dictionary is not defined. The file code must match exactly.
            var result = this.FirstOrDefault(x => x.Key.Item1.Contains("." + abbreviation) && x.Key.Item2.Equals(fileCode));
            // A KeyValuePair is a struct, so FirstOrDefault returns a pair with a null key and
            // value when nothing matches. Comparing against default detects that case.
            if (!result.Equals(default(System.Collections.Generic.KeyValuePair<System.Tuple<string, int>, string>)))
            {
                return result.Value;
            }

            return null;
        }
    }
}
