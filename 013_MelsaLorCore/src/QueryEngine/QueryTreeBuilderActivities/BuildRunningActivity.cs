/*
 * Adds a running operator for running sum, count and average to a query tree and breaks each
 * running expression into virtual helper fields. Execute picks the grouping node, or else the
 * projection node, and checks how running functions are nested. CreateRunningOperatorNode then
 * makes a RunningOperator the new root and calls BuildRunningFields for each running field.
 * BuildRunningFields creates the helper fields: base values are computed below the new node and
 * the running functions inside it. Each helper is registered as a virtual QuerySourceField in
 * Context.AllQuerySourceFields. It is also queued in the running node's RelatedReportFields, and
 * later tree rewriting consumes those queues in the same order. InitData must run before
 * BuildRunningFields, because the expression-text dictionaries it sets up are read there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Tuples;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Components.QueryExpressionTree;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using BinaryOperator = MelsaLor.Framework.Components.ExpressionEvaluations.Operators.BinaryToken;
using RegularToken = MelsaLor.Framework.Components.ExpressionEvaluations.Functions.FunctionToken;
using TableField = MelsaLor.Framework.Components.ExpressionEvaluations.Functions.RunningFunctionToken;
using DbField = MelsaLor.Framework.Components.ExpressionEvaluations.FieldToken;
using Running_Sum = MelsaLor.Framework.Components.ExpressionEvaluations.Functions.RunningSumToken;
using Running_Count = MelsaLor.Framework.Components.ExpressionEvaluations.Functions.RunningCountToken;
using Running_Avg = MelsaLor.Framework.Components.ExpressionEvaluations.Functions.RunningAvgToken;
using UserDefinedFunction = MelsaLor.Framework.Components.ExpressionEvaluations.Functions.UserDefinedToken;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    /// <summary>
    /// Build the running definition 
    /// </summary>
    public class BuildRunningActivity : QueryTreeBuilderActivity
    {
        #region Running fields

        /// <summary>
        /// Maps a running token type to the method that writes the RUNNING_ form of an expression.
        /// InitData replaces it on every Execute, and it is first read in BuildRunningFields.
        /// </summary>
        private Lazy<Dictionary<Type, Func<string, string>>> _functionTypesDictionaryForRunningOperator;
        /// <summary>
        /// Maps the same three running token types to the plain aggregate form: SUM, COUNT or AVG.
        /// </summary>
        private Lazy<Dictionary<Type, Func<string, string>>> _functionTypesDictionaryForRegularOperator;
        /// <summary>
        /// The keys are predicates on the token text, so a lookup has to scan entries with First
        /// instead of using the key. Each predicate picks the RUNNING_ builder for a matching
        /// prefix.
        /// </summary>
        private Lazy<Dictionary<Func<string, bool>, Func<string, string>>> _functionTypesDictionaryForRunningOperatorByStartString;
        /// <summary>
        /// Same predicates as the previous dictionary, but each one picks the plain aggregate
        /// builder. It is used when the part is grouped, so the base value is aggregated before the
        /// running function is applied.
        /// </summary>
        private Lazy<Dictionary<Func<string, bool>, Func<string, string>>> _functionTypesDictionaryForRegularOperatorByStartString;

        #endregion

        #region Constructors

        public BuildRunningActivity()
            : base()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Execute
        /// </summary>
        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            // Prerequisite query trees get no running operator; the method leaves them untouched.
            if (context.IsPrerequisiteQueryTree)
            {
                return;
            }

            // Init data
            InitData();

            var groupingNode = QueryTreeUtil.FindNodeType<GroupingOperator>(context.QueryTree.Root, null);
            var projectionNode = QueryTreeUtil.FindNodeType<ProjectionOperator>(context.QueryTree.Root, null);
            // A part counts as sub-nested whenever a grouping node exists anywhere under the root.
            // That flag decides between plain and aggregated base values in BuildRunningFields.
            var isSubNestedPart = IsSubNestedPart(groupingNode);

            // Grouping takes precedence. The return inside stops the projection node from being
            // wrapped as well, which would put a second RunningOperator above the root.
            if (groupingNode != null)
            {
                if (context.RunningFields.Any())
                {
                    // The getter returns the grouping node's Fields, so helper fields added later
                    // land in the grouping node's column list.
                    BuildRunningForUnaryOperator(context, groupingNode, isSubNestedPart, () => groupingNode.Fields);
                    return;
                }
            }

            // Reached when no grouping node exists. It is also reached when a grouping node exists
            // but there are no running fields, in which case the inner check does nothing either.
            if (projectionNode != null)
            {
                if (context.RunningFields.Any())
                {
                    BuildRunningForUnaryOperator(context, projectionNode, isSubNestedPart, () => projectionNode.Fields);
                }
            }
        }

        /// <summary>
        /// Build running for unary operator
        /// </summary>
        private void BuildRunningForUnaryOperator<T>(QueryTreeBuilderContext context, T operand, bool isSubNestedPart,
            Func<List<ReportField>> getCalculatedColumns) where T : UnaryOperator
        {
            // Setting the running fields
            var calculatedColumns = getCalculatedColumns();

            // Runs before the tree is changed, so a refused nested running function throws while
            // the query tree is still as it was.
            ValidatePreferenceOfRunningExpression(context.RunningFields, isSubNestedPart);

            // Now wrapping all running fields to the wall of it.
            CreateRunningOperatorNode(
                context,
                context.ReportDefinition,
                getCalculatedColumns(),
                context.RunningFields,
                isSubNestedPart);

            // Create new projection marked as real column
            var virtualCalculatedField = CreateVirtualFieldForCalculatedFields(operand, () => calculatedColumns);

            // This call casts the root to RunningOperator, so it depends on
            // CreateRunningOperatorNode having replaced the root just above. Execute only gets
            // here with a non-empty RunningFields, so that replacement has happened.
            ValidatePreferenceTokenForRunningFields(context, operand);

            // Drill-down filtering uses the RunningOperator option, and it runs after the root has
            // been replaced.
            BuildDrillDownForRunningOperator(context);

            // The extra projection exists only when user-defined function fields were found. It is
            // placed directly under the operand, between the operand and its former child.
            if (virtualCalculatedField != null)
                operand.ChildOperand = virtualCalculatedField;
        }

        /// <summary>
        /// Is sub nested part
        /// </summary>
        private bool IsSubNestedPart(GroupingOperator groupingNode)
        {
            // True exactly when a grouping node was found, wherever it sits in the tree.
            return groupingNode != null ? true : false;
        }

        /// <summary>
        /// Create virtual field for calculated fields
        /// </summary>
        private ProjectionOperator CreateVirtualFieldForCalculatedFields(ProjectionOperator operand)
        {
            // Returns null unless at least one field is marked IsUserDefineFunction.
            var calculatedFields = operand.Fields;
            var virtualFields = calculatedFields.Where(f => f.IsUserDefineFunction);

            if (virtualFields != null && virtualFields.Any())
            {
                var virtualCalculatedField = new ProjectionOperator();
                // The new projection keeps only the non-UDF fields whose CalculatedTree compares
                // equal to TokenHolder.CurrentToken. CreateNewReportField gives that token to
                // every helper it creates, so these are the helper fields made by this activity.
                virtualCalculatedField.Fields = operand.Fields.Where(f => !f.IsUserDefineFunction && f.CalculatedTree == TokenHolder.CurrentToken).ToList();
                virtualCalculatedField.IsTopProjection = false;
                virtualCalculatedField.PerformCalculatedField = false;
                virtualCalculatedField.ChildOperand = operand.ChildOperand;

                return virtualCalculatedField;
            }

            return null;
        }

        /// <summary>
        /// Create virtual field for calculated fields
        /// </summary>
        private ProjectionOperator CreateVirtualFieldForCalculatedFields(GroupingOperator operand)
        {
            // Same logic as the ProjectionOperator overload, but for a grouping operand.
            var calculatedFields = operand.Fields;
            var virtualFields = calculatedFields.Where(f => f.IsUserDefineFunction);

            if (virtualFields != null && virtualFields.Any())
            {
                var virtualCalculatedField = new ProjectionOperator();
                // Keeps the non-UDF helper fields carrying TokenHolder.CurrentToken; the new
                // projection then takes over the operand's child.
                virtualCalculatedField.Fields = operand.Fields.Where(f => !f.IsUserDefineFunction && f.CalculatedTree == TokenHolder.CurrentToken).ToList();
                virtualCalculatedField.IsTopProjection = false;
                virtualCalculatedField.PerformCalculatedField = false;
                virtualCalculatedField.ChildOperand = operand.ChildOperand;

                return virtualCalculatedField;
            }

            return null;
        }

        /// <summary>
        /// Create virtual field for calculated fields
        /// </summary>
        private ProjectionOperator CreateVirtualFieldForCalculatedFields<T>(T operand, Func<List<ReportField>> getRunningFields) where T : UnaryOperator
        {
            // The delegate is called twice here: once to test for user-defined function fields and
            // once more to pick the fields copied into the new projection.
            var calculatedFields = getRunningFields();
            var virtualFields = calculatedFields.Where(f => f.IsUserDefineFunction);

            if (virtualFields != null && virtualFields.Any())
            {
                var virtualCalculatedField = new ProjectionOperator();
                // Only helper fields that are not user-defined functions are copied. The operand
                // later points at this projection, so those helpers are computed between the
                // operand and its original child.
                virtualCalculatedField.Fields = getRunningFields().Where(f => !f.IsUserDefineFunction && f.CalculatedTree == TokenHolder.CurrentToken).ToList();
                virtualCalculatedField.IsTopProjection = false;
                virtualCalculatedField.PerformCalculatedField = false;
                virtualCalculatedField.ChildOperand = operand.ChildOperand;

                return virtualCalculatedField;
            }

            return null;
        }

        /// <summary>
        /// Build drill down for running operator
        /// </summary>
        private void BuildDrillDownForRunningOperator(QueryTreeBuilderContext context)
        {
            // A ReportPartIndex of -1 means there is no report part, and no drill-down filter is
            // applied.
            var definition = context.ReportDefinition;
            int reportPartIndex = context.ReportPartIndex;
            if (reportPartIndex != -1)
            {
                // Apply drill down filter
                var reportPart = definition.ReportPart[reportPartIndex];

                // The report part is read by index from the definition, so the index has to be in
                // range for ReportPart.
                ApplyDrillDownFilter(context, definition, reportPart, reportPartIndex, ApplyDrilldownOption.RunningOperator);
            }
        }

        /// <summary>
        /// Another projection node passes the running operand's virtual fields on too: each one it
        /// doesn't list yet (by alias) is added to its fields.
        /// </summary>
        private void AdjustReportFieldForProjectionNode(ProjectionOperator projection, List<ReportField> relatedRunningFields)
        {
            // A projection with null Fields is skipped rather than given a new list.
            if (projection.Fields == null) return;
            // ToList materialises the missing fields before AddRange, because the filter reads
            // projection.Fields while that same list is being extended. For example, with aliases
            // A and B already present and virtual fields B and C, only C is added.
            projection.Fields.AddRange(relatedRunningFields.Where(f => !projection.Fields.Any(p => p.FieldNameAlias == f.FieldNameAlias)).ToList());
        }

        /// <summary>
        /// Validate preference token
        /// </summary>
        private void ValidatePreferenceTokenForRunningFields(QueryTreeBuilderContext context, QueryTreeNode operand)
        {
            // This default is passed on to the running operator only when the operand is neither a
            // projection nor a grouping node.
            List<ReportField> relatedRunningFields = ReportFieldListHolder.ReportFields;
            if (operand is ProjectionOperator)
            {
                // Take virtual fields of this node into account
                relatedRunningFields = ((ProjectionOperator)operand).Fields.Where(f => f.IsVirtual).ToList();

                // Collects every ProjectionOperator in the tree so that each one can also carry
                // the operand's virtual fields.
                List<ProjectionOperator> allProjectionNodes = new List<ProjectionOperator>();

                QueryTreeUtil.FindAllNodeType(context.QueryTree.Root, allProjectionNodes);

                foreach (var projection in allProjectionNodes)
                {
                    // The operand itself is skipped by comparing hash codes, because it already
                    // holds these fields.
                    if (projection.GetHashCode() != operand.GetHashCode())
                    {
                        AdjustReportFieldForProjectionNode(projection, relatedRunningFields);
                    }
                }
            }
            else if (operand is GroupingOperator)
            {
                // The virtual fields are captured before the RemoveAll below, so the removed ones
                // still reach the drill-down projection and the running operator.
                relatedRunningFields = ((GroupingOperator)operand).Fields.Where(f => f.IsVirtual).ToList();
                // Drops from the grouping node each virtual field whose tree is null or has no
                // aggregate function. Only virtual fields that aggregate stay in the grouping
                // columns.
                var runningFieldsWithAggregation = ((GroupingOperator)operand).Fields.RemoveAll(f => (f.CalculatedTree == null || !ExpressionUtil.HasAggregatedFunctionInCalculatedField(f.CalculatedTree)) && f.IsVirtual);

                // When a drill-down projection exists, it receives every virtual field of the
                // grouping node, including those just removed from it.
                if (context.ProjectionNodeOfDrillDown != null)
                {
                    context.ProjectionNodeOfDrillDown.Fields.AddRange(relatedRunningFields);
                }
            }

            // The virtual fields are handed over to the running operator
            var runningOperator = (RunningOperator)context.QueryTree.Root;
            // The cast succeeds only because CreateRunningOperatorNode made a RunningOperator the
            // root earlier in the same pass.
            runningOperator.VirtualFields = relatedRunningFields;
        }

        #endregion

        /// <summary>
        /// Init data
        /// </summary>
        private void InitData()
        {
            // The Lazy wrappers are recreated on each Execute; each dictionary is built on the
            // first .Value read, which happens in BuildRunningFields.
            _functionTypesDictionaryForRunningOperator = new Lazy<Dictionary<Type, Func<string, string>>>(SetupFunctionTypesDictionaryForRunningOperator);
            _functionTypesDictionaryForRegularOperator = new Lazy<Dictionary<Type, Func<string, string>>>(SetupFunctionTypesDictionaryForRegularOperator);

            // Unlike the two dictionaries above, these two are keyed by predicates on the token
            // text rather than by token type.
            _functionTypesDictionaryForRunningOperatorByStartString = new Lazy<Dictionary<Func<string, bool>, Func<string, string>>>(SetupFunctionTypesDictionaryForRunningOperatorByStartString);
            _functionTypesDictionaryForRegularOperatorByStartString = new Lazy<Dictionary<Func<string, bool>, Func<string, string>>>(SetupFunctionTypesDictionaryForRegularOperatorByStartString);
        }

        /// <summary>
        /// Create running operator node if need
        /// </summary>
        private void CreateRunningOperatorNode(QueryTreeBuilderContext context,
                                               ReportDefinition definition,
                                               List<ReportField> calculatedFields,
                                               List<ReportField> runningFields,
                                               bool isSubNestedPart)
        {
            // A null or empty list adds no node, and the root is left unchanged.
            if (runningFields == null || !runningFields.Any())
            {
                return;
            }

            // Wrapping all running fields to the wall of it.
            var runningOperatorNode = new RunningOperator();

            // Separator fields and pivot columns come from the report part content, and only when
            // a part index is set.
            if (Context.ReportPartIndex >= 0)
            {
                var reportPartContent = definition.ReportPart[Context.ReportPartIndex].ReportPartContent;
                // GetPivotedFields just returns the part content's columns.
                runningOperatorNode.SeperateFields = reportPartContent.GetSeperatorFields();
                runningOperatorNode.PivotColumns = GetPivotedFields(reportPartContent);
            }

            // Create new fields for running operator node
            var newRunningFields = new List<ReportField>();

            // Collect the fields referenced by the running fields
            RebuildRunningFieldsForRunningOperatorNode(calculatedFields, runningFields, definition, isSubNestedPart);

            // ToList copies the list, so the AddRange further down extends only the node's list
            // and leaves context.RunningFields unchanged.
            runningOperatorNode.RunningFields = runningFields.ToList();
            // The new node takes the old root as its child and then becomes the root, so every
            // running calculation sits above the rest of the query.
            runningOperatorNode.ChildOperand = context.QueryTree.Root;
            context.QueryTree.Root = runningOperatorNode;

            // Rebuild running field structure before add them to RunningOperator node
            foreach (var reportField in runningFields)
            {
                // Helper fields are collected in newRunningFields, which becomes
                // BuildRunningFields' runningFields parameter. The same call also fills
                // runningOperatorNode.RelatedReportFields.
                BuildRunningFields(reportField, runningOperatorNode, calculatedFields, newRunningFields, isSubNestedPart);
            }

            // Add new running fields in order to support the calculated field before running function op
            calculatedFields.AddRange(newRunningFields);

            // Check whether need to add new running fields to the running collections 
            runningOperatorNode.RunningFields.AddRange(newRunningFields.Where(p => p.IsRunningField));

            // Refresh calculated trees in case there are any sub reference calculated fields
            this.BuildReportLevelCalculatedFieldTrees(Context.AllQuerySourceFields, newRunningFields.Where(p => p.IsSyncTreeToken).ToList(), false, true, ReportFieldListHolder.ReportFields);

            // Reorders the node's running fields after all helpers exist, because it reads the
            // RelatedReportFields queues that BuildRunningFields filled.
            SyncRealNameForRunningTokens(runningOperatorNode);

            // Sync the real column name
            SyncRealNameForRunningFieldReference(calculatedFields, runningOperatorNode);
        }

        /// <summary>
        /// Rebuild running fields for running operator node
        /// </summary>
        private void RebuildRunningFieldsForRunningOperatorNode(List<ReportField> calculatedFields,
                                                                List<ReportField> runningFields,
                                                                ReportDefinition definition,
                                                                bool isSubNestedPart)
        {
            // Fields referenced by each running expression are added to calculatedFields, so the
            // node below computes them as columns.
            foreach (var reportField in runningFields)
            {
                // Check whether the selected field contains any field reference
                var relatedFields = GetRelatedFieldFromExpression(definition,
                                                                  calculatedFields,
                                                                  reportField,
                                                                  reportField.Expression,
                                                                  false,
                                                                  false);

                // Fields already in calculatedFields are skipped, so a field referenced by several
                // running expressions is added only once.
                var filteredRelatedFields = relatedFields.Where(p => !calculatedFields.Contains(p)).ToList();
                this.BuildReportLevelCalculatedFieldTrees(this.Context.AllQuerySourceFields, filteredRelatedFields, true, true, ReportFieldListHolder.ReportFields);

                foreach (var relatedField in filteredRelatedFields)
                {
                    // Virtual unless an existing column has the same FieldId. For example, with no
                    // column sharing the id, IsVirtual is true. With a shared id but no column
                    // having an alias, it is false. With a shared id and some alias present, it is
                    // true only if a virtual column has that id.
                    relatedField.IsVirtual = !calculatedFields.Any(p => p.FieldId == relatedField.FieldId)
                                                    ? true
                                                    : !calculatedFields.Any(p => StringExtension.IsNotNullOrEmpty(p.FieldNameAlias))
                                                          ? false
                                                          : calculatedFields.Any(p => p.IsVirtual && p.FieldId == relatedField.FieldId);
                }
                // These fields are added after the loop above, so the next running field's
                // Contains check sees them.
                calculatedFields.AddRange(filteredRelatedFields);
            }
        }

        /// <summary>
        /// Build new field reference tree if it have child reference
        /// </summary>
        private void SyncRealNameForRunningTokens(RunningOperator runningOperatorNode)
        {
            // Works on an array copy, swapping positions so that a running field comes after the
            // running fields it depends on.
            var runningFields = runningOperatorNode.RunningFields.ToArray();

            for (int i = 0; i < runningFields.Length; i++)
            {
                for (int j = 0; j < runningFields.Length; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }

                    if (!runningFields[i].ContainRunningExpression)
                    {
                        continue;
                    }

                    if (!runningFields[j].ContainRunningExpression)
                    {
                        continue;
                    }

                    // A swap happens only when field j is queued in RelatedReportFields under
                    // field i's FieldId, that is, when j is a helper of i.
                    if (!runningOperatorNode.RelatedReportFields[runningFields[i].FieldId].Contains(runningFields[j]))
                    {
                        continue;
                    }

                    // Only pairs with i before j are swapped. For example, [A, B] where B is a
                    // helper of A becomes [B, A] at i=0, j=1. Later, at i=1, j=0, the same pair is
                    // skipped because i > j, so B stays first.
                    if (i > j)
                    {
                        continue;
                    }
                    var tempField = runningFields[i];
                    runningFields[i] = runningFields[j];
                    runningFields[j] = tempField;
                }
            }
            // LINQ's OrderBy is stable. Fields without a running expression move to the front, and
            // the running ones keep the dependency order from the swaps.
            runningOperatorNode.RunningFields = runningFields.OrderBy(p => p.ContainRunningExpression).ToList();
        }

        /// <summary>
        /// Sync real name for the fields that reference running fields
        /// </summary>
        private void SyncRealNameForRunningFieldReference(List<ReportField> calculatedFields, RunningOperator runningOperatorNode)
        {
            // Only fields flagged NeedToConvertToFieldToken are rewritten to refer to helper
            // columns by alias.
            foreach (var reportField in calculatedFields.Where(p => p.NeedToConvertToFieldToken))
            {
                // A field linked to a single helper takes that helper's alias directly.
                if (reportField.LinkToCalculatedField != null)
                {
                    ConvertingCalculatedFieldOfRunningOperatorToFieldTokenWithAliasFieldName(reportField);
                }
                else
                {
                    var calculatedTree = reportField.CalculatedTree;
                    // Otherwise the marked tokens are replaced, left to right, by the helpers
                    // queued under this field's FieldId. That queue order matches the leaf order
                    // in which BuildRunningFields enqueued them.
                    EnsureFieldTokenLinkedToReportFieldWasBuilt(ref calculatedTree, runningOperatorNode.RelatedReportFields[reportField.FieldId]);
                    reportField.CalculatedTree = calculatedTree;
                }
            }
        }

        /// <summary>
        /// Get pivoted fields
        /// </summary>
        private List<ReportField> GetPivotedFields(ReportPartContent reportPartContent)
        {
            // The report part's columns serve as the running node's pivot columns.
            return reportPartContent.GetColumns();
        }

        /// <summary>
        /// Comverting calculated field of running operator to field token with alias field name
        /// </summary>
        private void ConvertingCalculatedFieldOfRunningOperatorToFieldTokenWithAliasFieldName(ReportField reportField)
        {
            // AssignedFieldName is set, so the token names the helper column by its alias, which
            // is a GUID string made in CreateNewReportField.
            var fieldToken = new FieldToken(reportField.LinkToCalculatedField.FieldNameAlias) { AssignedFieldName = true };
            // A binary tree is replaced as a whole by the alias reference.
            if (reportField.CalculatedTree is BinaryOperator)
            {
                reportField.CalculatedTree = fieldToken;
            }
            else
            {
                // Any other tree is cast to a function token. Its arguments are replaced by the
                // single alias token under key 0. For example, RUNNING_SUM(a+b) becomes
                // RUNNING_SUM applied to the helper column holding a+b.
                var regularToken = (RegularToken)reportField.CalculatedTree;
                regularToken.SubTrees = new System.Collections.Specialized.OrderedDictionary();
                regularToken.SubTrees.Add(0, fieldToken);
            }
        }

        /// <summary>
        /// Ensure field token link to report field were built
        /// </summary>
        private void EnsureFieldTokenLinkedToReportFieldWasBuilt(ref Token token, Queue<ReportField> relatedRequiredFields)
        {
            // Stops once the queue is empty, and any marked tokens left over stay as they are.
            if (relatedRequiredFields.Count == 0)
            {
                return;
            }

            // A token marked by SyncCalculatedTreeWithRunningTreeForField takes the next queued
            // helper, so markings and queue entries pair up by position.
            if (token.AssignedToFieldToken)
            {
                var reportField = relatedRequiredFields.Dequeue();

                // The token is passed by ref, so the replacement FieldToken takes the original
                // token's place in its parent.
                token = new FieldToken(reportField.FieldNameAlias);
                ((FieldToken)token).AssignedFieldName = true;
                ((FieldToken)token).LinkToCalculatedField = reportField;
            }
            else
            {
                // Only binary operators are walked, left before right. Function tokens are not
                // searched for marked arguments.
                if (token is BinaryOperator)
                {
                    var leftToken = ((BinaryOperator)token).LeftToken;
                    EnsureFieldTokenLinkedToReportFieldWasBuilt(ref leftToken, relatedRequiredFields);
                    ((BinaryOperator)token).LeftToken = leftToken;

                    var rightToken = ((BinaryOperator)token).RighToken;
                    EnsureFieldTokenLinkedToReportFieldWasBuilt(ref rightToken, relatedRequiredFields);
                    ((BinaryOperator)token).RighToken = rightToken;
                }
            }
        }

        /// <summary>
        /// Validate preference running token
        /// </summary>
        private void ValidatePreferenceOfRunningExpression(List<ReportField> calculatedFields, bool isSubNestedPart)
        {
            // Every running field's calculated tree is checked; the first invalid nesting throws.
            foreach (var calculatedField in calculatedFields)
            {
                // The walk starts at the root with both nesting flags false, so a running function
                // at the top of a tree is allowed.
                ValidateRunningToken(calculatedField.CalculatedTree, isSubNestedPart, false, false);
            }
        }

        /// <summary>
        /// A running function may not sit inside another running function, nor, in a grouped
        /// (sub-nested) part, inside an aggregate: such an expression is refused.
        /// </summary>
        private void ValidateRunningToken(Token token, bool isSubNestedPart, bool insideRunning, bool insideAggregate)
        {
            // A null tree or branch is accepted and ends that branch.
            if (token == null) return;
            // The running-function test uses the RunningFunctionToken type behind the TableField
            // alias.
            var isRunning = token is TableField;
            // For example, RUNNING_SUM(RUNNING_COUNT(x)) always throws, while an aggregate wrapped
            // around a running function throws only when a grouping node exists.
            if (isRunning && (insideRunning || (isSubNestedPart && insideAggregate)))
            {
                throw new InvalidOperationException($"The running function {token.TokenString} can't be nested in another function.");
            }
            if (token is BinaryOperator)
            {
                ValidateRunningToken(((BinaryOperator)token).LeftToken, isSubNestedPart, insideRunning, insideAggregate);
                ValidateRunningToken(((BinaryOperator)token).RighToken, isSubNestedPart, insideRunning, insideAggregate);
            }
            else if (token is RegularToken)
            {
                // Only function arguments switch the flags on; binary operators pass the caller's
                // flags through unchanged.
                foreach (var subTree in ((RegularToken)token).SubTrees.Values.OfType<Token>())
                {
                    ValidateRunningToken(subTree, isSubNestedPart, insideRunning || isRunning, insideAggregate || token is Framework.Components.ExpressionEvaluations.Functions.AggregateToken);
                }
            }
        }

        /// <summary>
        /// Get all leaf of calculated token
        /// </summary>
        private List<Token> CreateListOfAllBinaryTokenLeaves(Token calculatedToken)
        {
            // Flattens nested binary operators into their operands, left to right.
            List<Token> allBinaryTokenLeaves = new List<Token>();

            if (calculatedToken is BinaryOperator)
            {
                allBinaryTokenLeaves.AddRange(
                    CreateListOfAllBinaryTokenLeaves(
                        ((BinaryOperator)calculatedToken).LeftToken));

                allBinaryTokenLeaves.AddRange(
                    CreateListOfAllBinaryTokenLeaves(
                        ((BinaryOperator)calculatedToken).RighToken));

                return allBinaryTokenLeaves;
            }

            // This what we want as a leaf
            allBinaryTokenLeaves.Add(calculatedToken);
            // Any token that is not a binary operator, including a function token, counts as a
            // single leaf. For example, RUNNING_SUM(a)+b*2 gives [RUNNING_SUM(a), b, 2].
            return allBinaryTokenLeaves;
        }

        /// <summary>
        /// Build running fields
        /// </summary>
        private void BuildRunningFields(ReportField reportField,
                                        RunningOperator operand,
                                        List<ReportField> calculatedFields,
                                        List<ReportField> runningFields,
                                        bool isSubNestedPart)
        {
            // BuiltRunningField is set at the end, so a field reached again through AddRunningNode
            // is not split a second time.
            if (reportField.BuiltRunningField)
            {
                return;
            }

            // In case the running field's calculated field is just a field
            if (reportField.RunningDeep == 0)
            {
                // A RunningDeep of 0 takes the direct path. The base expression is the running
                // call found by following field references, or an empty string when none is found.
                var baseExpression = GetDeepestTokenSubName(reportField.Expression);

                if (!isSubNestedPart)
                {
                    // With an empty base expression, the helper's expression is the field's alias.
                    // For example, alias Amt with a running sum token rewrites the field's
                    // Expression to RUNNING_SUM(Amt).
                    var calculatedBaseField = CreateNewReportField(reportField, () => string.IsNullOrEmpty(baseExpression) ? reportField.FieldNameAlias : baseExpression, calculatedFields, runningFields);
                    runningFields.Add(calculatedBaseField);

                    SyncReportFieldToCalculatedField(calculatedBaseField);

                    // Only the three running token types have entries, so RunningToken must be one
                    // of them.
                    reportField.Expression = _functionTypesDictionaryForRunningOperator.Value[reportField.RunningToken.GetType()](calculatedBaseField.Expression);
                    reportField.LinkToCalculatedField = calculatedBaseField;
                }
                else
                {
                    // In the grouped case, the empty-base fallback uses FieldName instead of
                    // FieldNameAlias.
                    var calculatedBaseField = CreateNewReportField(reportField, () => string.IsNullOrEmpty(baseExpression) ? reportField.FieldName : baseExpression, calculatedFields, runningFields);
                    runningFields.Add(calculatedBaseField);

                    SyncReportFieldToCalculatedField(calculatedBaseField);

                    reportField.Expression = _functionTypesDictionaryForRunningOperator.Value[reportField.RunningToken.GetType()](calculatedBaseField.Expression);
                    reportField.LinkToCalculatedField = calculatedBaseField;
                    // Only the grouped path flags the field so that its tree is later rewritten to
                    // the helper's alias.
                    reportField.NeedToConvertToFieldToken = true;
                }
            }
            else
            {
                // When RunningDeep is not 0, the expression text is parsed again so that its
                // leaves can be matched against the field's own CalculatedTree.
                var runningParser = new ExpressionParser(reportField.Expression, true, TypeListHolder.TypeList);
                var runningTree = runningParser.BuildTree();

                // Each leaf becomes one or more helper fields. Their queue order follows this
                // left-to-right order.
                var listLeavesInRunningTree = CreateListOfAllBinaryTokenLeaves(runningTree);

                // Marks tokens in CalculatedTree where the parsed tree has field tokens;
                // EnsureFieldTokenLinkedToReportFieldWasBuilt later replaces them.
                SyncCalculatedTreeWithRunningTreeForField(runningTree, reportField.CalculatedTree);

                // IsSyncTreeToken makes CreateRunningOperatorNode rebuild this field's calculated
                // tree after all helpers exist.
                reportField.IsSyncTreeToken = true;

                // CreateListOfAllBinaryTokenLeaves always returns a list, so every field reaching
                // this branch is flagged for conversion.
                if (listLeavesInRunningTree != null || !listLeavesInRunningTree.Any())
                {
                    reportField.NeedToConvertToFieldToken = true;
                }

                // Constant value tokens fall through every case below and add no helper.
                foreach (var runningToken in listLeavesInRunningTree)
                {
                    // This case needs a running function whose single argument is a field token
                    // resolving to a calculated source field.
                    if (IsRunningToken(runningToken))
                    {
                        if (!isSubNestedPart)
                        {
                            // In the ungrouped case, the base helper holds the argument text and
                            // the second helper applies the running function to it. For example,
                            // RUNNING_SUM(x) gives the base x and the virtual RUNNING_SUM(x).
                            var calculatedBaseField = CreateNewReportField(reportField, () => ((Token)((RegularToken)runningToken).SubTrees[0]).TokenString, calculatedFields, runningFields);
                            runningFields.Add(calculatedBaseField);
                            SyncReportFieldToCalculatedField(calculatedBaseField);

                            // First picks the builder whose prefix matches the leaf's text,
                            // case-insensitively. It throws if no prefix matches.
                            var calculatedVirtualField = CreateNewReportField(reportField, () => _functionTypesDictionaryForRunningOperatorByStartString.Value.First(p => p.Key(runningToken.TokenString)).Value(calculatedBaseField.Expression), calculatedFields, runningFields);
                            calculatedVirtualField.IsRunningField = true;
                            calculatedVirtualField.LinkToCalculatedField = calculatedBaseField;
                            runningFields.Add(calculatedVirtualField);
                            SyncReportFieldToCalculatedField(calculatedVirtualField);
                            AddNewReportFieldToDictionaryOfRunningOperatorNode(calculatedVirtualField, reportField, operand);
                        }
                        else
                        {
                            // In the grouped case, the base helper aggregates the argument. For
                            // example, RUNNING_SUM(x) gives the base SUM(x) and the virtual
                            // RUNNING_SUM(SUM(x)).
                            var calculatedBaseField = CreateNewReportField(reportField, () => _functionTypesDictionaryForRegularOperatorByStartString.Value.First(p => p.Key(runningToken.TokenString)).Value(((Token)((RegularToken)runningToken).SubTrees[0]).TokenString), calculatedFields, runningFields);
                            runningFields.Add(calculatedBaseField);
                            SyncReportFieldToCalculatedField(calculatedBaseField);

                            // The running helper is linked to the aggregated base and queued under
                            // the owning field for the later alias rewrite.
                            var calculatedVirtualField = CreateNewReportField(reportField, () => _functionTypesDictionaryForRunningOperatorByStartString.Value.First(p => p.Key(runningToken.TokenString)).Value(calculatedBaseField.Expression), calculatedFields, runningFields);
                            calculatedVirtualField.LinkToCalculatedField = calculatedBaseField;
                            calculatedVirtualField.NeedToConvertToFieldToken = true;
                            calculatedVirtualField.IsRunningField = true;
                            runningFields.Add(calculatedVirtualField);
                            AddNewReportFieldToDictionaryOfRunningOperatorNode(calculatedVirtualField, reportField, operand);
                            SyncReportFieldToCalculatedField(calculatedVirtualField);

                            reportField.NeedToConvertToFieldToken = true;

                            calculatedVirtualField.LinkToCalculatedField = calculatedBaseField;
                        }
                    }
                    else if (runningToken is FieldToken)
                    {
                        // The leaf text is resolved to a source field by GetExtraFilterField after
                        // RemoveSpaceCloseParenthesis is applied to it.
                        var functionExp = ReportUtility.GetExtraFilterField(runningToken.TokenString.RemoveSpaceCloseParenthesis(), Context.ReportDefinition, Context.ReportPartIndex, Context.Extensibility, Context.GlobalSetting);
                        // Only a calculated source field is split further, through the overload
                        // that takes the leaf list.
                        if (Context.AllQuerySourceFields[functionExp.FieldId].IsCalculated)
                        {
                            AddRunningNode(Context.AllQuerySourceFields[functionExp.FieldId].Expression, calculatedFields, reportField, runningFields, operand, listLeavesInRunningTree, isSubNestedPart);
                        }
                    }
                    else
                    {
                        // A field token that is not a running function gets a helper whose
                        // expression is the field name without brackets. For example, [Amount]
                        // becomes Amount.
                        var dbField = runningToken as DbField;
                        if (dbField != null && !(runningToken is TableField))
                        {
                            var calculatedField = CreateNewReportField(reportField, () => ((DbField)runningToken).FieldName.Replace("[", string.Empty).Replace("]", string.Empty), calculatedFields, runningFields);
                            // Runs before the helper is added, so a user-defined function inside
                            // the helper's expression can get its own argument helper first.
                            BuildRunningForSubQueryField(runningToken, reportField, calculatedField, calculatedFields, runningFields, operand, isSubNestedPart);
                            runningFields.Add(calculatedField);
                            SyncReportFieldToCalculatedField(calculatedField);
                            AddNewReportFieldToDictionaryOfRunningOperatorNode(calculatedField, reportField, operand);
                        }
                        else if (runningToken.GetType() != typeof(ValueToken))
                        {
                            // Any other non-constant leaf goes through the six-argument overload,
                            // which adds a helper only when running information is found.
                            AddRunningNode(runningToken.TokenString, reportField, calculatedFields, runningFields, operand, isSubNestedPart);
                        }
                    }
                }
            }

            // Set even when no helper was added, so a later call returns at once.
            reportField.BuiltRunningField = true;
        }

        /// <summary>
        /// Get calculatedField if it is just a token
        /// </summary>
        private string GetDeepestTokenSubName(string expression)
        {
            // Follows a chain of field references by name until it reaches a running function.
            var token = new ExpressionParser(expression, true, TypeListHolder.TypeList).BuildTree();

            // A field token is resolved by matching its text to a source field's Name and then
            // parsing that field's expression. For example, A → B → RUNNING_SUM(x) returns
            // RUNNING_SUM(x).
            if (token is FieldToken)
            {
                // An unmatched name falls through and yields an empty string.
                var reportField = Context.AllQuerySourceFields.Values.FirstOrDefault(p => p.Name == token.TokenString);

                if (reportField != null)
                    return GetDeepestTokenSubName(reportField.Expression);
            }
            else if (token is TableField)
            {
                // The running function's full text is returned, arguments included.
                return token.TokenString;
            }

            // Any other token, such as a binary operator or a constant, gives an empty string, and
            // callers then fall back to the field's alias or name.
            return string.Empty;
        }

        /// <summary>
        /// Build running fields for sub query field
        /// </summary>
        private void BuildRunningForSubQueryField(Token runningToken, ReportField reportField, ReportField virtualReportField, List<ReportField> calculatedFields, List<ReportField> runningFields, RunningOperator operand, bool isSubNestedPart)
        {
            // Set by the tree walk when a user-defined function is found inside the helper's
            // expression.
            var needToConvertToFieldToken = false;

            // The helper's own expression is parsed, not the leaf token passed in.
            var reportToken = new ExpressionParser(virtualReportField.Expression, true, TypeListHolder.TypeList).BuildTree();

            // The walk happens only for ungrouped parts whose helper expression is a function
            // call. In a grouped part, a user-defined function leaf only marks the helper as
            // IsUserDefineFunction.
            if (reportToken is RegularToken && !isSubNestedPart)
            {
                SyncRunningTreeWithCalculatedTreeForField(reportToken, virtualReportField, calculatedFields, runningFields, operand, ref needToConvertToFieldToken);
            }
            else if (runningToken is UserDefinedFunction)
            {
                virtualReportField.IsUserDefineFunction = true;
            }

            // The first function argument becomes its own helper, marked as a user-defined
            // function. CreateVirtualFieldForCalculatedFields looks for that mark.
            if (needToConvertToFieldToken)
            {
                // SubTrees[0] with an int literal indexes the OrderedDictionary by position, so
                // this is the first argument.
                var subToken = (Token)((RegularToken)reportToken).SubTrees[0];

                // The new helper is linked from the virtual field, which is flagged so its tree is
                // later replaced by this helper's alias.
                var newReportField = CreateNewReportField(reportField, () => subToken.TokenString, calculatedFields, runningFields);
                newReportField.IsUserDefineFunction = true;

                SyncReportFieldToCalculatedField(newReportField);
                runningFields.Add(newReportField);
                virtualReportField.LinkToCalculatedField = newReportField;

                virtualReportField.NeedToConvertToFieldToken = true;
            }
        }

        /// <summary>
        /// Sync calculated tree with running tree for field
        /// </summary>
        private void SyncRunningTreeWithCalculatedTreeForField(Token runningToken, 
                                                                ReportField virtualReportField, 
                                                                List<ReportField> calculatedFields, 
                                                                List<ReportField> runningFields,
                                                                RunningOperator operand,
                                                                ref bool needToConvertToFieldToken)
        {
            // Once a user-defined function has been found, every further call returns at once.
            if (needToConvertToFieldToken)
            {
                return;
            }
            // The first user-defined function token sets both the ref flag and the virtual field's
            // flag.
            if (runningToken is UserDefinedFunction)
            {
                needToConvertToFieldToken = true;
                virtualReportField.NeedToConvertToFieldToken = true;
            }
            else if (runningToken is BinaryOperator)
            {
                SyncRunningTreeWithCalculatedTreeForField(((BinaryOperator)runningToken).LeftToken, virtualReportField, calculatedFields, runningFields, operand, ref needToConvertToFieldToken);
                SyncRunningTreeWithCalculatedTreeForField(((BinaryOperator)runningToken).RighToken, virtualReportField, calculatedFields, runningFields, operand, ref needToConvertToFieldToken);
            }

            // A function token is searched through all its arguments, each of which is cast to
            // Token.
            if (runningToken is RegularToken)
            {
                // SubTrees values come out of the OrderedDictionary as objects, hence the cast.
                foreach (var subToken in ((RegularToken)runningToken).SubTrees.Values)
                {
                    SyncRunningTreeWithCalculatedTreeForField((Token)subToken, virtualReportField, calculatedFields, runningFields, operand, ref needToConvertToFieldToken);
                }
            }
        }

        /// <summary>
        /// Sync calculated tree with running tree for field
        /// </summary>
        private void SyncCalculatedTreeWithRunningTreeForField(Token newReportField, Token virtualReportField)
        {
            // The first argument is the freshly parsed tree; the second is the field's
            // CalculatedTree, and that is where the marks are written.
            if (newReportField is FieldToken || newReportField is DbField)
            {
                virtualReportField.AssignedToFieldToken = true;
            }

            // Both trees are walked in parallel, so the second is cast to a binary operator
            // wherever the first is one, which relies on both having the same shape.
            if (newReportField is BinaryOperator)
            {
                SyncCalculatedTreeWithRunningTreeForField(
                    ((BinaryOperator)newReportField).LeftToken,
                    ((BinaryOperator)virtualReportField).LeftToken);

                SyncCalculatedTreeWithRunningTreeForField(
                    ((BinaryOperator)newReportField).RighToken,
                    ((BinaryOperator)virtualReportField).RighToken);
            }
        }

        /// <summary>
        /// Is running token
        /// </summary>
        private bool IsRunningToken(Token expression)
        {
            // True only for a running function with exactly one argument that is a field token
            // resolving to a calculated source field.
            if (expression is TableField)
            {
                // Functions with zero or several arguments are not treated as running tokens here.
                if (((RegularToken)expression).SubTrees.Values.Count == 1)
                {
                    if (((RegularToken)expression).SubTrees[0] is FieldToken)
                    {
                        var dbdField = ((RegularToken)expression).SubTrees[0] as FieldToken;

                        // The argument is resolved through GetExtraFilterField, and its FieldId is
                        // then looked up in AllQuerySourceFields.
                        var functionExp = ReportUtility.GetExtraFilterField(dbdField.TokenString, Context.ReportDefinition, Context.ReportPartIndex, Context.Extensibility, Context.GlobalSetting);
                        if (Context.AllQuerySourceFields[functionExp.FieldId].IsCalculated)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Add running node
        /// </summary>
        private void AddRunningNode(string expression, List<ReportField> calculatedFields, ReportField reportField, List<ReportField> runningFields, RunningOperator operand, List<Token> allLeavesOfRunningTree, bool isSubNestedPart)
        {
            // The argument order differs from the six-argument overload: calculatedFields comes
            // before reportField here, and overload resolution goes by parameter types.
            var virtualField = CreateNewReportField(reportField, () => expression, calculatedFields, runningFields);
            SyncReportFieldToCalculatedField(virtualField);
            // The helper's calculated tree is built before GetRunningInfoFromReportField, whose
            // results include the RunningDeep tested below.
            BuildReportLevelCalculatedFieldTrees(Context.AllQuerySourceFields, new List<ReportField>() { virtualField }, true, true, ReportFieldListHolder.ReportFields);
            // RunningDeep read after this call decides whether the helper is treated as a running
            // field.
            GetRunningInfoFromReportField(virtualField);

            if (virtualField.RunningDeep >= 2)
            {
                // Mark the virtual field as running field, because of the running function will not be anylonger applied to this expression
                virtualField.IsRunningField = true;
            }

            // Splits the helper itself, so a calculated field that contains running functions is
            // decomposed recursively.
            BuildRunningFields(virtualField, operand, calculatedFields, runningFields, isSubNestedPart);
            runningFields.Add(virtualField);

            // Both branches queue the helper under the owning field. Only a single-leaf expression
            // also links the owner directly to the helper.
            if (allLeavesOfRunningTree.Count > 1)
            {
                AddNewReportFieldToDictionaryOfRunningOperatorNode(virtualField, reportField, operand);
            }
            else
            {
                AddNewReportFieldToDictionaryOfRunningOperatorNode(virtualField, reportField, operand);
                reportField.LinkToCalculatedField = virtualField;
            }
        }

        /// <summary>
        /// Add running node
        /// </summary>
        private void AddRunningNode(string expression, ReportField reportField, List<ReportField> calculatedFields, List<ReportField> runningFields, RunningOperator operand, bool isSubNestedPart)
        {
            // Reuses an existing helper with the same expression when one exists; see
            // CreateNewReportField.
            var virtualField = CreateNewReportField(reportField, () => expression, calculatedFields, runningFields);

            SyncReportFieldToCalculatedField(virtualField);

            BuildReportLevelCalculatedFieldTrees(Context.AllQuerySourceFields, new List<ReportField>() { virtualField }, true, true, ReportFieldListHolder.ReportFields);
            GetRunningInfoFromReportField(virtualField);

            // A RunningDeep of -1 leaves the helper registered in AllQuerySourceFields but out of
            // runningFields and the queues.
            if (virtualField.RunningDeep != -1)
            {
                virtualField.NeedToConvertToFieldToken = true;
                virtualField.IsRunningField = true;

                // Already-built helpers, such as a reused one, are not split again.
                if (!virtualField.BuiltRunningField)
                {
                    BuildRunningFields(virtualField, operand, calculatedFields, runningFields, isSubNestedPart);
                }

                // The helper is queued before it is added to runningFields, so the owner's alias
                // rewrite can find it.
                AddNewReportFieldToDictionaryOfRunningOperatorNode(virtualField, reportField, operand);
                runningFields.Add(virtualField);
            }
        }

        /// <summary>
        /// Add new report field to dictionary
        /// </summary>
        private void AddNewReportFieldToDictionaryOfRunningOperatorNode(ReportField reportField, ReportField functionParam, RunningOperator operand)
        {
            // Creates the owner's queue on first use. Helpers are enqueued in creation order,
            // which the positional rewrite in EnsureFieldTokenLinkedToReportFieldWasBuilt depends
            // on.
            if (!operand.RelatedReportFields.ContainsKey(functionParam.FieldId))
            {
                operand.RelatedReportFields.Add(functionParam.FieldId, new Queue<ReportField>());
                operand.RelatedReportFields[functionParam.FieldId].Enqueue(reportField);
            }
            else
            {
                operand.RelatedReportFields[functionParam.FieldId].Enqueue(reportField);
            }
        }

        /// <summary>
        /// Create new report field
        /// </summary>
        private ReportField CreateNewReportField(ReportField originalField, Func<string> getCalculatedExpression, List<ReportField> relatedRequiredFields, List<ReportField> calculatedFields)
        {
            // Callers pass their calculatedFields as relatedRequiredFields and their runningFields
            // as calculatedFields, so this method's parameter names are swapped relative to the
            // callers.
            var syncedField = getCalculatedExpression();
            // Reuse needs an exact, case-sensitive match of expression text on a field not flagged
            // for conversion. For example, a second SUM(x) returns the first helper.
            var relatedField = relatedRequiredFields.FirstOrDefault(p => p.Expression.Equals(syncedField) && p.NeedToConvertToFieldToken == false);
            if (relatedField != null)
            {
                return relatedField;
            }

            // The second list is searched only after the first has no match.
            var calculatedField = calculatedFields.FirstOrDefault(p => p.Expression.Equals(syncedField) && p.NeedToConvertToFieldToken == false);
            if (calculatedField != null)
            {
                return calculatedField;
            }
            // Should create new report field if there is no report field that linked
            var newReportField = new ReportField();

            // Id and alias are separate new GUIDs, so the alias never collides with a name from
            // the report.
            newReportField.FieldId = Guid.NewGuid();
            newReportField.FieldNameAlias = Guid.NewGuid().ToString();
            newReportField.IsVirtual = true;
            // TokenHolder.CurrentToken marks the field as a helper created here.
            // CreateVirtualFieldForCalculatedFields filters on it.
            newReportField.CalculatedTree = TokenHolder.CurrentToken;
            newReportField.QuerySourceId = Guid.Empty;
            newReportField.Expression = syncedField;
            newReportField.DataFieldType = originalField.DataFieldType;
            newReportField.FunctionDataType = originalField.FunctionDataType;
            return newReportField;
        }

        /// <summary>
        /// Sync report field to calculated field
        /// </summary>
        private void SyncReportFieldToCalculatedField(ReportField reportField)
        {
            // Registers the helper as a virtual QuerySourceField named by its alias, so later
            // lookups by id or name can find it.
            var calculatedField = new QuerySourceField();
            calculatedField.Id = reportField.FieldId;
            calculatedField.Expression = reportField.Expression;
            calculatedField.Name = reportField.FieldNameAlias;
            calculatedField.Virtual = true;
            calculatedField.QuerySourceId = Guid.Empty;

            // An id that is already registered keeps its first entry, so later changes to the
            // field's expression are not copied there.
            if (!Context.AllQuerySourceFields.ContainsKey(calculatedField.Id))
            {
                Context.AllQuerySourceFields.Add(calculatedField.Id, calculatedField);
            }
        }

        #region Functions



        /// <summary>
        /// Running sum expression
        /// </summary>
        public string RunningSumExpression(string nestedExpression)
        {
            // Inserts the text as given, with no quoting. For example, Amt becomes
            // RUNNING_SUM(Amt).
            return string.Format("RUNNING_SUM({0})", nestedExpression);
        }

        /// <summary>
        /// Sum expression
        /// </summary>
        public string SumExpression(string nestedExpression)
        {
            return string.Format("SUM({0})", nestedExpression);
        }

        /// <summary>
        /// Running count expression
        /// </summary>
        public string RunningCountExpression(string nestedExpression)
        {
            return string.Format("RUNNING_COUNT({0})", nestedExpression);
        }

        /// <summary>
        /// Count expression
        /// </summary>
        public string CountExpression(string nestedExpression)
        {
            return string.Format("COUNT({0})", nestedExpression);
        }

        /// <summary>
        /// Running average expression
        /// </summary>
        public string RunningAverageExpression(string nestedExpression)
        {
            return string.Format("RUNNING_AVG({0})", nestedExpression);
        }

        /// <summary>
        /// Averate expression
        /// </summary>
        public string AverateExpression(string nestedExpresion)
        {
            return string.Format("AVG({0})", nestedExpresion);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Fixed ordering value of 160 for this activity, overriding the base activity's Order
        /// property.
        /// </summary>
        public override int Order
        {
            get
            {
                return 160;
            }
        }
        #endregion

        /// <summary>
        /// All three entries are keyed by token type and are read with the field's
        /// RunningToken.GetType().
        /// </summary>
        private Dictionary<Type, Func<string, string>> SetupFunctionTypesDictionaryForRunningOperator()
        {
            var functionTypes = new Dictionary<Type, Func<string, string>>();
            functionTypes.Add(typeof(Running_Sum), this.RunningSumExpression);
            functionTypes.Add(typeof(Running_Count), this.RunningCountExpression);
            functionTypes.Add(typeof(Running_Avg), this.RunningAverageExpression);
            return functionTypes;
        }

        /// <summary>
        /// Maps each running token type to its plain aggregate: running sum to SUM, running count
        /// to COUNT, running average to AVG.
        /// </summary>
        private Dictionary<Type, Func<string, string>> SetupFunctionTypesDictionaryForRegularOperator()
        {
            var functionTypes = new Dictionary<Type, Func<string, string>>();

            functionTypes.Add(typeof(Running_Sum), this.SumExpression);
            functionTypes.Add(typeof(Running_Count), this.CountExpression);
            functionTypes.Add(typeof(Running_Avg), this.AverateExpression);
            return functionTypes;
        }

        /// <summary>
        /// None of the three prefixes begins another, so at most one predicate matches any text.
        /// For example, running_count(x) matches only the RUNNING_COUNT entry.
        /// </summary>
        private Dictionary<Func<string, bool>, Func<string, string>> SetupFunctionTypesDictionaryForRunningOperatorByStartString()
        {
            var functionTypes = new Dictionary<Func<string, bool>, Func<string, string>>();

            // OrdinalIgnoreCase makes the prefix test case-insensitive.
            functionTypes.Add(p => p.StartsWith("RUNNING_SUM", StringComparison.OrdinalIgnoreCase), this.RunningSumExpression);
            functionTypes.Add(p => p.StartsWith("RUNNING_COUNT", StringComparison.OrdinalIgnoreCase), this.RunningCountExpression);
            functionTypes.Add(p => p.StartsWith("RUNNING_AVG", StringComparison.OrdinalIgnoreCase), this.RunningAverageExpression);

            return functionTypes;
        }

        /// <summary>
        /// Pairs the same prefix predicates with the plain aggregate builders; the grouped path in
        /// BuildRunningFields uses it to build base fields.
        /// </summary>
        private Dictionary<Func<string, bool>, Func<string, string>> SetupFunctionTypesDictionaryForRegularOperatorByStartString()
        {
            var functionTypes = new Dictionary<Func<string, bool>, Func<string, string>>();

            functionTypes.Add(p => p.StartsWith("RUNNING_SUM", StringComparison.OrdinalIgnoreCase), this.SumExpression);
            functionTypes.Add(p => p.StartsWith("RUNNING_COUNT", StringComparison.OrdinalIgnoreCase), this.CountExpression);
            functionTypes.Add(p => p.StartsWith("RUNNING_AVG", StringComparison.OrdinalIgnoreCase), this.AverateExpression);
            return functionTypes;
        }
    }
}
