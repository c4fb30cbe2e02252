using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RemotePrintCommonInterface
{
    /// <summary>
    /// A request to run a report design and export it to a file.
    /// </summary>
    [DataContract]
    public class ReportGenerateDTO
    {
        [DataMember]
        public string ReportDesignPath { get; set; }

        [DataMember]
        public string OutputReportPath { get; set; }

        [DataMember]
        public string DataFolder { get; set; }

        /// <summary>
        /// excel, text, rtf, word, html, pdf or xlsx.
        /// </summary>
        [DataMember]
        public string ExportFormat { get; set; }

        [DataMember]
        public IList<ReportParameterDTO> Parameters { get; set; }
    }
}
