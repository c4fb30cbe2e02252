using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Xml
{
    /// <summary>
    /// Part types and the element and attribute names of the XML export.
    /// </summary>
    internal static class Constants
    {
        public static class PartType
        {
            public const string Grid = ReportPartType.Grid;
            public const string Filter = "rpFilter";
        }

        public static class Tags
        {
            public const string Record_Sets = XmlExportProviderElementNames.RecordsElementName;
            public const string Record = XmlExportProviderElementNames.RecordsElementName;
            public const string Cell = XmlExportProviderElementNames.RecordElementName;
            public const string Field = XmlExportProviderElementNames.FieldElementName;
            public const string Group = XmlExportProviderElementNames.SeparatorElementName;
            public const string GroupTotal = XmlExportProviderElementNames.SubTotalsElementName;
            public const string SideContent = XmlExportProviderElementNames.SideTotalsElementName;
            public const string SideField = XmlExportProviderElementNames.SideTotalElementName;
            public const string GrandTotal = XmlExportProviderElementNames.GrandTotalsElementName;
            public const string ValueName = XmlExportProviderElementNames.FieldAttributeName;
            public const string DisplayName = XmlExportProviderElementNames.GroupFieldLevelAttributeName;
            public const string Value = XmlExportProviderElementNames.GroupFieldValueAttributeName;
            public const string SideValue = XmlExportProviderElementNames.SideTotalValueAttributeName;
            public const string Format = XmlExportProviderElementNames.ValueAttributeName;
            public const string Visible = "visible";
            public const string VisibleFalse = "false";
            // {0} the name, {1} the 1-based index of the label in a header with several labels.
            public const string KeyName = "{0}{1}";
            public const string FormatKeyName = "{0}{1}";
        }
    }

    /// <summary>
    /// Parts of a grid's separator style (generalInfo "separators") that shape the group headers.
    /// </summary>
    internal static class GroupHeaderStyle
    {
        // Each group level writes its own header, as the Word export's "single_header".
        public const string PerGroup = "single_header";
        public const string DisplayGroupingFields = "label";
    }

    internal enum TotalType
    {
        None,
        SubTotal
    }

    internal static class ElementTotalExtensions
    {
        /// <summary>An element takes part in subtotals when its field has a subtotal type.</summary>
        public static TotalType GetTotalType(this Element element)
        {
            return string.IsNullOrEmpty(element.Field?.SubTotalType) ? TotalType.None : TotalType.SubTotal;
        }
    }

    public partial class XmlExportProvider
    {
        /// <summary>
        /// Writes a grid part: its records grouped by the visible separators (or flat without
        /// any), then its grand totals.
        /// </summary>
        private void WriteReportPartGrid(XmlWriter xmlWriter, ExportData data)
        {
            var reportPartGrid = JsonConvert.DeserializeObject<ReportPartGrid>(data.Definition.PartContent);
            var rewriteFields = new Dictionary<string, string>();
            foreach (dynamic field in data.Data.FieldsMapping)
            {
                if (!rewriteFields.ContainsKey(field.FieldNameAlias))
                {
                    rewriteFields.Add(field.FieldNameAlias, string.Format(ColumnKeyFormat, (object)field.FieldName));
                }
            }

            var separatorAliases = reportPartGrid.Separators.GetVisibleElements().Select(e => e.Name).ToList();
            if (separatorAliases.Count > 0 && data.Data.Records.Count > 0)
            {
                var groups = data.Data.Records.GroupByMany(ExportHelper.GetColumnNames(data.Data.FieldsMapping, separatorAliases), separatorAliases);
                WriteGroupHeader(xmlWriter, groups, data, reportPartGrid, new List<SeparatorText>(),
                    reportPartGrid.SeparatorStyle ?? string.Empty, separatorAliases, false, rewriteFields);
            }
            else
            {
                WriteDetailRows(xmlWriter, data.Data.Records, data, reportPartGrid, null, false, rewriteFields);
            }

            if (data.Data.GrandTotalMapping.Count > 0 && data.Data.Records.Count > 0)
            {
                WriteGrandTotals(xmlWriter, data.Data.GrandTotalMapping, data.Data.Records[0]);
            }
        }
    }
}
