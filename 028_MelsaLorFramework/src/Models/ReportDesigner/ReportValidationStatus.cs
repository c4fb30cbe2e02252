/*
 * Reports a validation outcome as a success flag, a message and a list of errors, which starts
 * empty rather than null.
 */
using System.Collections.Generic;
namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportValidationStatus
    {
        public ReportValidationStatus()
        {
            this.Errors = new List<ReportError>();
        }

        public bool Success { get; set; }

        public string Message { get; set; }

        public List<ReportError> Errors { get; set; }
    }
}
