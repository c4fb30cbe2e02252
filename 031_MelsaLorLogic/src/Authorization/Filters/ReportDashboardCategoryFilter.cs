/*
 * Builds the category trees a user may view or save reports and dashboards into, and narrows
 * report and dashboard search criteria to those categories. Categories come from the current user
 * context's permissions and are cut down to the global or local branch. They are copied two levels
 * deep, then filled in with name, type and deleted state from one repository lookup by id. Deleted
 * entries are then dropped, and the rest is sorted by name with the uncategorized entry last.
 * Saving categories are the visible ones filtered by Savable, and search criteria receive visible
 * ids and uncategorized flags unless the user has full access.
 */
namespace MelsaLor.Logic.Authorization.Filters
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Linq.Expressions;
  using MelsaLor.Framework.Utility;
  using MelsaLor.Framework.Constants;
  using MelsaLor.Framework.Models;
  using MelsaLor.Framework.Models.Contexts;
  using MelsaLor.Framework.Models.Permissions;
  using MelsaLor.Framework.Models.Permissions.Dashboards;
  using MelsaLor.Framework.Models.Permissions.Reports;
  using MelsaLor.Framework.Models.SearchCriterias;
  using MelsaLor.SystemRepository;

  public class ReportDashboardCategoryFilter
  {
    public static List<Category> GetVisibleCategories(ISystemRepository repository, AvailableCategoryType type, CategoryType catType, bool isGlobal = false)
    {
      var result = new List<Category>();
      var quickReportCategories = new List<Category>();
      // Dashboard reads dashboard permissions and any other type reads report permissions; a null
      // anywhere in the chain gives null, which the next step replaces with an empty list.
      if (type == AvailableCategoryType.Dashboard) quickReportCategories = UserContext.Current?.Permissions?.Dashboards?.DashboardCategoriesSubcategories?.CategoryAccessibility?.Categories;
      else quickReportCategories = UserContext.Current?.Permissions?.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories;
      quickReportCategories = PermissionUtil.BuildGlobalCategories(quickReportCategories ?? new List<Category>());
      // The top level holds branch nodes keyed by the global and local keys, and only the chosen
      // branch's children continue; if that branch is missing, the subcategories of a new Category
      // are used.
      if (isGlobal)
        quickReportCategories = (quickReportCategories.FirstOrDefault(i => i.Id == TelteraKey.GlobalCategoryKey) ?? new Category()).SubCategories;
      else
        quickReportCategories = (quickReportCategories.FirstOrDefault(i => i.Id == TelteraKey.LocalCategoryKey) ?? new Category()).SubCategories;
      foreach (var cate in quickReportCategories)
      {
        // Copying both levels means the renaming, deleted flags and removals below change new
        // objects rather than the permission tree held in the user context.
        result.Add(new Category
        {
          Id = cate.Id,
          Savable = cate.Savable,
          TenantId = cate.TenantId,
          IsGlobal = cate.IsGlobal,
          SubCategories = cate.SubCategories.Select(sCat => new Category
          {
            Id = sCat.Id,
            Savable = sCat.Savable,
            TenantId = sCat.TenantId,
            IsGlobal = sCat.IsGlobal
          }).ToList()
        });
      }
      result = GetFullInfomationForItemInCategoryTree(repository, result, catType);
      return result;
    }

    public static List<Category> GetAllowedSavingCategories(ISystemRepository repository, AvailableCategoryType type, CategoryType catType, bool isGlobal = true)
    {
      var allCategories = GetVisibleCategories(repository, type, catType, isGlobal);
      var result = allCategories?.Where(x => x.Savable).Select(x => x).ToList();
      if (result == null)
        return new List<Category>();

      // A category kept as savable keeps only its savable children, while a category that is not
      // savable is dropped along with all its children.
      result.ForEach(x => x.SubCategories = x.SubCategories.Where(c => c.Savable).Select(c => c).ToList());
      // The uncategorized entry, identified by an empty Guid, is removed, so it is never offered
      // as a saving target.
      var count = result.RemoveAll(x => x.Id == Guid.Empty);
      return result;
    }

    public static List<Category> GetFullInfomationForItemInCategoryTree(ISystemRepository repository, List<Category> categories, CategoryType catType)
    {
      if (categories == null || categories.Count == 0)
        return new List<Category>();

      // Ids from both levels are gathered so a single repository call fetches every category
      // needed by the loop.
      var rAllCategoryIds = GetAllCategoryIds(categories);
      var rAllCategories = repository.GetReportDashboardCategoriesByIds(rAllCategoryIds);
      foreach (var category in categories)
      {
        BuildCategoryTypeForCategory(rAllCategories, category, catType);
        var subCategories = category.SubCategories;
        if (subCategories != null && subCategories.Count > 0)
        {
          //for sub-category
          foreach (var subCategory in category.SubCategories)
          {
            BuildCategoryTypeForCategory(rAllCategories, subCategory, catType);
          }
          // Deleted flags are set by BuildCategoryTypeForCategory, including for ids the
          // repository did not return, so removal waits until every child has been processed.
          var count = category.SubCategories.RemoveAll(cat => cat.Deleted);
        }
      }
      // Removing a deleted parent also discards its remaining children.
      categories.RemoveAll(cat => cat.Deleted);
      return Sort(categories);
    }

    /// <summary>
    /// Set visible categories list from current userContext for the specific
    /// ReportDashboardSearchCriteria.
    /// </summary>
    public static void SetVisibleCategoryForSearchingCriteria(ReportDashboardSearchCriteria criterion, AvailableCategoryType type)
    {
      Expression<Func<Permission, bool>> accessibleFullReportAndDashboards = p => p.FullReportAndDashboardAccess;
      // Users with full report and dashboard access leave the criterion untouched, so no category
      // restriction is applied.
      if (!AuthorizationService.HasPermission(accessibleFullReportAndDashboards))
      {
        var allCategories = new List<Category>();
        if (type == AvailableCategoryType.Dashboard) allCategories = UserContext.Current?.Permissions?.Dashboards?.DashboardCategoriesSubcategories?.CategoryAccessibility?.Categories;
        else allCategories = UserContext.Current?.Permissions?.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories;

        allCategories = allCategories ?? new List<Category>();

        // The levels are branch nodes (global and local), then categories, then subcategories;
        // category ids skip the empty Guid, while subcategory ids are taken unfiltered.
        var allSubcategories = allCategories.SelectMany(i => i.SubCategories).ToList();
        //level-2
        var allSubsubategories = allSubcategories.SelectMany(i => i.SubCategories).ToList();

        criterion.VisibleCategoryIds = allSubcategories.Where(i => i.Id != Guid.Empty).Select(i => i.Id).Distinct().ToList();
        criterion.VisibleSubCategoryIds = allSubsubategories.Select(i => i.Id).Distinct().ToList();

        var globalCategory = allCategories.Where(i => i.Id == TelteraKey.GlobalCategoryKey).FirstOrDefault();
        if (globalCategory != null)
        {
          // An empty-Guid child under the global branch grants visibility of global items that
          // have no category.
          if (globalCategory.SubCategories.FirstOrDefault(i => i.Id == Guid.Empty) != null)
            criterion.VisibleGlobalUncategorized = true;
        }

        var localCategory = allCategories.Where(i => i.Id == TelteraKey.LocalCategoryKey).FirstOrDefault();
        if (localCategory != null)
        {
          if (localCategory.SubCategories.FirstOrDefault(i => i.Id == Guid.Empty) != null)
            criterion.VisibleLocalUncategorized = true;
        }

        // NoCategoryAllow is set only when neither uncategorized flag is on and no category or
        // subcategory id was collected.
        if (!criterion.VisibleGlobalUncategorized
            && !criterion.VisibleLocalUncategorized)
        {
          if (!criterion.VisibleCategoryIds.Any()
              && !criterion.VisibleSubCategoryIds.Any())
            criterion.NoCategoryAllow = true;
        }
      }
    }

    private static void BuildCategoryTypeForCategory(List<Category> rAllcategories, Category category, CategoryType catType)
    {
      // An empty Guid marks the uncategorized entry, which gets the localized name and the
      // requested type without a repository lookup.
      if (category.Id == Guid.Empty)
      {
        category.Name = ResourceLogic.GetResourceValue(ResourceUtil.ATTRIBUTE_NAME, "uncategorized");
        category.Type = catType;
      }
      else
      {
        // An id missing from the repository result is treated as deleted.
        var cat = rAllcategories.Where(c => c.Id == category.Id).FirstOrDefault();
        if (cat != null)
        {
          category.Name = cat.Name;
          category.TenantId = cat.TenantId;
          category.ParentId = cat.ParentId;
          category.Type = cat.Type;
          category.Deleted = cat.Deleted;
        }
        else
          category.Deleted = true;
      }
    }

    /// <summary>
    /// For A with children B and C, and D with none, the result is [A, B, C, D].
    /// </summary>
    private static List<Guid> GetAllCategoryIds(List<Category> categories)
    {
      var result = new List<Guid>();
      categories.ForEach(cat =>
      {
        result.Add(cat.Id);
        var subCategories = cat.SubCategories;
        if (subCategories != null)
          result = result.Concat(subCategories.Select(subCat => subCat.Id)).ToList();
      });
      return result;
    }

    private static List<Category> Sort(List<Category> categories)
    {
      //sort
      categories = categories.OrderBy(cat => cat.Name).ToList();
      categories.ForEach(cat => cat.SubCategories = cat.SubCategories.OrderBy(subCate => subCate.Name).ToList());
      // Entries whose name matches the localized uncategorized name, ignoring case, are moved to
      // the end in their sorted order, so a real category with that name also moves.
      var uncate = categories.Where(cat => cat.Name.Equals(ResourceLogic.GetResourceValue(ResourceUtil.ATTRIBUTE_NAME, "uncategorized"), StringComparison.OrdinalIgnoreCase)).ToList();
      //remove uncate to move down
      var removeCount = categories.RemoveAll(cat => cat.Name.Equals(ResourceLogic.GetResourceValue(ResourceUtil.ATTRIBUTE_NAME, "uncategorized"), StringComparison.OrdinalIgnoreCase));

      //add uncate
      categories.AddRange(uncate);
      return categories;
    }
  }
}
