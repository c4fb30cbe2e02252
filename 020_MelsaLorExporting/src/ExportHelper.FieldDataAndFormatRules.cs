/*
 * Turns report element definitions into export-ready values: cell records, conditional-formatting
 * rule lists, data types, format strings and per-field column descriptions. Most helpers re-read
 * the element's CONDITIONAL_FORMATTING property as a fresh JObject on every call, so they share no
 * cached state. CreateFieldData is the main entry point for column metadata: it walks every
 * element of the report part and combines several of these readers into one tuple per element.
 * SetPageBreak runs three page-break steps on the same context in a fixed order.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Exceptions;
using Newtonsoft.Json.Linq;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Models.Exporting;
using System.IO;
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Dynamic;
using System.Web;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models;
using HtmlAgilityPack;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {        
        private static dynamic GenerateData(
            object value,
            string fieldName = null,
            string field = null, 
            string format = null, 
            object colSpan = null,
            object rowSpan = null,
            string totalFormating = null,
            object sideTotalIndex = null,
            object record = null,
            string fontStyle = null,
            IDictionary<string, object> originalValues = null)
        {
            // Callers pass flags or class names where a span, index or record stands; only ints
            // and records count, the rest takes the defaults.
            var colSpanValue = colSpan as int? ?? 1;
            var rowSpanValue = rowSpan as int? ?? 1;
            dynamic data = new ExpandoObject();
            // The value is always stored as a string, or as null when the value is null, so
            // consumers never see the original type.
            data.value = value == null ? null : value.ToString();
            // Spans below 2 are clamped to 1. For example, a colSpan of 3 stays 3, while 0 or -2
            // becomes 1.
            data.colspan = colSpanValue > 1 ? colSpanValue : 1;
            data.rowspan = rowSpanValue > 1 ? rowSpanValue : 1;
            data.format = format;
            data.field = field;
            data.fieldname = fieldName;
            data.totalFormat = totalFormating;
            // A side-total index that is not a boxed int, such as a string or null, becomes 0.
            data.sideTotalIndex = sideTotalIndex as int? ?? 0;
            // When record is not a string-keyed dictionary, originalValues is used instead, and
            // that can also be null.
            data.record = record as IDictionary<string, object> ?? originalValues;
            data.fontStyle = fontStyle;
            return data;
        }

        /// <summary>
        /// Keeps null as null, instead of passing it on to GetValueAsString.
        /// </summary>
        private static string ToStringOrNull(object value)
        {
            if (value == null)
            {
                return null;
            }
            return GetValueAsString(value);
        }

        /// <summary>
        /// The key picks where the rules live. Color and background rules sit under OBJ_FORMATTING,
        /// and the background-color rules sit at the top level. Any other key, or a missing node,
        /// gives an empty list.
        /// </summary>
        private static List<FormatRule> BuildFormatRules(Element element, string key)
        {
            var properties = ((object)element.Properties[ReportElementPropertyKeyConstants.CONDITIONAL_FORMATTING]).DeserializeObject<JObject>();

            JToken rules = null;
            if (key.Equals(ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR))
            {
                rules = properties[ReportElementPropertyKeyConstants.OBJ_FORMATTING][ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR];
            }
            else if (key.Equals(ReportElementPropertyKeyConstants.OBJ_FORMATTING_BACKGROUND))
            {
                rules = properties[ReportElementPropertyKeyConstants.OBJ_FORMATTING][ReportElementPropertyKeyConstants.OBJ_FORMATTING_BACKGROUND];
            }
            else if (key.Equals(ReportElementPropertyKeyConstants.OBJ_FORMATTING_BKGND_COLOR))
            {
                rules = properties[ReportElementPropertyKeyConstants.OBJ_FORMATTING_BKGND_COLOR];
            }

            if (rules == null)
            {
                return new List<FormatRule>();
            }

            // The result is ordered as exact-value rules, then value-range rules, then
            // percent-range rules. Within each group, the JSON array order is kept.
            var result = new List<FormatRule>();
            if (rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_VALUE] != null)
            {
                // An empty array is skipped. Properties missing from a rule entry come back as
                // null strings from Value<string>.
                if (rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_VALUE].Any())
                {
                    var formattingList = rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_VALUE];
                    foreach (var f in formattingList.Children())
                    {
                        result.Add(new ValueRule
                        {
                            Text = f.Value<string>(ReportElementPropertyKeyConstants.RULE_TITLE),
                            Value = f.Value<string>(ReportElementPropertyKeyConstants.RULE_VALUE)
                        });
                    }
                }
            }

            // Range bounds are kept as strings. Parsing them is left to whoever evaluates the
            // rule.
            if (rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_RANGE_VALUE] != null)
            {
                if (rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_RANGE_VALUE].Any())
                {
                    var formattingList = rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_RANGE_VALUE];
                    foreach (var f in formattingList.Children())
                    {
                        result.Add(new RangeValueRule
                        {
                            Text = f.Value<string>(ReportElementPropertyKeyConstants.RULE_TITLE),
                            From = f.Value<string>(ReportElementPropertyKeyConstants.VALUE_RANGE_FROM),
                            To = f.Value<string>(ReportElementPropertyKeyConstants.VALUE_RANGE_TO)
                        });
                    }
                }
            }

            if (rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_RANGE_PERCENT] != null && rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_RANGE_PERCENT].Any())
            {
                var formattingList = rules[ReportElementPropertyKeyConstants.OBJ_FORMATTING_COLOR_RANGE_PERCENT];
                foreach (var f in formattingList.Children())
                {
                    result.Add(new RangePercentRule
                    {
                        Text = f.Value<string>(ReportElementPropertyKeyConstants.RULE_TITLE),
                        From = f.Value<string>(ReportElementPropertyKeyConstants.VALUE_RANGE_FROM),
                        To = f.Value<string>(ReportElementPropertyKeyConstants.VALUE_RANGE_TO)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the data type chosen in the formatting options, or the bound field's
        /// DataFieldType when none is chosen.
        /// </summary>
        public static string GetDataType(Element element)
        {
            var formatting = ((object)element.Properties[ReportElementPropertyKeyConstants.CONDITIONAL_FORMATTING]).DeserializeObject<JObject>()[ReportElementPropertyKeyConstants.FORMATTING_OPTIONS];
            // An explicit JSON null counts as not set. For example, {"DATA_TYPE": null} falls back
            // to the field's type instead of returning null.
            if (formatting.Any() && formatting[ReportElementPropertyKeyConstants.DATA_TYPE] != null && formatting[ReportElementPropertyKeyConstants.DATA_TYPE].Type != JTokenType.Null)
            {
                return formatting.Value<string>(ReportElementPropertyKeyConstants.DATA_TYPE);
            }
            return element.Field.DataFieldType;
        }

        /// <summary>
        /// Three steps run in a fixed order on the same context: separator breaks first, then
        /// per-column breaks, then breaks after entries.
        /// </summary>
        public static void SetPageBreak(ExportContext context)
        {
            ApplySeparatorPageBreak(context);
            ApplyPageBreakPerColumns(context);
            ApplyPageBreakAfterEntries(context);
        }

        /// <summary>
        /// Builds one tuple per element from GetAllElements(true), in that order. Each tuple holds
        /// the mapped column name, the display name, a FieldStyle and the data-instance value.
        /// </summary>
        public static List<Tuple<string, string, FieldStyle, string>> CreateFieldData(ExportData data)
        {
            var fieldsMapping = data.Data.FieldsMapping;
            // PartContent is parsed with ReportPartContentConverter, so the element list is built
            // by that converter.
            var partContent = JsonConvert.DeserializeObject<ReportPartContent>(data.Definition.PartContent, new ReportPartContentConverter());
            if (partContent != null)
            {
                return partContent.GetAllElements(true).Select(e =>
                {
                    JObject properties = ((object)e.Properties[ReportElementPropertyKeyConstants.DESIGNER_OPTIONS]).DeserializeObject<JObject>();

                    // The total-formats node from the designer options feeds the four total format
                    // strings below, each looked up by its key name.
                    var total = properties[ReportElementPropertyKeyConstants.TOTAL_FORMATS];

                    return Tuple.Create(
                        GetColumnName(fieldsMapping, e.Name),
                        GetValueAsString(e.DisplayName),
                        new FieldStyle
                        {
                            TextFormat = GetDataType(e),
                            TextAlign = GetTextAlign(e),
                            TextColor = GetTextColor(e),
                            IsTextBold = false,
                            TextFormatTotal = GetStringValue(total, "total"),
                            TextFormatRowTotal = GetStringValue(total, "rowTotal"),
                            TextFormatEvenTotal = GetStringValue(total, "evenTotal"),
                            TextFormatGrandTotal = GetStringValue(total, "grandTotal"),
                            IsSideBySide = e.IsSideBySide,
                            Visible = e.IsVisible()
                        },
                        GetDataIntancee(properties[ReportElementPropertyKeyConstants.DATA_INSTANCE])
                        );
                }).ToList();
            }

            // Reached only when the part content deserializes to null. A part with no elements
            // still returns an empty list.
            throw new TelteraException("Content empty");
        }

        /// <summary>
        /// Reads the format string nested as format.format inside the conditional formatting. It
        /// returns an empty string when either level is missing or the outer node is empty.
        /// </summary>
        private static string GetPrimaryText(Element element)
        {
            var objFormatting = ((object)element.Properties[ReportElementPropertyKeyConstants.CONDITIONAL_FORMATTING]).DeserializeObject<JObject>()["format"];
            if (objFormatting != null)
            {
                if (objFormatting.Any())
                {
                    if (objFormatting["format"] != null)
                    {
                        return objFormatting.Value<string>("format");
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Works like GetPrimaryText, but starts from the sub-object under the given key instead of
        /// the root.
        /// </summary>
        private static string GetNestedText(Element element, string key)
        {
            var properties = ((object)element.Properties[ReportElementPropertyKeyConstants.CONDITIONAL_FORMATTING]).DeserializeObject<JObject>()[key];
            var objFormatting = properties["format"];
            if (objFormatting != null)
            {
                if (objFormatting.Any())
                {
                    if (objFormatting["format"] != null)
                    {
                        return objFormatting.Value<string>("format");
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the TEXT value under the given key. A missing value gives an empty string, so
        /// callers never get null.
        /// </summary>
        private static string GetNodeText(Element element, string key)
        {
            var properties = ((object)element.Properties[ReportElementPropertyKeyConstants.CONDITIONAL_FORMATTING]).DeserializeObject<JObject>()[key];
            var value = properties.Value<string>(ReportElementPropertyKeyConstants.TEXT);
            return value ?? string.Empty;
        }
    }
}
