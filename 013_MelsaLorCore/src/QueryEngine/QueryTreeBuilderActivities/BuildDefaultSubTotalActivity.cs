/*
 * Joins a pre-built tree of grouped values onto the current query tree once for each default
 * subtotal option, putting subtotal columns beside the rows. Execute reads the subtotal fields,
 * and the subtotal option for the current expand level, from the active report part. For each
 * option it picks the matching pre-built tree, either the plain one or one keyed by a pivot
 * field's alias. It maps each subtotal field to an alias, then calls the base class's
 * CreateJoinOnFields and JoinTrees. Each join result becomes the new root, so later options wrap
 * earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    // This class is the activity that attaches the subtotal, must be call after attach the field values
    public class BuildDefaultSubTotalActivity : DefaultTotalActivity
    {
        // Default constructor
        public BuildDefaultSubTotalActivity()
        {
        }

        #region Override members
        // Order of the activity in activity list
        public override int Order
        {
            get { return 1000; }
        }

        // Build the tree for default subtotal
        public override void Execute(QueryTreeBuilderContext context)
        {
            // Gets the expand level
            base.Execute(context);

            // If it is prerequisite query, nothing to do
            if (context.ReportPartIndex < 0)
                return;

            // Without the pre-built default group value tree there is nothing to join, so the tree
            // is left unchanged.
            if (context.PreBuiltQueryTree == null || !context.PreBuiltQueryTree.ContainsKey(Constants.DefaultGroupValueField))
                return;

            var reportPart = Context.ReportDefinition.ReportPart[Context.ReportPartIndex];
            var isHorizonalDrill = reportPart.ReportPartContent.IsHorizontalDrilldown;
            var tree = Context.QueryTree;
            QueryTree subTotalTree = null;

            // NOTE report field here is only for find sub total field, all aggregate functions and alias are
            // got by visitor
            var defaultSubTotalFields = reportPart.ReportPartContent.GetDefaultSubTotalFields();
            var seperatorFields = reportPart.ReportPartContent.GetSeperatorFields();
            var defaultSubTotalOption = reportPart.ReportPartContent.GetDefaultSubtotalOption(Context.ExpandLevel);
            
            // One join is made per option key; a key is either a pivot field or a field with an
            // empty id when there is no pivot.
            foreach (var field in defaultSubTotalOption.Options.Keys)
            {
                var subTotalOption = defaultSubTotalOption.Options[field];

                // An empty FieldId selects the plain tree. Otherwise the key comes from the
                // template filled with the default group value field and the pivot field's alias,
                // and a key missing from the dictionary makes the indexer throw.
                if (field.FieldId.Equals(Guid.Empty))
                {
                    // Build subtotal without pivot
                    subTotalTree = context.PreBuiltQueryTree[Constants.DefaultGroupValueField];
                }
                else
                {
                    // Build subtotal with pivot
                    subTotalTree = context.PreBuiltQueryTree[string.Format(Constants.PivotValueFieldTemplate,
                        Constants.DefaultGroupValueField, field.FieldNameAlias)];
                }

                var joinFields = subTotalOption.JoinFields;
                var foreignField = new ReportField();
                var principalFields = new List<ReportField>();

                // The first join field is the foreign side and the rest are principal fields; for
                // example, join fields [A, B, C] give foreign A and principals [B, C]. With no
                // join fields, the foreign field stays a new ReportField and the principal list
                // stays empty.
                if (joinFields.Any())
                {
                    foreignField = joinFields.First();
                    principalFields = joinFields.Skip(1).ToList();
                }

                var selectFields = new Dictionary<string, string>();

                // Build sub total tree
                var grabbingField = subTotalOption.GrabbingField;
                // Each key is a subtotal alias built from the field alias plus the grabbing
                // field's alias, or plus an empty string when the grabbing field has an empty id.
                // Each value is the field's alias in the subtotal tree's context. Dictionary.Add
                // throws on a duplicate key, so two fields that produce the same subtotal alias
                // fail.
                foreach (var selectField in defaultSubTotalFields)
                {
                    if (!grabbingField.FieldId.Equals(Guid.Empty))
                    {
                        selectFields.Add(
                            FieldUtil.GenerateSubTotalAlias(selectField.FieldNameAlias, grabbingField.FieldNameAlias)
                            , FieldUtil.GenerateFieldAlias(selectField, subTotalTree.ContextData)
                            );
                    }
                    else
                    {
                        selectFields.Add(
                            FieldUtil.GenerateSubTotalAlias(selectField.FieldNameAlias, string.Empty)
                            , FieldUtil.GenerateFieldAlias(selectField, subTotalTree.ContextData)
                            );
                    }
                }

                // Join conditions are built against the current root, so each pass joins onto the
                // tree that the previous option produced.
                var joinOnFields = CreateJoinOnFields(tree, foreignField, principalFields);
                var subTotalNode = JoinTrees(tree, subTotalTree, foreignField,
                    principalFields, selectFields, joinOnFields);
                tree.Root = subTotalNode;
            }
        }
        #endregion
    }
}
