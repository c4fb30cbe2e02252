/*
 * Defines a small formatting hierarchy in which callers ask ShouldFormat first and call Format
 * only when it says yes. StringFormatter narrows both calls to strings with an as cast.
 * PhoneFormatter reduces a phone value to its digits and lays them out as 555-1234 or
 * (503)555-1234.
 */
using System;
using System.Globalization;
using System.Text;

namespace Sage.Business.CRE
{
    #region FormatterBase

    abstract internal class FormatterBase
    {
        abstract internal bool ShouldFormat(object o);
        abstract internal object Format(object o);
    }

    #endregion

    #region StringFormatter

    abstract internal class StringFormatter : FormatterBase
    {
        /// <summary>
        /// Any non-string value becomes null here before it reaches the string overload.
        /// </summary>
        internal override bool ShouldFormat(object o)
        {
            return ShouldFormat(o as string);
        }

        internal override object Format(object o)
        {
            return Format(o as string);
        }

        abstract internal bool ShouldFormat(string s);
        abstract internal string Format(string s);
    }

    #endregion

    #region PhoneFormatter

    internal class PhoneFormatter : StringFormatter
    {
        private int _countryCode = 0;
        private readonly int Australia = 3081;

        internal PhoneFormatter()
        {
            // We don't want to format phones if the country code for the application is Australia.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            _countryCode = culture.LCID;
        }

        /// <summary>
        /// Checks the raw length including punctuation, so "555-1234" (8 characters) is not
        /// formatted. Formatting is also off when the culture LCID equals the Australia field.
        /// </summary>
        internal override bool ShouldFormat(string s)
        {
            return
              (s.Length == 7 || s.Length == 10) &&
              !(_countryCode == Australia);
        }

        internal override string Format(string phone)
        {
            StringBuilder formattedString = new StringBuilder("");

            //  Append any digits to the phone number builder
            char[] phoneNumbers = phone.ToCharArray();
            foreach (char phoneChar in phoneNumbers)
            {
                if (System.Char.IsDigit(phoneChar))
                    formattedString.Append(phoneChar);
            }

            //  Set formatting based on how many digits we found
            if (formattedString.Length == 7)
                formattedString.Insert(3, "-");
            else if (formattedString.Length == 10)
            {
                // Inserts run right to left so earlier positions stay valid: "5035551234" becomes
                // "503555-1234", then "503)555-1234", then "(503)555-1234".
                formattedString.Insert(6, "-");
                formattedString.Insert(3, ")");
                formattedString.Insert(0, "(");
            }
            else
            {
                // Any other digit count returns the input exactly as given.
                formattedString = new StringBuilder(phone);
            }

            return formattedString.ToString();
        }
    }

    #endregion
}
