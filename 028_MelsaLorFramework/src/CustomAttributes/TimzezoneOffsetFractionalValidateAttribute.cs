/*
 * Validates that a time-zone offset in hours has a fractional part of 0, .25, .5 or .75, whatever
 * its sign. The whole-hour range is not checked here. When constructed as nullable, null or blank
 * values pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class TimzezoneOffsetFractionalValidateAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        bool nullable;

        static List<decimal> AcceptedFractionalParts;

        public TimzezoneOffsetFractionalValidateAttribute(bool Nullable)
        {
            nullable = Nullable;
        }

        static TimzezoneOffsetFractionalValidateAttribute()
        {
            // Each fraction is whole minutes over 60: 45/60 is 0.75, 30/60 is 0.5 and 15/60 is
            // 0.25, and all are exact in decimal.
            AcceptedFractionalParts = new List<decimal>
            {
                0M,
                45 / 60M,
                30 / 60M,
                15 / 60M
            };
        }

        public override bool IsValid(object value)
        {
            if (nullable)
            {
                if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
                    return true;
            }

            decimal decimalValue;

            if (value == null || !decimal.TryParse(value.ToString(), out decimalValue))
                return false;

            // Truncate drops toward zero, so -5.75 gives -0.75 and Abs turns it into 0.75. Decimal
            // equality ignores scale, so 5.50 gives 0.50, which matches 0.5.
            var fractionalPart = decimalValue - Math.Truncate(decimalValue);

            return AcceptedFractionalParts.Contains(Math.Abs(fractionalPart));
        }
    }
}
