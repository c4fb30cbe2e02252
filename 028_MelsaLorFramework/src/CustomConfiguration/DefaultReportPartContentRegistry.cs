using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.CustomConfiguration
{
    /// <summary>
    /// Maps each report part type key to the model class used to hold its content.
    /// </summary>
    public class DefaultReportPartContentRegistry : IReportPartContentRegistry
    {
        public void Register(IDictionary<string, Type> reportPartTypes)
        {
            // Dictionary.Add throws on a duplicate key, so this must run against a map that does
            // not already hold these keys.
            reportPartTypes.Add(ReportPartTypes.Grid, typeof(GridReportInfo));
            reportPartTypes.Add(ReportPartTypes.Chart, typeof(ChartReportInfo));
            reportPartTypes.Add(ReportPartTypes.Image, typeof(ImageReportInfo));
            reportPartTypes.Add(ReportPartTypes.SqlExpression, typeof(SqlExpressionReportInfo));
            reportPartTypes.Add(ReportPartTypes.StoredProcedure, typeof(StoredProcedureReportInfo));
        }
    }
}
