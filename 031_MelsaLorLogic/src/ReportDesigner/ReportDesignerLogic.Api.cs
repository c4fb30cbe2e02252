using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.ReportDesigner
{
    // The report module's routes with no other member: adding a category, the categories a report may be saved in, restoring a version.
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>Adds a report category of the caller's tenant (those who may create categories).</summary>
        public bool AddReportCategory(Category category)
        {
            category.Type = CategoryType.Report;
            AuthorizationService.RequirePermission<Permission>(x => x.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value);
            if (category.Id == Guid.Empty)
            {
                category.Id = Guid.NewGuid();
            }
            return AddReportingCategory(category);
        }

        /// <summary>The tenant's report categories the caller may save a report in.</summary>
        public List<Category> GetAllowedSavingCategories(Guid? tenantId)
        {
            var categories = GetReportCategories(CategoryType.Report, tenantId);
            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
            {
                return categories;
            }
            var savableIds = SavableReportCategories().Select(c => c.Id).ToList();
            return categories.Where(c => savableIds.Contains(c.Id)).ToList();
        }

        /// <summary>The sub-categories of the tenant's report categories the caller may save a report in.</summary>
        public List<Category> GetAllowedSavingSubCategories(Guid? tenantId)
        {
            var subCategories = GetReportCategories(CategoryType.Report, tenantId).SelectMany(c => GetSubReportCategories(c.Id)).ToList();
            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
            {
                return subCategories;
            }
            var savableIds = SavableReportCategories().SelectMany(c => c.SubCategories ?? new List<Category>()).Where(c => c.Savable).Select(c => c.Id).ToList();
            return subCategories.Where(c => savableIds.Contains(c.Id)).ToList();
        }

        /// <summary>Makes a version from the report's history its current one (saved as a new version).</summary>
        public ReportSavingResult ToggleReportVersion(Guid? reportId, int version)
        {
            var report = GetReportVersion(reportId, version);
            report.Active = true;
            return SaveReport(new ReportKey { Key = reportId, TenantId = report.TenantId }, report, ReportSection.All, report.TenantId, false, false, true);
        }

        private static List<Category> SavableReportCategories()
        {
            return UserContext.Current?.Permissions?.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories?
                .SelectMany(g => g.SubCategories).Where(c => c.Savable).ToList() ?? new List<Category>();
        }
    }
}
