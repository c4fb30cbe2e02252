/*
 * Splits comma-separated argument text and locates matching closing parentheses, both by counting
 * parenthesis depth character by character. The two static methods share no state, and
 * FindMatchCloseIndex starts at depth one, so its caller passes the index just past an opening
 * parenthesis.
 */
using System.Collections.Generic;

namespace MelsaLor.QueryNormalizer.Utility
{
    public class ConcatFunctionUtil
    {
        public ConcatFunctionUtil()
        {
        }

        /// <summary>
        /// Example: for "f(a(b))c" with index 2, depth rises to 2 at index 3 and falls to 1 at 5
        /// and to 0 at 6, so the loop exits with index 7 and 6 is returned; with no balancing ')'
        /// the result is s.Length - 1.
        /// </summary>
        public static int FindMatchCloseIndex(string s, int index)
        {
            var stack = 1;

            while (index < s.Length && stack != 0)
            {
                if (s[index] == '(')
                {
                    stack += 1;
                }
                else if (s[index] == ')')
                {
                    stack -= 1;
                }

                index += 1;
            }

            return index - 1;
        }

        /// <summary>
        /// Commas split only at depth zero, so "a, f(b,c)" gives "a" and "f(b,c)"; each piece is
        /// trimmed, and the final piece is always added, so an empty string yields one empty entry.
        /// </summary>
        public static List<string> GetConcatParams(string s)
        {
            var concatParams = new List<string>();

            var parenCount = 0;
            var endPos = 0;
            var i = 0;

            while (i < s.Length)
            {
                if (s[i] == '(')
                {
                    parenCount++;
                }
                else if (s[i] == ')')
                {
                    parenCount--;
                }
                else if (s[i] == ',')
                {
                    if (parenCount == 0)
                    {
                        concatParams.Add(s.Substring(endPos, i - endPos).Trim());
                        endPos = i + 1;
                    }
                }

                i += 1;
            }

            concatParams.Add(s.Substring(endPos, i - endPos).Trim());

            return concatParams;
        }
    }
}
