using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler
{
    public partial class ReportAccessAuthorizeHandler
    {
        /// <summary>
        /// A global report is shared with every tenant: a categorized one is open when the user's
        /// role grants its (global) category.
        /// </summary>
        private void CheckingIsGlobal(ReportHandlerContextBase context)
        {
            CheckReportViewCategory(context);
        }

        /// <summary>
        /// Any other report is open only in its own tenant: the user's, or for a user of no tenant
        /// the tenant being worked in.
        /// </summary>
        private void CheckingNotGlobal(ReportHandlerContextBase context)
        {
            var tenantId = UserContext.Current.CurrentUser.TenantId ?? UserContext.Current.CurrentTenant?.Id;
            if (context.ReportDefinition.TenantId != tenantId)
            {
                HandleUnAuthorizeAccess();
            }
        }
    }
}
