/*
 * Arranges a flat category list into two levels. Parentless categories become the returned roots,
 * sorted by name, and each root gets its direct children, also sorted by name, in SubCategories;
 * the input objects themselves are modified.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Utility
{
    public static class ReportDashboardCategoryUtil
    {
        public static List<Category> ConvertCategoriesToTreeStructure(List<Category> categories)
        {
            List<Category> categoriesTreeStructure = new List<Category>();
            if (categories != null && categories.Count > 0)
            {
                var flattenCategories = categories.Where(x => x.ParentId.HasValue == false).OrderBy(x => x.Name).ToList();
                categoriesTreeStructure.AddRange(flattenCategories);
                foreach (var item in categoriesTreeStructure)
                {
                    // Only roots get children attached. For example, A (no parent), B (parent A)
                    // and C (parent B) give [A] with A.SubCategories = [B], and C is not linked
                    // under B. A root with no children keeps its existing SubCategories.
                    var unflattenCategories = categories.Where(x => x.ParentId == item.Id).OrderBy(x => x.Name).ToList();
                    if (unflattenCategories != null && unflattenCategories.Count > 0)
                    {
                        List<Category> subCategories = new List<Category>();
                        foreach (var subCategory in unflattenCategories)
                        {
                            subCategories.Add(subCategory);
                        }
                        item.SubCategories = new List<Category>();
                        item.SubCategories.AddRange(subCategories);
                    }
                }
            }
            return categoriesTreeStructure;
        }
    }
}
