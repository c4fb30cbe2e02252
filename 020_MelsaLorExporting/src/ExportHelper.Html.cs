using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Logging;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// The image at a URL (relative ones resolved against webUrl), or no bytes when it
        /// cannot be loaded (the failure is logged).
        /// </summary>
        public static byte[] LoadImage(string url, ILog logger, bool isExternal, string webUrl)
        {
            var data = GetImageFromUrl(url, logger, isExternal, webUrl);
            // GetImageFromUrl gives a single zero byte when the download failed.
            return data.Length == 1 && data[0] == 0 ? new byte[0] : data;
        }

        /// <summary>
        /// A form field's value as text in the field's format; the record's display value stands
        /// in when the value is empty.
        /// </summary>
        public static string BuildValue(object value, FieldStyle fieldStyle, string displayValue)
        {
            var text = GetValueAsString(value);
            if (string.IsNullOrEmpty(text))
            {
                text = displayValue;
            }
            return FormatData(text, fieldStyle);
        }
    }
}
