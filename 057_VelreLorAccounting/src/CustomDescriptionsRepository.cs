using System;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Every member except IsFirstLetterVowel forwards its arguments unchanged to
    /// RepTermCodeWrapper, so results and edge cases come from there.
    /// </summary>
    public class CustomDescriptionsRepository : ICustomDescriptionsRepository
    {
        public string ReplaceCustomDescriptions(string source)
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions(source);
        }

        public string GetSectionDescription(int fieldCode, int sectionNumber, string inModifierTokens)
        {
            return RepTermCodeWrapper.GetSectionDescription(fieldCode, sectionNumber, inModifierTokens);
        }

        public int GetFieldWidth(int fieldCode, int sectionNumber)
        {
            return RepTermCodeWrapper.GetFieldWidth(fieldCode, sectionNumber);
        }

        public bool GetCapitals(int fieldCode, int sectionNumber)
        {
            return RepTermCodeWrapper.GetCapitals(fieldCode, sectionNumber);
        }

        public bool GetRightJustify(int fieldCode, int sectionNumber)
        {
            return RepTermCodeWrapper.GetRightJustify(fieldCode, sectionNumber);
        }

        /// <summary>
        /// Determines if the given string starts with a vowel.
        /// </summary>
        /// <param name="inputString">The string to determine if the first letter is a vowel or not. Can be empty or null.</param>
        /// <returns>True of the string starts with a vowel, false otherwise. The caller is responsible for ensuring the string is not too small - an empty or null string causes a return of false.</returns>
        public bool IsFirstLetterVowel(string inputString)
        {
            if (!string.IsNullOrEmpty(inputString))
            {
                // Only the first character is tested, upper-cased with the current culture, so
                // 'Y', accented vowels and leading spaces or digits all fall to default and give
                // false.
                switch (inputString.ToUpper()[0])
                {
                    case 'A':
                    case 'E':
                    case 'I':
                    case 'O':
                    case 'U':
                        return true;
                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// outErrorMsg is passed through by reference, so whatever RepTermCodeWrapper writes into
        /// it reaches the caller.
        /// </summary>
        public bool IsValidEntry(int fieldCode, int sectionNumber, string input, ref string outErrorMsg, int maxCharsAllowedForError)
        {
            return RepTermCodeWrapper.IsValidEntry(fieldCode, sectionNumber, input, ref outErrorMsg, maxCharsAllowedForError);
        }
    }
}
