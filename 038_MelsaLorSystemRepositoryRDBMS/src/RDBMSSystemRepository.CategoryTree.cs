/*
 * Builds a category tree with one extra named entry appended, and sets a category's CanDelete from
 * how many dashboards or reports use it; each threshold and each result comes from a key store
 * flag rather than a literal.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        private List<Category> AppendRootCategoryToTree(List<Category> categories, CategoryType categoryType, Guid? tenantId)
        {
            List<Category> tree = ReportDashboardCategoryUtil.ConvertCategoriesToTreeStructure(categories);
            // The added entry goes after all converted nodes, takes its name from the message
            // catalog and sets only name, type and tenant.
            tree.Add(new Category() { Name = QueryHelpers.MessageCatalog.ResolveName(380734), Type = categoryType, TenantId = tenantId });
            return tree;
        }

        private void SetCategoryDeletableByDashboards(Category category)
        {
            List<DashboardDefinition> dashboards = GetDashboardsOfSpecificCategory(category.Id);

            // A null list takes the else branch, the same as a count at or below the threshold.
            if (dashboards != null && dashboards.Count > QueryHelpers.EmbeddedKeyStore.ResolveFlag(27252))
            {
                category.CanDelete = QueryHelpers.EmbeddedKeyStore.ResolveFlag(27256) != 0;
            }

            else
            {
                category.CanDelete = QueryHelpers.EmbeddedKeyStore.ResolveFlag(27260) != 0;
            }
        }

        private void SetCategoryDeletableByReports(Category category)
        {
            // Reports are only counted here, whereas dashboards are loaded as a list.
            if (CountReportsOfSpecificCategory(category.Id) > QueryHelpers.EmbeddedKeyStore.ResolveFlag(27264))
            {
                category.CanDelete = QueryHelpers.EmbeddedKeyStore.ResolveFlag(27268) != 0;
            }

            else
            {
                category.CanDelete = QueryHelpers.EmbeddedKeyStore.ResolveFlag(27272) != 0;
            }
        }
    }
}
