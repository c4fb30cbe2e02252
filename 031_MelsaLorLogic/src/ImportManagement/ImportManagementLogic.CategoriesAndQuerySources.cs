/*
 * Helpers for import management that match imported objects by source id, regroup import
 * categories by name, and check a report definition's query sources against those already stored.
 * GroupCategories merges categories that share a name. Entries passing IsCategoryAllowed give
 * their objects to the merged category, and entries not removed by IsCategoryBlocked give their
 * subcategories. SortCategories then orders objects by name within each. ValidateQuerySources
 * walks every connection, category, query source and valid field of the report definition,
 * collecting one formatted message per missing query source, missing field or differing data type
 * rather than stopping at the first. It may load stored fields from Repository into query sources
 * that have none, so the passed objects are changed.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.OverrideValidation;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web.Script.Serialization;
using Diagnostics = System.Diagnostics;
using Newtonsoft.Json;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic : BusinessLogicBase, Contracts.IImportManagementLogic
    {
        /// <summary>
        /// Keeps only entries whose IsGlobal equals isGlobal, then returns the first with the given
        /// sourceId. For ReportCategory any Type is accepted; for other types Type must equal type
        /// as well. Returns null when nothing matches. Members are bound at run time, so an entry
        /// lacking SourceId, IsGlobal or Type throws only when it is reached.
        /// </summary>
        private object GetObjectBySourceId(dynamic objects, Guid? sourceId, CategoryType type, bool isGlobal)
        {
            var objs = ((System.Collections.IEnumerable)objects).Cast<dynamic>().Where(r => r.IsGlobal == isGlobal).ToList();
            foreach (var obj in objs)
            {
                if (obj.SourceId == sourceId)
                {
                    if (type == CategoryType.ReportCategory)
                    {
                        return obj;
                    }
                    else
                    {
                        if (obj.Type == type)
                        {
                            return obj;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns one category per distinct name in name order, then moves the global ones to the
        /// end while keeping their relative order.
        /// </summary>
        private List<ImportCategory> GroupCategories(List<ImportCategory> categories)
        {
            List<ImportCategory> result = new List<ImportCategory>();
            categories = categories.OrderBy(it => it.Name).ToList();

            IEnumerable<IGrouping<string, ImportCategory>> subCategoriesGroup = categories.GroupBy(it => it.Name);
            foreach (var subCat in subCategoriesGroup)
            {
                ImportCategory newCat = new ImportCategory()
                {
                    Name = subCat.Key
                };
                List<ImportCategory> subCatsTemporary = new List<ImportCategory>();
                List<ImportCategory> currentSubCatTemporary = subCat.ToList();

                // The allowed set is taken before RemoveAll changes the list, so both filters see
                // the whole group.
                subCatsTemporary.AddRange(currentSubCatTemporary.Where(IsCategoryAllowed));
                currentSubCatTemporary.RemoveAll(IsCategoryBlocked);
                List<ImportCategory> subCatsNotCategoryMapping = currentSubCatTemporary
                    .SelectMany(it => it.SubCategories)
                    .OrderBy(it => it.Name).ToList();

                if (subCatsTemporary.Any())
                {
                    subCatsTemporary = SortCategories(subCatsTemporary);
                    newCat.Objects = subCatsTemporary.SelectMany(it => it.Objects).ToList();
                    // The merged category takes IsGlobal from the first allowed entry, so a name
                    // whose entries have mixed global flags gets that entry's value.
                    newCat.IsGlobal = subCatsTemporary.FirstOrDefault().IsGlobal;
                }

                if (subCatsNotCategoryMapping.Any())
                {
                    subCatsNotCategoryMapping = SortCategories(subCatsNotCategoryMapping);
                    // SortCategories rebuilds entries without their own SubCategories, so nesting
                    // below this level is not carried over.
                    newCat.SubCategories = subCatsNotCategoryMapping;
                }
                result.Add(newCat);
            }

            var globalCategories = new List<ImportCategory>();
            globalCategories.AddRange(result.Where(it => it.IsGlobal == true).ToList());
            // Globals are removed and appended back rather than sorted, so non-global categories
            // always come first.
            result.RemoveAll(it => it.IsGlobal == true);
            if (globalCategories.Any())
            {
                result.AddRange(globalCategories);
            }

            return result;
        }

        private bool HasSubCategories(ImportCategory category) =>
            category.SubCategories != null && category.SubCategories.Any();

        /// <summary>
        /// Returns new ImportCategory copies carrying only Name, IsGlobal and Objects sorted by
        /// name. The input list is left unchanged, but the object items themselves are shared with
        /// it.
        /// </summary>
        private List<ImportCategory> SortCategories(List<ImportCategory> subCategories)
        {
            List<ImportCategory> processedSubCategories = new List<ImportCategory>();
            foreach (var subCategory in subCategories)
            {
                var sortedObjectsSubCat = subCategory.Objects.OrderBy(it => it.Name).ToList();
                processedSubCategories.Add(new ImportCategory
                {
                    Name = subCategory.Name,
                    Objects = sortedObjectsSubCat,
                    IsGlobal = subCategory.IsGlobal
                });
            }
            return processedSubCategories;
        }

        private List<string> ValidateQuerySources(List<Connection> importedConnections, List<QuerySourceCategory> categories, List<QuerySource> querySources,
            List<DatabaseMapping> databaseMappings, ReportDefinition reportDefinition)
        {
            var invalidValues = new List<string>();

            var connections = reportDefinition.Connections ?? new List<Connection>();
            foreach (var connection in connections)
            {
                foreach (var category in connection.QuerySourceCategories)
                {
                    // The mapping is chosen by matching FromSchema to the category name. When none
                    // matches, the connection lookup below can only match an imported connection
                    // whose ServerTypeName is null; otherwise databaseConnection is null and
                    // messages get an empty database name.
                    var databaseMapping = databaseMappings.FirstOrDefault(r => r.FromSchema == category.Name);

                    // Stored query sources are matched to the report's first by category Id, then
                    // by name.
                    var categoryQuerySources = querySources.Where(it => it.CategoryId == category.Id).ToList();
                    var databaseConnection = importedConnections.FirstOrDefault(r => r.ServerTypeName == databaseMapping?.ServerType);
                    var categoryDefinition = categories.FirstOrDefault(r => r.Id == category.Id);
                    foreach (var qs in category.QuerySources)
                    {
                        var categoryQuerySource = categoryQuerySources.FirstOrDefault(it => it.Name == qs.Name);
                        if (categoryQuerySource == null)
                        {
                            invalidValues.Add(string.Format(Messages.ImportQuerySourceDoesNotExist,
                                string.Format(Constants.IMPORT_QUERY_SOURCE_ERROR_LABEL, databaseConnection?.DatabaseName, categoryDefinition.Name, qs.Name)));
                            continue;
                        }
                        // Fields are loaded from Repository only when the stored query source has
                        // none, and they stay on that object, so later calls reuse them.
                        categoryQuerySource.QuerySourceFields = categoryQuerySource.QuerySourceFields ?? new List<QuerySourceField>();
                        if (categoryQuerySource.QuerySourceFields.Count == 0)
                        {
                            categoryQuerySource.QuerySourceFields.AddRange(Repository.GetQuerySourceFields(categoryQuerySource.Id));
                        }

                        // Only fields flagged IsValid are checked, and stored fields missing from
                        // the report are not reported.
                        var currentQuerySourceFields = qs.QuerySourceFields.Where(it => it.IsValid == true).ToList();
                        var originalQuerySourceFields = categoryQuerySource.QuerySourceFields;
                        // For stored procedure parameter sources both sides are narrowed to Basic
                        // fields, so other field types are neither required nor compared.
                        if (qs.Type.Equals(Constants.STORE_PROCEDURE_PARAMETER))
                        {
                            currentQuerySourceFields = currentQuerySourceFields.Where(it => it.Type == (int)QuerySourceFieldType.Basic).ToList();
                            originalQuerySourceFields = originalQuerySourceFields.Where(it => it.Type == (int)QuerySourceFieldType.Basic).ToList();
                        }

                        foreach (var field in currentQuerySourceFields)
                        {
                            var originalField = originalQuerySourceFields.FirstOrDefault(it => it.Name == field.Name);

                            if (originalField == null)
                            {
                                invalidValues.Add(string.Format(Messages.ImportQuerySourceFieldDoesNotExist,
                                    string.Format(Constants.IMPORT_QUERY_SOURCE_FIELD_ERROR_LABEL, databaseConnection?.DatabaseName, categoryDefinition.Name, qs.Name, field.Name)));
                                continue;
                            }
                            // Data types compare ordinally ignoring case, so "int" against "INT"
                            // passes while "int" against "bigint" adds a message.
                            if (!field.DataType.Equals(originalField.DataType, StringComparison.OrdinalIgnoreCase))
                            {
                                invalidValues.Add(string.Format(Messages.ImportQuerySourceFieldHasDifferentDataType,
                                    string.Format(Constants.IMPORT_QUERY_SOURCE_FIELD_ERROR_LABEL, databaseConnection?.DatabaseName, categoryDefinition.Name, qs.Name, field.Name)));
                                continue;
                            }
                        }
                    }
                }
            }
            // An empty list means every checked query source and field matched.
            return invalidValues;
        }
    }
}
