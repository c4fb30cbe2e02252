using System;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework
{
    /// <summary>
    /// Marks a date-time property that is shifted by the user's timestamp offset when it is read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ApplayTimestampOffsetAttribute : ApplyTimestampAttribute
    {
    }
}
