/*
 * Checks whether a value falls between two bounds, reading all three as numbers or dates according
 * to a data-type string.
 */
using System;

namespace MelsaLor.Exporting
{
    #region ExportHelper

    public static partial class ExportHelper
    {
        private static bool CompareRange(dynamic from, dynamic to, object value, string dataType)
        {
            try
            {
                // Numeric bounds may come in either order: from 10, to 2, value 5 passes through
                // the second branch; DateTime needs from before to, and other types always pass.
                if (dataType == "Numeric" || dataType == "Currency")
                    return Convert.ToDecimal(from) <= Convert.ToDecimal(to)
                        ? (Convert.ToDecimal(from) <= Convert.ToDecimal(value) && Convert.ToDecimal(value) <= Convert.ToDecimal(to))
                        : (Convert.ToDecimal(from) >= Convert.ToDecimal(value) && Convert.ToDecimal(value) >= Convert.ToDecimal(to));
                else if (dataType == "DateTime")
                    return Convert.ToDateTime(from) <= Convert.ToDateTime(value) && Convert.ToDateTime(value) <= Convert.ToDateTime(to);
                else
                    return true;
            }
            catch {
                // Any failed conversion counts as out of range.
                return false;
            }
        }
    }

    #endregion
}
