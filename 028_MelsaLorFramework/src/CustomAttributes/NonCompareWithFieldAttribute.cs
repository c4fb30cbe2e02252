using System;

namespace MelsaLor.Framework.CustomAttributes
{
    /// <summary>
    /// Marker only; carries no data.
    /// </summary>
    public class NonCompareWithFieldAttribute : Attribute
    {
        /// <summary>
        /// What a member that may be compared with a field reads back: no marker at all.
        /// </summary>
        public static readonly NonCompareWithFieldAttribute Ok = null;

    }
}
