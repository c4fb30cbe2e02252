using System;
using System.Collections.Generic;
using System.Linq;
using HtmlTags;
using MelsaLor.Exporting.Html.Builder;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordFormBuilder
    {
        /// <summary>
        /// A form field's content, as the HTML form draws it (the form goes into the document as
        /// HTML): its sub-report, built one level deeper, when the field has one that exports;
        /// otherwise its formatted value.
        /// </summary>
        private string BuildSubreport(ReportPartForm reportPartForm, ExportSetting setting, int subReportLevel, string fieldAlias, dynamic value,
            IDictionary<string, object> record, List<object> fieldsMapping, HtmlDocument htmlDocument)
        {
            var fieldStyle = FieldsStyle.FirstOrDefault(s => s.Name == fieldAlias);
            if (fieldStyle == null)
            {
                return ExportHelper.GetValueAsString((object)value);
            }
            var subReportSetting = ExportHelper.GetSubReport(SubReportElements, fieldAlias);
            ExportContext subContext = subReportSetting == null ? null
                : ExportHelper.GetSubExportContext(setting, subReportSetting, record, fieldsMapping, subReportLevel,
                    Data.Definition.ReportPartId ?? Guid.Empty, fieldStyle.ContainerName, fieldStyle.Position);
            if (subContext == null)
            {
                return BuildValue((object)value, record, fieldStyle);
            }
            var container = new HtmlTag("div");
            foreach (var part in subContext.Data)
            {
                container.Append(new HtmlBuilder().BuildReportPartContent(part, subContext, subReportLevel + 1, htmlDocument));
            }
            return container.ToString();
        }
    }
}
