/*
 * Describes one report in an external import request. The name is limited to 256 characters and
 * checked against a pattern that matches only names with no /, <, > or &. The approval flag and
 * category fields add to what the base file type carries.
 */
using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using System.ComponentModel.DataAnnotations;
using MelsaLor.Resource;

namespace MelsaLor.Framework.Models.ImportManagement.External.Report
{
    public class ExternalReportFile : ExternalImportFile
    {
        public ExternalReportFile() : base() { }

        [StringLength(256, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalLengthReportName")]
        [ObjectNameValidate(@"^[^/<>&]*$",
            ErrorMessageResourceType = typeof(Messages),
            ErrorMessageResourceName = "InvalidReportNamePattern")]
        public string ReportName { get; set; }

        // Whether the report is approved, and the report categories it goes into.
        public bool Approved { get; set; }
        public List<string> ReportCategories { get; set; }
        public string ReportCategoryName { get; set; }
    }
}
