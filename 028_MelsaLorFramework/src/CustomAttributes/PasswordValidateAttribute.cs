/*
 * Marker attribute for properties; it holds no data and does no validation itself.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PasswordValidateAttribute : Attribute
    {
    }
}
