using System;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler
{
    public partial class ReportCategoryAccessAuthorizeHandler
    {
        /// <summary>
        /// The report's stored category and sub-category must belong to the given tenant, unless
        /// they are global; unset ones are skipped.
        /// </summary>
        private void CheckReportManageCategory(ReportHandlerContextBase context, Guid? tenantId)
        {
            var report = context.ReportDefinition;
            foreach (var category in new[] { report?.Category, report?.SubCategory })
            {
                if (category != null && category.Id != Guid.Empty && !category.IsGlobal && category.TenantId != tenantId)
                {
                    HandleUnAuthorizeAccess();
                }
            }
        }
    }
}
