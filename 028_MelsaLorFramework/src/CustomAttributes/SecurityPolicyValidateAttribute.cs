/*
 * Attribute holding an integer key, an error message, and flags for minimum value and equality.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class SecurityPolicyValidateAttribute : Attribute
    {
        public int Key { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsMinValue { get; set; }
        public bool AllowEqual { get; set; }
    }
}
