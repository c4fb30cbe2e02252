using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Tags, names and defaults the exporters share.
    /// </summary>
    public static class ExportConstants
    {
        public const string TbodyTag = "tbody";
        public const string TrTag = "tr";
        public const string TdTag = "td";
        public const string ColSpan = StyleConstants.ColSpan;
        public const string Header = "header";
        public const string SubTotal = "SubTotal";
        public const double DefaultPdfColumnWidth = 100d;
        // Minutes from UTC used when an export runs without a client time zone.
        public const int DEFAULT_TIMEZONE_OFFSET = 0;
        // Column span of a pivot header cell and side-total index of a value cell.
        public const int HeaderText = 1;
        public const int Value = 0;
        // The record of a pivot header cell that maps no field.
        public static readonly IDictionary<string, object> StaticValueMapping = new Dictionary<string, object>();
    }
}
