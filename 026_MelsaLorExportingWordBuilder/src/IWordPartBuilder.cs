/*
 * Defines a contract that turns export data and context into Open XML elements for a Word package.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Utility;

namespace MelsaLor.Exporting.Word.Builder
{
    public interface IWordPartBuilder
    {
        /// <summary>
        /// subReportLevel defaults to zero when a caller omits it.
        /// </summary>
        List<OpenXmlElement> Build(DocumentFormat.OpenXml.Packaging.WordprocessingDocument package,
            ExportData data, ExportContext context, int subReportLevel = 0);
    }
}
