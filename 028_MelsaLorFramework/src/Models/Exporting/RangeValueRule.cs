/*
 * Format rule holding its From and To value bounds as unchecked strings.
 */
namespace MelsaLor.Framework.Models.Exporting
{
    using System;

    public class RangeValueRule : FormatRule
    {
        public RangeValueRule() { }

        public String From { get; set; }
        public String To { get; set; }
    }
}
