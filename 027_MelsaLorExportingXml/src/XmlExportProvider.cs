/*
 * Serializes report export data into a single XML stream. Export writes one root element and, for
 * each part that is neither a filter nor empty, first rebuilds the shared FieldsData style list
 * and then sends grids to WriteReportPartGrid and all other parts to WriteReportPartChart. The
 * grid helpers here walk GroupResult trees recursively. WriteSeparatorText opens a Group element
 * that its caller must close, and WriteDetailRows writes records, subtotals and side totals inside
 * it. Every writer looks up field styles in FieldsData, so that list must be set for the current
 * part before any writer runs.
 */
using MelsaLor.Exporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.IO;
using System.Xml;

namespace MelsaLor.Exporting.Xml
{
    [InheritedExport(typeof(IExportProvider))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("Type", ExportType.XML)]
    public partial class XmlExportProvider : BaseExportProvider
    {
        /// <summary>
        /// The format string has only a placeholder, so the chart writer uses it to turn each
        /// FieldName into its plain string form.
        /// </summary>
        private const string ColumnKeyFormat = "{0}";

        /// <summary>
        /// Item1 is the field alias that writers match against FieldNameAlias, and Item3 is that
        /// field's style. It is replaced for each exported part and read by every writer.
        /// </summary>
        private List<Tuple<string, string, FieldStyle, string>> FieldsData { get; set; }

        /// <summary>
        /// The provider is exported as one shared instance, and FieldsData is instance state. This
        /// lock stops concurrent exports from overwriting each other's field list in the middle of
        /// a write.
        /// </summary>
        private readonly object exportLock = new object();

        public override string MIMEType => "text/xml";

        public XmlExportProvider() { }

        public override string GetFileExtension(bool isExportDashboard = false)
        {
            return "xml";
        }

