/*
 * Marker attribute for properties only; it carries no data.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ApplyTimestampAttribute : Attribute
    {
    }
}
