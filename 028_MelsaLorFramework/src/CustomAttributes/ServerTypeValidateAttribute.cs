/*
 * Validation passes only when the value is a string equal to an entry in the shared static
 * ServerTypes list. The list must be set before validating, because Any throws on a null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ServerTypeValidateAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        public static List<string> ServerTypes { get; set; }
        public ServerTypeValidateAttribute()
        {
        }

        public override bool IsValid(object value)
        {
            return ServerTypes.Any(type => type == value as string);
        }
    }
}