        public override Stream Export(ExportContext context)
        {
            // Null or empty data gives a stream with no bytes at all, not even an XML declaration
            // or a root element.
            if (context.Data == null || context.Data.Count == 0)
            {
                return new MemoryStream();
            }

            MemoryStream rs = new MemoryStream();
            // The lock covers creating, writing and disposing the writer. Disposing flushes all
            // output into rs before the position is reset.
            lock (exportLock)
            using (XmlWriter xmlWriter = XmlWriter.Create(rs))
            {
                // Dashboard exports and single reports differ only in the name of the root
                // element.
                string fileRoot = context.IsExportDashboard ? "Reports" : "Report";
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement(fileRoot);
                foreach (var data in context.Data)
                {
                    // Filter parts and parts without data produce no element at all.
                    if (data.Definition.PartType.Equals(Constants.PartType.Filter) || data.Data == null) { continue; }
                    // This must come before either writer is called, because both look up field
                    // styles in FieldsData.
                    FieldsData = ExportHelper.CreateFieldData(data);
                    // Any part that is not a filter and not a grid is written as a chart.
                    if(data.Definition.PartType.Equals(Constants.PartType.Grid))
                    {
                        WriteReportPartGrid(xmlWriter, data );
                    }
                    else
                    {
                        WriteReportPartChart(xmlWriter, data);
                    }                    
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
            
            // XmlWriter.Create with default settings does not close the underlying stream, so rs
            // can still be read here. It is rewound so the caller reads from the start.
            rs.Position = 0;
            return rs;
        }

        /// <summary>
        /// Walks the group tree recursively. separatorText carries the keys of the parent levels.
        /// With the PerGroup style, each level writes its own Group element and its children nest
        /// inside it. Otherwise keys accumulate down to the leaf, where one Group element holds
        /// every level's key. For example, Region &gt; City without PerGroup gives the leaf two key
        /// attribute sets, numbered 1 and 2.
        /// </summary>
        private void WriteGroupHeader(XmlWriter xmlWriter, IEnumerable<GroupResult> groups, ExportData data, 
            ReportPartGrid reportPartGrid, IList<SeparatorText> separatorText, string changedHeaderStyle,
            List<string> rowGroupingList = null, bool isFilterChanged = false, Dictionary<string, string> rewriteFields = null)
        {
            foreach (var group in groups)
            {
                // A copy is taken so that sibling groups do not see each other's keys and the
                // caller's list stays unchanged.
                var tempSeparatorText = separatorText.ToList();
                tempSeparatorText.Add(new SeparatorText {FieldAlias = group.FieldNameAlias, Value = ExportHelper.GetValueAsString(group.Key)});
                // The group's first item supplies the values for rewrite lookups. First throws if
                // the group has no items.
                var itemDict = group.Items.Cast<IDictionary<string, object>>().First();
                if (group.SubGroups != null)
                {
                    bool isWritedSeparator = false;
                    if (changedHeaderStyle.Contains(GroupHeaderStyle.PerGroup))
                    {
                        WriteSeparatorText(xmlWriter, tempSeparatorText, changedHeaderStyle, itemDict, rewriteFields);
                        isWritedSeparator = true;
                        // The list is cleared once this level's key is written, so deeper levels
                        // do not repeat it.
                        tempSeparatorText.Clear();
                    }
                    WriteGroupHeader(xmlWriter, group.SubGroups, data, reportPartGrid, tempSeparatorText, changedHeaderStyle, rowGroupingList, isFilterChanged, rewriteFields);
                    // The Group element is closed only if this level opened one. In that case the
                    // children are written inside it.
                    if(isWritedSeparator)
                    {
                        xmlWriter.WriteEndElement();
                    }

                }
                else
                {
                    // At a leaf, the Group element opened here wraps the detail rows and totals,
                    // and is closed on the next lines.
                    WriteSeparatorText(xmlWriter, tempSeparatorText, changedHeaderStyle, itemDict, rewriteFields);
                    WriteDetailRows(xmlWriter, group.Items.Cast<IDictionary<string, object>>().ToList(), data, reportPartGrid, rowGroupingList, isFilterChanged, rewriteFields);
                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes one Record element containing a Cell for each record and a Field for each
        /// visible, non-grouped mapping. After that come the optional GroupTotal and SideContent
        /// blocks, built from the same records.
        /// </summary>
        private void WriteDetailRows(XmlWriter xmlWriter, List<IDictionary<string, object>> records, ExportData data,
            ReportPartGrid reportPartGrid, List<string> rowGroupingList = null, bool isFilterChanged = false, Dictionary<string, string> rewriteFields = null)
        {
            xmlWriter.WriteStartElement(Constants.Tags.Record);
            foreach(var record in records)
            {
                xmlWriter.WriteStartElement(Constants.Tags.Cell);
                foreach (dynamic field in data.Data.FieldsMapping)
                {
                    var fieldName = field.FieldNameAlias;
                    var recordKey = field.FieldName;

                    // Fields used for row grouping are skipped, because their value already
                    // appears in the group header.
                    if ((rowGroupingList != null && rowGroupingList.Any(o => fieldName.Equals(o)))) 
                    {
                        continue;
                    }

                    var fieldData = FieldsData.FirstOrDefault(p => p.Item1 == fieldName);
                    FieldStyle fieldStyle = fieldData == null ? null : fieldData.Item3;
                    // A field with no style entry, or with a hidden style, is left out of the cell
                    // entirely.
                    if (fieldStyle == null || !fieldStyle.Visible) { continue; }

                    decimal? numericValue = null;
                    // A numeric value is looked up only when rewriteFields is given. Otherwise
                    // FormatData receives null.
                    if (rewriteFields != null)
                    {
                        numericValue = ExportHelper.GetRecordValue(fieldName, record, rewriteFields, true);
                    }

                    xmlWriter.WriteStartElement(Constants.Tags.Field);

                    // When isFilterChanged is set, the field element carries no name attribute and
                    // holds only its text.
                    if (!isFilterChanged)
                    {
                        xmlWriter.WriteAttributeString(Constants.Tags.ValueName, fieldName);
                    }

                    xmlWriter.WriteString(ExportHelper.FormatData(ExportHelper.GetRecordValue(record, recordKey), fieldStyle, numericValue));

                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            // Subtotal values are read from records[0], so records must not be empty whenever
            // subtotal mappings exist.
            if (data.Data.SubTotalMapping.Count > 0)
            {
                xmlWriter.WriteStartElement(Constants.Tags.GroupTotal);
                WriteGridSubtotal(xmlWriter, data.Data.SubTotalMapping, records[0]);
                // Only visible row and column elements that have a total type count as grouping
                // fields for subtotals.
                var groupingFields = reportPartGrid.Rows.GetVisibleElements().Concat(reportPartGrid.Columns.GetVisibleElements()).Where(p => p.GetTotalType() != TotalType.None).ToList();
                // The nested total tree is written only when the grid style is neither Detail nor
                // DetailWithIndividualTotals. The subtotal fields above are written in every
                // style.
                if (reportPartGrid.GridStyle != GridStyle.Detail.ToString())
                {
                    if (reportPartGrid.GridStyle != GridStyle.DetailWithIndividualTotals.ToString())
                    {
                        WriteTotal(xmlWriter,
                                data.Data.FieldsMapping,
                                data.Data.SubTotalMapping, groupingFields,
                                new List<IDictionary<string, object>>(records), false);
                    }
                }
                xmlWriter.WriteEndElement();
            }

            if(data.Data.SideTotalMapping.Count > 0)
            {
                // Unlike subtotals, side totals group by every visible row and column element,
                // whatever its total type.
                var groupingFields = reportPartGrid.Rows.GetVisibleElements().Concat(reportPartGrid.Columns.GetVisibleElements()).ToList();
                xmlWriter.WriteStartElement(Constants.Tags.SideContent);
                WriteTotal(xmlWriter, data.Data.FieldsMapping,
                    data.Data.SideTotalMapping, groupingFields, new List<IDictionary<string, object>>(records), true);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Opens a Group element and leaves it open for the caller to close. With more than one
        /// key, attribute names get a suffix of index plus one. With a single key the suffix is
        /// empty.
        /// </summary>
        private void WriteSeparatorText(XmlWriter xmlWriter, IList<SeparatorText> separatorText, string changedHeaderStyle, IDictionary<string, object> itemDict, Dictionary<string, string> rewriteFields)
        {
            xmlWriter.WriteStartElement(Constants.Tags.Group);
            bool addAttributesKey = separatorText.Count > 1;
            for (int index = 0; index < separatorText.Count; index++)
            {
                // First throws if a key's alias has no entry in FieldsData.
                var fieldStyle = FieldsData.First(p => p.Item1.Equals(separatorText[index].FieldAlias)).Item3;
                if (!fieldStyle.Visible)
                {
                    // A hidden key is marked as not visible only when it is the sole key. Among
                    // several keys it is skipped without any marker.
                    if(!addAttributesKey)
                    {
                        xmlWriter.WriteAttributeString(Constants.Tags.Visible, Constants.Tags.VisibleFalse);
                    }
                    continue;
                }
                if (changedHeaderStyle.Contains(GroupHeaderStyle.DisplayGroupingFields))
                {
                    xmlWriter.WriteAttributeString(string.Format(Constants.Tags.KeyName, 
                        Constants.Tags.Field, (addAttributesKey ? ((index + 1).ToString()) : String.Empty)),
                        separatorText[index].FieldAlias);
                }
                // The shown text is the group key, and this value looked up through rewriteFields
                // is passed to FormatData as its third argument.
                object value = ExportHelper.GetRecordValue(separatorText[index].FieldAlias, itemDict, rewriteFields, true);
                xmlWriter.WriteAttributeString(string.Format(Constants.Tags.FormatKeyName, Constants.Tags.Format, (addAttributesKey ? ((index + 1).ToString()) : String.Empty)),
                   ExportHelper.FormatData(ExportHelper.GetValueAsString(separatorText[index].Value), fieldStyle, value));
            }
        }

        /// <summary>
        /// Writes a Record_Sets element with one Cell per record and one Field per visible mapping.
        /// No grouping or totals are written for charts.
        /// </summary>
        private void WriteReportPartChart(XmlWriter xmlWriter, ExportData data)
        {
            var fieldNameAlias = new Dictionary<string, string>();
            data.Data.FieldsMapping.ForEach((dynamic x) =>
            {
                // When two mappings share an alias, the first one wins and later ones are ignored.
                if (!fieldNameAlias.ContainsKey(x.FieldNameAlias))
                {
                    fieldNameAlias.Add(x.FieldNameAlias, string.Format(ColumnKeyFormat, (object)x.FieldName));
                }
            });
            xmlWriter.WriteStartElement(Constants.Tags.Record_Sets);
            foreach(var dictItem in data.Data.Records)
            {
                xmlWriter.WriteStartElement(Constants.Tags.Cell);
                foreach (dynamic field in data.Data.FieldsMapping)
                {
                    // Unlike detail rows, which use FirstOrDefault, a mapping whose alias is
                    // missing from FieldsData throws here.
                    var fieldStyle = FieldsData.First(p => p.Item1 == field.FieldNameAlias).Item3;
                    if (!fieldStyle.Visible)
                    {
                        continue;
                    }

                    // The alias map built above serves as the rewrite map, so an alias can be
                    // resolved to its column in the record.
                    object recordValue = ExportHelper.GetRecordValue(field.FieldNameAlias, dictItem, fieldNameAlias, true);
                    xmlWriter.WriteStartElement(Constants.Tags.Field);
                    xmlWriter.WriteAttributeString(Constants.Tags.ValueName, field.FieldNameAlias);
                    xmlWriter.WriteString(
                        ExportHelper.FormatData(ExportHelper.GetRecordValue(dictItem, field.FieldName), fieldStyle, recordValue));

                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes a GrandTotal element with one Field per visible mapping, all read from the single
        /// given record. The last two FormatData flags are false and true, the reverse of the
        /// subtotal writer.
        /// </summary>
        private void WriteGrandTotals(XmlWriter xmlWriter, List<object> grandTotalMapping, IDictionary<string, object> record)
        {
            xmlWriter.WriteStartElement(Constants.Tags.GrandTotal);
            foreach (dynamic totalType in grandTotalMapping)
            {
                var fieldStyle = FieldsData.First(p => p.Item1 == totalType.FieldNameAlias).Item3;
                if (!fieldStyle.Visible)
                {
                    continue;
                }

                xmlWriter.WriteStartElement(Constants.Tags.Field);
                xmlWriter.WriteAttributeString(Constants.Tags.ValueName, totalType.FieldNameAlias);
                xmlWriter.WriteString(
                    ExportHelper.FormatData(ExportHelper.GetRecordValue(record, totalType.FieldName), fieldStyle, null, false, true));
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }

        private void WriteGridSubtotal(XmlWriter xmlWriter, List<object> subTotalMapping, IDictionary<string, object> record)
        {
            // Only mappings that have a Field entry, meaning they are tied to a grouping field,
            // are written as subtotals.
            foreach (dynamic totalType in subTotalMapping.Where(p => ((IDictionary<string, object>)p).ContainsKey(Constants.Tags.Field)))
            {
                var fieldStyle = FieldsData.First(p => p.Item1 == totalType.FieldNameAlias).Item3;
                if (!fieldStyle.Visible)
                {
                    continue;
                }

                xmlWriter.WriteStartElement(Constants.Tags.Field);
                xmlWriter.WriteAttributeString(Constants.Tags.ValueName, totalType.FieldNameAlias);
                // Subtotal values go into an attribute, while detail values go into element text.
                xmlWriter.WriteAttributeString(Constants.Tags.Value,
                    ExportHelper.FormatData(ExportHelper.GetRecordValue(record, totalType.FieldName), fieldStyle, null, true, false));
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// For each field mapping whose alias has a total mapping, the records are regrouped by the
        /// grouping-field names in order. A tree of total elements is then written for that field.
        /// </summary>
        private void WriteTotal(XmlWriter xmlWriter, List<object> fieldsMapping, List<object> totalMapping,
            List<Element> groupingFields, List<IDictionary<string, object>> records, bool isSideTotal)
        {            
            foreach (dynamic ittrMapping in fieldsMapping.Where((dynamic x) => totalMapping.Any((dynamic y) => y.FieldNameAlias == x.FieldNameAlias)))
            {
                List<string> groupingList = groupingFields.Select(p => p.Name).ToList();
                List<string> columnNames = ExportHelper.GetColumnNames(fieldsMapping, groupingList);
                IEnumerable<GroupResult> groups = records.GroupByMany(columnNames,  groupingList);

                WriteEachTotal(xmlWriter, groups, ittrMapping.FieldNameAlias, totalMapping, isSideTotal);
            }
        }
        /// <summary>
        /// For each group, writes a Field or SideField element with the total's field name, the
        /// grouping alias and the formatted key. Children are nested before it closes. For example,
        /// totalling Sales over Region &gt; City gives a Region "East" element containing one
        /// element per city.
        /// </summary>
        private void WriteEachTotal(XmlWriter xmlWriter, IEnumerable<GroupResult> groups, string fieldName, List<object> totalMapping, bool isSideTotal)
        {
            var fieldStyle = FieldsData.First(p => p.Item1.Equals(fieldName)).Item3;
            foreach (var group in groups)
            {
                // A total applies only when both the alias matches and the mapping's Field entry
                // equals this group's grouping alias.
                object total = totalMapping.FirstOrDefault((dynamic g) => g.FieldNameAlias == fieldName &&
                   (((IDictionary<string, object>)g).ContainsKey(Constants.Tags.Field) &&
                    Equals(((IDictionary<string, object>)g)[Constants.Tags.Field], group.FieldNameAlias)));
                object datasValue = null;
                if(total != null)
                {
                    datasValue = ((dynamic)total).FieldName;
                }
                xmlWriter.WriteStartElement(isSideTotal ? Constants.Tags.SideField : Constants.Tags.Field);
                // The group key is formatted with the grouping field's style, while the total
                // value uses the totalled field's style.
                var tempFiledStyle = FieldsData.First(p => p.Item1.Equals(group.FieldNameAlias)).Item3;

                xmlWriter.WriteAttributeString(Constants.Tags.ValueName, fieldName);
                xmlWriter.WriteAttributeString(Constants.Tags.DisplayName, group.FieldNameAlias);
                xmlWriter.WriteAttributeString(Constants.Tags.Value,
                                ExportHelper.FormatData(ExportHelper.GetValueAsString(group.Key), tempFiledStyle, null, true, true));

                if(datasValue != null)
                {
                    // The total value is read from the group's first item, using the matched
                    // mapping's FieldName as the key.
                    var item = group.Items.Cast<dynamic>().First();
                    xmlWriter.WriteAttributeString(isSideTotal ? Constants.Tags.SideValue : string.Format(Constants.Tags.FormatKeyName, Constants.Tags.Format, String.Empty),
                                    ExportHelper.FormatData(ExportHelper.GetRecordValue(item, (string)datasValue), fieldStyle, null, true, false));
                }

                // Subgroups are written before this element closes, so the XML nesting mirrors the
                // group hierarchy.
                if (group.SubGroups != null)
                {
                    WriteEachTotal(xmlWriter, group.SubGroups, fieldName, totalMapping, isSideTotal);
                }
                xmlWriter.WriteEndElement();
            }
        }
    }
}
