/*
 * Property attribute carrying only an error message; it performs no check itself.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ValidateByValueAttribute : Attribute
    {
        public ValidateByValueAttribute()
        {
        }

        public string ErrorMessage { get; set; }
    }
}
