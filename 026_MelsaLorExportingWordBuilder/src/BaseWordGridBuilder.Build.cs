using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Word.Builder
{
    public abstract partial class BaseWordGridBuilder
    {
        /// <summary>
        /// Builds a grid part: its records grouped by the separators (or one table without any),
        /// then its grand totals, as the HTML grid does.
        /// </summary>
        public List<OpenXmlElement> BuildGrid(ExportData data, ExportSetting setting, WordprocessingDocument package, int subReportLevel = 0)
        {
            InitializeFromExportData(data, setting, package, subReportLevel);
            var elements = new List<OpenXmlElement>();
            var records = data.Data.Records;
            if (Separators.Count > 0 && records.Count > 0)
            {
                elements.AddRange(BuildTableWithSeparators(records));
            }
            else
            {
                elements.AddRange(BuildTable(records));
            }
            if (GrandTotalValues.Count > 0 && records.Count > 0)
            {
                elements.Add(BuildGrandTotal(GrandTotalValues));
            }
            return elements;
        }

        /// <summary>
        /// One paragraph per separator text, in the separator field's data style; levels below
        /// the first are indented as group titles.
        /// </summary>
        private List<OpenXmlElement> BuildSeparators(List<SeparatorText> separatorTexts, bool isSubGroup, List<FieldStyle> fieldStyles)
        {
            var result = new List<OpenXmlElement>();
            for (var i = 0; i < separatorTexts.Count; i++)
            {
                var run = WordBuilderHelper.CreateRunWithText(System.Convert.ToString(separatorTexts[i].Value));
                var paragraph = new Paragraph(run);
                WordBuilderHelper.ApplySeparatorStyle(paragraph, run, isSubGroup || i > 0, System.Convert.ToString(separatorTexts[i].Value), fieldStyles[i]);
                result.Add(paragraph);
            }
            return result;
        }
    }
}
