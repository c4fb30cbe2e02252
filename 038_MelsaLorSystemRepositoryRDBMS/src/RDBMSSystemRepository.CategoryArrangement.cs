/*
 * Reads report and dashboard search rows from a stored procedure and turns them into lists of
 * categories with nested sub-categories. GetReportCategories and GetDashboardCategories build the
 * query parameters, run the procedure and pass the rows to MoveToSpecificCategory. That method
 * filters the rows by the search criteria and groups them by category id and sub-category id.
 * Report results then go through ArrangeCategories, which moves the special root, other and
 * deleted categories. AddRelatedFilterFields stands apart: it extends and prunes a filter-field
 * list according to report relationships.
 */
using MelsaLor.Framework.Models.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using Constant = MelsaLor.Framework.Constants.Constant;
using Category = MelsaLor.Framework.Models.Category;
using MessageCatalog = MelsaLor.SystemRepository.RDBMS.QueryHelpers.MessageCatalog;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        private List<Category> GetReportCategories(string procedure, ReportDashboardSearchCriteria filter)
        {
            var parameters = GenerateReportDashboardSearchParameters(filter.Criterias);
            parameters.Add("@IncludedDeleted", filter.IncludedDeleted ? $"{Constants.DeletedCategoryPrefix}%" : "%");
            // A missing tenant is sent as null rather than as an empty string.
            parameters.Add("@TenantId", filter.TenantId.HasValue ? filter.TenantId.Value.ToString() : null);

            var list = this.Query<object>(procedure, parameters, null, true, null).ToList();
            var categoryList = MoveReportToSpecificCategory(list, filter);
            // Report categories are reordered here, while GetDashboardCategories returns the
            // grouping order unchanged.
            return this.ArrangeCategories(categoryList);
        }

        /// <summary>
        /// Builds the category tree of the search rows (one per report, with its CategoryName and
        /// SubCategoryName): reports without a category go to the "none" category, those with a
        /// sub-category under it; rows failing a criterion (the column named by its key not
        /// holding its value, case-insensitively) are left out.
        /// </summary>
        private List<Category> MoveReportToSpecificCategory(List<object> rows, ReportDashboardSearchCriteria filter)
        {
            return MoveToSpecificCategory<Framework.Models.DBStructure.Report>(rows, filter, (c, items) => c.Reports = items);
        }

        /// <summary>
        /// Does the same grouping as for reports, but stores the converted items in Dashboards.
        /// </summary>
        private List<Category> MoveDashboardToSpecificCategory(List<object> rows, ReportDashboardSearchCriteria filter)
        {
            return MoveToSpecificCategory<Framework.Models.DBStructure.Dashboard>(rows, filter, (c, items) => c.Dashboards = items);
        }

        /// <summary>
        /// The setItems callback picks which collection of Category receives the converted rows, so
        /// one grouping routine serves reports and dashboards.
        /// </summary>
        private List<Category> MoveToSpecificCategory<T>(List<object> rows, ReportDashboardSearchCriteria filter, Action<Category, List<T>> setItems)
        {
            // A criterion is skipped when its value is empty, its key is null or no column has
            // that name. A null column value becomes an empty string, so any non-empty criterion
            // value drops that row.
            var records = rows.Select(r => new Dictionary<string, object>((IDictionary<string, object>)r, StringComparer.OrdinalIgnoreCase))
                .Where(r => (filter.Criterias ?? new List<SearchCriteria>()).All(c => string.IsNullOrEmpty(c.Value) || c.Key == null || !r.ContainsKey(c.Key)
                    || Convert.ToString(r[c.Key]).IndexOf(c.Value, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();
            // Rows with a null Id yield no item, so a category or sub-category can still appear
            // with an empty list. JObject conversion maps columns onto T's properties by name.
            Func<IEnumerable<Dictionary<string, object>>, List<T>> items = g => g.Where(r => r["Id"] != null)
                .Select(r => Newtonsoft.Json.Linq.JObject.FromObject(r).ToObject<T>()).ToList();
            // Guid.Parse throws on text that is not a Guid.
            Func<object, Guid?> id = v => v == null ? null : Guid.Parse(v.ToString());
            // The indexers throw KeyNotFoundException if the procedure returns no CategoryId,
            // SubCategoryId or Id column. For example, rows (CatA, no sub, item 1), (CatA, SubX,
            // item 2) and (no category, item 3) give CatA holding item 1 with SubX holding item 2,
            // plus the none category with Id Guid.Empty holding item 3.
            return records.GroupBy(r => id(r["CategoryId"])).Select(g =>
            {
                var category = new Category { Id = g.Key ?? Guid.Empty, Name = g.Key.HasValue ? Convert.ToString(g.First()["CategoryName"]) : Constant.NoneCategoryName, Type = filter.Type };
                setItems(category, items(g.Where(r => r["SubCategoryId"] == null)));
                category.SubCategories = g.Where(r => r["SubCategoryId"] != null).GroupBy(r => id(r["SubCategoryId"])).Select(sg =>
                {
                    // The key is non-null because rows with a null SubCategoryId were excluded
                    // just above.
                    var subCategory = new Category { Id = sg.Key.Value, ParentId = category.Id, Name = Convert.ToString(sg.First()["SubCategoryName"]), Type = filter.Type };
                    setItems(subCategory, items(sg));
                    return subCategory;
                }).ToList();
                return category;
            }).ToList();
        }

        /// <summary>
        /// Works on the given list in place and returns that same instance. Categories are found by
        /// exact name, built from prefixes and localized resource strings, and only the first match
        /// of each name is moved.
        /// </summary>
        private List<Category> ArrangeCategories(List<Category> categories)
        {
            var rootCategory = categories.FirstOrDefault(x => x.Name == $"{Constants.CategoryPrefix}{_resourceProvider.GetString("CATEGORY_ROOT")}");
            var otherCategory = categories.FirstOrDefault(x => x.Name == Constants.CategoryPrefix + _resourceProvider.GetString("CATEGORY_OTHER"));
            var dedicatedOther = categories.FirstOrDefault(x => x.Name == $"{Constants.DeletedCategoryPrefix}{Constants.CategoryPrefix}{_resourceProvider.GetString("CATEGORY_OTHER")}");
            var deletedOther = categories.FirstOrDefault(x => x.Name == $"{Constants.DeletedCategoryPrefix}{_resourceProvider.GetString("CATEGORY_OTHER")}");
            if (rootCategory != null)
            {
                categories.Remove(rootCategory);
                if (otherCategory == null)
                {
                    categories.Add(rootCategory);
                }
                else
                {
                    // Root ends up just before Other, and Other is then moved to the end.
                    categories.Insert(categories.IndexOf(otherCategory), rootCategory);
                }
            }
            if (otherCategory != null)
            {
                categories.Remove(otherCategory);
                categories.Add(otherCategory);
            }
            if (dedicatedOther != null)
            {
                categories.Remove(dedicatedOther);
                if (deletedOther == null)
                {
                    categories.Add(dedicatedOther);
                }
                else
                {
                    // For example, [A, deletedOther, B, root, other, dedicatedOther] becomes [A,
                    // dedicatedOther, deletedOther, B, root, other], and the next step gives [A,
                    // dedicatedOther, B, root, other, deletedOther]. Without deletedOther,
                    // dedicatedOther goes to the end.
                    categories.Insert(categories.IndexOf(deletedOther), dedicatedOther);
                }
            }
            if (deletedOther != null)
            {
                categories.Remove(deletedOther);
                categories.Add(deletedOther);
            }
            foreach (var category in categories)
            {
                // SubCategories must be non-null here, which MoveToSpecificCategory always
                // ensures.
                var deleteChildRoot = category.SubCategories.FirstOrDefault(sub => sub.Name == $"{Constants.DeletedCategoryPrefix}{Constants.CategoryPrefix}{_resourceProvider.GetString("CATEGORY_ROOT")}");
                if (deleteChildRoot != null)
                {
                    category.SubCategories.Remove(deleteChildRoot);
                    category.SubCategories.Insert(0, deleteChildRoot);
                }
            }
            return categories;
        }

        /// <summary>
        /// For each relationship with an alias, appends a copy of every field from its foreign
        /// query source, re-pointed at that alias and relationship. It then removes every field
        /// from the sources of relationships without an alias.
        /// </summary>
        private void AddRelatedFilterFields(List<ReportFilterField> removeRelatedToFormulas, List<Relationship> rels)
        {
            if (rels == null || rels.Count == 0)
            {
                return;
            }
            var sourceIdRelatedToRemoveRelationship = new List<Guid>();
            foreach (var rel in rels)
            {
                if (!string.IsNullOrEmpty(rel.Alias))
                {
                    // Materialized with ToList so that adding to the same list below does not
                    // disturb this enumeration.
                    var relatedFields = removeRelatedToFormulas.Where(x => x.QuerySourceId == rel.ForeignQuerySourceId).ToList();
                    foreach (var field in relatedFields)
                    {
                        // Copies keep the original QuerySourceId, so a later aliased relationship
                        // with the same foreign source copies these copies too.
                        removeRelatedToFormulas.Add(new ReportFilterField
                        {
                            ConnectionName = field.ConnectionName,
                            QuerySourceCategoryName = field.QuerySourceCategoryName,
                            DataType = field.DataType,
                            SourceFieldName = field.SourceFieldName,
                            SourceDataObjectName = rel.Alias,
                            QuerySourceFieldId = field.QuerySourceFieldId,
                            QuerySourceType = field.QuerySourceType,
                            QuerySourceId = field.QuerySourceId,
                            RelationshipId = rel.Id,
                            SourceFieldVisible = field.SourceFieldVisible,
                            SourceFieldFilterable = field.SourceFieldFilterable,
                            SortType = MessageCatalog.ResolveName(379481),
                            IsParameter = field.IsParameter
                        });
                    }
                }
                sourceIdRelatedToRemoveRelationship.Add(rel.JoinQuerySourceId);
                sourceIdRelatedToRemoveRelationship.Add(rel.ForeignQuerySourceId);
            }
            var fallRelationshipQuerySourceId = rels.Where(x => string.IsNullOrEmpty(x.Alias)).Select(x => x.JoinQuerySourceId).ToList();
            fallRelationshipQuerySourceId.AddRange(rels.Where(x => string.IsNullOrEmpty(x.Alias)).Select(x => x.ForeignQuerySourceId));
            sourceIdRelatedToRemoveRelationship = sourceIdRelatedToRemoveRelationship.Distinct().ToList();
            // This also removes copies added above when their source matches a relationship
            // without an alias.
            removeRelatedToFormulas.RemoveAll(x => fallRelationshipQuerySourceId.Any(q => q == x.QuerySourceId));
        }

        private List<Category> GetDashboardCategories(string procedure, ReportDashboardSearchCriteria filter)
        {
            var parameters = GenerateReportDashboardSearchParameters(filter.Criterias);
            parameters.Add("@DashboardType", Constants.CategoryType.SavedDashboard);
            parameters.Add("@TenantId", filter.TenantId.HasValue ? filter.TenantId.Value.ToString() : null);
            parameters.Add("@IncludedDeleted", filter.IncludedDeleted ? $"{Constants.DeletedCategoryPrefix}%" : "%");
            var list = this.Query<object>(procedure, parameters, null, true, null).ToList();
            var categoryList = MoveDashboardToSpecificCategory(list, filter);
            return categoryList;
        }
    }
}
