/*
 * Turns a grid report part into Word elements. It reads the part definition from JSON, adds title
 * and description elements, then asks WordGridFactory for a builder matching the grid style and
 * appends that builder's output. If the style is unknown, only the title and description are
 * returned.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Word.Builder
{
    [Export(typeof(WordPartBuilder)), PartNotDiscoverable]
	public class WordGridBuilder : WordPartBuilder
    {
        public WordGridBuilder() : base() { }

        public override List<OpenXmlElement> Build(WordprocessingDocument package, ExportData data, ExportContext context, int subReportLevel = 0)
        {
            var lstContainer = new List<OpenXmlElement>();
            // If PartContent deserializes to null (for example the JSON literal null), an empty
            // list is returned and nothing else is built.
            var part = JsonConvert.DeserializeObject<ReportPartGrid>(data.Definition.PartContent);
            if (part == null) return lstContainer;

            lstContainer.AddRange(BuildTitleDescription(part));

            var gridBuilder = WordGridFactory.CreateGridBuilder(part.GridStyle);
            if(gridBuilder!=null)
                lstContainer.AddRange(gridBuilder.BuildGrid(data, context.Setting, package, subReportLevel));

            return lstContainer;
        }
    }
}
