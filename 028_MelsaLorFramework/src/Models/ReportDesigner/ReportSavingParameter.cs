/*
 * Collects the options for saving a report: the definition and section, a tenant, save-as and
 * insert flags, a report state and switches to skip change and name checks.
 */
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSavingParameter : ReportParameter
    {
        /// <summary>
        /// IsSavingReport starts true. Derived types keep this default unless they reset it, and
        /// ReportPartPreviewParameter does not reset it.
        /// </summary>
        public ReportSavingParameter()
        {
            this.IsSavingReport = true;
        }

        public bool SaveAs { get; set; }

        public ReportDefinition Report { get; set; }

        public ReportSection Section { get; set; }

        public Guid? TenantId { get; set; }

        public bool IgnoreCheckChange { get; set; }

        public bool IgnoreCheckName { get; set; }

        /// <summary>
        /// If insert report with new assigned id, 
        /// we have to assign this flag is true
        /// </summary>
        public bool InsertWithAssignedId { get; set; }

        public bool OverrideCalculatedFields { get; set; }

        public ReportState ReportState { get; set; }

        public bool IsSavingReport { get; set; }
    }
}
