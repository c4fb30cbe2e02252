using System;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler
{
    public abstract class ReportAuthorizeHandlerBase
    {
        protected ReportAuthorizeHandlerBase()
        {
        }

        /// <summary>
        /// By default this throws TelteraException with the Unauthorized message. Passing true
        /// throws UnAuthorizeException instead, so callers can tell the two apart.
        /// </summary>
        protected virtual void HandleUnAuthorizeAccess(bool forceThrowUnAuthorizeException = false)
        {
            Exception exception;

            if (!forceThrowUnAuthorizeException)
            {
                exception = new TelteraException(Messages.Unauthorized, string.Empty);
            }
            else
            {
                exception = new UnAuthorizeException();
            }

            // This always throws, so code after a call runs only when access was granted.
            throw exception;
        }

        /// <summary>
        /// A stored report's category must be one the user's role can see. The tenant is not read.
        /// </summary>
        protected void CheckReportViewCategory(ReportHandlerContextBase context, Guid? tenantId = null)
        {
            var report = context.ReportDefinition;
            if (report != null && report.CategoryId.HasValue && report.CategoryId != Guid.Empty
                && !CategoryValidator.CheckReportVisibleCategory(report.CategoryId, report.SubCategoryId, report.IsGlobal))
            {
                HandleUnAuthorizeAccess();
            }
        }
    }
}
