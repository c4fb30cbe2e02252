/*
 * Joins two query trees for totals and projects the result. CreateJoinOnFields builds alias pairs
 * for the main join field and each key join. JoinTrees sets the main tree's root as the left input
 * and a prerequisite node as the right input of a JoinOperator. It then wraps that join in a
 * non-top ProjectionOperator over the main tree's selected fields. The join type depends on
 * whether the joinOnFields list is empty.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public abstract class DefaultTotalActivity : QueryTreeBuilderActivity
    {
        #region Protected methods
        /// <summary>
        /// Takes the prerequisite tree's root as the right side and defers to the node-based
        /// overload.
        /// </summary>
        protected ProjectionOperator JoinTrees(QueryTree mainQueryTree, QueryTree prerequisiteQueryTree, ReportField mainJoin, List<ReportField> keyJoins, Dictionary<string, string> grabbingFields, List<KeyValuePair<string, string>> joinOnFields)
        {
            return JoinTrees(mainQueryTree, prerequisiteQueryTree.Root, mainJoin, keyJoins, grabbingFields, joinOnFields);
        }

        protected ProjectionOperator JoinTrees(QueryTree mainQueryTree, QueryTreeNode prerequisiteQueryTreeNode, ReportField mainJoin, List<ReportField> keyJoins, Dictionary<string, string> grabbingFields, List<KeyValuePair<string, string>> joinOnFields)
        {
            // The relationship names the same field id and source alias on both sides, compared
            // with Equal. Each key join is mapped the same way. JoinType is "1" when joinOnFields
            // has any pair and "0" when it is empty.
            var joinOperator = new JoinOperator
            {
                LeftOperation = mainQueryTree.Root,
                RightOperation = prerequisiteQueryTreeNode,
                SelectLeftChildOnly = false,
                GrabbingFields = grabbingFields,
                JoinOnFields = joinOnFields,
                IgnoreFieldValueFormat = false,
                AllowJoinOnNull = false,
                JoinRelationship = new Relationship
                {
                    JoinType = joinOnFields.Any() ? "1" : "0",
                    JoinFieldId = mainJoin.FieldId,
                    Alias = mainJoin.SourceAlias,
                    ForeignFieldId = mainJoin.FieldId,
                    ForeignAlias = mainJoin.SourceAlias,
                    ComparisonOperator = ComparisonOperatorConstant.Equal,
                    RelationshipKeyJoins = keyJoins.Select(i => new RelationshipKeyJoin
                    {
                        Operator = ComparisonOperatorConstant.Equal,
                        JoinFieldId = i.FieldId,
                        JoinSourceAlias = i.SourceAlias,
                        ForeignFieldId = i.FieldId,
                        ForeignSourceAlias = i.SourceAlias,
                        ComparisonOperator = ComparisonOperatorConstant.Equal
                    }).ToList()
                }
            };

            // Outputs only the main tree's AllSelectedFields from the join, with no calculated
            // fields and no automatic inclusion of child fields.
            var projectionOperator = new ProjectionOperator
            {
                IsTopProjection = false,
                IncludeAllFieldFromChild = false,
                PerformCalculatedField = false,
                Fields = mainQueryTree.ContextData.AllSelectedFields,
                ChildOperand = joinOperator
            };

            return projectionOperator;
        }

        /// <summary>
        /// Each pair holds two aliases of one field from FieldUtil.GenerateFieldAlias, the first
        /// with the last flag true and the second with it false.
        /// </summary>
        protected List<KeyValuePair<string, string>> CreateJoinOnFields(QueryTree queryTree, ReportField mainJoin, List<ReportField> keyJoins)
        {
            var joinOnFields = new List<KeyValuePair<string, string>>();
            // An empty main join field id gives an empty list even when keyJoins has entries.
            if (mainJoin.FieldId.Equals(Guid.Empty))
                return joinOnFields;

            joinOnFields.Add(new KeyValuePair<string, string>(
                FieldUtil.GenerateFieldAlias(mainJoin, queryTree.ContextData, false, true),
                FieldUtil.GenerateFieldAlias(mainJoin, queryTree.ContextData, false, false)
            ));

            // Key-join pairs follow the main pair in list order. For example, a main join with two
            // key joins yields three pairs.
            keyJoins.ForEach(i =>
                joinOnFields.Add(new KeyValuePair<string, string>(
                        FieldUtil.GenerateFieldAlias(i, queryTree.ContextData, false, true),
                        FieldUtil.GenerateFieldAlias(i, queryTree.ContextData, false, false)
                    )
                )
            );

            return joinOnFields;
        }
        #endregion
    }
}
