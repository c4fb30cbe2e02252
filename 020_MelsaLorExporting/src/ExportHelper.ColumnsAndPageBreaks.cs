/*
 * Helpers that turn report-part definitions and field mappings into export settings. Grid and form
 * parts store their settings as JSON in PartContent, which is deserialized on each call to read
 * page-break and columns-per-page options. Alias lookups resolve display aliases to data column
 * names, and subtotal lookups use the mapped column name to read an aggregate from a result
 * record. BuildGroupByStatement composes a group-by clause from a list of names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using Newtonsoft.Json;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public static string GetColumnName(IEnumerable<dynamic> fieldsMapping, string fieldNameAlias)
        {
            // Only the first mapping with a matching alias is used; if none matches, an empty
            // string is returned.
            var fieldMapping = fieldsMapping.FirstOrDefault(x => x.FieldNameAlias == fieldNameAlias);
            return (fieldMapping == null)
                ? string.Empty
                : fieldMapping.ColumnName;
        }

        public static int GetExportColumnPerPage(KeyValue properties)
        {
            var maxNumberColumns = properties[GridConstant.MaxNumberColumns];
            // A missing value or an empty string falls back to the default; any other text goes to
            // int.Parse, which throws on non-numeric input.
            if (maxNumberColumns[DummyValue.Value] == null)
            {
                return DefaultValue.MaxNumberColumns;
            }
            var value = maxNumberColumns.Value<string>(DummyValue.Value);
            return string.IsNullOrEmpty(value)
                ? DefaultValue.MaxNumberColumns
                : int.Parse(value);
        }

        public static bool GetPageBreakPerExportColumns(IEnumerable<ExportData> exportData)
        {
            // Parts that are not grids are skipped; the loop stops at the first grid whose
            // columns-per-page is above zero.
            foreach (var data in exportData.Where(x => x.Definition.PartType == Framework.Constants.ReportPartType.Grid))
            {
                var propertiesGrid = JsonConvert.DeserializeObject<ReportPartGrid>(data.Definition.PartContent);
                if (ExportHelper.GetExportColumnPerPage(propertiesGrid.Properties) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool GetPageBreakAfterEachEntry(this ExportData exportData)
        {
            if (exportData.Definition.PartType == Framework.Constants.ReportPartType.Form)
            {
                var properties = JsonConvert.DeserializeObject<ReportPartForm>(exportData.Definition.PartContent).Properties;
                // Only form parts are read, and the stored value is cast straight to bool.
                return (bool)properties[FormConstant.PageBreakAfterEachEntry];
            }
            return false;
        }

        public static List<string> GetColumnNames(IEnumerable<dynamic> fieldsMapping, IEnumerable<string> fieldsNameAlias)
        {
            return fieldsNameAlias.Select(fieldNameAlias => GetColumnName(fieldsMapping, fieldNameAlias)).ToList();
        }

        public static string GetSubTotalValue(string fieldNameAlias, IDictionary<string, dynamic> record, List<dynamic> subTotalMapping, string groupFieldLevel = "")
        {
            // The group level is compared as text, so the default empty level only matches entries
            // whose level converts to an empty string.
            var subTotal = subTotalMapping.FirstOrDefault(x => x.FieldNameAlias == fieldNameAlias && x.GroupFieldLevel.ToString() == groupFieldLevel);
            if (subTotal == null)
            {
                return string.Empty;
            }
            var columnName = subTotal.ColumnName;
            var aggregateData = record[columnName];
            return Convert.ToString(aggregateData);
        }

        public static string BuildGroupByStatement(IList<string> groupByNames)
        {
            var strGroupByStatement = new StringBuilder();
            var hasValue = false;
            var index = 1;
            strGroupByStatement.Append(StringPool.GroupByClause);
            foreach (var groupByName in groupByNames)
            {
                if (hasValue)
                {
                    strGroupByStatement.Append(StringPool.Comma);
                }
                else
                {
                    hasValue = true;
                }

                // The index is incremented before it is used, so the first name is formatted with
                // 2; for ["A","B"] the arguments are (A,2) and (B,3), joined by a comma. An empty
                // list yields just the clause followed by the semicolon.
                index++;
                strGroupByStatement.Append(String.Format(ExportCacheConstant.GetProcedureGroupByClauseFormat, groupByName, index));
            }
            strGroupByStatement.Append(StringPool.SemicolonCharacter);
            return strGroupByStatement.ToString();
        }
    }
}
