/*
 * Builds linked report filters from a record and checks whether any exported separator, chart or
 * geomap part asks for a page break after a separator. GetMappingFields maps each requested field
 * name back to its origin column through fieldsMapping and reads that column from the record as a
 * string. CheckPageBreakAfterSeparator parses each qualifying part's JSON content and passes its
 * properties to a per-type check, stopping at the first match.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Converters;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public static List<FilterItem> GetMappingFields(dynamic mappingFields, List<dynamic> fieldsMapping, IDictionary<string, object> record)
        {
            var filterParam = new List<FilterItem>();
            foreach (var mappingField in mappingFields)
            {
                // With a null record the loop adds nothing, so the result is an empty list.
                if (record != null)
                {
                    // The first mapping entry whose NewName equals the requested field gives the
                    // key used to read the record.
                    var originName = fieldsMapping
                        .FirstOrDefault(x => x.NewName == mappingField).OriginName;
                    var sValue = record[originName];
                    filterParam.Add(new FilterItem { Key = mappingField, Value = Convert.ToString(sValue), LinkReportFilter = true });
                }
            }

            return filterParam;
        }

        public static bool CheckPageBreakAfterSeparator(IEnumerable<ExportData> exportData)
        {
            var charts = exportData.Where(e => e.Definition.PartType == ReportPartType.DataSeparator || e.Definition.PartType == ReportPartType.DataChart || e.Definition.PartType == ReportPartType.Geomap || e.Definition.PartType == ReportPartType.GeomapChoropleth);
            foreach (var chart in charts)
            {
                var partContentString = chart.Definition.PartContent;
                var partContent = JsonConvert.DeserializeObject<ReportPartContent>(partContentString,
                    new ReportPartContentConverter());
                if (partContent != null)
                {
                    // Separators and chart-like parts use different property checks, so the part
                    // type picks which one applies.
                    if (string.Equals(chart.Definition.PartType, ReportPartType.DataSeparator))
                    {
                        if (GetBoolSetting(partContent.Properties))
                            return true;
                    }
                    if (string.Equals(chart.Definition.PartType, ReportPartType.DataChart) || new List<string> {ReportPartType.GeomapChoropleth, ReportPartType.Geomap}.Contains(chart.Definition.PartType))
                    {
                        if (HasPageBreakAfterSeparatorChart(partContent.Properties))
                            return true;
                    }
                }
            }
            // Reached only when no qualifying part with parsed content reports a page break.
            return false;
        }
    }
}
