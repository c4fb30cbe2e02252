/*
 * Pages category and data-source trees and keeps report filter logic and relationships consistent.
 * For tree paging, GetTreePagingInfo (through CountResult) fills the caller's treePagingInfo
 * dictionary with totals. FindObjectByFullPath or FindSpreadingTreeNodesByFullPath then narrows
 * the nodes to the branch named by criteria.ParentIds and applies SkipItems. After that,
 * BuildPagingTree and PagingFilter copy out at most PageSize leaves and write "IsLastLeaf" back
 * into the same dictionary. The filter helpers build or renumber logic strings whose integer
 * tokens are filter positions. The relationship helpers turn relationships into an edge matrix,
 * and when a cycle exists they move the last relationship under another one as a key join. Many
 * methods change the lists, criteria and fields they are given in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Enums.FilterOperator;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Resource;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;

namespace MelsaLor.Framework.Utility
{
	public static class ReportCommon
	{
		/// <summary>
		/// Fills a short page by appending paged children of the categories that come after the
		/// current parent. Each pass sets PageSize to the shortfall; for example, a page size of 20
		/// with 12 children gathered asks for 8. It then repoints criteria.ParentIds at the next
		/// category and calls PagingTreeBaseHandler. It stops when the page is full, when ParentIds
		/// is null or empty, or when the last parent is the final category. The criteria object is
		/// left changed.
		/// </summary>
		public static List<IHierarchyComparable> GetExtendMoreChildren(ReportDataSourceParameter criteria, List<IHierarchyComparable> pagingResult, List<ReportDataSourceCategory> reportDataSourceCategories, Dictionary<string, object> treePagingInfo, bool changeLeafToContainer)
		{
			int currentResultCount = pagingResult.Sum(x => x.GetChilds().Count);
			int expectedPagingSize = criteria.PageSize;

			while (criteria.ParentIds != null && currentResultCount < expectedPagingSize && criteria.ParentIds.Any())
			{
				criteria.SkipItems += 1000;
				criteria.PageSize = expectedPagingSize - currentResultCount;
				// FindIndex returns -1 when the last parent id is not a category, so the check
				// below passes for any non-empty list and the first category is taken next.
				int parentIndex = reportDataSourceCategories.FindIndex(x => x.Id == criteria.ParentIds.LastOrDefault());
				// Stops before ElementAt would run past the end; for example, with 3 categories
				// and a parent index of 2 there is no next category.
				if (reportDataSourceCategories.Count - 1 <= parentIndex)
				{
					return pagingResult;
				}

				var parentNode = reportDataSourceCategories.ElementAt(parentIndex + 1);
				if (parentNode != null)
				{
					criteria.ParentIds = new List<Guid?>() { parentNode.Id };
					List<IHierarchyComparable> moreChildren = PagingTreeBaseHandler(criteria, reportDataSourceCategories.Cast<IHierarchyComparable>().ToList(), treePagingInfo, changeLeafToContainer);
					pagingResult.AddRange(moreChildren);
				}
				// The count is taken again over every entry, including the appended ones, so the
				// loop ends once the gathered children reach the original page size.
				currentResultCount = pagingResult.Sum(x => x.GetChilds().Count);
			}

			return pagingResult;
		}

		/// <summary>
		/// Filters the categories in place by the first criterion's text, matched
		/// case-insensitively under the invariant culture. Query sources whose Name lacks the text
		/// are dropped first, then fields whose Alias lacks it. A source whose name matches stays
		/// even if none of its fields match, while a matching field inside a non-matching source is
		/// lost. Categories left without sources are removed.
		/// </summary>
		public static void DataSourceCategoriesSearchHandler(PagedRequest criteria, List<ReportDataSourceCategory> reportDataSourceCategories)
		{
			//only assume search text on the first field
			if (criteria.Criteria != null && criteria.Criteria.Any() && !string.IsNullOrEmpty(criteria.Criteria.First().Value))
			{
				var searchText = criteria.Criteria.First().Value;

				foreach (var dataSourceCategory in reportDataSourceCategories)
				{
					var removedCount = dataSourceCategory.QuerySource.RemoveAll(x => !x.Name.Contains(searchText, StringComparison.InvariantCultureIgnoreCase));
				}

				foreach (var dataSourceCategory in reportDataSourceCategories)
				{
					foreach (var querySource in dataSourceCategory.QuerySource)
					{
						var removedCount = querySource.Fields.RemoveAll(x => !x.Alias.Contains(searchText, StringComparison.InvariantCultureIgnoreCase));
					}
				}

				reportDataSourceCategories.RemoveAll(x => !x.QuerySource.Any());
			}

			//adjust numOfChilds
			reportDataSourceCategories.ForEach(x =>
			{
				x.NumOfChilds = x.QuerySource.Count;
			});
		}

		/// <summary>
		/// Category paging with optional Global grouping and Uncategorized handling.
		/// keepTreePagingInfo is passed as true, so treePagingInfo must already hold an int under
		/// "TotalResult" before the call, or the read below fails.
		/// </summary>
		public static List<Category> PagingTreeCategoryHandler(ReportDashboardSearchCriteria criteria, List<Category> categories, Dictionary<string, object> treePagingInfo, bool changeLeafToContainer, Func<ReportSetting> func, bool isProcessUncategory = false)
		{
			if (criteria.IncludeGlobalCategory)
			{
				categories = BuildGlobalCategory(categories, func);
			}
			if (isProcessUncategory)
			{
				ProcessUncategory(categories, criteria.IncludeGlobalCategory);
			}

			List<IHierarchyComparable> pagingResult = PagingTreeBaseHandler(criteria, categories.Cast<IHierarchyComparable>().ToList(), treePagingInfo, changeLeafToContainer, true);
			var totalReports = (int)treePagingInfo["TotalResult"];

			// subtract the uncategorized items nested under sub categories from the total result
			totalReports = totalReports - categories.SelectMany(x => x.SubCategories).Sum(x => x.SubCategories.Count(s => s.Id == Guid.Empty));
			treePagingInfo["TotalResult"] = totalReports;

			return pagingResult.Cast<Category>().ToList();
		}

		/// <summary>
		/// Returns the requested page of the tree. With no ParentIds, the result is the paged top
		/// level. With a path, the result is a single copied root chain whose deepest copy
		/// (lastOfRoot) receives the paged nodes. When a path id is not found, FindObjectByFullPath
		/// leaves root and lastOfRoot null and an empty list comes back. When keepTreePagingInfo is
		/// false, the totals are recomputed with changeLeafToContainer forced to false, whatever
		/// the caller passed.
		/// </summary>
		public static List<IHierarchyComparable> PagingTreeBaseHandler(PagedRequest criteria, List<IHierarchyComparable> categories, Dictionary<string, object> treePagingInfo, bool changeLeafToContainer, bool keepTreePagingInfo = false)
		{
			if (!keepTreePagingInfo)
			{
				GetTreePagingInfo(categories, treePagingInfo, false);
			}

			// Return if no paging
			if (criteria.PageSize == 0)
			{
				return categories;
			}

			IHierarchyComparable root = null;
			IHierarchyComparable lastOfRoot = null;
			IEnumerable<IHierarchyComparable> actualCategories = FindObjectByFullPath(categories, criteria.ParentIds, criteria.SkipItems, ref root, ref lastOfRoot);

			bool isLastLeaf = false;
			// Paging always starts at index 0, because SkipItems has already been applied while
			// locating the path.
			IEnumerable<IHierarchyComparable> pagingResult = BuildPagingTree(actualCategories, 0, criteria.PageSize, changeLeafToContainer, ref isLastLeaf, keepTreePagingInfo);
			treePagingInfo["IsLastLeaf"] = isLastLeaf;

			if (criteria.ParentIds != null && criteria.ParentIds.Count > 0)
			{
				if (lastOfRoot == null && root == null)
				{
					return new List<IHierarchyComparable>();
				}
				lastOfRoot.AddChilds(pagingResult.Cast<IHierarchyComparable>().ToList());
				return new List<IHierarchyComparable>() { root };
			}
			return pagingResult.ToList();
		}

		/// <summary>
		/// Like PagingTreeBaseHandler but for spreading trees. It computes no totals, never turns
		/// leaves into containers, and returns the top-level list starting at the first path node
		/// rather than a copied root chain.
		/// </summary>
		public static List<IHierarchyComparable> PagingSpreadingTreeBaseHandler(PagedRequest criteria, List<IHierarchyComparable> nodes, Dictionary<string, object> treePagingInfo)
		{
			// Return if no paging
			if (criteria.PageSize == 0)
			{
				return nodes;
			}

			IEnumerable<IHierarchyComparable> actualNodes = FindSpreadingTreeNodesByFullPath(nodes, criteria.ParentIds, criteria.SkipItems);

			bool isLastLeaf = false;
			IEnumerable<IHierarchyComparable> pagingResult = BuildPagingTree(actualNodes, 0, criteria.PageSize, false, ref isLastLeaf);
			treePagingInfo["IsLastLeaf"] = isLastLeaf;

			return pagingResult.ToList();
		}

		/// <summary>
		/// Flat paging of categories. For example, with 25 categories, SkipItems 20 and PageSize
		/// 10, 25 &gt; 30 is false, so IsLastLeaf is true and 5 categories are returned.
		/// </summary>
		public static List<Category> PagingListBaseHandler(ReportDashboardSearchCriteria criteria, List<Category> categories, Dictionary<string, object> treePagingInfo)
		{
			treePagingInfo["IsLastLeaf"] = !(categories.Count > (criteria.SkipItems + criteria.PageSize));
			return categories.Skip(criteria.SkipItems).Take(criteria.PageSize).ToList();
		}

		/// <summary>
		/// Writes the ensured logic back onto the report's filter, which fills an empty logic from
		/// its filter fields.
		/// </summary>
		public static void EnsureFilterLogic(ReportDefinition reportDefinition)
		{
			var filterLogic = reportDefinition.ReportFilter.Logic;
			var filterFields = reportDefinition.ReportFilter.FilterFields;

			reportDefinition.ReportFilter.Logic = ReportCommon.EnsureFilterLogic(filterLogic, filterFields);
		}

		/// <summary>
		/// Builds a default logic only when logic is empty and there are fields. Each non-parameter
		/// field is shifted by minAllowPosition and its position is written through NewFormat. The
		/// field objects themselves are changed. When every field is a parameter, nothing is
		/// appended and an empty string is returned. A non-empty logic is returned untouched and no
		/// positions move.
		/// </summary>
		public static string EnsureFilterLogic(string logic, List<ReportFilterField> filterFields, int minAllowPosition = 0)
		{
			if (string.IsNullOrEmpty(logic) && filterFields.Any())
			{
				var builder = new StringBuilder();
				var isOneLogic = false;
				foreach (var filterField in filterFields)
				{
					if (!filterField.IsParameter)
					{
						isOneLogic = true;
						filterField.Position = filterField.Position + minAllowPosition;
						builder.Append(string.Format(ReportFilterFieldLogic.NewFormat, filterField.Position));
					}
				}

				if (isOneLogic == true)
				{
					// Removes the final character of the built text, and only when at least one
					// entry was appended, so an empty builder is never trimmed.
					builder.Remove(builder.Length - 1, 1);
				}

				return builder.ToString().Trim();
			}

			return logic;
		}

		/// <summary>
		/// Renumbers the logic so it can sit after other filters that use positions up to
		/// minAllowPosition. An empty logic goes through EnsureFilterLogic, which shifts only
		/// non-parameter fields. Otherwise every field, parameters included, is shifted, and so is
		/// every integer token.
		/// </summary>
		public static string AdjustFilterLogic(string logic, List<ReportFilterField> filterFields, int minAllowPosition)
		{
			if (string.IsNullOrEmpty(logic) && filterFields.Any())
			{
				logic = EnsureFilterLogic(logic, filterFields, minAllowPosition);
			}
			else
			{
				foreach (var field in filterFields)
				{
					field.Position = field.Position + minAllowPosition;
				}

				var expressionParser = new ExpressionParser(logic, true);
				var tokens = expressionParser.Tokens;

				int outValue = 0;

				foreach (var token in tokens)
				{
					if (int.TryParse(token.TokenString, out outValue))
					{
						int increase = outValue + minAllowPosition;
						// Swaps the number's text inside the token; for example, token "3" with
						// minAllowPosition 2 becomes "5".
						token.TokenString = token.TokenString.Replace(outValue.ToString(), increase.ToString());
					}
				}

				logic = ExpressionParser.GetExpression(tokens);
			}

			return logic;
		}

		/// <summary>
		/// Invokes the settings provider once. Global categories (IsGlobal true) are handled first
		/// because true sorts above false in descending order. Their reports are cleared unless all
		/// three ViewMisc flags allow them, and the Guid.Empty global category always loses its
		/// reports. Global categories that still have reports are wrapped under a new "Global"
		/// node, and the rest are dropped. Non-global categories follow unchanged.
		/// </summary>
		public static List<Category> BuildGlobalCategory(List<Category> categories, Func<ReportSetting> func)
		{
			List<Category> cats = new List<Category>();

			var reportSettings = func.Invoke();

			categories.GroupBy(x => x.IsGlobal, (key, items) => new { Key = key, Categories = items.ToList() })
				.OrderByDescending(x => x.Key)
				.ToList()
				.ForEach(x =>
				{
					if (x.Key == true)
					{
						if (!reportSettings.ViewMisc.AllowCreateReport || !reportSettings.ViewMisc.OverrideReportTemplate || !reportSettings.ViewMisc.OverrideReportCategory)
						{
							x.Categories.ForEach(y => y.Reports = null);
						}

						var emptyCategory = x.Categories.FirstOrDefault(y => y.Id == Guid.Empty);
						if (emptyCategory != null)
						{
							emptyCategory.Reports = null;
						}

						IEnumerable<Category> globalCategoryWithReport = x.Categories.Where(y => y.Reports != null && y.Reports.Count > 0);
						if (globalCategoryWithReport.Any())
						{
							Category global = new Category();
							// The wrapper uses Guid.Empty as its id, the same id the Uncategorized
							// handling looks for.
							global.Id = Guid.Empty;
							global.Name = "Global";
							global.IsGlobal = true;
							global.SubCategories = globalCategoryWithReport.ToList();
							cats.Add(global);
						}
					}
					else
					{
						cats.AddRange(x.Categories.ToList());
					}
				});

			return cats;
		}

		// update filter logic (criterial string => method parameters) for sub-reports
		public static void UpdateFilterLogic(ReportDefinition reportDefinition, List<ReportFilterField> allExtraFilterFields, ReportDefinition masterReport = null)
		{
			if (!allExtraFilterFields.Any())
			{
				return;
			}

			// Joins the extra positions with "+"; for example, positions 4 and 5 give "4+5".
			var positionString = string.Join("+", allExtraFilterFields.Select(x => x.Position).ToList()).Trim();

			if (!string.IsNullOrEmpty(reportDefinition.ReportFilter.Logic))
			{
				reportDefinition.ReportFilter.Logic = string.Format(ReportFilterFieldLogic.MergeFormat, reportDefinition.ReportFilter.Logic, positionString);
			}

			allExtraFilterFields.ForEach(field => {
				// Only fields with a real QuerySourceFieldId that names one of the master report's
				// calculated fields are remapped. Their Value and SavedGuidValue become the id of
				// the matching sub-report calculated field, or an empty string when there is none.
				if (!field.QuerySourceFieldId.Equals(null) && !field.QuerySourceFieldId.Equals(Guid.Empty))
				{
					var filteredField = (masterReport == null) ? null : masterReport.CalculatedFields.FirstOrDefault(f => f.Id == field.QuerySourceFieldId);
					if (filteredField != null)
					{
						var fieldIdValue = GetFilterValueForComparisonField(field.Value, reportDefinition, masterReport);
						field.Value = field.SavedGuidValue = fieldIdValue;
						field.IsCalculatedComparison = true;
					}
				}
			});

			// remove unused filters
			allExtraFilterFields.RemoveAll(field => field.QuerySourceFieldId.Equals(Guid.Empty));

			reportDefinition.ReportFilter.FilterFields.AddRange(allExtraFilterFields);
		}

		/// <summary>
		/// Returns 0 when the report has no filter fields, so adding 0 or more to it never collides
		/// with a real position.
		/// </summary>
		public static int GetMaxFilterPosition(ReportDefinition reportDefinition)
		{
			int ret = 0;
			if (reportDefinition.ReportFilter.FilterFields.Any())
			{
				ret = reportDefinition.ReportFilter.FilterFields.Max(x => x.Position);
			}
			return ret;
		}

		/// <summary>
		/// Each non-null execution trace becomes its lines joined by newlines, followed by a blank
		/// line; results without a trace add nothing.
		/// </summary>
		public static string ConcatQueries(List<FusionResult> fusionResults)
		{
			var sb = new StringBuilder();
			foreach (var result in fusionResults)
			{
				if (result.ExecutionTrace == null)
				{
					continue;
				}

				sb.Append(string.Join(Environment.NewLine, result.ExecutionTrace));
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Moves the Uncategorized entry (Id Guid.Empty) to the end of its list under the localized
		/// name. Without Global grouping this happens on the flat list. With it, it happens in the
		/// sub categories of the Global and Local key roots. The first matching entry is kept and
		/// every other Guid.Empty entry in that list is removed.
		/// </summary>
		public static void ProcessUncategory(List<Category> categories, bool includeGlobalCategory)
		{
			if (!includeGlobalCategory)
			{
				var uncatInGlobal = categories.Where(x => x.Id.Equals(Guid.Empty)).FirstOrDefault();
				if (uncatInGlobal != null)
				{
					uncatInGlobal.Name = LanguageKey.Uncategorized;
					var numUncatCategories = categories.RemoveAll(x => x.Id.Equals(Guid.Empty)); //remove all Uncat categories
					categories.Add(uncatInGlobal);
				}
			}
			else
			{
				var globalCategory = categories.Where(x => x.Id.Equals(TelteraKey.GlobalCategoryKey)).FirstOrDefault();
				var localCategory = categories.Where(x => x.Id.Equals(TelteraKey.LocalCategoryKey)).FirstOrDefault();

				var uncatInGlobal = globalCategory?.SubCategories?.Where(x => x.Id.Equals(Guid.Empty) && x.IsGlobal)?.FirstOrDefault();
				var uncatInLocal = localCategory?.SubCategories?.Where(x => x.Id.Equals(Guid.Empty) && !x.IsGlobal)?.FirstOrDefault();

				if (uncatInGlobal != null)
				{
					uncatInGlobal.Name = LanguageKey.Uncategorized;
					// RemoveAll takes every Guid.Empty sub category regardless of IsGlobal; only
					// the one found above is added back.
					var numUncatCategories = globalCategory.SubCategories.RemoveAll(x => x.Id.Equals(Guid.Empty));
					globalCategory?.SubCategories.Add(uncatInGlobal); //add it in Global tree
				}

				if (uncatInLocal != null)
				{
					uncatInLocal.Name = LanguageKey.Uncategorized;
					var numUncatCategories = localCategory.SubCategories.RemoveAll(x => x.Id.Equals(Guid.Empty));
					localCategory.SubCategories.Add(uncatInLocal); //add it in Local tree
				}
			}
		}

		/// <summary>
		/// Returns the alias of the relationship with this id, or an empty string when none
		/// matches.
		/// </summary>
		public static string GetRelationshipById(ReportDefinition reportDefinition, Guid relationshipId)
		{
			var relationship = reportDefinition.ReportRelationship.FirstOrDefault(x => x.Id.Equals(relationshipId));
			if (relationship != null)
			{
				return relationship.Alias;
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes the totals into treePagingInfo. TotalResult counts every node at every depth,
		/// containers included. NumOfResult and NumOfChecked cover the top level only.
		/// TestedNodeCount counts leaves. IsHasCheck marks a partial check; for example, 1 of 3
		/// checked gives true, while 0 or 3 of 3 give false.
		/// </summary>
		public static void GetTreePagingInfo(IEnumerable<IHierarchyComparable> nodes, Dictionary<string, object> treePagingInfo, bool changeLeafToContainer)
		{
			int testedNodeCount = 0;
			treePagingInfo["TotalResult"] = CountResult(nodes, changeLeafToContainer, ref testedNodeCount);
			treePagingInfo["NumOfResult"] = nodes.Count();
			treePagingInfo["NumOfChecked"] = nodes.Count(x => x.IsCheck);
			treePagingInfo["IsHasCheck"] = (int)treePagingInfo["NumOfChecked"] > 0 && (int)treePagingInfo["NumOfChecked"] < (int)treePagingInfo["NumOfResult"];
			treePagingInfo["TestedNodeCount"] = testedNodeCount;
		}

		/// <summary>
		/// Turns fromIndex and pageSize into the exclusive bound toIndex for PagingFilter; the leaf
		/// counter starts at 0 and the top level counts as the last branch.
		/// </summary>
		public static IEnumerable<IHierarchyComparable> BuildPagingTree(IEnumerable<IHierarchyComparable> nodes, int fromIndex, int pageSize, bool changeLeafToContainer, ref bool isLastLeaf, bool keepEmptyParent = false)
		{
			int toIndex = fromIndex + pageSize;
			int testedNodeCount = 0;
			bool isLastBranch = true;

			IEnumerable<IHierarchyComparable> pagingResult = PagingFilter(nodes, ref testedNodeCount, fromIndex, toIndex, changeLeafToContainer, isLastBranch, ref isLastLeaf, keepEmptyParent);

			return pagingResult;
		}

		/// <summary>
		/// Walks parentIds one level at a time, each id looked up among the previous node's
		/// children, and returns null as soon as one is missing. For example, the path [A, B, C]
		/// makes shallow copies A', B', C'. C' is dropped, A' is linked to B', root becomes A' and
		/// lastOfRoot becomes B'. C's own children are skipped by skipItems and [C] is returned for
		/// paging.
		/// </summary>
		public static IEnumerable<IHierarchyComparable> FindObjectByFullPath(IEnumerable<IHierarchyComparable> nodes, List<Guid?> parentIds, int skipItems, ref IHierarchyComparable root, ref IHierarchyComparable lastOfRoot)
		{
			List<IHierarchyComparable> parents = new List<IHierarchyComparable>();
			if (parentIds == null || parentIds.Count == 0)
			{
				nodes = nodes.Skip(skipItems).ToList();
				return nodes;
			}
			IHierarchyComparable currentNode = null;
			foreach (var parentId in parentIds)
			{
				currentNode = nodes.FirstOrDefault(x => x.GetId() == parentId);
				if (currentNode == null)
				{
					return null;
				}

				var temp = currentNode.AsLeafNode().ShallowCopy();

				parents.Add(temp);
				nodes = currentNode.GetChilds();
			}
			// The deepest copy is removed only when there are at least two, so a one-id path keeps
			// its single copy as both root and lastOfRoot.
			if (parents.Count > 1)
			{
				parents.RemoveAt(parents.Count - 1);
			}
			lastOfRoot = parents.Last();
			var rootCopy = (IHierarchyComparable)null;

			int parentsCounter = 0;
			foreach (var parent in parents)
			{
				parentsCounter += 1;

				if (parentsCounter >= 2)
				{
					rootCopy.AddChilds(new List<IHierarchyComparable>() { parent });
				}
				rootCopy = parent;

				if (parentsCounter == 1)
				{
					root = rootCopy;
				}
			}

			currentNode.SkipItems(skipItems);
			return new List<IHierarchyComparable>() { currentNode };
		}

		/// <summary>
		/// A null path id matches a node with Guid.Empty. At the top level, the nodes before the
		/// first path node are cut away. At each deeper level, the previous parent skips its
		/// children before the next path node. The last parent then skips skipItems. For example,
		/// top level [X, A, Y] with path [A] returns [A, Y], with A's children skipped by
		/// skipItems.
		/// </summary>
		public static IEnumerable<IHierarchyComparable> FindSpreadingTreeNodesByFullPath(IEnumerable<IHierarchyComparable> nodes, List<Guid?> parentIds, int skipItems)
		{
			if (parentIds == null || parentIds.Count == 0)
			{
				nodes = nodes.Skip(skipItems).ToList();
				return nodes;
			}

			IHierarchyComparable lastParentNode = null;
			var currentItems = nodes.ToList();
			foreach (var parentId in parentIds)
			{
				IHierarchyComparable parentNode = currentItems.FirstOrDefault(x => x.GetId() == (parentId ?? Guid.Empty));
				if (parentNode == null)
				{
					return null;
				}
				int parentIndex = currentItems.IndexOf(parentNode);

				if (lastParentNode == null)
				{
					nodes = nodes.Skip(parentIndex).ToList();
				}
				else
				{
					lastParentNode.SkipItems(parentIndex);
				}

				lastParentNode = parentNode;
				currentItems = parentNode.GetChilds();
			}
			lastParentNode.SkipItems(skipItems);

			return nodes;
		}

		/// <summary>
		/// Only the last relationship in the list is converted, and only when a cycle is found.
		/// </summary>
		public static void ProcessRelationshipCycle(List<Relationship> relationships, List<QuerySource> querySources)
		{
			if (HasCycledRelationship(relationships, querySources))
			{
				ConvertNearestCycleRelationshipToKeyJoin(relationships, querySources);
			}
		}

		/// <summary>
		/// Null or empty inputs never count as cycled. Otherwise the relationships become a
		/// two-column edge matrix, and only cycles whose arrays are longer than 2 count.
		/// </summary>
		public static bool HasCycledRelationship(List<Relationship> relationships, List<QuerySource> querySources)
		{
			if (relationships == null || relationships.Count == 0 || querySources == null || querySources.Count == 0)
			{
				return false;
			}

			var cycleFinder = new RelationshipCycleFinder();

			var querySourcePositions = new Dictionary<string, int>();
			var querySourceNames = new Dictionary<int, string>();
			int[,] relationshipMatrix
				= BuildRelationshipMatrix(relationships, querySources, ref querySourcePositions, ref querySourceNames);

			var relationshipCycles = cycleFinder.FindCycles(relationshipMatrix);

			if (relationshipCycles != null && relationshipCycles.Any(cycle => cycle.Length > 2))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Requires both the foreign and the join query sources to be in querySources. As a side
		/// effect it also sets relationship.ForeignAlias from the foreign source's alias, or its
		/// name when the alias is empty. Each call creates a new Id.
		/// </summary>
		public static RelationshipKeyJoin ConvertToRelationshipKeyJoin(Relationship relationship, List<QuerySource> querySources)
		{
			var querySource = querySources.FirstOrDefault(qs => qs.Id.Equals(relationship.ForeignQuerySourceId));
			relationship.ForeignAlias = relationship.GetForeignAlias(string.IsNullOrEmpty(querySource.Alias) ? querySource.Name : querySource.Alias);

			var querySourceName = string.Empty;
			var secondQuerySource = querySources.FirstOrDefault(qs => qs.Id.Equals(relationship.JoinQuerySourceId));
			if (string.IsNullOrEmpty(secondQuerySource.Alias))
			{
				querySourceName = secondQuerySource.Name;
			}
			else
			{
				querySourceName = secondQuerySource.Alias;
			}

			var relationshipKeyJoin = new RelationshipKeyJoin()
			{
				Id = Guid.NewGuid(),
				JoinQuerySourceId = relationship.JoinQuerySourceId,
				ForeignQuerySourceId = relationship.ForeignQuerySourceId,
				JoinFieldId = relationship.JoinFieldId,
				ForeignFieldId = relationship.ForeignFieldId,
				SelectedForeignSourceAlias = relationship.SelectedForeignAlias,
				SelectedJoinSourceAlias = string.Format("{0}-{1}", relationship.JoinQuerySourceId, (!string.IsNullOrEmpty(relationship.Alias) ? relationship.Alias : querySourceName)),
				JoinFieldName = relationship.JoinFieldName,
				ForeignFieldName = relationship.ForeignFieldName,
				JoinSourceAlias = relationship.Alias,
				ForeignSourceAlias = relationship.ForeignAlias,
				Operator = RelationshipKeyJoin.OperatorIn,
				ComparisonOperator = relationship.ComparisonOperator,
				ForeignDataSourceCategoryId = relationship.ForeignDataSourceCategoryId,
				ForeignDataSourceCategoryName = relationship.ForeignDataSourceCategoryName,
				JoinDataSourceCategoryId = relationship.JoinDataSourceCategoryId,
				JoinDataSourceCategoryName = relationship.JoinDataSourceCategoryName,
				JoinQuerySourceName = relationship.JoinQuerySourceName,
				ForeignQuerySourceName = relationship.ForeignQuerySourceName,
			};

			return relationshipKeyJoin;
		}

		/// <summary>
		/// The filter is 'IsCalculated' && 'QuerySourceId' equal Guid.Empty.
		/// </summary>
		public static bool IsReportCalculatedFilter(ReportFilterField filterField)
		{
			bool ret = (filterField.IsCalculated == true) && (
				(filterField.QuerySourceId != null) &&
				(filterField.QuerySourceId.GetValueOrDefault().IsEqualTo(Guid.Empty)));
			return ret;
		}
		/// <summary>
		/// True only when both fields are report-level calculated filters and their SourceFieldName
		/// and DataType match under IsNotNullAndEquals.
		/// </summary>
		public static bool IsSameReportCalculatedFilter(ReportFilterField masterField, ReportFilterField subField)
		{
			bool ret = IsReportCalculatedFilter(masterField);
			if (ret == true)
			{
				ret = IsReportCalculatedFilter(subField);
				if (ret == true)
				{
					ret = ((subField.SourceFieldName.IsNotNullAndEquals(masterField.SourceFieldName)) &&
							(subField.DataType.IsNotNullAndEquals(masterField.DataType)));
				}
			}
			return ret;
		}
		/// <summary>
		/// Checks the filter's operator id against the four field- and date-comparison operators;
		/// the list is rebuilt on each call.
		/// </summary>
		public static bool IsFieldComparisonOperator(ReportFilterField filter)
		{
			var operators = new List<Guid>
			{
				FilterOperator.EqualsField.GetUid(),
				FilterOperator.NotEqualsField.GetUid(),
				FilterOperator.DateIsEqual.GetUid(),
				FilterOperator.DateIsNotEqual.GetUid()
			};
			return operators.Contains(filter.OperatorId.GetValueOrDefault());
		}

		/// <summary>
		/// Maps a master-report calculated field id to the equivalent sub-report field. It returns
		/// an empty string when the value is not a Guid or either report is null. It returns the
		/// value unchanged when the master has no calculated field with that id. Otherwise the
		/// match must agree on six properties, and an empty string comes back when the matched id
		/// is Guid.Empty.
		/// </summary>
		public static string GetFilterValueForComparisonField(string fieldIdValue, ReportDefinition subReport, ReportDefinition masterReport)
		{
			Guid fieldId = Guid.Empty;
			if (!Guid.TryParse(fieldIdValue, out fieldId) || subReport == null || masterReport == null)
			{
				return string.Empty;
			}

			var compareCalcField = masterReport.CalculatedFields.FirstOrDefault(field => field.Id == fieldId) ?? null;

			if (compareCalcField == null)
			{
				return fieldIdValue;
			}
			var calcField = subReport.CalculatedFields.FirstOrDefault(
						f =>
							f.DataType == compareCalcField.DataType &&
							f.Alias == compareCalcField.Alias &&
							f.Expression == compareCalcField.Expression &&
							f.ExpressionDisplay == compareCalcField.ExpressionDisplay &&
							f.OuterJoinedDisplayOption == compareCalcField.OuterJoinedDisplayOption &&
							f.IsDisplayed == compareCalcField.IsDisplayed) ?? new QuerySourceField();

			var newId = calcField.Id;
			if (!newId.IsEqualTo(Guid.Empty))
			{
				return calcField.Id.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Copies the leaves with counter positions from fromIndex up to but not including toIndex,
		/// plus their containers. Only leaves advance testedNodeCount. For example, with the range
		/// 0 to 3 and nodes [L1, C{L2, L3, L4}, L5], the result is [L1, C'{L2, L3}]. isLastLeaf is
		/// written only when a leaf fills the page, and then it is true only if that leaf and each
		/// of its ancestors are the last among their siblings.
		/// </summary>
		private static IEnumerable<IHierarchyComparable> PagingFilter(IEnumerable<IHierarchyComparable> nodes, ref int testedNodeCount, int fromIndex, int toIndex, bool changeLeafToContainer, bool isLastBranch, ref bool isLastLeaf, bool keepEmptyParent = false)
		{
			var result = new List<IHierarchyComparable>();
			// Stops recursion once an earlier branch has filled the page, and handles empty ranges
			// and missing or empty child lists.
			if (toIndex <= testedNodeCount || toIndex <= fromIndex || nodes == null || nodes.Count() == 0)
			{
				return result;
			}

			foreach (var node in nodes)
			{
				if (node.IsLeaf(changeLeafToContainer))
				{
					if (testedNodeCount >= fromIndex)
					{
						result.Add(node);
					}

					// When the last sibling leaf is reached, the latest added item (whether leaf
					// or container) is marked IsLastPage, as long as this level has added
					// anything.
					if (nodes.Last() == node && result.Any())
					{
						var lastItem = result.Last() as HierarchyItem;
						if (lastItem != null)
						{
							lastItem.IsLastPage = true;
						}
					}

					testedNodeCount = testedNodeCount + 1;
					if (testedNodeCount < toIndex)
					{
						continue;
					}

					isLastLeaf = isLastBranch && nodes.Last() == node;
					break;
				}

				var childs = node.GetChilds();
				// isLastBranch stays true only while each ancestor is the last of its siblings,
				// which is the condition isLastLeaf needs.
				var childResult = PagingFilter(childs, ref testedNodeCount, fromIndex, toIndex, changeLeafToContainer, isLastBranch && nodes.Last() == node, ref isLastLeaf, keepEmptyParent);
				var container = node.AsLeafNode().ShallowCopy();
				foreach (var child in childResult)
				{
					if (child.IsLeaf(changeLeafToContainer))
					{
						container.AddLeafNode(child);
					}
					else
					{
						container.AddContainerNode(child);
					}
				}

				// A container with no children in range is dropped unless keepEmptyParent is set,
				// which PagingTreeCategoryHandler uses to keep empty categories.
				if (container.GetChilds().Count > 0 || keepEmptyParent)
				{
					var containerItem = container as HierarchyItem;
					if (containerItem != null)
					{
						// An empty kept container counts as on its last page. Otherwise the flag
						// is copied from its last child when that child is a leaf; a container
						// child leaves it unset.
						if (!containerItem.GetChilds().Any())
						{
							containerItem.IsLastPage = true;
						}
						else
						{
							var lastChild = containerItem.GetChilds().Last();
							if (lastChild.IsLeaf(changeLeafToContainer))
							{
								var lastChildItem = lastChild as HierarchyItem;
								if (lastChildItem != null)
								{
									containerItem.IsLastPage = lastChildItem.IsLastPage;
								}
							}
						}
					}
					result.Add(container);
				}

				if (testedNodeCount >= toIndex)
				{
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Counts every node once, containers included, while testedNodeCount counts only leaves.
		/// For example, [L1, C{L2, L3}] returns 4 and adds 3. Containers also get NumOfChilds and
		/// NumOfCheckedChilds set from their direct children along the way.
		/// </summary>
		private static int CountResult(IEnumerable<IHierarchyComparable> nodes, bool changeLeafToContainer, ref int testedNodeCount)
		{
			int count = 0;
			foreach (var node in nodes)
			{
				var virtualNodeCounting = node as IHierarchyVirtualNodeCounting;
				if (virtualNodeCounting != null)
				{
					virtualNodeCounting.CountVirtualNode();
				}

				if (node.IsLeaf(changeLeafToContainer))
				{
					count += 1;
					testedNodeCount = testedNodeCount + 1;
				}
				else
				{
					var childs = node.GetChilds();
					node.NumOfChilds = childs.Count;
					node.NumOfCheckedChilds = childs.Count(x => x.IsCheck);
					count += 1 + CountResult(childs, changeLeafToContainer, ref testedNodeCount);
				}
			}
			return count;
		}

		/// <summary>
		/// Row i holds the node indexes of relationship i's join and foreign ends. Each end's key
		/// is "alias-sourceId", and indexes are handed out in first-seen order. For example, the
		/// first relationship gets the row [0, 1]. querySourceNames is the reverse map of
		/// querySourcePositions. A foreign source that is not in querySources throws.
		/// </summary>
		private static int[,] BuildRelationshipMatrix(List<Relationship> relationships, List<QuerySource> querySources, ref Dictionary<string, int> querySourcePositions, ref Dictionary<int, string> querySourceNames)
		{
			int[,] matrix = new int[relationships.Count, 2];
			int position = 0;
			Relationship relationship = null;
			for (int i = 0; i < relationships.Count; i++)
			{
				relationship = relationships[i];
				string joinKey = string.Format("{0}-{1}", relationship.Alias, relationship.JoinQuerySourceId);
				if (!querySourcePositions.ContainsKey(joinKey))
				{
					querySourcePositions.Add(joinKey, position);
					querySourceNames.Add(position, joinKey);
					position += 1;
				}

				var foreignQuerySource = querySources.FirstOrDefault(qs => qs.Id.Equals(relationship.ForeignQuerySourceId));
				if (foreignQuerySource == null)
				{
					throw new TelteraException(Messages.InvalidReport_RelationshipContainsInvalidField);
				}

				string querySourceName = !string.IsNullOrEmpty(foreignQuerySource.Alias) ? foreignQuerySource.Alias : foreignQuerySource.Name;
				string foreignAlias = relationship.GetForeignAlias(querySourceName);
				string foreignKey = string.Format("{0}-{1}", foreignAlias, relationship.ForeignQuerySourceId);
				if (!querySourcePositions.ContainsKey(foreignKey))
				{
					querySourcePositions.Add(foreignKey, position);
					querySourceNames.Add(position, foreignKey);
					position += 1;
				}

				matrix[i, 0] = querySourcePositions[joinKey];
				matrix[i, 1] = querySourcePositions[foreignKey];
			}
			return matrix;
		}

		private static void ConvertNearestCycleRelationshipToKeyJoin(List<Relationship> relationships, List<QuerySource> querySources)
		{
			if (relationships == null || !relationships.Any())
			{
				return;
			}

			var lastRelationship = relationships.LastOrDefault();
			// The key join hangs on the latest earlier relationship that shares the removed one's
			// join source as its join source, or else as its foreign source; a cycle through that
			// source always has one of them.
			var nearestRelationship = relationships.LastOrDefault(x => x != lastRelationship && x.JoinQuerySourceId == lastRelationship.JoinQuerySourceId)
				?? relationships.LastOrDefault(x => x != lastRelationship && x.ForeignQuerySourceId == lastRelationship.JoinQuerySourceId);
			// The relationship is taken out of the list before conversion; the key join then
			// carries its id in ConvertedFromRelationshipId.
			relationships.Remove(lastRelationship);

			var keyJoin = ConvertToRelationshipKeyJoin(lastRelationship, querySources);
			// Requires that one of the two lookups above finds a relationship.
			keyJoin.RelationshipId = nearestRelationship.Id;
			keyJoin.ConvertedFromRelationshipId = lastRelationship.Id;
			nearestRelationship.RelationshipKeyJoins.Add(keyJoin);
			// Key joins already held by the removed relationship move along with it to the nearest
			// relationship.
			nearestRelationship.RelationshipKeyJoins.AddRange(lastRelationship.RelationshipKeyJoins);
		}

		// Search criteria keys of the category trees (the designer's trees search under "Value" too).
		public const string Value = "Value";
		/// <summary>
		/// Subs holds the same string as Value.
		/// </summary>
		public const string Subs = Value;
		/// <summary>
		/// True for the And and Or group filter types and false for every other filter type.
		/// </summary>
		public static bool IsFilterConditionTableField(ReportFilterField filter) => filter.Type == FilterFieldType.AndFilter || filter.Type == FilterFieldType.OrFilter;
	}
}
