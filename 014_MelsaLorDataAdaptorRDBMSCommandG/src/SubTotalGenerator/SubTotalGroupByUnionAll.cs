/*
 * Builds a subtotal query by rendering the child command once per grouping set, joining those
 * branches with UnionAllFormat and wrapping them in an outer select. A total-row select is added
 * after that. The grouping sets and subtotal expressions come from the injected
 * ISubTotalOperatorService. Each branch tags its rows with its position in the grouping-set list
 * as SubTotalIndex. Group-by fields missing from a set are emitted as NULL under their alias, so
 * every branch has the same columns.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
	using System.Collections.Generic;
	using MelsaLor.DataAdaptor.RDBMS.Constants;
	using System.Linq;
	using Framework.Components.QueryExpressionTree;
	using Framework.Components.QueryExpressionTree.Operator;
	using Framework.Models.DBStructure;
	using Framework.Utility;
	using Extensions;
	using System;

	public class SubTotalGroupByUnionAll : ISubTotalCommandBuilderStrategy
	{
		private readonly ISubTotalOperatorService subTotalOperatorService;
		/// <summary>
		/// Column name that carries each branch's index, and the first sort entry added to the
		/// total-row select.
		/// </summary>
		private const string SubTotalIndex = "SubTotalIndex";

		public SubTotalGroupByUnionAll(ISubTotalOperatorService subTotalOperatorService)
		{
			this.subTotalOperatorService = subTotalOperatorService;
		}

		public string BuildSubTotalCommand(QueryTreeNode treeNode, string childCommand, QueryTreeCommandGeneratorVisitor visitor)
		{
			var subTotalOperator = treeNode.GetSubTotalOperator();
			var groupingNode = QueryTreeUtil.FindNodeType<GroupingOperator>(treeNode);
			// These distinct aliases fix the column order shared by every branch and by the outer
			// select list, so all of them must be built from this same list.
			var groupByFields = groupingNode.Fields.Select(f => f.FieldNameAlias).Distinct().ToList();

			List<GroupingSetFieldList> groupingSetFieldLists = subTotalOperatorService.GetGroupingSetList(subTotalOperator, groupingNode, visitor);
			List<SubTotalExpression> subTotalExpressions = subTotalOperatorService.GenerateSubTotalExpression(subTotalOperator, visitor.ContextData);

			string selectExpression = GenerateUnionAllSelectExpression(childCommand, groupByFields, subTotalExpressions, groupingSetFieldLists);

			List<ReportField> inRowTatalFields = GetInRowTotalFields(subTotalOperator);
			string totalRowSelectExpression = GenerateTotalSelectExpression(inRowTatalFields, visitor, subTotalOperator);

			return string.Format(SubTotalGeneratorFormat.MappingFormat, selectExpression, totalRowSelectExpression);
		}

		/// <summary>
		/// Replaces a sort order equal to BlankSortOrder with Ascending and passes any other order
		/// through.
		/// </summary>
		private string GetSortByOrder(string sortOrder)
		{
			if (sortOrder.IsNotNullAndEquals(SubTotalGeneratorFormat.BlankSortOrder))
				return SubTotalGeneratorFormat.Ascending;
			return sortOrder;
		}

		/// <summary>
		/// Returns the separators only when every FieldOptions key is null or has an empty FieldId,
		/// which includes an empty FieldOptions because Any is then false. Otherwise it returns an
		/// empty list, and the total-row select then holds only the sort entries.
		/// </summary>
		private List<ReportField> GetInRowTotalFields(SubTotalOperator subTotalOperator)
		{
			if (!subTotalOperator.SubTotalLevels.FieldOptions.Any(x => x.Key?.FieldId != Guid.Empty))
			{
				return subTotalOperator.SubTotalLevels.Seperators;
			}

			return new List<ReportField>();
		}

		private string GenerateUnionAllSelectExpression(string childCommand, List<string> groupByFields, List<SubTotalExpression> subTotalExpressions, List<GroupingSetFieldList> groupingSetFieldLists)
		{
			var mainSelectFields = new List<string>();
			// The indexed Select numbers the branches in grouping-set order, so three sets give
			// branches tagged 0, 1 and 2.
			mainSelectFields.AddRange(groupingSetFieldLists.Select((ds, index) => SubTotalGroupByCommandGeneratorBuilder(childCommand, groupByFields, subTotalExpressions, ds, index)));
			var selectExpression = string.Join(SubTotalGeneratorFormat.UnionAllFormat, mainSelectFields);
			// The outer column list wraps the group-by aliases and then the subtotal aliases in
			// DoubleQuote, matching the order each branch produces.
			var selectCommand = string.Join(SubTotalGeneratorFormat.CommaFormat, groupByFields.WrapField(SubTotalGeneratorFormat.DoubleQuote)
				.Concat(subTotalExpressions.Select(x => x.SubTotalAlias.WrapField(SubTotalGeneratorFormat.DoubleQuote))));
			return string.Format(SubTotalGeneratorFormat.FilterFormat, selectCommand, selectExpression);
		}

		private string GenerateTotalSelectExpression(List<ReportField> totalFields, QueryTreeCommandGeneratorVisitor visitor, SubTotalOperator subTotalOperator)
		{
			// Each total field's Alias and AliasI18N are looked up in PassThroughFieldNameMapping
			// by the FieldId string.
			var totalRowTotalFields = totalFields.Select(x => new { Field = x.FieldId, FieldNameAlias = visitor.QueryCommandOptions.PassThroughFieldNameMapping[x.FieldId.ToString()].Alias, FieldAlias = visitor.QueryCommandOptions.PassThroughFieldNameMapping[x.FieldId.ToString()].AliasI18N }).ToList();

			var sortByOperator = QueryTreeUtil.FindNodeType<SortingOperator>(subTotalOperator);
			// Only sort fields with an empty FieldId are appended, by FieldNameAlias with the
			// default order.
			var sortFields = sortByOperator.SortFields.Where(x => x.FieldId == Guid.Empty);

			var totalCommnaldFields = totalRowTotalFields.Select(x => string.Format(SubTotalGeneratorFormat.MappingFormat, x.FieldNameAlias, x.FieldAlias));
			// Union keeps first-seen order and removes duplicates, so SubTotalIndex follows the
			// total fields, and a sort entry equal to an earlier entry appears only once.
			totalCommnaldFields = totalCommnaldFields.Union(new string[] { GenerateSortFieldCommandFields(SubTotalIndex, SubTotalGeneratorFormat.Ascending) });
			var sortFieldCommandsFields = sortFields.Select(x => GenerateSortFieldCommandFields(x.FieldNameAlias));
			var totalCommnaldFieldsAndSortFields = totalCommnaldFields.Union(sortFieldCommandsFields);
			return string.Format(SubTotalGeneratorFormat.TotalRowSelectFormat, string.Join(SubTotalGeneratorFormat.CommaFormat, totalCommnaldFieldsAndSortFields));
		}

		private string GenerateSortFieldCommandFields(string fieldName, string sortOrder = "ASC")
		{
			return string.Format(SubTotalGeneratorFormat.MappingFormat, fieldName.WrapField(SubTotalGeneratorFormat.IndentifierSymbol,
				SubTotalGeneratorFormat.IndentifierSymbol), GetSortByOrder(sortOrder));
		}

		private string SubTotalGroupByCommandGeneratorBuilder(string childCommand, List<string> groupByFields, List<SubTotalExpression> subTotalExpressions, GroupingSetFieldList groupingFields, int index)
		{
			var renderGroupByFields = GenerateCommandByField(groupByFields, subTotalExpressions, groupingFields, index);
			// An empty grouping set renders an empty group-by part for its branch.
			var groupByCommand = groupingFields.Any()? string.Format(SubTotalGeneratorFormat.GroupByFormat, string.Join(SubTotalGeneratorFormat.CommaFormat, groupingFields.WrapField(SubTotalGeneratorFormat.IndentifierSymbol,
				SubTotalGeneratorFormat.IndentifierSymbol))) : "";
			return string.Format(SubTotalGeneratorFormat.SubTotalUnionAllFormat, renderGroupByFields, childCommand, groupByCommand);
		}

		private string GenerateCommandByField(List<string> groupByFields, List<SubTotalExpression> subTotalExpressions, GroupingSetFieldList groupingFields, int index)
		{
			// For groupBy [A,B] and set [A], A is selected by name and B becomes NULL mapped to B.
			// The subtotal expressions follow, then the branch index as SubTotalIndex.
			var fieldNameAndAlias = groupByFields.Select(x => groupingFields.Contains(x)
				? x.WrapField(SubTotalGeneratorFormat.IndentifierSymbol, SubTotalGeneratorFormat.IndentifierSymbol)
				: string.Format(SubTotalGeneratorFormat.MappingFormat, "NULL", x.WrapField(SubTotalGeneratorFormat.IndentifierSymbol,
				SubTotalGeneratorFormat.IndentifierSymbol))).ToList();

			fieldNameAndAlias.AddRange(subTotalExpressions.Select(x => x.GetExpressionString()));
			fieldNameAndAlias.Add(string.Format(SubTotalGeneratorFormat.DefaultIndexFormat, index,
				SubTotalIndex.WrapField(SubTotalGeneratorFormat.IndentifierSymbol,
				SubTotalGeneratorFormat.IndentifierSymbol)));

			return string.Join(SubTotalGeneratorFormat.CommaFormat, fieldNameAndAlias);
		}
	}
}
