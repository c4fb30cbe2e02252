/*
 * Builds the Word content for a gauge report part by passing the package, export data and the
 * context's setting to the inherited BuildImagePart; subReportLevel is ignored.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Marked not discoverable, so MEF catalog scanning skips it and it must be added to a
    /// container explicitly.
    /// </summary>
    [Export(typeof(WordPartBuilder)), PartNotDiscoverable]
	public class WordGaugeBuilder : WordPartBuilder
    {
        public WordGaugeBuilder() : base() { }

        public override List<OpenXmlElement> Build(WordprocessingDocument package, Framework.Models.Exporting.ExportData data, Framework.Models.Exporting.ExportContext context, int subReportLevel = 0)
        {
            return BuildImagePart(package, data, context.Setting);
        }
    }
}
