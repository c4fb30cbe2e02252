using System;
using System.Text;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// String helpers used across the framework.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// The text without the spaces and closing parentheses a token's text can end with, as in
        /// "[id.name] )".
        /// </summary>
        public static string RemoveSpaceCloseParenthesis(this string value)
        {
            return value?.TrimEnd(' ', ')');
        }

        /// <summary>
        /// True when value is not null and equals other exactly.
        /// </summary>
        /// <summary>The value with a format suffix, as "alias_Format".</summary>
        public static string CombineStringWithFormatString(this string value, string format)
        {
            return $"{value}_{format}";
        }

        public static bool IsNotNullAndEquals(this string value, string other)
        {
            return value != null && value.Equals(other, StringComparison.Ordinal);
        }

        /// <summary>
        /// True when both are null or white space, or when they are equal ignoring case.
        /// </summary>
        public static bool IsNullOrWhiteSpaceEqual(this string value, string other)
        {
            if (string.IsNullOrWhiteSpace(value) && string.IsNullOrWhiteSpace(other)) return true;
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The value in lower case; null stays null.</summary>
        public static string GetDefaultOrToLower(string value)
        {
            return value?.ToLower();
        }

        public static bool EqualsIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        public static bool NotNullAndEqualsIgnoreCase(this string value, string other)
        {
            return value != null && value.Equals(other, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static string NullToEmpty(this string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// A schema restriction value: null when blank, else the name without the dialect's
        /// identifier quotes (back ticks for MySQL, square brackets otherwise).
        /// </summary>
        public static string GetSqlValue(this string value, bool usedMySql)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            return usedMySql ? value.Trim().Trim('`') : value.Trim().TrimStart('[').TrimEnd(']');
        }

        /// <summary>A MySQL name in back ticks, whatever quotes it had.</summary>
        public static string MySqlGetSqlValue(this string value)
        {
            return "`" + value.Trim().Trim('`') + "`";
        }

        /// <summary>
        /// Removes the given characters from both ends; null or empty characters leave the value as
        /// it is.
        /// </summary>
        public static string TrimCharacters(this string value, string characters)
        {
            return string.IsNullOrEmpty(value) || string.IsNullOrEmpty(characters) ? value : value.Trim(characters.ToCharArray());
        }

        /// <summary>
        /// Drops what would end a statement or open a comment from text put into SQL.
        /// </summary>
        public static string SqlParameterlizeCharacter(this string value)
        {
            return value?.Replace(";", string.Empty).Replace("--", string.Empty).Replace("/*", string.Empty);
        }

        /// <summary>
        /// Replaces each whole-word occurrence of oldValue (ignoring case) that is neither inside
        /// single quotes nor inside square brackets.
        /// </summary>
        public static string ReplaceStringNotInQuoteAndSquareBracket(this string value, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(oldValue))
            {
                return value;
            }

            var result = new StringBuilder();
            var inQuote = false;
            var bracketDepth = 0;
            var i = 0;
            while (i < value.Length)
            {
                var c = value[i];
                if (!inQuote && bracketDepth == 0
                    && string.Compare(value, i, oldValue, 0, oldValue.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i == 0 || !IsWordChar(value[i - 1]))
                    && (i + oldValue.Length >= value.Length || !IsWordChar(value[i + oldValue.Length])))
                {
                    result.Append(newValue);
                    i += oldValue.Length;
                    continue;
                }

                if (c == '\'' && bracketDepth == 0)
                {
                    inQuote = !inQuote;
                }
                else if (!inQuote && c == '[')
                {
                    bracketDepth++;
                }
                else if (!inQuote && c == ']' && bracketDepth > 0)
                {
                    bracketDepth--;
                }

                result.Append(c);
                i++;
            }

            return result.ToString();
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>The text with its HTML character references (&amp;gt; …) turned back into characters.</summary>
        public static string HtmlDecode(this string value)
        {
            return System.Net.WebUtility.HtmlDecode(value);
        }

        /// <summary>Whether the value holds the text, ignoring case and accents (e becomes é).</summary>
        public static bool ContainsIgnoreCaseAndAccent(this string value, string text)
        {
            if (value == null || text == null) return false;
            return System.Globalization.CultureInfo.InvariantCulture.CompareInfo.IndexOf(value, text,
                System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreNonSpace) >= 0;
        }

        /// <summary>True when the value is null, empty or white space.</summary>
        public static bool IsBlank(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>The values joined with the separator, a comma when none is given.</summary>
        public static string Join(this System.Collections.Generic.IEnumerable<string> values, string separator = ",")
        {
            return string.Join(separator, values);
        }
    }
}
