/*
 * Shared checks behind the validation attributes: HasValue decides whether a property counts as
 * set, and IsTrue or IsFalse read a named bool flag from the object being validated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

//NOTE: For Validator tests check out https://docs.microsoft.com/en-us/aspnet/web-api/overview/formats-and-model-binding/model-validation-in-aspnet-web-api#validating-the-model

namespace VelreLor.DppApi.DTO.Validators
{
    public class ValidationHelper
    {
        /// <summary>
        /// Treats null, numeric zero, default DateTime and the empty string as unset. For example,
        /// 0L gives false, 5L gives true, and a whitespace-only string gives true. A non-null
        /// DateTime? arrives boxed as DateTime, so it is checked the same way.
        /// </summary>
        public static bool HasValue(object value)
        {
            if (value == null)
            {
                return false;
            }

            // Any bool counts as set, so a required bool never fails unless it is a null bool?.
            if (value is bool)
            {
                bool boolValue = value is bool ? (bool)value : false;
                return true; //For booleans, the existence of the value is enough; the value can be true or false.
            }

            if (value is long)
            {
                long longValue = value is long ? (long)value : 0;
                return longValue != 0;
            }

            if (value is DateTime)
            {
                DateTime dateValue = value is DateTime ? (DateTime)value : default(DateTime);
                return dateValue != default(DateTime);
            }

            if (value is int)
            {
                int longValue = value is int ? (int)value : 0;
                return longValue != 0;
            }

            if (value is string)
            {
                string stringValue = value as string;
                return stringValue != string.Empty;
            }

            if (value is float)
            {
                float floatValue = value is float ? (float)value : 0;
                return Math.Abs(floatValue) > 0;
            }

            if (value is double)
            {
                double doubleValue = value is double ? (double)value : 0;
                return Math.Abs(doubleValue) > 0;
            }

            // Types not listed above, such as short, decimal or collections, throw instead of
            // validating.
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a supported data type.", value.GetType()));
        }

        public static bool IsFalse(string propertyName, ValidationContext validationContext)
        {
            return !IsTrue(propertyName, validationContext);
        }

        public static bool IsTrue(string propertyName, ValidationContext validationContext)
        {
            PropertyInfo propInfo = validationContext.ObjectType.GetProperty(propertyName);

            // An unknown property name also lands here, because the null-conditional operator
            // yields a null type.
            if (propInfo?.PropertyType != typeof(bool) && propInfo?.PropertyType != typeof(bool?))
            {
                throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a supported type.  Only properties of type bool or bool? are supported.", propertyName));
            }

            object propValue = propInfo?.GetValue(validationContext.ObjectInstance, null);

            // A null bool? counts as not true, so IsFalse treats it as false.
            return HasValue(propValue) && (bool)propValue;
        }
    }
}
