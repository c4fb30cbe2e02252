/*
 * Runs the category part of report authorization for users who are not system administrators.
 * Execute returns at once for a system administrator. Otherwise it takes a tenant id, runs the
 * manage-category and view-category checks with it, and then runs the savable-category check, in
 * that order. The savable check acts only when the context asks for it, and passes each set
 * category and subcategory to CategoryValidator.
 */
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Logic.Authorization.Validators;
using CategoryModel = MelsaLor.Framework.Models.Category;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler
{
    public partial class ReportCategoryAccessAuthorizeHandler: ReportAuthorizeHandlerBase, IAuthorizationValidatorHandler<ReportHandlerContextBase>
    {
        #region Constructors

        public ReportCategoryAccessAuthorizeHandler() { }

        #endregion

        #region Implementation of IAuthorizationValidatorHandler<ReportHandlerContextBase>

        public void Execute(ReportHandlerContextBase context)
        {
            // A signed-in system administrator skips every category check below. With no current
            // context or user, the condition is false and the checks still run.
            if (UserContext.Current?.CurrentUser != null && UserContext.Current?.CurrentUser?.SystemAdmin == true)
            {
                return;
            }

            // A user who gets past the admin return gets CurrentUser.TenantId here. The value is
            // null when no context or user is set.
            Guid? tenantId = UserContext.Current?.CurrentUser != null && UserContext.Current?.CurrentUser?.SystemAdmin == true
                ? UserContext.Current?.CurrentTenant?.Id: UserContext.Current?.CurrentUser?.TenantId;

            CheckReportManageCategory(context, tenantId);
            CheckReportViewCategory(context, tenantId);
            // The savable check takes no tenant and runs last, after the manage and view checks.
            CheckReportSavableCategory(context);
        }

        /// <summary>
        /// Category and subcategory are checked separately. A null one, or one whose Id is
        /// Guid.Empty, is skipped, so setting only the category validates just that one.
        /// </summary>
        private void CheckReportSavableCategory(ReportHandlerContextBase reportHandlerContextBase)
        {
            if (!reportHandlerContextBase.CheckingSavableCategory)
            {
                return;
            }

            if (reportHandlerContextBase.Category != null && reportHandlerContextBase.Category.Id != Guid.Empty)
            {
                CategoryValidator.CheckReportSavableCategory(reportHandlerContextBase.Category);
            }

            if (reportHandlerContextBase.SubCategory != null && reportHandlerContextBase.SubCategory.Id != Guid.Empty)
            {
                CategoryValidator.CheckReportSavableCategory(reportHandlerContextBase.SubCategory);
            }
        }

        #endregion
    }
}
