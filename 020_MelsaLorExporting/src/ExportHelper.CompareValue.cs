/*
 * Checks whether a raw value equals its formatted counterpart once both are converted to the type
 * named by a data type string; unrecognized types and any conversion error count as unequal.
 */
using System;
using Newtonsoft.Json;
using System.Web.Hosting;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Resources;
using HtmlAgilityPack;
using MelsaLor.Logging;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Constants;
using MelsaLor.Utility;
using MelsaLor.Framework.Enums;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        private static bool CompareValue(object value, object formattedData, string dataType)
        {
            try
            {
                // Lowercasing makes "Currency" and "currency" match; a null dataType throws here
                // and lands in the catch, returning false.
                switch (dataType.ToLower())
                {
                    case "currency":
                    case "number":
                    case "numeric":
                        {
                            // Comparing as decimals ignores formatting, e.g. 1.5 and "1.50" both
                            // become 1.5m and match.
                            return Convert.ToDecimal(value) == Convert.ToDecimal(formattedData);
                        }
                    case "date":
                    case "datetime":
                        {
                            return Convert.ToDateTime(value) == Convert.ToDateTime(formattedData);
                        }
                    case "string":
                        {
                            // Null converts to an empty string, so null and "" compare equal.
                            return Convert.ToString(value) == Convert.ToString(formattedData);
                        }
                    case "bool":
                        {
                            return Convert.ToBoolean(value) == Convert.ToBoolean(formattedData);
                        }
                    default:
                        {
                            // Any type name not listed above is never treated as equal.
                            return false;
                        }
                }
            }
            catch
            {
                // just return equal to false
                // it may be success if user change data type of fields
                return false;
            }
        }
    }
}
