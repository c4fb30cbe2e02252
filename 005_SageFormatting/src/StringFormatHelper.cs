using System;
using System.Text;

namespace Sage.Formatting
{
    /// <summary>
    /// Text helpers used by formatting. Every method except ReplaceCustomTokens reads input.Length,
    /// so a null input throws.
    /// </summary>
    public static class StringFormatHelper
    {
        public static string ReplaceCustomTokens(string sRawText, IStringFormatter oStringFormatter)
        {
            if (oStringFormatter != null)
            {
                // If the caller has specified a custom object to be used to find tokens then call into oStringFormatter to replace tokens.  If the Caller does not
                // specify their own custom object then we just skip this step.
                try
                {
                    sRawText = oStringFormatter.ReplaceTokens(sRawText);
                }
                catch(Exception ex)
                {
                    // Rethrowing with "throw ex" restarts the stack trace at this method, so the
                    // trace no longer shows where the formatter failed.
                    throw ex;
                }
            }
            // With no formatter the text is returned unchanged, including null.
            return sRawText;
        }

        public static string Pluralize(string input)
        {
            // '?' marks a missing character for words shorter than three letters; a word that
            // really ends in '?' gets nothing appended.
            char last1 = '?';
            char last2 = '?';
            char last3 = '?';
            int length = input.Length;
            if (length > 0)
            {
                last1 = input[length - 1];
                if (length > 1)
                {
                    last2 = input[length - 2];
                    if (length > 2)
                    {
                        last3 = input[length - 3];
                    }
                }
            }
            StringBuilder roots = new StringBuilder(input);
            // Words ending in "es" or "cs" are left as they are, so "boxes" stays "boxes" while
            // "bus" becomes "buses".
            if ((last1 == 's') && (last2 != 'e') && (last2 != 'c'))
            {
                //// Add es to end of word
                roots.Append("es");
            }
            else if ((last1 == 'x') || (last1 == 'z') || ((last1 == 'h') && (last2 == 'c' || last2 == 's')))
            {
                //// Add es to end of word
                roots.Append("es");
            }
            else if ((last1 == 'y') && (!(last2 == 'a' || last2 == 'e' || last2 == 'i' || last2 == 'o' || last2 == 'u')) && last3 != ' ')
            {
                //// Remove the Y and add ies to the end of the word
                roots[length - 1] = 'i';
                // Consonant plus y becomes "ies", e.g. "party" to "parties". Vowel plus y takes
                // plain "s", e.g. "key" to "keys". The last3 check leaves two-letter words after a
                // space, like " by", to the plain "s" case.
                roots.Append("es");
            }
            else if ((length > 2) && (input.Substring(length - 3, 3) == "man" || input.Substring(length-3,3).ToLower() == "man"))
            {
                //// Change "man" to "men
                roots[length - 2] = 'e';
            }
            else if (last1 != '?')
            {
                ////Add s to the end of the word
                roots.Append("s");
            }
            // An empty input returns empty, and "woman" becomes "women".
            return roots.ToString();
        }

        public static string InitialCaps(string input)
        {
            if (input.Length == 0)
            {
                return input;
            }
            StringBuilder roots = new StringBuilder(input.Length);
            roots.Append(char.ToUpper(input[0]));
            //// Capitalize first letter of each word...
            for (int x = 1; x < input.Length; x++)
            {
                // Only a letter directly after a Unicode space separator is raised, so
                // "o'neil-smith jr" gives "O'neil-smith Jr".
                if (char.IsSeparator(input, x - 1) && char.IsLetter(input, x))
                {
                    roots.Append(char.ToUpper(input[x]));
                }
                else
                {
                    roots.Append(input[x]);
                }
            }
            return roots.ToString();
        }

        /// <summary>
        /// Only the first letter anywhere in the text is uppercased, e.g. "12 apples" gives "12
        /// Apples". The rest keeps its case.
        /// </summary>
        public static string FirstCaps(string input)
        {
            StringBuilder roots = new StringBuilder(input);
            for (int i = 0; i < input.Length; i++)
            {
                if (Char.IsLetter(input, i))
                {
                    roots[i] = Char.ToUpper(input[i]);
                    break;
                }
            }
            return roots.ToString();
        }
    }
}
