/*
 * Implements IDataPermissionFilter as a pass-through: both methods return the given report list
 * unchanged and ignore the user context.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.Authorization.Filters.DataPermission
{
    public class DataPermissionFilter : IDataPermissionFilter
    {
        #region Constructors

        public DataPermissionFilter() { }

        #endregion Constructors

        /// <summary>
        /// No report is removed, whatever the user context.
        /// </summary>
        public List<ReportDefinition> Filter(List<ReportDefinition> reports, UserContext userContext = null)
        {
            return reports;
        }

        /// <summary>
        /// Returns the same list without setting any flags on the reports.
        /// </summary>
        public List<ReportDefinition> MarkAccessible(List<ReportDefinition> reports, UserContext userContext = null)
        {
            return reports;
        }
    }
}
