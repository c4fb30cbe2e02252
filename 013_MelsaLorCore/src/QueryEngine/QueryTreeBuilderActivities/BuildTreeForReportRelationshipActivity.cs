/*
 * Turns a report's relationship list into one join tree and stores it as the query tree's root.
 * Execute first gives self-join relationships a random alias and, when the report allows nulls,
 * makes every relationship a left join. BuildTreeForReportRelationships then fills in foreign
 * aliases and gets a cloned copy of the list from GenerateOrderedRelationshipList, in which a
 * relationship whose join side is not yet registered is flipped by GetReverseRelationship. It then
 * folds each relationship, in order, into a growing list of JoinOperator subtrees. Context, set by
 * base.Execute, supplies the report definition, the query tree and the AllQuerySources lookup used
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Tuples;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Enums;
using EqualOperator = MelsaLor.Framework.Components.QueryExpressionTree.Operand;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    /// <summary>
    /// Query tree builder step that builds the join part of the query from the report's
    /// relationships; its sort key comes from Order.
    /// </summary>
    public class BuildTreeForReportRelationshipActivity : QueryTreeBuilderActivity
    {
        public BuildTreeForReportRelationshipActivity()
        {
        }

        /// <summary>
        /// Position of this activity among the builder steps; the value is looked up in
        /// EmbeddedResourceHolder by key rather than written inline.
        /// </summary>
        public override int Order
        {
            get
            {
                return EmbeddedResourceHolder.GetConstant(2740);
            }
        }

        /// <summary>
        /// Does nothing when the report has no relationships, so the query tree root is left as it
        /// was.
        /// </summary>
        public override void Execute(QueryTreeBuilderContext context)
        {
            // Must run first, because every later step reads Context, not the context parameter.
            base.Execute(context);

            if (Context.ReportDefinition.ReportRelationship.Count > 0)
            {
                // A self-join has the same query source on both sides, so each such relationship
                // gets a fresh 32-character hex alias (a GUID with its dashes removed) to tell the
                // second copy of the table apart.
                Context.ReportDefinition.ReportRelationship.Where(i => i.JoinQuerySourceId.Equals(i.ForeignQuerySourceId)).ToList().ForEach(i => i.Alias = Guid.NewGuid().ToString().Replace("-", ""));

                if (Context.ReportDefinition.AllowNulls)
                {
                    // AllowNulls overrides every join type, including Full, with Left, so rows
                    // with no match survive the join.
                    Context.ReportDefinition.ReportRelationship.ForEach(i => i.JoinType = JoinType.Left);
                }

                // Runs after the alias and join type changes above, so the operators it builds
                // carry the updated relationships.
                BuildTreeForReportRelationships(Context.ReportDefinition, Context.QueryTree);
            }
        }

        #region Private methods

        /// <summary>
        /// Builds one JoinOperator per relationship; each reuses any earlier subtree that already
        /// contains one of its sides. Example: A→B then B→C gives Join(A,B), then Join(Join(A,B),
        /// C), which leaves one operator in the list.
        /// </summary>
        private void BuildTreeForReportRelationships(ReportDefinition reportDefinition, QueryTree queryTree)
        {
            // Sets the HasFullJoin flag on the context as soon as any relationship is a full join,
            // before any reordering.
            if (HasFullRelationship(reportDefinition.ReportRelationship))
            {
                this.Context.HasFullJoin = true;
            }
            // Loop counter; one relationship is consumed from the head of the ordered list per
            // pass.
            int relationshipCount = reportDefinition.ReportRelationship.Count;
            var joinOperators = new List<JoinOperator>();
            // Sorted by RelationshipPosition. Select(x => x) makes a new list that holds the same
            // relationship objects, so the alias fill below also changes the report's own
            // relationships.
            var relationshipList = reportDefinition.ReportRelationship.Select(x => x)
                        .OrderBy(x => x.RelationshipPosition)
                        .ToList();

            // Foreign aliases must be set before ordering, because GenerateOrderedRelationshipList
            // builds its keys from ForeignAlias.
            FillInForeignAliasForRelationshipList(relationshipList);

            // Returns clones, so reversing a relationship there changes the copy used for the
            // tree, not the entry in this list.
            var orderedRelationshipList = GenerateOrderedRelationshipList(relationshipList);
            while (relationshipCount > 0)
            {
                var relationship = orderedRelationshipList[0];
                // A null alias becomes empty so the node matching below compares against a string.
                relationship.Alias = relationship.Alias ?? string.Empty;

                // Looks for an existing subtree containing this relationship's join side (source
                // id plus Alias) and one containing its foreign side (source id plus
                // ForeignAlias).
                var joinOperatorNode = joinOperators.FirstOrDefault(o => MelsaLor.Framework.Filter.Operator.EqualOperator.IsEqualNode(o, relationship.JoinQuerySourceId, relationship.Alias));
                var foreignOperatorNode = joinOperators.FirstOrDefault(o => MelsaLor.Framework.Filter.Operator.EqualOperator.IsEqualNode(o, relationship.ForeignQuerySourceId, relationship.ForeignAlias));

                // Each relationship becomes exactly one operator, whichever branch below supplies
                // its two sides.
                var joinOperator = new JoinOperator { JoinRelationship = relationship };
                // Both sides already built: the new operator merges two subtrees, and both are
                // replaced by it.
                if (joinOperatorNode != null && foreignOperatorNode != null)
                {
                    joinOperator.LeftOperation = joinOperatorNode;
                    joinOperator.RightOperation = foreignOperatorNode;

                    // If both lookups returned the same subtree, the second Remove finds nothing
                    // and returns false.
                    var joinOperatorNodeIsRemoved = joinOperators.Remove(joinOperatorNode);
                    var foreignOperatorNodeIsRemoved = joinOperators.Remove(foreignOperatorNode);
                }
                else if (joinOperatorNode != null && foreignOperatorNode == null)
                {
                    // Only the join side exists: the subtree stays on the left and the foreign
                    // table becomes a new leaf operand on the right.
                    joinOperator.LeftOperation = joinOperatorNode;
                    joinOperator.RightOperation = CreateForeignOperand(reportDefinition, relationship, Context.AllQuerySources);

                    var joinOperatorNodeIsRemoved = joinOperators.Remove(joinOperatorNode);
                }
                else if (joinOperatorNode == null && foreignOperatorNode != null)
                {
                    // Only the foreign side exists: that subtree goes on the left, so IsReversed
                    // records that the left side holds the relationship's foreign table.
                    joinOperator.IsReversed = true;
                    joinOperator.LeftOperation = foreignOperatorNode;
                    joinOperator.RightOperation = CreateJoinOperand(reportDefinition, relationship, Context.AllQuerySources);

                    var foreignOperatorNodeIsRemoved = joinOperators.Remove(foreignOperatorNode);
                }
                else
                {
                    // Neither side is in the list yet: a new pair of leaf operands starts a
                    // separate subtree.
                    joinOperator.LeftOperation = CreateJoinOperand(reportDefinition, relationship, Context.AllQuerySources);
                    joinOperator.RightOperation = CreateForeignOperand(reportDefinition, relationship, Context.AllQuerySources);
                }

                // The combined operator goes back into the list, where later relationships can
                // find and extend it.
                joinOperators.Add(joinOperator);
                relationshipCount -= 1;

                orderedRelationshipList.RemoveAt(0);
            }

            // Only the first remaining operator becomes the root; with an empty list the root is
            // null.
            queryTree.Root = joinOperators.FirstOrDefault();
        }

        /// <summary>
        /// True when at least one relationship is a full outer join; an empty list gives false.
        /// </summary>
        private bool HasFullRelationship(List<Relationship> relationships)
        {
            return relationships.Any(r => r.JoinType == JoinType.Full);
        }

        /// <summary>
        /// Sets ForeignAlias from the foreign query source's Alias, or its Name when the alias is
        /// null or empty; a foreign id missing from AllQuerySources throws KeyNotFoundException.
        /// </summary>
        private void FillInForeignAliasForRelationshipList(List<Relationship> relationships)
        {
            relationships.ForEach(relationship =>
            {
                var relationshipQuerySource = Context.AllQuerySources[relationship.ForeignQuerySourceId];
                relationship.ForeignAlias = relationship.GetForeignAlias(!string.IsNullOrEmpty(relationshipQuerySource.Alias) ? relationshipQuerySource.Alias : relationshipQuerySource.Name);
            });
        }

        /// <summary>
        /// Walks the clones in their existing order and keeps a list of "sourceId.alias" keys for
        /// the sides already seen. A later relationship whose join side is not among them is
        /// reversed in place. Example: after A→B, a relationship C→B is flipped to B→C, taking the
        /// former foreign side as its join side. The order of the list is never changed.
        /// </summary>
        private List<Relationship> GenerateOrderedRelationshipList(List<Relationship> relationshipList)
        {
            // Works on clones so that swapping sides never touches the relationships passed in.
            var clonedRelationshipList = relationshipList
                .Select(r => r.Clone() as Relationship)
                .ToList();

            var listQuerySourceIds = new List<string>();
            
            Relationship reverseRelationshipLocking = null;
            var currentRelationshipIndex = 0;
            while (currentRelationshipIndex < clonedRelationshipList.Count)
            {
                var currentRelationship = clonedRelationshipList[currentRelationshipIndex];

                // The key joins the source id and alias with a dot, so the same table under two
                // aliases gives two keys.
                var leftQuerySourceId = string.Format("{0}.{1}", currentRelationship.JoinQuerySourceId, currentRelationship.Alias);
                var rightQuerySourceId = string.Format("{0}.{1}", currentRelationship.ForeignQuerySourceId, currentRelationship.ForeignAlias);

                // The first relationship is never reversed; it only seeds the key list with both
                // of its sides.
                if (!listQuerySourceIds.Any())
                {
                    listQuerySourceIds.Add(leftQuerySourceId);
                    listQuerySourceIds.Add(rightQuerySourceId);
                }
                else
                {
                    // Only the join side is checked; a relationship is reversed even when its
                    // foreign side has been seen, as long as its join side has not.
                    if (!listQuerySourceIds.Contains(leftQuerySourceId))
                    {
                        // Changes the clone in place, so the list entry itself ends up reversed.
                        reverseRelationshipLocking = GetReverseRelationship(currentRelationship);
                        // Keys are rebuilt because the swap exchanged the source ids and aliases,
                        // and the key list must hold the reversed orientation.
                        leftQuerySourceId = string.Format("{0}.{1}", currentRelationship.JoinQuerySourceId, currentRelationship.Alias);
                        rightQuerySourceId = string.Format("{0}.{1}", currentRelationship.ForeignQuerySourceId, currentRelationship.ForeignAlias);
                    }
                
                    // Keys are added again even when already present, so the list can hold
                    // duplicates; only Contains reads it.
                    listQuerySourceIds.Add(leftQuerySourceId);
                    listQuerySourceIds.Add(rightQuerySourceId);
                }

                currentRelationshipIndex += 1;
            }

            // Same count and order as the input, with some entries reversed.
            return clonedRelationshipList;
        }

        /// <summary>
        /// Swaps every paired join and foreign property of the relationship in place and returns
        /// the same object. A snapshot of the original values is taken first, so each assignment
        /// below reads old values and never a value that has already been swapped.
        /// </summary>
        private Relationship GetReverseRelationship(Relationship currentRelationship)
        {
            // Built with Add semantics, so the RelationshipFieldName keys must be distinct or
            // construction throws.
            var reverseRelationshipLocking = new Dictionary<string, object>
            {
                { RelationshipFieldName.JoinConnectionId, currentRelationship.JoinConnectionId },
                { RelationshipFieldName.ForeignConnectionId, currentRelationship.ForeignConnectionId },
                { RelationshipFieldName.JoinQuerySourceAlias,currentRelationship.JoinQuerySourceAlias },
                { RelationshipFieldName.ForeignQuerySourceAlias, currentRelationship.ForeignQuerySourceAlias },
                { RelationshipFieldName.JoinFieldAlias, currentRelationship.JoinFieldAlias },
                { RelationshipFieldName.ForeignFieldAlias, currentRelationship.ForeignFieldAlias },
                { RelationshipFieldName.SpecifictJoinFieldAlias, currentRelationship.SpecifictJoinFieldAlias },
                { RelationshipFieldName.SpecifictForeignFieldAlias, currentRelationship.SpecifictForeignFieldAlias },
            };

            // The new join alias is computed from the original foreign query source: its Alias, or
            // its Name when the alias is empty.
            var alias = Context.AllQuerySources[currentRelationship.ForeignQuerySourceId];
            var foreignAlias = currentRelationship.GetForeignAlias(!string.IsNullOrEmpty(alias.Alias) ? alias.Alias : alias.Name);

            // The old Alias becomes the new ForeignAlias, and the freshly computed foreign alias
            // becomes the new Alias.
            reverseRelationshipLocking.Add(RelationshipFieldName.Alias, currentRelationship.Alias);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignAlias, foreignAlias);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinQuerySourceUniqueName, currentRelationship.JoinQuerySourceUniqueName);

            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignQuerySourceUniqueName,
                                currentRelationship.ForgeinQuerySourceUniqueName);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinFieldUniqueName, currentRelationship.JoinFieldUniqueName);

            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignFieldUniqueName, currentRelationship.ForgeinFieldUniqueName);


            reverseRelationshipLocking.Add(RelationshipFieldName.JoinQuerySourceName, currentRelationship.JoinQuerySourceName);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignQuerySourceName, currentRelationship.ForeignQuerySourceName);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinQuerySourceId, currentRelationship.JoinQuerySourceId);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignQuerySourceId, currentRelationship.ForeignQuerySourceId);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinFieldId, currentRelationship.JoinFieldId);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignFieldId, currentRelationship.ForeignFieldId);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinFieldType, currentRelationship.JoinFieldType);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignFieldType, currentRelationship.ForeignFieldType);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinFieldName, currentRelationship.JoinFieldName);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignFieldName, currentRelationship.ForeignFieldName);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinDataSourceCategoryId,
                                currentRelationship.JoinDataSourceCategoryId);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignDataSourceCategoryId,
                                currentRelationship.ForeignDataSourceCategoryId);

            reverseRelationshipLocking.Add(RelationshipFieldName.JoinDataSourceCategoryName,
                                currentRelationship.JoinDataSourceCategoryName);
            reverseRelationshipLocking.Add(RelationshipFieldName.ForeignDataSourceCategoryName,
                                currentRelationship.ForeignDataSourceCategoryName);

            // Identifiers round-trip through ToString and Guid.Parse, so a null snapshot value
            // throws instead of being swapped.
            currentRelationship.JoinConnectionId =
                Guid.Parse(reverseRelationshipLocking[RelationshipFieldName.ForeignConnectionId].ToString());

            currentRelationship.ForeignConnectionId =
                Guid.Parse(reverseRelationshipLocking[RelationshipFieldName.JoinConnectionId].ToString());

            currentRelationship.JoinQuerySourceAlias = Convert.ToString(reverseRelationshipLocking
                [RelationshipFieldName.ForeignQuerySourceAlias]);
            currentRelationship.ForeignQuerySourceAlias = Convert.ToString(reverseRelationshipLocking
                [RelationshipFieldName.JoinQuerySourceAlias]);

            currentRelationship.JoinFieldAlias = Convert.ToString(reverseRelationshipLocking
                [RelationshipFieldName.ForeignFieldAlias]);
            currentRelationship.ForeignFieldAlias = Convert.ToString(reverseRelationshipLocking
                [RelationshipFieldName.JoinFieldAlias]);

            currentRelationship.SpecifictJoinFieldAlias = Convert.ToString(reverseRelationshipLocking
                [RelationshipFieldName.SpecifictForeignFieldAlias]);
            currentRelationship.SpecifictForeignFieldAlias = Convert
                .ToString(reverseRelationshipLocking[RelationshipFieldName.SpecifictJoinFieldAlias]);

            currentRelationship.Alias = Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignAlias]);
            currentRelationship.ForeignAlias = Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.Alias]);

            currentRelationship.JoinQuerySourceUniqueName =
                Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignQuerySourceUniqueName]);
            currentRelationship.ForgeinQuerySourceUniqueName =
                Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.JoinQuerySourceUniqueName]);

            currentRelationship.JoinFieldUniqueName =
                Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignFieldUniqueName]);
            currentRelationship.ForgeinFieldUniqueName =
                Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.JoinFieldUniqueName]);

            currentRelationship.JoinQuerySourceName = Convert.ToString(reverseRelationshipLocking
                [RelationshipFieldName.ForeignQuerySourceName]);

            currentRelationship.ForeignQuerySourceName = Convert
                .ToString(reverseRelationshipLocking[RelationshipFieldName.JoinQuerySourceName]);

            // After this pair the join query source id is the old foreign one, which is what the
            // ordering keys and CreateJoinOperand then read.
            currentRelationship.JoinQuerySourceId =
                Guid.Parse(Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignQuerySourceId]));
            currentRelationship.ForeignQuerySourceId =
                Guid.Parse(Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.JoinQuerySourceId]));

            // Field ids are unboxed as nullable Guid; a null value becomes Guid.Empty.
            currentRelationship.JoinFieldId =
                ((Guid?)reverseRelationshipLocking[RelationshipFieldName.ForeignFieldId]).GetValueOrDefault();

            currentRelationship.ForeignFieldId =
                ((Guid?)reverseRelationshipLocking[RelationshipFieldName.JoinFieldId]).GetValueOrDefault();

            currentRelationship.JoinFieldType = Convert
                .ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignFieldType]);
            currentRelationship.ForeignFieldType = Convert
                .ToString(reverseRelationshipLocking[RelationshipFieldName.JoinFieldType]);

            currentRelationship.JoinFieldName =
                Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignFieldName]);
            currentRelationship.ForeignFieldName =
                Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.JoinFieldName]);

            currentRelationship.JoinDataSourceCategoryId =
                Guid.Parse(Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.ForeignDataSourceCategoryId]));
            currentRelationship.ForeignDataSourceCategoryId =
                Guid.Parse(Convert.ToString(reverseRelationshipLocking[RelationshipFieldName.JoinDataSourceCategoryId]));

            currentRelationship.JoinDataSourceCategoryName = Convert
                .ToString(
                    reverseRelationshipLocking[RelationshipFieldName.ForeignDataSourceCategoryName]);
            currentRelationship.ForeignDataSourceCategoryName = Convert
                .ToString(
                    reverseRelationshipLocking[RelationshipFieldName.JoinDataSourceCategoryName]);

            // Built after the swap, so it uses the new foreign side: "foreignId.alias", falling
            // back to the foreign query source name when ForeignAlias is empty.
            currentRelationship.SelectedForeignAlias =
                string.Format("{0}.{1}", currentRelationship.ForeignQuerySourceId,
                    !string.IsNullOrEmpty(currentRelationship.ForeignAlias)
                        ? currentRelationship.ForeignAlias
                        : currentRelationship.ForeignQuerySourceName);


            // Turning the sides round also turns the comparison round; a missing operator is
            // treated as the default binary operator before it is reversed.
            currentRelationship.ComparisonOperator =
                ComparisonOperatorManager.GetReverse(currentRelationship.ComparisonOperator ?? ComparisonOperatorConstant.GetDefaultBinaryOperator())
                ;

            return currentRelationship;
        }

        /// <summary>
        /// Short text form of a relationship, e.g. "Orders-o.CustomerId-Customers-c.Id" for join
        /// source Orders with alias o, field CustomerId, foreign source Customers with alias c and
        /// field Id.
        /// </summary>
        public string Print(Relationship relationship)
        {
            var message = string.Format("{0}-{1}." +
                                        "{2}-{3}-{4}." +
                                        "{5}", relationship.JoinQuerySourceName,
                relationship.Alias, relationship.JoinFieldName
                , relationship.ForeignQuerySourceName, relationship.ForeignAlias,
                relationship.ForeignFieldName);

            return message;
        }

        /// <summary>
        /// Depth-first search of a join tree for a leaf with the given query source id and alias.
        /// Both direct children are checked first, then the left subtree, then the right; it stops
        /// at the first match.
        /// </summary>
        private bool IsContainForeignQSNode(JoinOperator root, Guid foreignQuerySourceId, string asName)
        {
            if (root.LeftOperation != null)
            {
                // Compares exact runtime types, so only leaves whose type is exactly Operand
                // (aliased here as EqualOperator) match, not subclasses.
                if (root.LeftOperation.GetType() == typeof(EqualOperator))
                {
                    if (((EqualOperator)root.LeftOperation).QuerySourceId == foreignQuerySourceId)
                    {
                        if (((EqualOperator)root.LeftOperation).Alias == asName)
                        {
                            return true;
                        }
                    }
                }
            }

            if (root.RightOperation != null)
            {
                if (root.RightOperation.GetType() == typeof(EqualOperator))
                {
                    if (((EqualOperator)root.RightOperation).QuerySourceId == foreignQuerySourceId)
                    {
                        if (((EqualOperator)root.RightOperation).Alias == asName)
                        {
                            return true;
                        }
                    }
                }
            }

            // The recursion only descends into children whose exact type is JoinOperator.
            var result = false;

            if (root.LeftOperation != null)
            {
                if (root.LeftOperation.GetType() == typeof(JoinOperator))
                {
                    result = IsContainForeignQSNode((JoinOperator)root.LeftOperation, foreignQuerySourceId, asName);
                }
            }

            if (result)
            {
                return true;
            }

            if (root.RightOperation != null)
            {
                if (root.RightOperation.GetType() == typeof(JoinOperator))
                {
                    result = IsContainForeignQSNode((JoinOperator)root.RightOperation, foreignQuerySourceId, asName);
                }
            }

            return result;
        }

        /// <summary>
        /// Leaf for the relationship's foreign side, keyed by ForeignAlias; it throws if the
        /// foreign id is not in AllQuerySources.
        /// </summary>
        private Operand CreateForeignOperand(ReportDefinition reportDefinition, Relationship relationship, Dictionary<Guid, QuerySource> allQuerySources)
        {
            var foreignQuerySource = allQuerySources[relationship.ForeignQuerySourceId];
            var rightOperand = this.CreateOperand(relationship.ForeignQuerySourceId, foreignQuerySource, relationship.ForeignAlias, relationship.Id);
            return rightOperand;
        }

        /// <summary>
        /// Leaf for the relationship's join side, keyed by Alias; after a reversal this is the
        /// former foreign table.
        /// </summary>
        private Operand CreateJoinOperand(ReportDefinition reportDefinition, Relationship relationship, Dictionary<Guid, QuerySource> allQuerySources)
        {
            var joinQuerySource = allQuerySources[relationship.JoinQuerySourceId];
            var leftOperand = this.CreateOperand(relationship.JoinQuerySourceId, joinQuerySource, relationship.Alias, relationship.Id);
            return leftOperand;
        }

        /// <summary>
        /// Single-relationship form of FillInForeignAliasForRelationshipList, using the same
        /// Alias-or-Name rule.
        /// </summary>
        private void FillInForeignAliasForRelationship(Relationship relationship)
        {
            var relationshipQuerySource = Context.AllQuerySources[relationship.ForeignQuerySourceId];
            relationship.ForeignAlias = relationship.GetForeignAlias(!string.IsNullOrEmpty(relationshipQuerySource.Alias) ? relationshipQuerySource.Alias : relationshipQuerySource.Name);
        }
        #endregion
    }
}
