/*
 * Works out which items in an import would overwrite data already stored, for reports, dashboard
 * parts, parameters and dashboards. Incoming files are grouped by their category, subcategory and
 * global flag. Each group is matched to a destination folder, and each file is looked up by source
 * id inside that folder through GetExistedChildCategory. The matches are rebuilt as named folder
 * entries and then split into global and local sets.
 */
namespace MelsaLor.Logic.ImportManagement
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Framework.Constants;
    using Framework.Models;
    using Framework.Models.ImportManagement;
    using Framework.Models.ImportManagement.OverrideValidation;
    using Contracts;

    /// <summary>
    /// Logic Layer: Import Management
    /// </summary>
    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        /// <summary>
        /// Builds the overwrite preview for one import. Returns at most two folders, global first
        /// and then local, and an empty list when no incoming item matches an existing one.
        /// </summary>
        /// <summary>
        /// Returns the stored dashboard, or report for dashboard parts and parameters, copied from
        /// sourceId that lies in the category or subcategory parentId; null when there is none.
        /// </summary>
        private object GetExistedChildCategory(Guid parentId, Guid? sourceId, CategoryType type, bool isGlobal)
        {
            // Global lookups carry no tenant id, so global items are matched without regard to the
            // current user's tenant.
            var tenantId = isGlobal ? null : Framework.Models.Contexts.UserContext.Current?.CurrentTenant?.Id;
            // The report lookup runs for every type except Dashboard, so it covers dashboard
            // parts, parameters and any other type passed in.
            MelsaLor.Framework.Models.DBStructure.Report existed = type == CategoryType.Dashboard
                ? null
                : Repository.ReportExistsBySourceId(new Framework.Models.ReportDesigner.ReportDefinition { SourceId = sourceId, TenantId = tenantId, IsGlobal = isGlobal });
            if (type == CategoryType.Dashboard)
            {
                var dashboard = Repository.DashboardExistsBySourceId(new Framework.Models.Dashboard.DashboardDefinition { SourceId = sourceId, TenantId = tenantId, IsGlobal = isGlobal });
                // A match by source id still counts only if it sits directly in parentId as either
                // its category or its subcategory. A copy of the same source in another folder is
                // not reported as an overwrite.
                return dashboard != null && (dashboard.CategoryId == parentId || dashboard.SubCategoryId == parentId) ? dashboard : null;
            }
            return existed != null && (existed.CategoryId == parentId || existed.SubCategoryId == parentId) ? existed : null;
        }

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        private List<ImportCategory> ValidateOverrideImportObject<T>(List<T> sourceObjects, List<object> destinationObjects, CategoryType type, Guid? tenantId) where T : ImportFile
        {
            // Every field of the key must be equal for two files to share a group, so one category
            // split between global and local files gives two groups.
            var categoryGroupByCollection = sourceObjects.GroupBy(o => new { CategoryId = o.Content.CategoryId, CategoryName = o.Content.CategoryName, SubCategoryId = o.Content.SubCategoryId, SubCategoryName = o.Content.SubCategoryName, IsGlobal = o.Content.IsGlobal }).ToList();

            var returnObject = new List<ImportCategory>();
            var globalObject = new List<ImportCategory>();
            var overrideCollectionValidation = new List<ImportCategory>();

            foreach (var sourceObject in categoryGroupByCollection)
            {
                // The first file stands for the whole group because all files in a group share
                // these key fields. A null category or subcategory id becomes Guid.Empty.
                var parentCategoryId = sourceObject.FirstOrDefault().Content.CategoryId ?? Guid.Empty;
                var parentCategory = string.IsNullOrWhiteSpace(sourceObject.FirstOrDefault().Content.CategoryName) ? string.Empty : sourceObject.FirstOrDefault().Content.CategoryName;
                var parentSubCategoryId = sourceObject.FirstOrDefault().Content.SubCategoryId ?? Guid.Empty;
                var willCheckingSubCategory = !string.IsNullOrWhiteSpace(sourceObject.FirstOrDefault().Content.SubCategoryName) ? sourceObject.FirstOrDefault().Content.SubCategoryName : string.Empty;
                // Destination objects are read dynamically. The first one whose ParentId equals
                // the group's category id becomes the folder searched for existing items.
                dynamic existedCategoryObject = destinationObjects.FirstOrDefault(o => ((dynamic)o).ParentId == parentCategoryId);
                var overrideObject = new List<OverrideObject>();

                // When no destination folder matches, the group adds nothing and is skipped by the
                // check below.
                if (existedCategoryObject != null)
                {
                    foreach (var importObject in sourceObject)
                    {
                        dynamic currentObject = null;

                        // Only the three listed types are looked up; any other type yields no
                        // match for every file.
                        switch (type)
                        {
                            case CategoryType.DashboardPart:
                                currentObject = this.GetExistedChildCategory(existedCategoryObject.Id, importObject.Content.SourceId, CategoryType.DashboardPart, importObject.Content.IsGlobal);
                                break;
                            case CategoryType.Parameter:
                                currentObject = this.GetExistedChildCategory(existedCategoryObject.Id, importObject.Content.SourceId, CategoryType.Parameter, importObject.Content.IsGlobal);
                                break;
                            case CategoryType.Dashboard:
                                currentObject = this.GetExistedChildCategory(existedCategoryObject.Id, importObject.Content.SourceId, CategoryType.Dashboard, importObject.Content.IsGlobal);
                                break;
                            default:
                                currentObject = null;
                                break;
                        }

                        if (currentObject != null)
                        {
                            // DestinationId is the id of the stored item that would be replaced,
                            // and FileKey ties the entry back to the incoming file.
                            var overridedObject = new OverrideObject
                                                  {
                                                      Name = importObject.Content.Name,
                                                      DestinationId = currentObject.Id,
                                                      IsGlobal = importObject.Content.IsGlobal,
                                                      FileKey = importObject.Id
                                                  };

                            overrideObject.Add(overridedObject);
                        }
                    }
                }

                if (overrideObject.Any())
                {
                    ImportCategory addedOverrideCategory = null;
                    // Categories are loaded only for groups that have at least one overwrite. They
                    // are used just to turn the group's ids into display names, which stay null
                    // when an id is not found.
                    var categories = Repository.GetAllCategoriesByTenant(type, tenantId);

                    // There are three shapes. With both ids set, a category entry holds one named
                    // subcategory with the items. With only a category id, the items sit directly
                    // on the category entry. With no category id, the items go under an entry
                    // named Import_GlobalCategory.
                    if (parentCategoryId != Guid.Empty && parentSubCategoryId != Guid.Empty)
                    {
                        addedOverrideCategory = new ImportCategory { Name = categories.FirstOrDefault(o => o.Id == parentCategoryId)?.Name };
                        addedOverrideCategory.SubCategories = new List<ImportCategory> { new ImportCategory { Name = categories.FirstOrDefault(subCategory => subCategory.Id == parentSubCategoryId)?.Name, Objects = overrideObject, IsGlobal = overrideObject[0].IsGlobal } };
                        // Using the first item's flag is sound because IsGlobal is part of the
                        // group key, so every item in the list shares it.
                        addedOverrideCategory.IsGlobal = overrideObject[0].IsGlobal;
                    }
                    else if (parentCategoryId != Guid.Empty && parentSubCategoryId == Guid.Empty)
                    {
                        addedOverrideCategory = new ImportCategory { Name = categories.FirstOrDefault(o => o.Id == parentCategoryId)?.Name, Objects = overrideObject, IsGlobal = overrideObject[0].IsGlobal };
                    }
                    else
                        addedOverrideCategory = new ImportCategory { Name = "Import_GlobalCategory", Objects = overrideObject, IsGlobal = overrideObject[0].IsGlobal };

                    if (addedOverrideCategory != null)
                    {
                        // Global and local entries are collected apart so that the global folder
                        // can be added to the result first.
                        if (addedOverrideCategory.IsGlobal)
                            globalObject.Add(addedOverrideCategory);
                        else
                            returnObject.Add(addedOverrideCategory);
                    }
                }
            }

            // Each set is passed through GroupCategories before being wrapped in its top-level
            // folder entry.
            if (globalObject.Any())
                overrideCollectionValidation.Add(new ImportCategory() { Name = "Import_GlobalFolders", SubCategories = this.GroupCategories(globalObject) });

            if (returnObject.Any())
                overrideCollectionValidation.Add(new ImportCategory() { Name = "Import_LocalFolders", SubCategories = this.GroupCategories(returnObject) });

            // For example, take one local group with category A, subcategory B and two files, only
            // one of which is found in A's folder. It yields one override under entry A with
            // subcategory B, and the result is a single Import_LocalFolders entry.
            return overrideCollectionValidation;
        }
    }
}
