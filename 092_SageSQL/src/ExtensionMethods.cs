using System;
using System.Data.SqlClient;
using System.Globalization;

namespace Sage.SQL
{
    /// <summary>
    /// Extension methods for the SQL layer.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// string.Format with this string as the format, formatted for the current culture.
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        /// <summary>
        /// Convert string to equivalent date/time.
        /// </summary>
        /// <param name="input">The string to convert.</param>
        /// <param name="output">The output date/time.</param>
        /// <returns>True if success.</returns>
        public static bool TryParse(this string input, out DateTime output)
        {
            // trim \ and - chars on right hand side
            if (input.EndsWith("\\") || input.EndsWith("-"))
            {
                // Only one trailing backslash or hyphen is removed, so "5-3--" still ends in "-"
                // and will fail every pattern below.
                input = input.Substring(0, input.Length - 1);
            }

            CultureInfo cultureInfo = CultureInfo.CurrentCulture;
            char firstCharacter, secondCharacter;
            // Works out whether the current culture writes the month before the day, so the custom
            // patterns follow local order: a "MM/dd" culture gives 'M' first and a "dd MMMM"
            // culture gives 'd' first.
            if (cultureInfo.DateTimeFormat.MonthDayPattern.IndexOf("M", StringComparison.CurrentCultureIgnoreCase) < cultureInfo.DateTimeFormat.MonthDayPattern.IndexOf("d", StringComparison.CurrentCultureIgnoreCase))
            {
                firstCharacter = 'M';
                secondCharacter = 'd';
            }
            else
            {
                firstCharacter = 'd';
                secondCharacter = 'M';
            }

            // The standard one-letter specifiers are tried first, then the culture-ordered custom
            // patterns; with 'M' first, "M-d-yy" accepts "3-5-24".
            string[] formats = new string[]
            {
                "R",
                "r",
                "D",
                "d",
                "F",
                "f",
                "G",
                "g",
                "M",
                "m",
                "O",
                "o",
                "s",
                "T",
                "Y",
                "y",
                "U",
                "u",
                string.Format("{0}-{1}-yy",firstCharacter,secondCharacter),
                string.Format("{0}{0}-{1}{1}-yy",firstCharacter,secondCharacter),
                string.Format("{0}-{1}{1}-yy",firstCharacter,secondCharacter),
                string.Format("{0}{0}-{1}-yy",firstCharacter,secondCharacter),
                string.Format("{0}-{1}-yyyy",firstCharacter,secondCharacter),
                string.Format("{0}{0}-{1}{1}-yyyy",firstCharacter,secondCharacter),
                string.Format("{0}-{1}{1}-yyyy",firstCharacter,secondCharacter),
                string.Format("{0}{0}-{1}-yyyy",firstCharacter,secondCharacter),
                string.Format("{0}/{1}/yy",firstCharacter,secondCharacter)
            };

            // Years before 1753 are rejected because a parsed value can fall outside the range SQL
            // Server's datetime type accepts.
            if (DateTime.TryParseExact(input, formats, cultureInfo, DateTimeStyles.None, out output) && output.Year >= 1753)
            {
                return true;
            }
            else if (DateTime.TryParseExact(input + ", " + DateTime.Today.Year, formats, cultureInfo, DateTimeStyles.None, out output) && output.Year >= 1753)
            {
                // A date that only parsed with an appended year is moved to 1753, so yearless
                // input always comes back in 1753 with the given month and day; "3/5" becomes 5
                // March 1753 in a month-first culture.
                output = output.AddYears(1753 - output.Year);
                return true;
            }
            else if (DateTime.TryParseExact(input + "/" + DateTime.Today.Year, formats, cultureInfo, DateTimeStyles.None, out output) && output.Year >= 1753)
            {
                output = output.AddYears(1753 - output.Year);
                return true;
            }
            else if (DateTime.TryParseExact(input + "-" + DateTime.Today.Year, formats, cultureInfo, DateTimeStyles.None, out output) && output.Year >= 1753)
            {
                output = output.AddYears(1753 - output.Year);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Convert string to bool
        /// </summary>
        /// <param name="input">The string to convert.</param>
        /// <param name="output">The output bool.</param>
        /// <returns>True if success.</returns>
        public static bool TryParse(this string input, out bool output)
        {
            // Null and empty input both fail, and output is set to false first because an out
            // parameter must be assigned before return.
            if (string.IsNullOrEmpty(input))
            {
                output = false;
                return false;
            }

            // Upper-casing lets "t", "f", "0" and "1" match the short forms; anything else goes to
            // bool.TryParse, which accepts only "True" or "False" in any case, with surrounding
            // whitespace allowed.
            switch (input.ToUpper(CultureInfo.CurrentCulture))
            {
                case "0":
                case "F": output = false; return true;
                case "1":
                case "T": output = true; return true;
                default: return bool.TryParse(input, out output);
            }
        }
        /// <summary>
        /// Escapes single quotes as '' for a perameterized SQL statement.
        /// </summary>
        /// <param name="statement">The statement to be escaped.</param>
        /// <returns>The statement after escaping.</returns>
        public static string EscapeQuotes(this string statement)
        {
            // Doubling each single quote keeps the text inside a single-quoted SQL literal; a null
            // statement throws NullReferenceException.
            return statement.Replace("'", "''");
        }
        /// <summary>
        /// Escapes closing brackets as ]] from a statement.
        /// </summary>
        /// <param name="statement">The statement to be escaped.</param>
        /// <returns>The statement after escaping.</returns>
        public static string EscapeBrackets(this string statement)
        {
            // Doubling ']' keeps the text inside a bracket-delimited SQL identifier; no outer
            // brackets are added here.
            return statement.Replace("]","]]");
        }
        /// <summary>
        /// Searches the UTF-8 code-point table for the first character not contained in the value of the input argument.
        /// </summary>
        /// <param name="s">The string to be inspected for existing characters.</param>
        /// <returns>The valid character used for escaping.</returns>
        /// <exception cref="System.ArgumentException">Cannot determine a valid escape character for the input string.</exception>
        public static string FindValidEscapeCharacter(this string s)
        {
            // The search starts at character 166 and walks upward, returning the first character
            // the string does not contain; the cast to char wraps once i passes 65535, so in
            // practice a candidate is nearly always found before the throw is reached.
            for (int i = 166; i < int.MaxValue; i++)
            {
                string item = ((char)i).ToString();
                if (!s.Contains(item))
                {
                    return item;
                }
            }
            throw new ArgumentException("Cannot determine a valid escape character for the input string.", "s");
        }
        /// <summary>
        /// Wrap a statement in square brackets and escape any that are in the value already.
        /// </summary>
        /// <param name="statement">The statement to be wrapped.</param>
        /// <returns>The wrapped statement.</returns>
        public static string Bracketed(this string statement)
        {
            // Inner ']' is doubled before wrapping, so "a]b" becomes "[a]]b]" and stays one
            // identifier.
            return string.Format(CultureInfo.InvariantCulture, "[{0}]", statement.Replace("]", "]]"));
        }
        /// <summary>
        /// Returns a deep copy of the connection string otherwise you will always create a pointer to the original.
        /// </summary>
        /// <param name="other">Connection string to be copied.</param>
        /// <returns>Copied Connection string</returns>
        public static SqlConnectionStringBuilder Clone(this SqlConnectionStringBuilder other)
        {
            // A new builder is made from the connection string, so changing the copy does not
            // change the builder passed in.
            return new SqlConnectionStringBuilder(other.ConnectionString);
        }
        /// <summary>
        /// Returns the SQL string for the Recovery Mode.
        /// </summary>
        /// <param name="mode">The recovery mode.</param>
        /// <returns>The SQL string.</returns>
        public static string SQLString(this Database.RecoveryMode mode)
        {
            switch (mode)
            {
                case Database.RecoveryMode.Full: return "Full";
                // Bulk-logged mode is written with the short name "Bulk".
                case Database.RecoveryMode.BulkLogged: return "Bulk";
                case Database.RecoveryMode.Simple: return "Simple";
                default: throw new NotImplementedException("Unknown SQL Recovery Mode.");
            }
        }
        /// <summary>
        /// Returns the SQL string for the transport protocol.
        /// </summary>
        /// <param name="protocol">The transport protocol.</param>
        /// <returns>The SQL string.</returns>
        public static string SQLString(this Server.Protocol protocol)
        {
            switch (protocol)
            {
                // These are the prefixes that go before the server name in a connection string's
                // data source to pick the network transport, as in "tcp:server".
                case Server.Protocol.TCP: return "tcp";
                case Server.Protocol.NamedPipes: return "np";
                case Server.Protocol.Multiprotocol: return "rpc";
                case Server.Protocol.SharedMemory: return "lpc";
                case Server.Protocol.NWlinkIPXSPX: return "spx";
                case Server.Protocol.BanyanVINES: return "vines";
                case Server.Protocol.AppleTalk: return "adsp";
                default: throw new NotImplementedException("Unknown SQL transport protocol.");
            }
        }
        /// <summary>
        /// Returns the SQL string for the system database.
        /// </summary>
        /// <param name="database">The system database.</param>
        /// <returns>A string for the system database.</returns>
        public static string SQLString(this Server.SystemDatabase database)
        {
            switch (database)
            {
                case Server.SystemDatabase.Master: return "master";
                case Server.SystemDatabase.Model: return "model";
                case Server.SystemDatabase.TempDB: return "tempdb";
                case Server.SystemDatabase.MSDB: return "msdb";
                default: throw new NotImplementedException("Unknown system database.");
            }
        }
        /// <summary>
        /// Returns the SQL string for the language value.
        /// </summary>
        /// <param name="language">the language.</param>
        /// <returns>A string for the language.</returns>
        public static string SQLString(this Server.Language language)
        {
            // Enum names hold underscores where the language name has spaces, so "British_English"
            // becomes "British English".
            return language.ToString().Replace("_"," ");
        }
    }
}
