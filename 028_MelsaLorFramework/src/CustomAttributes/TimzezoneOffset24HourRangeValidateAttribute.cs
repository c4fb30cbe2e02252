/*
 * Validates a time-zone offset in hours. The text must parse as a decimal from -12 to 14
 * inclusive, so "5.5" passes and "-13" fails. When constructed as nullable, null or blank values
 * pass.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class TimzezoneOffset24HourRangeValidateAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        bool nullable;

        public TimzezoneOffset24HourRangeValidateAttribute(bool Nullable)
        {
            nullable = Nullable;
        }

        public override bool IsValid(object value)
        {
            if (nullable)
            {
                if(value == null || string.IsNullOrWhiteSpace(value.ToString()))
                    return true;
                
            }

            decimal decimalValue;

            // decimal.TryParse uses the current culture, so "5,5" may parse under one culture and
            // fail under another.
            if (value == null || !decimal.TryParse(value.ToString(), out decimalValue))
                return false;

            if (decimalValue < -12M || decimalValue > 14M)
                return false;

            return true;
        }
    }
}
