/*
 * Exposes two fixed character lists through getter-only properties. One holds the ten digits with
 * the 26 lower-case ASCII letters, the other the two characters ']' and '.'.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class SpecialCharacter
    {
        /// <summary>
        /// Holds 36 entries and no upper-case letters, so a test such as Contains('A') returns
        /// false.
        /// </summary>
        private static List<char> specialCharacters = new List<char>
        {
            '0',
            '1',
            '2',
            '3',
            '4',
            '5',
            '6',
            '7',
            '8',
            '9',
            'a',
            'b',
            'c',
            'd',
            'e',
            'f',
            'g',
            'h',
            'i',
            'j',
            'k',
            'l',
            'm',
            'n',
            'o',
            'p',
            'q',
            'r',
            's',
            't',
            'u',
            'v',
            'w',
            'x',
            'y',
            'z'
        };

        private static List<char> invalidFieldCharacters = new List<char>
        {
            ']',
            '.'
        };

        /// <summary>
        /// Each getter returns the shared static list itself, not a copy, so a change made through
        /// it is seen by every later caller.
        /// </summary>
        public static List<char> SpecialCharacters
        {
            get { return specialCharacters; }
        }

        public static List<char> InvalidFieldCharacters
        {
            get { return invalidFieldCharacters; }
        }
    }
}
