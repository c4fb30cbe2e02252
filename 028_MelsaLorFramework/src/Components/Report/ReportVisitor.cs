/*
 * Default report visitor. Each Visit overload is an empty virtual method, so a subclass overrides
 * only the sections it handles and the rest do nothing. The three constants name report sections
 * as lower-case strings.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Components.Report
{
    public class ReportVisitor : IReportVisitor
    {
        #region Constants

        public const string ReportSection_CalculatedField = "calculatedfield";

        public const string ReportSection_Filter = "filter";

        public const string ReportSection_Relationship = "relationship";

        #endregion

        #region Public methods

        public virtual void Visit(ReportDefinition reportDefinition)
        {
        }

        /// <summary>
        /// The overloads differ only in parameter type, so a null argument needs a cast to pick
        /// one; otherwise the call is ambiguous and will not compile.
        /// </summary>
        public virtual void Visit(List<QuerySourceField> calculatedFields)
        {
        }

        public virtual void Visit(List<ReportPartDefinition> reportParts)
        {
        }

        public virtual void Visit(List<ReportDataSource> dataSources)
        {
        }

        public virtual void Visit(ReportFilterSetting filterSetting)
        {
        }

        public virtual void Visit(List<Relationship> relationships)
        {
        }

        #endregion
    }
}
