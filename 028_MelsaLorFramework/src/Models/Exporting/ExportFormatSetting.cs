/*
 * Page layout options for an export (orientation, margins, centering, page break after each part),
 * plus the result type carrying the produced file, its name, extension and MIME type.
 */
using System.Collections.Generic;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.Exporting
{
    public class ExportFormatSetting
    {
        public ExportFormatSetting()
        {
        }

        public OrientationType Orientation { get; set; }

        /// <summary>
        /// Of the five properties, only Margins and MarginSettings carry hash-code attributes.
        /// </summary>
        [HashCodeMember]
        public MarginType Margins { get; set; }

        public CenterOnPageStyle CenterOnPage { get; set; }

        public bool PageBreakAfterReportPart { get; set; }

        [HashCodeEntity]
        public List<ExportMarginTypeSetting> MarginSettings { get; set; }
    }

    public class CenterOnPageStyle
    {
        public CenterOnPageStyle() : base()
        {
        }

        public bool Horizontally { get; set; }
        public bool Vertically { get; set; }
    }

    public class ExportResult
    {
        /// <summary>
        /// The class holds the stream as given; it never opens, rewinds or disposes it.
        /// </summary>
        public System.IO.Stream FileContent { get; set; }
        public string FileName { get; set; }
        public string FileExtension { get; set; }
        public string MIMEType { get; set; }
        public bool AsTextContent { get; set; }
    }
}
