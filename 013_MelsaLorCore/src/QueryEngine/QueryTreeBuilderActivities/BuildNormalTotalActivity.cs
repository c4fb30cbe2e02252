namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    using System.Collections.Generic;
    using System.Linq;

    using Framework.Components.QueryExpressionTree;
    using Framework.Components.QueryExpressionTree.Operator;
    using Framework.Components.QueryExpressionTree.Options;
    using Framework.Models.DBStructure;
    using Framework.Utility;
    using Utility;
    using Framework.Models.ReportDesigner;

    /// <summary>
    /// Joins the totals from the "NormalTotalWithDrilldownLevel" prerequisite tree into the
    /// drilled-down main query.
    /// </summary>
    public class BuildNormalTotalActivity : DefaultTotalActivity
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildNormalTotalActivity"/> class.
        /// </summary>
        public BuildNormalTotalActivity()
        {
        }

        public override int Order => 2;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Process additional operators to the query tree based on report settings such as total.
        /// </summary>
        /// <param name="context">The context. </param>
        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);
            if (context.ReportPartIndex < 0)
            {
                return;
            }

            // Runs only when the prerequisite builder stored its tree, meaning a drilled-down
            // report with a percentage that has no default total.
            if (context.IsPrerequisiteQueryTree ||
                context.PreBuiltQueryTree == null ||
                !context.PreBuiltQueryTree.ContainsKey("NormalTotalWithDrilldownLevel"))
            {
                return;
            }

            var part = this.Context.ReportDefinition.ReportPart[this.Context.ReportPartIndex];

            // Prepare data for joining
            var queryTreeRoot = this.Context.QueryTree;

            var queryTreeRootPrebuild = context.PreBuiltQueryTree["NormalTotalWithDrilldownLevel"];

            var currentLevelGroupingFields = this.ActiveReportPart.GetGroupingFields(true);
            // Distinct by the current grouping fields, so each group of the prebuilt tree yields
            // one row and the join does not duplicate main-query rows.
            DistinctOperator distinctNode = new DistinctOperator
            {
                ChildOperand = queryTreeRootPrebuild.Root,
                DistinctByFields = currentLevelGroupingFields
            };
            Dictionary<string, string> fieldNameMappings = new Dictionary<string, string>();

            // Build JoinFieldMappings
            this.AddSubTotalFieldsToDictionary(fieldNameMappings, currentLevelGroupingFields);
            this.AddGrandTotalFieldsToDictionary(fieldNameMappings);

            // Build for normal subtotal
            ReportField lastLevelField = new ReportField();
            List<ReportField> grandTotalLevelFields = new List<ReportField>();
            // The first grouping field is the join level for subtotals. The remaining fields make
            // up the grand-total levels. With no grouping, an empty field and an empty list are
            // used.
            if (currentLevelGroupingFields.Any())
            {
                lastLevelField = currentLevelGroupingFields.First();
                grandTotalLevelFields = currentLevelGroupingFields.Skip(1).ToList();
            }

            // We cant foresee what is the highest level used in the prebuiltQueuryTree
            // so we can't hard code the joinfield names as Level1 ... Leveln
            var joinFields = this.CreateJoinOnFields(queryTreeRootPrebuild, lastLevelField, grandTotalLevelFields);

            var resultOperator = this.JoinTrees(queryTreeRoot, distinctNode, lastLevelField, grandTotalLevelFields, fieldNameMappings, joinFields);
            queryTreeRoot.Root = resultOperator;
        }

        /// <summary>
        /// Add grand total fields to dictionary
        /// </summary>
        /// <param name="fieldNameMappings"></param>
        private void AddGrandTotalFieldsToDictionary(Dictionary<string, string> fieldNameMappings)
        {
            var defaultGrandTotalFields = this.GetDefaultGrandTotalFields();
            var grandTotalAlias = string.Empty;
            foreach (var reportField in defaultGrandTotalFields)
            {
                // Aliases map to themselves. Duplicates are skipped, so fields sharing an alias
                // add one entry.
                grandTotalAlias = FieldUtil.GenerateGrandTotalAlias(reportField.FieldNameAlias);
                if (!fieldNameMappings.ContainsKey(grandTotalAlias))
                {
                    fieldNameMappings.Add(grandTotalAlias, grandTotalAlias);
                }
            }
        }

        /// <summary>
        /// Add subtotal fields to dictionary
        /// </summary>
        /// <param name="fieldNameMappings"></param>
        /// <param name="currentLevelGroupingFields"></param>
        private void AddSubTotalFieldsToDictionary(Dictionary<string, string> fieldNameMappings, List<ReportField> currentLevelGroupingFields)
        {
            SubTotalOption subTotalOption = this.ActiveReportPart.GetSubTotals();
            List<ReportField> allSubTotalFields = this.GetAllSubtotalFieldsFrom(subTotalOption);
            var subTotalFieldNameAlias = string.Empty;
            foreach (var groupingFieldOption in subTotalOption.FieldOptions)
            {
                // ex groupby = [City, Country, ShipRegion]
                // Ship Region grid be skipped (so we can make some total level)
                // apply subtotal to fields from processqueryactivity
                if (!string.IsNullOrEmpty(groupingFieldOption.Key.FieldNameAlias))
                {
                    // Grouping options for fields outside the current level's grouping are
                    // skipped. An option with an empty alias is kept and gives a subtotal alias
                    // with an empty level.
                    if (!currentLevelGroupingFields.Any(i => i.FieldNameAlias == groupingFieldOption.Key.FieldNameAlias))
                    {
                        //// Continue when the report's grouping does not has this field
                        continue;
                    }
                }

                foreach (var subtotalField in allSubTotalFields)
                {
                    subTotalFieldNameAlias = FieldUtil.GenerateSubTotalAlias(
                        subtotalField.FieldNameAlias,
                        groupingFieldOption.Key.FieldNameAlias ?? string.Empty);

                    if (!fieldNameMappings.ContainsKey(subTotalFieldNameAlias))
                    {
                        fieldNameMappings.Add(subTotalFieldNameAlias, subTotalFieldNameAlias);
                    }
                }
            }
        }

        /// <summary>
        /// return list of subtotal fields from ReportPartContent
        /// </summary>
        /// <param name="subTotalOption"></param>
        /// <returns></returns>
        private List<ReportField> GetAllSubtotalFieldsFrom(SubTotalOption subTotalOption)
        {
            List<ReportField> result = new List<ReportField>();
            // A null option skips this check, and FieldOptions is then read from null.
            if (subTotalOption != null)
            {
                if (!subTotalOption.FieldOptions.Any())
                {
                    return result;
                }
            }

            // One field per alias, first occurrence kept, and only those whose subtotal expression
            // is "SUM".
            result = subTotalOption.FieldOptions
                .SelectMany(i => i.Value)
                .Select(i => i.Field)
                .GroupBy(i => i.FieldNameAlias)
                .Select(i => i.First())
                .Where(i => i.SubTotalExpression.IsNotNullAndEquals("SUM"))
                .ToList();

            return result;
        }

        /// <summary>
        /// return list of GrandTotalFields
        /// </summary>
        /// <returns></returns>
        private List<ReportField> GetDefaultGrandTotalFields()
        {
            var queryTreeRootFields = this.Context.QueryTree.ContextData.AllSelectedFields;
            // Only fields selected in the main query with a Sum grand-total expression are
            // returned.
            var grandTotalFields = queryTreeRootFields.Where(i => !string.IsNullOrEmpty(i.GrandTotalExpression) && i.GrandTotalExpression.IsNotNullAndEquals(OperationExpression.Sum)).ToList();
            return grandTotalFields;
        }
        #endregion
    }
}
