/*
 * Gates access to a single report. Execute lets system administrators through, and also contexts
 * with no report definition. It then rejects the report when its access right is NoAccess or when
 * the permission filter drops it. Finally it runs a global or non-global check, chosen by
 * IsGlobal. With the base HandleUnAuthorizeAccess, which throws, each later step runs only after
 * the earlier ones pass.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Logic.Authorization.Filters;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler
{
    public partial class ReportAccessAuthorizeHandler : ReportAuthorizeHandlerBase, IAuthorizationValidatorHandler<ReportHandlerContextBase>
    {
        public ReportAccessAuthorizeHandler()
        {
        }

        public ReportAccessAuthorizeHandler(bool useCache)
        {
            this.useCache = useCache;
        }

        /// <summary>
        /// Passed to FilterReport; stays false when the parameterless constructor is used.
        /// </summary>
        private bool useCache = false;

        public void Execute(ReportHandlerContextBase context)
        {
            if (UserContext.Current.CurrentUser.SystemAdmin)
            {
                return;
            }

            if (context.ReportDefinition == null)
            {
                return;
            }

            // check access right
            var reportAccessRight = ReportPermissionFilter.GetReportAccessRight(
                context.ReportDefinition,
                context.Repository);
            if (reportAccessRight == Framework.Constants.ReportAccessRight.NoAccess)
            {
                HandleUnAuthorizeAccess();
            }

            // check visible with required permissions
            var reportsFilter = new List<Framework.Models.ReportDesigner.ReportDefinition>() { context.ReportDefinition };
            // The filter works on a list, so the one definition is wrapped; an empty result means
            // it was filtered out.
            var filteredReports = ReportPermissionFilter.FilterReport(reportsFilter, context.Repository, context.Extensibility, useCache: useCache);
            if (filteredReports.Count == 0)
            {
                HandleUnAuthorizeAccess();
            }

            if (context.ReportDefinition.IsGlobal)
            {
                CheckingIsGlobal(context);
            }
            else
            {
                CheckingNotGlobal(context);
            }
        }
    }
}
