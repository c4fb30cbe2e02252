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
            reportPartTypes.Add(ReportPartTypes.Grid, typeof(ReportPartGrid));
            reportPartTypes.Add(ReportPartTypes.Chart, typeof(ReportPartChart));
            // The image, SQL-expression and stored-procedure part types have no content class
            // anywhere, so they are not registered.
        }
    }
}
