using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Numbers made of sections: runs of digits and runs of other characters, e.g. "A-009" is "A-" and "009".
    /// Incrementing keeps the width of the digit section; sort keys order digit sections by value.
    /// </summary>
    public class PJSectionedNumberService : IPJSectionedNumberService
    {
        private static readonly Regex Sections = new Regex(@"\d+|\D+", RegexOptions.Compiled);

        private readonly int _maxLength;

        /// <param name="maxLength">Longest number, in characters, that the increments may produce.</param>
        public PJSectionedNumberService(int maxLength)
        {
            _maxLength = maxLength;
        }

        public string IncrementLast(string input)
        {
            return Increment(input, last: true);
        }

        public string IncrementFirst(string input)
        {
            return Increment(input, last: false);
        }

        /// <summary>
        /// Each digit section becomes its digit count followed by its digits without leading zeros, so "9" sorts before
        /// "10"; other sections are kept upper-cased.
        /// </summary>
        public string SortKey(string temp)
        {
            return BuildKey(temp, digits =>
            {
                var value = digits.TrimStart('0');
                return (char)('0' + value.Length) + value;
            });
        }

        /// <summary>
        /// Each digit section is padded with zeros to the longest number length.
        /// </summary>
        public string UncompressedSortKey(string input)
        {
            return BuildKey(input, digits => digits.TrimStart('0').PadLeft(_maxLength, '0'));
        }

        private static string BuildKey(string input, Func<string, string> digitKey)
        {
            var key = new StringBuilder();
            foreach (Match section in Sections.Matches((input ?? string.Empty).Trim()))
            {
                key.Append(char.IsDigit(section.Value[0]) ? digitKey(section.Value) : section.Value.ToUpperInvariant());
            }
            return key.ToString();
        }

        private string Increment(string input, bool last)
        {
            var sections = new List<string>();
            foreach (Match section in Sections.Matches((input ?? string.Empty).Trim()))
            {
                sections.Add(section.Value);
            }

            var index = last ? sections.FindLastIndex(IsDigits) : sections.FindIndex(IsDigits);
            if (index < 0)
            {
                // A number with no digit section gains one.
                sections.Add("1");
            }
            else
            {
                var width = sections[index].Length;
                var value = decimal.Parse(sections[index], CultureInfo.InvariantCulture) + 1;
                sections[index] = value.ToString(CultureInfo.InvariantCulture).PadLeft(width, '0');
            }

            var result = string.Concat(sections);
            if (result.Length > _maxLength)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The number after {0} is longer than {1} characters.", input, _maxLength));
            }
            return result;
        }

        private static bool IsDigits(string section)
        {
            return char.IsDigit(section[0]);
        }
    }
}
