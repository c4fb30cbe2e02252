/*
 * Checks that a non-admin user may work with a report. System administrators return at once. Other
 * users without the full report-and-dashboard permission must hold every role permission the
 * context lists. When a report definition is given, at least one of the context's
 * optional-permission predicates must accept it. Each failed check calls HandleUnAuthorizeAccess,
 * and the second check still runs if that call returns.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler
{
    public class ReportPermissionAccessAuthorizeHandler: ReportAuthorizeHandlerBase, IAuthorizationValidatorHandler<ReportHandlerContextBase>
    {
        #region Constructors

        public ReportPermissionAccessAuthorizeHandler() { }

        #endregion

        #region Implementation of IAuthorizationValidatorHandler<ReportHandlerContextBase>
        
        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        public void Execute(ReportHandlerContextBase context)
        {
            if (UserContext.Current.CurrentUser.SystemAdmin)
            {
                return;
            }

            // FullReportAndDashboardAccess lets a user skip the required-permission check, but not
            // the optional-permission check below.
            Expression<Func<Permission, bool>> fullAccessPermissionExpression = permission => permission.FullReportAndDashboardAccess;

            if (!AuthorizationService.HasPermission(fullAccessPermissionExpression))
            {
                var userPermissions = UserContext.Current.Permissions;

                // TrueForAll on an empty list is true, so a context with no required permissions
                // passes this step.
                if (!context.RequiredUserRolePermissions.TrueForAll(p => userPermissions.HasPermission(p)))
                {
                    // no right
                    HandleUnAuthorizeAccess();
                }
            }

            // With no report definition the optional predicates are never evaluated. Example:
            // predicates returning false and true pass, two returning false fail, and an empty
            // list passes.
            if (context.ReportDefinition != null)
            {
                // exists at least one operator && all operators are false
                if (context.OptionalPermission.Any() && context.OptionalPermission.All(@operator => !@operator(context.ReportDefinition)))
                {
                    // no right
                    HandleUnAuthorizeAccess();
                }
            }
        }

        #endregion
    }
}
