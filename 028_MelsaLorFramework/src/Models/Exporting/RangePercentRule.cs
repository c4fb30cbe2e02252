/*
 * Format rule holding From and To bounds as plain strings, unchecked here.
 */
namespace MelsaLor.Framework.Models.Exporting
{
    using System;

    public class RangePercentRule : FormatRule
    {
        public RangePercentRule() { }

        public String From { get; set; }
        public String To { get; set; }
    }
}
