/*
 * Drains the side-total levels queued on the builder context and, for each one, left-joins that
 * level's own total query tree onto the main query tree on the report part's grouping fields. The
 * join is then wrapped in a projection that becomes the new root of the main tree. For each level,
 * a dictionary is built of the columns to pull from the total tree. Subtotal mapping entries are
 * retagged with the level's side-total key and appended to the main tree's context. The base
 * default-total step runs before any of this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildDefaultSideTotalActivity : DefaultTotalActivity
    {
        /// <summary>
        /// The position of this activity among the builder activities comes from the BuilderOrder
        /// value.
        /// </summary>
        public override int Order { get { return (int)BuilderOrder.BuildDefaultSideTotal; } }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);
            // When the queue is empty, the loop body never runs, whatever the part index is.
            if (context.ReportPartIndex >= Constant.INT_One || context.SideTotalLevels.Any())
                while (context.SideTotalLevels.Count > Constant.INT_Zero)
                {
                    // Dequeue removes each level, so every level is joined once, in queue order.
                    // Later levels wrap the root built by earlier ones.
                    var sideTotalLevel = context.SideTotalLevels.Dequeue();
                    var totalQueryTree = sideTotalLevel.QueryTree;
                    //Grabbing all field from sideTotal
                    var grabbingFieldsMapping = new Dictionary<string, string>();

                    ((List<dynamic>)totalQueryTree.ContextData.SideTotalMapping).Where(x => Convert.ToString(((IDictionary<string, object>)x)[BuilderConstant.SIDE_TOTAL_FIELD_KEY]).Equals(sideTotalLevel.Field.FieldNameAlias, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(
                        x =>
                        {
                            // These entries come from the total tree's side-total mapping, kept
                            // only where the side-total field key matches this level's field
                            // alias, ignoring case.
                            var oldFieldAlias = Convert.ToString(((IDictionary<string, object>)x)[BuilderConstant.OLD_FIELD_KEY]);
                            var newFieldAlias = Convert.ToString(((IDictionary<string, object>)x)[BuilderConstant.NEW_FIELD_KEY]);

                            // This match on the alias is exact and case-sensitive, and it yields
                            // null when no side-total field has that alias.
                            var commonField = this.Context.QueryTree.ContextData.SideTotalFields.FirstOrDefault((field) => field.FieldNameAlias == oldFieldAlias);
                            var fieldAlias = FieldUtil.GenerateFieldAlias(commonField, totalQueryTree.ContextData); //We have to generate the exact same alias that we use for the query tree
                            // The key is the alias used in the main tree and the value is the
                            // alias generated for the total tree. A repeated new alias makes Add
                            // throw.
                            grabbingFieldsMapping.Add(newFieldAlias, fieldAlias);
                        });

                    totalQueryTree.ContextData.SubTotalMapping.ForEach(
                        x =>
                        {
                            // Pivot-row fields and group levels get an empty side-total key. All
                            // other entries are tagged with this level's field alias.
                            if (IsFieldInPivotRow(x) || sideTotalLevel.IsGroup)
                            {
                                ((IDictionary<string, object>)x)[BuilderConstant.SIDE_TOTAL_FIELD_KEY] = string.Empty;
                            }
                            else
                            {
                                ((IDictionary<string, object>)x)[BuilderConstant.SIDE_TOTAL_FIELD_KEY] = sideTotalLevel.Field.FieldNameAlias;
                            }

                            var newFieldAlias = Convert.ToString(((IDictionary<string, object>)x)[BuilderConstant.NEW_FIELD_KEY]);
                            // Pivot-row fields are left for the total tree to supply, so they are
                            // not grabbed through the join.
                            if (!IsFieldInPivotRow(x))
                            {
                                // Non-pivot subtotal columns keep the same alias on both sides. If
                                // the side-total mapping already added this alias, Add throws.
                                grabbingFieldsMapping.Add(newFieldAlias, newFieldAlias);
                            }

                            // The updated entry is appended to the main tree's subtotal mapping,
                            // so that mapping grows with every level processed.
                            Context.QueryTree.ContextData.SubTotalMapping.Add(x);
                        });

                    // The report part is chosen by the context's part index from the total tree's
                    // original report definition.
                    var topReportDef = totalQueryTree.ContextData.OriginalReportDefinition.ReportPart[this.Context.ReportPartIndex];
                    var groupingFields = topReportDef.ReportPartContent.GetGroupingFields();
                    // First throws when the report part has no grouping fields.
                    var firstGroupField = groupingFields.First();
                    var otherGroupFields = groupingFields.Skip(Constant.INT_One).ToList();
                    // The first grouping field forms the main join condition, and each remaining
                    // field adds an "and" equality key join.
                    var joinOnFields = this.CreateJoinOnFields(totalQueryTree, firstGroupField, otherGroupFields);
                    // A left join keeps every main-tree row, even without a matching total row.
                    // Both sides of each condition use the same field id and source alias.
                    var joinOperator = new JoinOperator()
                                            {
                                                LeftOperation = this.Context.QueryTree.Root,
                                                RightOperation = totalQueryTree.Root,
                                                SelectLeftChildOnly = false,
                                                GrabbingFields = grabbingFieldsMapping,
                                                JoinOnFields = joinOnFields,
                                                IgnoreFieldValueFormat = false,
                                                AllowJoinOnNull = false,
                                                JoinRelationship = new Relationship()
                                                {
                                                    JoinType = "left",
                                                    JoinFieldId = firstGroupField.FieldId,
                                                    Alias = firstGroupField.SourceAlias,
                                                    ForeignFieldId = firstGroupField.FieldId,
                                                    ForeignAlias = firstGroupField.SourceAlias,
                                                    ComparisonOperator = "=",
                                                    RelationshipKeyJoins = otherGroupFields.Select(i => new RelationshipKeyJoin()
                                                        {
                                                            Operator = "and",
                                                            JoinFieldId = i.FieldId,
                                                            JoinSourceAlias = i.SourceAlias,
                                                            ForeignFieldId = i.FieldId,
                                                            ForeignSourceAlias = i.SourceAlias,
                                                            ComparisonOperator = "="
                                                        }).ToList()
                                                },
                                            };
                    // The projection outputs the main tree's selected fields over the join. It is
                    // marked as the top projection only for group levels.
                    var projection = new ProjectionOperator()
                                            {
                                                IsTopProjection = sideTotalLevel.IsGroup,
                                                IncludeAllFieldFromChild = false,
                                                PerformCalculatedField = false,
                                                Fields = this.Context.QueryTree.ContextData.AllSelectedFields,
                                                ChildOperand = joinOperator
                                            };
                    // Replacing the root means the next dequeued level joins onto this projection.
                    this.Context.QueryTree.Root = projection;
                }
        }

        /// <summary>
        /// If field is in Pivot Row, will be left to the total query tree to get its value. Else we'll join it from parent
        /// </summary>
        private bool IsFieldInPivotRow(dynamic x)
        {
            // An entry without a FieldIgnored key counts as not in the pivot row, so the method
            // returns false.
            if (((IDictionary<string, object>)x).ContainsKey("FieldIgnored"))
            {
                return x.FieldIgnored;
            }
            return false;
        }
    }
}
