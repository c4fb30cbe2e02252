/*
 * Renders a map report part by handing it to the shared image path in WordPartBuilder, using the
 * context's export setting; subReportLevel plays no part here.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Utility;


namespace MelsaLor.Exporting.Word.Builder
{
    public class WordMapBuilder : WordPartBuilder
    {
        public override List<OpenXmlElement> Build(WordprocessingDocument package, ExportData data, ExportContext context, int subReportLevel = 0)
        {
            return BuildImagePart(package, data, context.Setting);
        }
    }
}
