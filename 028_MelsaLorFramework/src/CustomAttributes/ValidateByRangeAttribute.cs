/*
 * Property attribute carrying an error message and flags to skip the minimum or maximum check; it
 * validates nothing itself.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ValidateByRangeAttribute : Attribute
    {
        public ValidateByRangeAttribute()
        {
        }
        public string ErrorMessage { get; set; }
        public bool IgnoreCheckMin { get; set; }
        public bool IgnoreCheckMax { get; set; }
    }
}
