using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Checks report fields against the fields a data source still offers.
    /// </summary>
    public static class TelteraFieldVisitor
    {
        /// <summary>
        /// A calculated field is always kept; any other field needs an available field of the same
        /// name and function (ignoring case), as ReportPartContent.HasInvalidFields tests it.
        /// </summary>
        public static bool IsValidReportField(ReportField field, List<ReportField> availableReportFields)
        {
            if (field == null) return false;
            if (field.IsCalculated) return true;
            return availableReportFields.Any(y => string.Equals(y.FieldName, field.FieldName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(y.Function, field.Function, StringComparison.OrdinalIgnoreCase));
        }
    }
}
