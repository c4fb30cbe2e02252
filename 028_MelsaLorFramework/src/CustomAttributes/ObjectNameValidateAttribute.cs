/*
 * Validation attribute that accepts a value only when its text is non-blank and matches the
 * supplied regular expression. Without ^ and $, a match anywhere passes: the pattern "[a-z]"
 * accepts "A1b".
 */
using System;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ObjectNameValidateAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        private string validPattern;
        public ObjectNameValidateAttribute(string validPattern)
        {
            this.validPattern = validPattern;
        }

        public override bool IsValid(object value)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
                return false;

            return IsAlphabetOrDigit(value.ToString());
        }

        private bool IsAlphabetOrDigit(string x)
        {
            // A new Regex is built on every call, so an invalid pattern throws ArgumentException
            // here rather than at construction.
            var regex = new Regex(validPattern);
            return string.IsNullOrEmpty(x) ? false : regex.IsMatch(x);
        }
    }
}
