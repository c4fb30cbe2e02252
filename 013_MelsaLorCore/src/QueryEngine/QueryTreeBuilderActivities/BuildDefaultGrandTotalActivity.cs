/*
 * Joins a prebuilt query tree, looked up by a keyed string in the context, onto the report part's
 * main query tree for each default grand-total option level. Execute runs the base total activity
 * first, then stops early when the report part index is below a constant or the keyed prebuilt
 * tree is absent. For each level, it maps grand-total aliases to field aliases from the prebuilt
 * tree's context data, builds join-on fields, and replaces the top tree's root with the joined
 * node.
 */
using MelsaLor.Core.Helpers;
using System.Collections.Generic;
using System.Linq;
using App.Tuples;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildDefaultGrandTotalActivity : DefaultTotalActivity
    {
        public BuildDefaultGrandTotalActivity()
        { }

        /// <summary>
        /// The position value comes from an embedded constant, not a literal.
        /// </summary>
        public override int Order
        {
            get { return EmbeddedResourceHolder.GetConstant(1396); }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            // The base activity runs before any early return, so its work happens even when
            // nothing is joined here.
            base.Execute(context);

            if (context.ReportPartIndex < EmbeddedResourceHolder.GetConstant(1400))
                return;

            // A null dictionary or a missing key leaves the query tree unchanged.
            if (context.PreBuiltQueryTree == null || !context.PreBuiltQueryTree.ContainsKey(ResourceLoader.GetString2(2037)))
                return;

            var reportPartDefinition = Context.ReportDefinition.ReportPart[Context.ReportPartIndex];                     
            var topTree = Context.QueryTree;
            QueryTree childQueryTree = QueryTreeHolder.CurrentQueryTree;

            var grandTotalFields = reportPartDefinition.ReportPartContent.GetDefaultGrandTotalFields();
            var grandTotalOption = reportPartDefinition.ReportPartContent.GetDefaultGrandtotalOption();

            foreach (var pair in grandTotalOption.Options)
            {
                var targetTreeGroupByField = pair.Key;
                var levelOption = grandTotalOption.Options[targetTreeGroupByField];

                childQueryTree = context.PreBuiltQueryTree[ResourceLoader.GetString2(2037)];

                var selectedSubtotalFields = levelOption.JoinFields;
                var selectedSubtotalField = new ReportField();
                var unselectedSubtotalFields = new List<ReportField>();
                // With no join fields, the selected field stays a new empty ReportField and the
                // unselected list stays empty; otherwise the first is selected and the rest come
                // after a constant-count skip.
                if (selectedSubtotalFields.Any())
                {
                    selectedSubtotalField = selectedSubtotalFields.First();
                    unselectedSubtotalFields = selectedSubtotalFields.Skip(EmbeddedResourceHolder.GetConstant(1404)).ToList();
                }

                               
                var grandTotalFieldDict = new Dictionary<string, string>();
                var groupByField = levelOption.GrabbingField;
                
                // Dictionary.Add throws ArgumentException if two fields generate the same
                // grand-total alias.
                foreach(var grandTotalField in grandTotalFields)
                {
                    grandTotalFieldDict.Add(FieldUtil.GenerateGrandTotalAlias(grandTotalField.FieldNameAlias), FieldUtil.GenerateFieldAlias(grandTotalField, childQueryTree.ContextData, EmbeddedResourceHolder.GetConstant(1408) != 0, EmbeddedResourceHolder.GetConstant(1412) != 0));
                }
                var joinOnFields = CreateJoinOnFields(topTree, selectedSubtotalField, unselectedSubtotalFields);
                var grandTotalNode = JoinTrees(topTree, childQueryTree, selectedSubtotalField, unselectedSubtotalFields, grandTotalFieldDict, joinOnFields);
                // The root is replaced each iteration, so later levels pass in topTree with this
                // joined root already in place.
                topTree.Root = grandTotalNode;
            }
        }
    }
}
