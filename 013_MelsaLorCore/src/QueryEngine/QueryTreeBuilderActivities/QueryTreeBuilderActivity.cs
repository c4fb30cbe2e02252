/*
 * Provides shared helpers for query-tree building steps, which run as activities in a sequence
 * workflow. The helpers resolve relationship aliases and ids, build calculated-field expression
 * trees for report fields, filters and operands, and insert filter selection nodes into the query
 * tree. Execute must run first, because nearly every helper reads the stored Context. Many helpers
 * change report and filter fields in place: their expressions, calculated trees, positions,
 * operators and values. The results therefore depend on call order. For example,
 * ApplyTimeZoneSetting rewrites expressions before rebuilding trees, and CastToReportFields fills
 * Context.FilterCalculateds before DistinctByCrossFilter copies entries between aliases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using static MelsaLor.Framework.Components.QueryExpressionTree.Operand;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    /// <summary>
    /// Base for the concrete builder steps; a subclass supplies Order and reaches the shared
    /// builder state through Context once the base Execute has stored it.
    /// </summary>
    public abstract class QueryTreeBuilderActivity : IActivity<QueryTreeBuilderContext>
    {
        /// <summary>
        /// Null until Execute runs; every helper below that touches the context depends on this
        /// being set first.
        /// </summary>
        public QueryTreeBuilderContext Context;
        /// <summary>
        /// Every concrete subclass must supply this value.
        /// </summary>
        public abstract int Order { get; }

        // A grand total left to the engine; the engine writes the expression itself.
        protected const string SpecialGrandTotalExpression = TextConstants.GrandTotalAuto;

        #region − Methods −
        /// <summary>
        /// An override has to call this base method, or assign Context itself, before it uses any
        /// helper here.
        /// </summary>
        public virtual void Execute(QueryTreeBuilderContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Get Relationship's id from its alias
        /// </summary>
        protected Guid GetRelationshipByAlias(ReportDefinition reportDefinition, string alias)
        {
            // An empty alias means the field is not reached through a relationship, so Guid.Empty
            // is returned without searching.
            if (string.IsNullOrEmpty(alias)) return Guid.Empty;
            // Aliases match case-insensitively and the first match wins; an unknown alias also
            // yields Guid.Empty, so callers cannot tell it apart from "no relationship".
            var relationship = reportDefinition.ReportRelationship.FirstOrDefault(i => i.Alias.EqualsIgnoreCase(alias));
            return relationship != null ? relationship.Id : Guid.Empty;
        }

        /// <summary>
        /// Get Relationship's alias from its id
        /// </summary>
        protected string GetRelationshipAliasById(ReportDefinition reportDefinition, Guid relationshipId)
        {
            // Guid.Empty is the "no relationship" id, so it maps straight to an empty alias.
            if (relationshipId.Equals(Guid.Empty)) return string.Empty;
            var relationship = reportDefinition.ReportRelationship.FirstOrDefault(i => i.Id.Equals(relationshipId));
            // An id that is not among the report's relationships also gives an empty alias.
            return relationship != null ? relationship.Alias : string.Empty;
        }

        /// <summary>
        /// Walk thought report tree and find any crossFilter in FilterMode global filter, then check
        /// to see if original query had running & group percentage filter field
        /// </summary>
        public bool IgnoreDrillDownFilter()
        {
            // The logic for drill down filter: 
            // + Rule1: drill down will be disable if group percentage format
            // + Rule2: Let think that you have a grand total = 100, you may don't want the drilldown affect
            // to grand total and percentage fields, so the logic will check to see if the report contains 
            // default running field or percentage without default total. The other logics, normalField or sub total 
            // or group total or summary percentage which calculated from grand or subtotal value so you need
            // the drilldown work
            // => so rule2 will disable the drilldown in for defaultrunning or percentage without default total                

            if (CheckReportHasGroupPercentageFormat()) return false;
            // Both format checks come before the cross-filter check, so a percentage format
            // returns false even when no drill-down filter exists.
            if (CheckReportHasDefaultPercentageWithoutDefaultTotal()) return false;

            // user checked cross switch in fusion filter mode                
            if (Context.DrillDownFilter != null && Context.DrillDownFilter.Any(m => m.IsCrossFilter))
            {
                // A cross filter combined with any running field returns false; a cross filter
                // with no running fields falls through to true.
                if (Context.RunningFields != null && Context.RunningFields.Any()) return false;
            }
            // Reached when no rule applies, including when the context has no drill-down filter at
            // all.
            return true;
        }

        /// <summary>
        /// check Report Has DefaultPercentageWithoutDefaultTotal
        /// </summary>
        public bool CheckReportHasDefaultPercentageWithoutDefaultTotal()
        {
            // A negative part index means no report part is active, so there is nothing to
            // inspect.
            if (Context.ReportPartIndex < 0) return false;

            // The index is non-negative here, so the active part is the one at
            // Context.ReportPartIndex.
            var reportPartContent = ActiveReportPart;
            var allElements = reportPartContent.GetAllElements();
            // These two lists are what the percentage formats are checked against: a percentage
            // field is acceptable only when its field is itself a default total.
            var defaultSubTotalFields = reportPartContent.GetDefaultSubTotalFields();
            var defaultGrandTotalFields = reportPartContent.GetDefaultGrandTotalFields();

            // walk through all fields to find the fields that has format default percentage with out default total
            foreach (var field in allElements)
            {
                // True when the element has a subtotal-percentage format but its field is not a
                // default subtotal field. This ends the loop with true.
                var percentSubtotalField = (field.HasFormat(Formats.PercentageOfSubtotal) || field.HasFormat(Formats.PercentageOfSubtotalSummaryField)) && !defaultSubTotalFields.Contains(field.Field);
                if (percentSubtotalField) return true;

                // True when the element has a grand-total percentage format but its field is not a
                // default grand total. This also ends the loop with true.
                var percentGrandtotalField = (field.HasFormat(Formats.PercentageOfGrandtotal) || field.HasFormat(Formats.PercentageOfGrandtotalSummaryField)) && !defaultGrandTotalFields.Contains(field.Field);
                if (percentGrandtotalField) return true;
            }
            // Also reached when the part has no elements.
            return false;
        }

        /// <summary>
        /// For each field the selector returns, searches its calculated tree for a token of type T.
        /// A match sets RunningDeep, RunningToken and IsRunningField on the field and adds it to
        /// the result. Fields without a match are not modified and are not returned.
        /// </summary>
        protected List<ReportField> GetAllFieldByTokenType<T>(Func<List<ReportField>> reportFieldSelector)
        {
            var runningFields = reportFieldSelector();
            var result = new List<ReportField>();

            foreach (var field in runningFields)
            {
                // The counters are reset for each field so one field's tree does not add to the
                // next field's depth.
                var levelToken = 0;
                var foundToken = false;
                Token sourceToken = null;
                FindTokenByType<T>(field.CalculatedTree, ref levelToken, ref foundToken, ref sourceToken);
                if (foundToken)
                {
                    field.RunningDeep = levelToken;
                    // On a match the count has been raised at least once, so RunningDeep is at
                    // least 1 and RunningToken is always the matched token.
                    field.RunningToken = field.RunningDeep > 0 ? sourceToken : null;
                    result.Add(field);
                    field.IsRunningField = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Walks the tree depth-first, left before right, through the ref parameters. levelToken
        /// rises by one for every binary token visited and by one for every match. It never falls,
        /// so it counts every binary node in the tree, not only those on the path to the match.
        /// Example: a binary token whose left child is a matching token with no children of its
        /// own, and whose right child is a constant, ends with levelToken 2 and sourceToken set to
        /// the left child. A null tree leaves all three values unchanged.
        /// </summary>
        protected void FindTokenByType<T>(Token token, ref int levelToken, ref bool foundToken, ref Token sourceToken)
        {
            if (token as FunctionToken != null)
            {
                // Function arguments are visited in the order the SubTrees dictionary returns
                // them; they add no level of their own.
                foreach (var child in ((FunctionToken)token).SubTrees.Values)
                {
                    FindTokenByType<T>((Token)child, ref levelToken, ref foundToken, ref sourceToken);
                }
            }
            else if (token as BinaryToken != null)
            {
                // Counted before the children are visited, so a binary node raises the level even
                // when neither side matches.
                levelToken = levelToken + 1;
                var binaryToken = (BinaryToken)token;

                FindTokenByType<T>(binaryToken.LeftToken, ref levelToken, ref foundToken, ref sourceToken);
                FindTokenByType<T>(binaryToken.RighToken, ref levelToken, ref foundToken, ref sourceToken);
            }

            // The node is tested after its children, so when matching tokens nest, the outer one
            // is recorded last and becomes sourceToken.
            if (token is T)
            {
                levelToken++;
                sourceToken = token;
                foundToken = true;
            }
        }

        /// <summary>
        /// This method calculate the number to the right walk (by left)
        /// </summary>
        public void GetRunningInfoFromReportField(ReportField reportField)
        {
            // Walks only for RunningFunctionToken, using the same counting as
            // GetAllFieldByTokenType, but writes its results even when nothing is found.
            var levelToken = 0;
            var foundToken = false;
            Token sourceToken = null;
            FindTokenByType<RunningFunctionToken>(reportField.CalculatedTree, ref levelToken, ref foundToken, ref sourceToken);

            reportField.RunningDeep = levelToken;
            // When no running token exists, sourceToken is still null, so this clears any earlier
            // RunningToken.
            reportField.RunningToken = sourceToken;
            if (!foundToken)
            {
                // Binary nodes alone can raise the count: a tree with two binary tokens and no
                // running token ends at 2, which is reset to 0 here.
                reportField.RunningDeep = 0;
            }
        }

        protected Token BuildCalculatedFieldForField(ReportDefinition reportDefinition, Guid fieldId, Guid relationshipId)
        {
            // find matched field in dictionary
            var field = Context.AllQuerySourceFields.GetValueOrDefault(fieldId, null);
            // Returns null for a field id that is not loaded in the context, and below for a field
            // that has no formula.
            if (field == null) return null;

            // return null if it does not have expression
            if (string.IsNullOrEmpty(field.Expression)) return null;

            var relationshipAlias = string.Empty;
            if (!relationshipId.Equals(Guid.Empty))
            {
                // find corresponding relationship alias by relationship id
                var relationship = reportDefinition.ReportRelationship.First(m => m.Id.Equals(relationshipId));
                relationshipAlias = relationship.Alias;
            }

            // The scope is returned as an anonymous object, so it is read through dynamic; the
            // property names must match those built in GetCalculatedFieldScope.
            dynamic scope = GetCalculatedFieldScope(field.QuerySourceId);
            var sources = (Dictionary<Guid, QuerySource>)scope.Sources;
            var fields = (Dictionary<Guid, QuerySourceField>)scope.Fields;

            // The relationship alias is passed so that column references in the formula resolve
            // through that join rather than the base source.
            var eval = new CalculatedFieldExpressionEvaluation(sources, fields, Context.AllSourceAlias, relationshipAlias, field.Expression, Context.SupportedFunctions);
            return eval.BuildTree();
        }

        protected SelectionOperator CreateSelectionNodeForFilterConditions(ReportDefinition reportDefinition)
        {
            var filterSetting = reportDefinition.ReportFilter;

            // With no filter setting, a null node is returned unless some loaded source field is
            // marked as tenant-matched.
            if (filterSetting == null)
            {
                if (!Context.AllQuerySourceFields.Any(m => m.Value.MatchedTenant)) return null;
            }

            // A filter field with no source field id cannot be resolved, so the whole filter is
            // rejected with a TelteraException.
            if (filterSetting != null && filterSetting.FilterFields.Any(m => m.QuerySourceFieldId == Guid.Empty))
            {
                throw new TelteraException(Messages.FusionInvalidFilter);
            }

            // Order matters: operators outside the allowed set are reset first, then comparison
            // filters on unknown fields or relationships, and then the shared logic check runs on
            // the adjusted fields.
            EnsureFilterFields(reportDefinition);
            EnsureFilterLogic(reportDefinition);
            ReportCommon.EnsureFilterLogic(reportDefinition);

            var filterDefinition = filterSetting;
            // Only parameter filter fields go into this node; non-parameter filters are not turned
            // into a selection node by this method.
            var parameterFilterFields = filterDefinition.FilterFields.Where(i => i.IsParameter).ToList();
            var hasFilterConditional = parameterFilterFields.Any();

            if (hasFilterConditional)
            {
                // The logic string is parsed into a condition tree; the parser's second argument
                // is passed as true.
                var parser = new ExpressionParser(filterDefinition.Logic, true);
                var filterCondition = parser.BuildTree();

                // A null data type becomes an empty string, so later steps read a string rather
                // than null.
                parameterFilterFields.ForEach(m => m.DataType = m.DataType ?? string.Empty);

                var selectionOperator = new SelectionOperator { FilterCondition = filterCondition, FilterFields = parameterFilterFields, Logic = filterDefinition.Logic };
                return selectionOperator;
            }
            // Without parameter filters, no selection node is created and the caller receives
            // null.
            return null;
        }

        protected Operand CreateOperand(Guid querySourceId, QuerySource querySource, string alias, Guid relationshipid)
        {
            // Parameters take every report filter field on this query source, matched by
            // QuerySourceId alone, whether or not it is a parameter.
            var parameterFilterFields = Context.ReportDefinition.ReportFilter.FilterFields.Where(i => i.QuerySourceId == querySourceId).ToList();
            var filterConditional = CreateSelectionNodeForOperand(querySourceId, alias, relationshipid);

            Operand operand = new Operand
            {
                QuerySourceId = querySourceId,
                QuerySource = querySource,
                Alias = alias,
                Parameters = parameterFilterFields,
                TimezoneForDataOffset = GetTimezoneForDataOffset(),
                FilterConditional = filterConditional
            };

            return operand;
        }

        #region Fusion support
        /// <summary>
        /// Builds the hidden-filter node for one operand from two candidate lists. The first list
        /// holds hidden filters on this source, plus filters on any listed distinct source that is
        /// not the report's main data source. The second list holds filters on this source only.
        /// Both lists are then narrowed by relationship and alias, numbered, and combined into one
        /// filter logic string. The method returns null when nothing is left.
        /// </summary>
        private SelectionOperator CreateSelectionNodeForOperand(Guid querySourceId, string alias, Guid relationshipid)
        {
            SelectionOperator selectionOperator = null;

            // The && binds tighter than the ||, so a filter qualifies either by being on this
            // source or by being on another listed distinct source other than the report's data
            // source.
            var filterFieldsFromFilterAndIndividualDropdown = Context.OperandHiddenFilters
                .Where(i => (i.QuerySourceId == querySourceId || !i.QuerySourceId.Equals(Context.ReportDefinition.DataSourceId) && (Context.DistinctedQuerySourceIds.Contains(i.QuerySourceId)))).ToList();

            var filterFieldsFromFilterDropdown = Context.OperandHiddenFilters.Where(i => i.QuerySourceId == querySourceId).ToList();

            // There are not filter fields which is filter dropdowns, since the relating filter fields has beee applied at first query (show a meaningful value)
            if (!filterFieldsFromFilterAndIndividualDropdown.Any())
                if (!filterFieldsFromFilterDropdown.Any()) return selectionOperator;

            if (!relationshipid.Equals(Guid.Empty))
            {
                // With a relationship given, filters tied to no relationship are kept along with
                // those tied to this one.
                filterFieldsFromFilterDropdown = filterFieldsFromFilterDropdown.Where(i => i.RelationshipId == null || i.RelationshipId == relationshipid).ToList();
                filterFieldsFromFilterAndIndividualDropdown = filterFieldsFromFilterAndIndividualDropdown.Where(i => i.RelationshipId == null || i.RelationshipId == relationshipid).ToList();

                // The master filter dropdown is applied these filter fields
                var relationship = Context.ReportDefinition.ReportRelationship.FirstOrDefault(i => i.Id.Equals(relationshipid));

                // A relationship whose foreign and join sources are the same is a self-join, so
                // the alias alone decides which side each filter belongs to.
                if (relationship.ForeignQuerySourceId.Equals(relationship.JoinQuerySourceId))
                {
                    // This is self-joined relationship when the forginkey == joinkey. In this case, the filter field which has the same relationship should be applied.
                    if (string.IsNullOrEmpty(alias))
                    {
                        // On the unaliased side of a self-join, only filters whose RelationshipId
                        // is exactly Guid.Empty are kept; null ids are dropped here.
                        filterFieldsFromFilterAndIndividualDropdown = filterFieldsFromFilterAndIndividualDropdown.Where(i => i.RelationshipId != null && i.RelationshipId == Guid.Empty).ToList();
                        filterFieldsFromFilterDropdown = filterFieldsFromFilterDropdown.Where(i => i.RelationshipId != null && i.RelationshipId == Guid.Empty).ToList();
                    }
                    else
                    {
                        filterFieldsFromFilterAndIndividualDropdown = filterFieldsFromFilterAndIndividualDropdown.Where(i => i.RelationshipId == relationshipid).ToList();
                        filterFieldsFromFilterDropdown = filterFieldsFromFilterDropdown.Where(i => i.RelationshipId == relationshipid).ToList();
                    }
                }
                else if (!string.IsNullOrEmpty(alias))
                {
                    // For an ordinary join reached through an alias, only filters tied to exactly
                    // this relationship are kept, so filters with no relationship are dropped.
                    filterFieldsFromFilterAndIndividualDropdown = filterFieldsFromFilterAndIndividualDropdown.Where(i => i.RelationshipId == relationshipid).ToList();
                    filterFieldsFromFilterDropdown = filterFieldsFromFilterDropdown.Where(i => i.RelationshipId == relationshipid).ToList();
                }
            }

            var hasFilter = filterFieldsFromFilterAndIndividualDropdown.Any() || filterFieldsFromFilterDropdown.Any();
            if (hasFilter)
            {
                selectionOperator = new SelectionOperator();

                var index = 0;
                // Each list is numbered from 0 on its own. The numbers are written onto the shared
                // filter objects, so an object that sits in both lists keeps the number the second
                // loop gives it.
                filterFieldsFromFilterAndIndividualDropdown.ForEach(f => { f.Position = index; index++; });
                index = 0;
                filterFieldsFromFilterDropdown.ForEach(f => { f.Position = index; index++; });

                selectionOperator.FilterFields.AddRange(filterFieldsFromFilterAndIndividualDropdown);
                // A single field gets the logic "0"; an empty list gets an empty logic string.
                selectionOperator.Logic = filterFieldsFromFilterAndIndividualDropdown.Count == 0 ? string.Empty : "0";

                if (filterFieldsFromFilterAndIndividualDropdown.Count > 1)
                {
                    // With more than one field, the logic joins the fields' Position values with
                    // spaces: positions 0, 1 and 2 give "0 1 2".
                    selectionOperator.Logic = string.Join(" ", filterFieldsFromFilterAndIndividualDropdown.Select(i => i.Position).ToList()).Trim();
                }

                if (filterFieldsFromFilterDropdown.Count > 1)
                {
                    // The stored filter logic from the query tree's temporary data is adjusted for
                    // the dropdown fields. The count of the first list is passed so the adjusted
                    // logic can account for the fields already added.
                    var logic = ReportCommon.AdjustFilterLogic(Context.QueryTree.ContextData.TempData["filterLogic"]?.ToString(), filterFieldsFromFilterDropdown, filterFieldsFromFilterAndIndividualDropdown.Count);

                    if (!string.IsNullOrEmpty(logic))
                    {
                        // The adjusted logic is appended after any existing logic; the dropdown
                        // fields are added only when that adjusted logic is non-empty.
                        selectionOperator.Logic = string.IsNullOrEmpty(selectionOperator.Logic) ? logic : $"{selectionOperator.Logic} {logic}";

                        selectionOperator.FilterFields.AddRange(filterFieldsFromFilterDropdown);
                    }
                }

                // Formulas on the collected filter fields are built against the operand's alias,
                // so their column references point at this operand.
                BuildOperandCalculatedFieldTrees(Context.AllQuerySourceFields, selectionOperator.FilterFields, alias);
            }

            return selectionOperator;
        }

        #endregion

        protected void ApplyTimeZoneSetting(List<ReportField> reportFields, bool rebuildTree = true)
        {
            // The offset is in hours and is written into the DateAdd call below; a zero offset
            // leaves all fields unchanged.
            decimal offset = GetTimezoneForDataOffset();

            // Returns early when the offset is zero or no field's type matches DateTime by plain
            // string equality; the list built below compares the type ignoring case.
            if (offset.Equals(decimal.Zero) || !reportFields.Any(m => m.DataFieldType == TelteraDataType.DateTime)) return;

            var filteredReportFields =
                reportFields.Where(
                    m => !string.IsNullOrEmpty(m.DataFieldType) &&
                    string.Equals(m.DataFieldType, TelteraDataType.DateTime, StringComparison.InvariantCultureIgnoreCase))
                    .ToList();

            foreach (var field in filteredReportFields)
            {
                var fieldName = field.FieldNameAlias;

                // Example: an offset of 7 and a field named OrderDate with no alias give
                // "DateAdd(7Hours, OrderDate, 'IZDateTime')". The alias is preferred over the
                // plain field name.
                var functionExpression = string.Format(
                "DateAdd({0}Hours, {1}, {2})",
                offset,
                string.IsNullOrEmpty(fieldName) ? field.FieldName : fieldName,
                "'IZDateTime'");

                // A plain column, with neither a function expression nor a formula, is wrapped by
                // name and needs no further handling.
                if (string.IsNullOrEmpty(field.FieldFunctionExpression) && string.IsNullOrEmpty(field.Expression))
                {
                    field.FieldFunctionExpression = functionExpression;
                    continue;
                }

                // An existing function expression takes precedence and is wrapped whole. A field
                // that has both keeps its formula unchanged, and each call wraps the expression
                // again.
                if (!string.IsNullOrEmpty(field.FieldFunctionExpression))
                {
                    field.FieldFunctionExpression = string.Format(
                       "DateAdd({0}Hours, {1}, {2})",
                       offset,
                       field.FieldFunctionExpression,
                       "'IZDateTime'");
                }
                else if (!string.IsNullOrEmpty(field.Expression))
                {
                    // Only a field without a function expression has its formula wrapped.
                    field.Expression = string.Format(
                        "DateAdd({0}Hours, {1}, {2})",
                        offset,
                        field.Expression,
                        "'IZDateTime'");
                }
            }

            if (rebuildTree)
            {
                // Trees are rebuilt for the DateTime fields only. ignoreOriginalExpression is
                // true, so each field's wrapped formula is copied onto its source field rather
                // than overwritten from it.
                BuildReportLevelCalculatedFieldTrees(Context.AllQuerySourceFields, filteredReportFields, true);
            }
        }

        private decimal GetTimezoneForDataOffset()
        {
            UserContext userContext = UserContext.Current;
            // Each null along the chain (no user context or no user) falls through to the
            // configured setting.
            var dataOffset = userContext == null ? null : userContext.CurrentUser == null ? null : userContext.CurrentUser.DataOffset;

            // A user-level offset wins over the configured TimezoneForDataOffsetValue.
            return dataOffset != null ? dataOffset.GetValueOrDefault() : Convert.ToDecimal(Context.OtherSetting.TimezoneForDataOffsetValue);
        }

        /// <summary>
        /// Builds CalculatedTree for each report field whose FieldId is loaded in the given
        /// dictionary. A function expression on the report field wins over the source formula. Only
        /// a tree built from the source formula is also stored on the shared source field.
        /// keepFields is passed through to the evaluator, except that a field listed in keepFields
        /// gets an empty list for its own source formula.
        /// </summary>
        protected void BuildReportLevelCalculatedFieldTrees(Dictionary<Guid, QuerySourceField> fields, List<ReportField> allReportFields, bool ignoreOriginalExpression = false, bool justFindFieldNameAlias = false, List<ReportField> keepFields = null)
        {
            foreach (var field in allReportFields)
            {
                var reportField = fields.GetValueOrDefault(field.FieldId, null);
                // Report fields whose id is not in the dictionary, such as fields with no loaded
                // source field, are skipped untouched.
                if (reportField == null) continue;

                // Load the formula from source (the source field maybe has its expression changed by user)
                // In this case, the user also want to apply this change for root expression also (do not ignoreOriginalExpression)
                if (ignoreOriginalExpression)
                {
                    // Resotre original formula
                    reportField.Expression = field.Expression;
                }
                else
                {
                    // Apply new formula
                    field.Expression = reportField.Expression;
                }
                

                var source_expression = reportField.Expression;
                var destine_expression = field.FieldFunctionExpression;

                // A field with neither a formula nor a function expression keeps whatever tree it
                // already had.
                if (string.IsNullOrEmpty(source_expression) && string.IsNullOrEmpty(destine_expression)) continue;

                dynamic scope = GetCalculatedFieldScope(reportField.QuerySourceId);
                var sources = (Dictionary<Guid, QuerySource>)scope.Sources;
                var calculatedFields = (Dictionary<Guid, QuerySourceField>)scope.Fields;

                if (!string.IsNullOrEmpty(destine_expression))
                {
                    // The tree comes from the field's function expression, read against its own
                    // source alias and the full list of report fields. The source field's tree is
                    // left as it was.
                    var eval = new CalculatedFieldExpressionEvaluation(sources, calculatedFields, Context.AllSourceAlias, field.SourceAlias, destine_expression, Context.SupportedFunctions, allReportFields, true, justFindFieldNameAlias, null, keepFields);
                    field.CalculatedTree = eval.BuildTree();
                }
                else if (!string.IsNullOrEmpty(source_expression))
                {
                    // When the field is itself listed in keepFields, an empty list replaces it for
                    // its own formula; otherwise keepFields is passed as given, including null.
                    var sourceKeepFields = keepFields == null || !keepFields.Any(m => m.FieldId.Equals(field.FieldId)) ? keepFields : new List<ReportField>();
                    var eval = new CalculatedFieldExpressionEvaluation(sources, calculatedFields, Context.AllSourceAlias, field.SourceAlias, source_expression, Context.SupportedFunctions, allReportFields, true, justFindFieldNameAlias, null, sourceKeepFields);
                    field.CalculatedTree = eval.BuildTree();
                    // The built tree is also stored on the source field, so other users of the
                    // same source field share it.
                    reportField.CalculatedTree = field.CalculatedTree;
                }
            }
        }

        /// <summary>
        /// Builds trees for hidden filter fields whose source field has a formula, reading every
        /// formula against the operand's alias. No report field list is passed to the evaluator.
        /// </summary>
        protected void BuildOperandCalculatedFieldTrees(Dictionary<Guid, QuerySourceField> fields, List<ReportFilterField> hiddenFilterFields, string alias)
        {
            foreach (var field in hiddenFilterFields)
            {
                // Find for field
                var reportField = fields.GetValueOrDefault(field.QuerySourceFieldId, null);
                // Filter fields whose source field is not loaded, or whose source field has no
                // formula, are skipped.
                if (reportField == null) continue;

                var source_expression = reportField.Expression;
                if (string.IsNullOrEmpty(source_expression)) continue;

                dynamic scope = GetCalculatedFieldScope(reportField.QuerySourceId);
                var sources = (Dictionary<Guid, QuerySource>)scope.Sources;
                var calculatedFields = (Dictionary<Guid, QuerySourceField>)scope.Fields;

                if (!string.IsNullOrEmpty(source_expression))
                {
                    var eval = new CalculatedFieldExpressionEvaluation(sources, calculatedFields, Context.AllSourceAlias, alias, source_expression, Context.SupportedFunctions, null, true);
                    field.CalculatedTree = eval.BuildTree();
                    reportField.CalculatedTree = field.CalculatedTree;
                }
            }
        }

        protected ReportField ModifiedAggregatedGroupFieldRemoveCalculatedTree(ReportField originalField, string functionName)
        {
            // The function name is only tested for emptiness; an empty name returns the original
            // object itself, not a copy.
            if(string.IsNullOrEmpty(functionName))
            {
                return originalField;
            }
            
            // The copy drops the function and the tree, so it reads the stored value instead of
            // recomputing it.
            var cloned = new ReportField(originalField)
            {
                Function = string.Empty,
                CalculatedTree = null
            };

            if (originalField.Function.EqualsIgnoreCase(SqlFunctionType.GroupingFunctionName))
            {
                // field is aggregated field
                if (originalField.CalculatedTree == null) return cloned;
                // field is defined field
            }
            
            // In every other case the copy is addressed through the original field's
            // FieldNameAlias as its source alias.
            cloned.SourceAlias = originalField.FieldNameAlias;
            return cloned;
        }

        public List<ReportField> IncludeCrossFilter(List<ReportField> fields, ReportDefinition reportDefinition, int reportPartIndex)
        {
            // The report's fields come first and the drill-down filter fields follow, so in the
            // de-duplication below an existing report field is found before the cross filter that
            // repeats it.
            var restructured = fields.Union(this.CastToReportFields(reportDefinition, reportPartIndex, Context.DrillDownFilter)).ToList();
            return DistinctByCrossFilter(restructured);
        }

        public void SetNonAggregatedCalculatedField(List<ReportField> fields)
        {
            foreach (var field in fields)
            {
                // Fields with no tree, or with an aggregate function anywhere in the tree, are
                // skipped. Their NonAggregatedFunction flag is left as it was, not reset to false.
                if (field.CalculatedTree == null || ExpressionUtil.HasAggregatedFunctionInCalculatedField(field.CalculatedTree)) continue;
                
                if(field.CalculatedTree != null)
                {
                    field.NonAggregatedFunction = true;
                }
            }
        }

        /// <summary>
        /// Turns each drill-down filter item into a report field and records its trees in
        /// Context.FilterCalculateds under the field's alias. Items whose field cannot be resolved
        /// are skipped. A null filter list gives an empty result.
        /// </summary>
        protected List<ReportField> CastToReportFields(ReportDefinition reportDefinition, int reportPartIndex, List<FilterItem> drillDownFilters)
        {
            List<ReportField> result = new List<ReportField>();
            drillDownFilters = drillDownFilters ?? new List<FilterItem>();

            foreach (var filterItem in drillDownFilters)
            {
                var wrappedField = ReportUtility.GetExtraFilterField(filterItem.Key, reportDefinition, reportPartIndex, Context.Extensibility, Context.GlobalSetting);

                if (wrappedField != null)
                {
                    var dateTimeFormatFunction = ReportUtility.GetDateTimeFormatFunction(filterItem);
                    // This flag is true when the item has no date-time format function. Only when
                    // a format function exists is the date-time tree built and a format set on the
                    // field.
                    var useDateTimeFormatFunction = string.IsNullOrEmpty(dateTimeFormatFunction);

                    // filterField.Expression should have higher priority so we need to mark the report field
                    Token calculatedTree = null;
                    CalculatedFieldExpressionEvaluation eval = null;
                    if (!useDateTimeFormatFunction)
                        calculatedTree = ReportUtility.ProcessDateTimeFilterField(reportDefinition, Context, wrappedField, filterItem, dateTimeFormatFunction, ref eval);

                    var crossingFilterField = new ReportField()
                    {
                        FieldId = wrappedField.FieldId,
                        FieldNameAlias = SetUniqueAliasForCrossFilterField(() => filterItem.IsCrossFilter && string.IsNullOrEmpty(wrappedField.FieldNameAlias),
                                                                           wrappedField,
                                                                           filterItem),
                        FieldName = wrappedField.FieldName,
                        QuerySourceId = wrappedField.QuerySourceId.HasValue ? wrappedField.QuerySourceId.Value : Guid.Empty,
                        SourceAlias = wrappedField.RelationshipId.Equals(Guid.Empty) ? string.Empty : reportDefinition.ReportRelationship.First(m => m.Id == wrappedField.RelationshipId).Alias,
                        CalculatedTree = calculatedTree ?? wrappedField.CalculatedTree,
                        IsCrossFilter = filterItem.IsCrossFilter,
                        Formating = useDateTimeFormatFunction ? null : new DataFormating() { Format = filterItem.DataFormat },
                        Function = GetFunction(filterItem, wrappedField, useDateTimeFormatFunction),
                    };

                    // The entry is keyed by alias, so a later item with the same alias replaces
                    // the earlier entry. It holds the field's tree, the tree rebuilt from eval or
                    // null, and the no-format-function flag.
                    Context.FilterCalculateds[crossingFilterField.FieldNameAlias] = Tuple.Create(crossingFilterField.CalculatedTree,
                                                                                                 eval != null ? eval.BuildTree() : null,
                                                                                                 useDateTimeFormatFunction);

                    result.Add(crossingFilterField);
                }
            }

            return result;
        }

        private string GetFunction(FilterItem filterItem, ReportField wrappedField, bool useDateTimeFormatFunction)
        {
            // Fields that are not cross filters keep the wrapped field's function unchanged.
            if (!filterItem.IsCrossFilter) return wrappedField.Function;

            // A cross filter without a date format function is grouped; one with a format function
            // gets no function, because its tree already computes the formatted value.
            return useDateTimeFormatFunction ? SqlFunctionType.GroupingFunctionName : string.Empty;
        }

        protected string SetUniqueAliasForCrossFilterField(Func<bool> condition, ReportField field, FilterItem filterItem)
        {
            // An alias already on the field wins; the unique alias from the filter item is used
            // only when the condition holds, otherwise the alias is empty.
            if (!string.IsNullOrEmpty(field.FieldNameAlias)) return field.FieldNameAlias;
            if (condition()) return filterItem.AliasUnique;
            return string.Empty;
        }

        protected List<ReportField> DistinctByCrossFilter(List<ReportField> allFields)
        {
            // Null aliases become empty first, so the alias comparisons below never call methods
            // on null.
            allFields.ForEach(i => { i.FieldNameAlias = i.FieldNameAlias ?? string.Empty; });

            // Exact duplicates by field id, source alias and alias are dropped, keeping the first.
            // String keys compare case-sensitively here.
            allFields =
                allFields.GroupBy(i => new { i.FieldId, SourceAlias = i.SourceAlias, FieldNameAlias = i.FieldNameAlias }).
                Select(i => i.First()).ToList();

            // list of crossofilter will be distincted by searching end of alias to 
            // reflect what's happened in report designer
            var crosFilterFields = allFields.Where(i => i.IsCrossFilter).ToList();
            foreach (var crossFilterField in crosFilterFields)
            {
                var duplicatedField = allFields.FirstOrDefault(i => {
                    // A match is an alias equal to the cross filter's alias or ending with it,
                    // ignoring case. For example, a grouped report field aliased "Sales_Region"
                    // matches a grouped cross filter aliased "Region".
                    var isSameAlias = i.FieldNameAlias.Equals(crossFilterField.FieldNameAlias, StringComparison.OrdinalIgnoreCase) || i.FieldNameAlias.EndsWith(crossFilterField.FieldNameAlias, StringComparison.OrdinalIgnoreCase);
                    if (!isSameAlias) return false;

                    // Both fields must be unaggregated: each has no function or the grouping
                    // function. An aggregated field with a matching alias is not treated as a
                    // duplicate.
                    var isSameFunction = (string.IsNullOrEmpty(i.Function) || i.Function.EqualsIgnoreCase(SqlFunctionType.GroupingFunctionName)) && 
                                        (string.IsNullOrEmpty(crossFilterField.Function) || crossFilterField.Function.EqualsIgnoreCase(SqlFunctionType.GroupingFunctionName));
                    
                    return isSameFunction;
                });

                if(duplicatedField != null)
                {
                    // The cross filter is dropped and the matching field stays in the list.
                    allFields.Remove(crossFilterField);

                    if (this.Context.FilterCalculateds != null && !duplicatedField.FieldNameAlias.EqualsIgnoreCase(crossFilterField.FieldNameAlias))
                    {
                        if (this.Context.FilterCalculateds.ContainsKey(crossFilterField.FieldNameAlias))
                        {
                            // When the aliases differ, the cross filter's recorded trees are
                            // copied under the kept field's alias. In the example above they
                            // become reachable through "Sales_Region" as well as "Region".
                            this.Context.FilterCalculateds[duplicatedField.FieldNameAlias] = this.Context.FilterCalculateds[crossFilterField.FieldNameAlias];
                        }
                    }
                }
            }

            return allFields;
        }

        protected static Func<ReportField, bool> IsValidGroupingField()
        {
            // The && binds tighter than the ||: a field qualifies when it has no tree and its
            // function starts with the grouping name (ignoring case), or when its tree contains no
            // aggregate function.
            return i => i.CalculatedTree == null && !string.IsNullOrEmpty(i.Function) && i.Function.StartsWith(SqlFunctionType.GroupingFunctionName, StringComparison.OrdinalIgnoreCase) ||

                       i.CalculatedTree != null && !ExpressionUtil.HasAggregatedFunctionInCalculatedField(i.CalculatedTree);
        }

        /// <summary>
        /// This method determine if two reportfield is the same SourceAlias, FieldId and FunctionName
        /// </summary>
        private bool IsSameReportField(ReportField field, ReportField field2)
        {
            // Requires two distinct objects with the same field id and source alias. The first
            // field's function must be empty or the grouping function, the second's must be empty
            // or equal to the first's, and both must have the same format.
            return !field.Equals(field2) &&
                    field.FieldId.Equals(field2.FieldId) && field.SourceAlias.IsNotNullAndEquals(field2.SourceAlias) && 
                    (string.IsNullOrEmpty(field.Function) || field.Function.IsNotNullAndEquals(SqlFunctionType.GroupingFunctionName)) &&
                    (string.IsNullOrEmpty(field2.Function) || field.Function.IsNotNullAndEquals(field2.Function)) && IsSameFormat(field.Formating, field2.Formating);
        }

        public bool IsSameFormat(DataFormating format1, DataFormating format2)
        {
            // A null formatting and a formatting with a null Format are both treated as no format;
            // two missing formats count as the same.
            if ((format1 == null || format1.Format == null) && format2?.Format == null) return true;
            // If only one side has a format, they differ.
            if (format1 == null || format1.Format == null || format2?.Format == null) return false;

            return format1.Format.IsNotNullAndEquals(format2.Format);
        }

        public bool CheckReportHasGroupPercentageFormat()
        {
            // Without an active report part the answer is false, so the drill-down rule based on
            // it does not apply.
            if (Context.ReportPartIndex >= 0)
            {
                var percentageOptions = ActiveReportPart.GetPercentageOptions(false);
                if (percentageOptions.Any()) return true;
            }
            return false;
        }

        /// <summary>
        /// Get current report part if index >= 0
        /// </summary>
        public ReportPartContent ActiveReportPart => Context.ReportPartIndex < 0 ? null : Context.ReportDefinition?.ReportPart[Context.ReportPartIndex].ReportPartContent;

        /// <summary>
        /// The report fields an expression refers to. A field's own formula is read against its
        /// source alias; includingAllFields reads it against every loaded field, not only the
        /// field's source.
        /// </summary>
        protected List<ReportField> GetRelatedFieldFromExpression(ReportDefinition reportDefinition, List<ReportField> selectFields, ReportField field, string expression, bool useSourceAlias, bool includingAllFields)
        {
            // Limiting the lookup to the field's own query source builds a new dictionary;
            // including all fields passes the context dictionary itself.
            var querySourceFields = includingAllFields
                ? Context.AllQuerySourceFields
                : Context.AllQuerySourceFields.Where(i => i.Value.QuerySourceId == field.QuerySourceId).ToDictionary(i => i.Key, i => i.Value);
            // Unlike the calculated-field scope used elsewhere, all query sources are passed here;
            // justFindFieldNameAlias asks the evaluator to resolve the fields by alias.
            var evaluation = new CalculatedFieldExpressionEvaluation(Context.AllQuerySources, querySourceFields, Context.AllSourceAlias,
                useSourceAlias ? field.SourceAlias : string.Empty, expression, Context.SupportedFunctions, selectFields, justFindFieldNameAlias: true);
            return evaluation.GetAllReportFieldFromExpression();
        }

        /// <summary>
        /// Whether the fields hold the same field as the given one: same field and source alias,
        /// and for a field without an id the same name.
        /// </summary>
        protected bool HasAliasField(List<ReportField> fields, ReportField field)
        {
            return fields.Any(f => IsSameField(f, field));
        }

        /// <summary>
        /// The alias the fields give the same field as the given one.
        /// </summary>
        protected string GetAliasField(List<ReportField> fields, ReportField field)
        {
            // First throws when no field matches, so callers should check with HasAliasField
            // first.
            return fields.First(f => IsSameField(f, field)).FieldNameAlias;
        }

        private static bool IsSameField(ReportField x, ReportField y)
        {
            // Source aliases compare with ordinal equality. When both ids are Guid.Empty, the
            // names must also match, so unsaved fields named "Total" and "Count" are different
            // fields.
            return x.FieldId == y.FieldId && x.SourceAlias == y.SourceAlias && (x.FieldId != Guid.Empty || x.FieldName == y.FieldName);
        }

        /// <summary>
        /// A field selected more than once keeps one formula: copies without a formula take it
        /// from the first copy that has one.
        /// </summary>
        protected void AssignExpressionForMultiReportFields(ReportDefinition reportDefinition, int reportPartIndex, QueryTree queryTree, List<ReportField> selectFields)
        {
            // Fields with an empty id are left out, since they cannot be grouped as the same
            // source field.
            foreach (var group in selectFields.Where(f => f.FieldId != Guid.Empty).GroupBy(f => f.FieldId))
            {
                // The first copy in list order that has a formula supplies it; a group where no
                // copy has one is left alone.
                var source = group.FirstOrDefault(f => !string.IsNullOrEmpty(f.Expression));
                if (source == null)
                {
                    continue;
                }
                foreach (var field in group.Where(f => string.IsNullOrEmpty(f.Expression)))
                {
                    field.Expression = source.Expression;
                    // Copies the formula, but keeps a tree the field already has. Example: three
                    // copies of one field where only the second has a formula and a tree: the
                    // first and third receive both.
                    field.CalculatedTree = field.CalculatedTree ?? source.CalculatedTree;
                }
            }
        }

        protected QueryTreeNode CreateLeftOperation(GroupingOperator groupByOperator)
        {
            // The grouping operator's child operand is returned directly; nothing is copied.
            return groupByOperator.ChildOperand;
        }

        protected bool CanReGroup(ReportPartContent reportPartContent)
        {
            if (reportPartContent.Type.EqualsIgnoreCase(ReportPartType.Grid))
            {
                var gridPart = (ReportPartGrid)reportPartContent;
                // A grid can be regrouped only in vertical or horizontal style; every other grid
                // style returns false.
                if (gridPart.GridStyle.EqualsIgnoreCase(GridStyle.Vertical) || gridPart.GridStyle.EqualsIgnoreCase(GridStyle.Horizontal)) return true;
                return false;
            }

            // Chart and gauge parts can always be regrouped.
            if (reportPartContent.Type.EqualsIgnoreCase(ReportPartType.Chart) || reportPartContent.Type.EqualsIgnoreCase(ReportPartType.GaugeChart))
            {
                // Clustered Column chart is splited into multiple report part which every report part actualy is a bar chart with group breakdowns
                return true;
            }

            return false;
        }

        private ReportField GetReportFieldByFilterField(ReportFilterField item, ReportDefinition reportDefinition)
        {
            ReportField found = null;
            var filteredAlias = item.ReportFieldAlias;

            // With no active part, the report's own fields are searched; otherwise all fields of
            // the active part.
            var allReportFields = Context.ReportPartIndex < 0 ?
                reportDefinition.ReportFields :
                reportDefinition.ReportPart[Context.ReportPartIndex].ReportPartContent.GetAllFields();

            if (!string.IsNullOrEmpty(filteredAlias))
            {
                // When the filter names an alias, only that alias is tried. If it is not found,
                // the lookup skips the loaded source fields and goes straight to the fallbacks
                // below.
                found = allReportFields.FirstOrDefault(m => m.FieldNameAlias.NotNullAndEqualsIgnoreCase(filteredAlias));
            }
            else if (Context.AllQuerySourceFields.ContainsKey(item.QuerySourceFieldId))
            {
                var field = Context.AllQuerySourceFields.FirstOrDefault(m => m.Key == item.QuerySourceFieldId).Value;
                // Without an alias, a loaded source field is wrapped as a new report field using
                // its name, alias and data type.
                found = new ReportField
                {
                    FieldId = field.Id,
                    QuerySourceId = field.QuerySourceId,
                    OriginalName = field.Name,
                    FieldName = field.Name,
                    FieldNameAlias = field.Alias,
                    DataFieldType = field.TelteraDataType
                };
            }

            if (found == null)
            {
                // Next fallback: a report-level calculated field whose id equals the filter's
                // source field id.
                var currentCalculatedField = reportDefinition.CalculatedFields.FirstOrDefault(m => m.Id == item.QuerySourceFieldId);
                if (currentCalculatedField != null)
                {
                    found = new ReportField()
                    {
                        FieldId = currentCalculatedField.Id,
                        QuerySourceId = currentCalculatedField.QuerySourceId,
                        OriginalName = currentCalculatedField.Name,
                        FieldName = currentCalculatedField.Name,
                        FieldNameAlias = currentCalculatedField.Alias,
                        DataFieldType = currentCalculatedField.TelteraDataType
                    };
                }
                else
                {
                    var anotherCurrentField = reportDefinition.ReportFilter?.FilterFields.FirstOrDefault(m => m.QuerySourceFieldId == item.QuerySourceFieldId);
                    if (anotherCurrentField != null)
                    {
                        // Last fallback: the first report filter field on the same source field.
                        // Its own Id becomes the FieldId, and null is returned when this also
                        // fails.
                        found = new ReportField()
                        {
                            FieldId = anotherCurrentField.Id,
                            QuerySourceId = anotherCurrentField.QuerySourceId,
                            FieldName = anotherCurrentField.SourceFieldName,
                            FieldNameAlias = anotherCurrentField.Alias,
                            DataFieldType = anotherCurrentField.DataType
                        };
                    }
                }
            }

            return found;
        }

        private void EnsureFilterFields(ReportDefinition reportDefinition)
        {
            var allowedFilterModes = new List<Guid>()
            {
                FilterOperator.Equal.GetUid(),
                FilterOperator.ThreeDots.GetUid(),
                FilterOperator.BeginsWith.GetUid(),
                FilterOperator.EndWith.GetUid(),
                FilterOperator.Between.GetUid(),
                FilterOperator.Like.GetUid(),
                DateTimeType.CurrentFiscalYear.GetUid(),
                DateTimeType.CurrentAndPreviousFiscalYear.GetUid(),
                DateTimeType.ThisMonth.GetUid(),
                DateTimeType.CurrentAndPreviousMonth.GetUid(),
                DateTimeType.CurrentCalendarQuarter.GetUid(),
                DateTimeType.CurrentAndPreviousCalendarQuarter.GetUid(),
                DateTimeType.ThisWeek.GetUid(),
                DateTimeType.CurrentYear.GetUid(),
                DateTimeType.Yesterday.GetUid(),
                FilterOperator.LastMonth.GetUid(),
                DateTimeType.PreviousCalendarQuarter.GetUid(),
                DateTimeType.LastWeek.GetUid(),
                FilterOperator.LastYear.GetUid(),
                DateTimeType.Tomorrow.GetUid(),
                FilterOperator.NextMonth.GetUid(),
                DateTimeType.NextCalendarQuarter.GetUid(),
                DateTimeType.NextWeek.GetUid(),
                FilterOperator.NextYear.GetUid(),
                FilterOperator.Today.GetUid(),
                FilterOperator.Tomorrow.GetUid(),
                FilterOperator.Yesterday.GetUid()
            };

            // A filter field whose operator is not in the allowed set is reset to the ThreeDots
            // operator with an empty value, rather than being dropped.
            reportDefinition.ReportFilter.FilterFields.Where(item => !allowedFilterModes.Contains(item.OperatorId.Value))
                .ToList()
                .ForEach(item =>
                {
                    item.OperatorId = FilterOperator.ThreeDots.GetUid();
                    item.Value = string.Empty;
                });
        }

        private object GetCalculatedFieldScope(Guid querySourceId)
        {
            // When querySourceId is not empty, the entry with that key is left out of each
            // dictionary, using copies; for an empty id the context dictionaries are returned
            // themselves.
            var calculatedQuerySources = !querySourceId.Equals(Guid.Empty) ? Context.AllQuerySources.Where(x => !x.Key.Equals(querySourceId)).ToDictionary(c => c.Key, c => c.Value) : Context.AllQuerySources;
            var calculatedQuerySourceFields = !querySourceId.Equals(Guid.Empty) ? Context.AllQuerySourceFields.Where(x => !x.Key.Equals(querySourceId)).ToDictionary(c => c.Key, c => c.Value) : Context.AllQuerySourceFields;

            // Callers read this through dynamic, so they depend on the names Sources and Fields.
            return new { Sources = calculatedQuerySources, Fields = calculatedQuerySourceFields };
        }

        private void EnsureFilterLogic(ReportDefinition reportDefinition)
        {
            var allFieldIds = Context.AllQuerySourceFields.Select(c => c.Key).ToList();
            var allRelationshipIds = Context.ReportDefinition.ReportRelationship.Select(i => i.Id).ToList();

            // Nothing is changed when no source fields are loaded, since then no field id can be
            // checked.
            if (allFieldIds.Any())
            {
                var filterFields = reportDefinition.ReportFilter?.FilterFields;
                if (filterFields != null && filterFields.Any())
                {
                    // Only non-parameter filters in the field-comparison group are checked; all
                    // other filters keep their operator and value.
                    var comparisonFilterFields = filterFields.Where(ff => !ff.IsParameter && FieldUtil.IsFieldComparisonGroup(ff)).ToList();
                    if (comparisonFilterFields.Any())
                    {
                        comparisonFilterFields.ForEach(i =>
                        {
                            // A comparison against a field that is not loaded, or through a
                            // relationship the report does not define, is reset to ThreeDots with
                            // an empty value. The relationships are read from the context's
                            // report, not from the one passed in.
                            if (!allFieldIds.Contains(i.QuerySourceFieldId) || (i.RelationshipId != null && !allRelationshipIds.Contains((Guid)i.RelationshipId)))
                            {
                                i.OperatorId = FilterOperator.ThreeDots.GetUid();
                                i.Value = string.Empty;
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Puts the drill-down filters of the context into the tree as one selection node: under
        /// the last sort or result-limit node when there is one, otherwise on top of the root.
        /// Ignore leaves the tree unchanged; RunningOperator applies only the non-drill-down
        /// filters, every other option applies all of them.
        /// </summary>
        protected void ApplyDrillDownFilter(QueryTreeBuilderContext context, ReportDefinition reportDefinition, ReportPartDefinition reportPart, int reportPartIndex, ApplyDrilldownOption option)
        {
            if (option == ApplyDrilldownOption.Ignore) return;
            if (context.DrillDownFilter == null || !context.DrillDownFilter.Any()) return;

            // Every option except RunningOperator becomes All here, so OnlyDrilldown and
            // NotDrilldown passed by a caller still apply every filter.
            var filters = GetDrillDownFilterByOption(context, option == ApplyDrilldownOption.RunningOperator ? ApplyDrilldownOption.NotDrilldown : ApplyDrilldownOption.All);
            if (filters == null || !filters.Any()) return;

            var filterFields = new List<ReportFilterField>();
            foreach (var filterItem in filters)
            {
                // One item at a time, so each field stays paired with the filter it came from.
                var field = CastToReportFields(reportDefinition, reportPartIndex, new List<FilterItem> { filterItem }).FirstOrDefault();
                if (field == null) continue;

                // Position follows the order in which fields are added, 0, 1, 2 and so on,
                // skipping items that did not resolve.
                filterFields.Add(new ReportFilterField
                {
                    Position = filterFields.Count,
                    QuerySourceFieldId = field.FieldId,
                    QuerySourceId = field.QuerySourceId,
                    RelationshipId = GetRelationshipByAlias(reportDefinition, field.SourceAlias),
                    Value = !string.IsNullOrEmpty(filterItem.OriginalValue) && field.Formating == null ? filterItem.OriginalValue : filterItem.Value,
                    DataType = field.DataFieldType ?? string.Empty,
                    OperatorId = ReportUtility.GetExtraFilterOperator(field, filterItem),
                    ReportFieldAlias = field.FieldNameAlias,
                    CalculatedTree = field.CalculatedTree
                });
            }
            if (!filterFields.Any()) return;

            var selectionOperator = new SelectionOperator();
            selectionOperator.FilterFields.AddRange(filterFields);
            // Positions run from 0 without gaps, so the logic lists every field; three fields give
            // "0 1 2".
            selectionOperator.Logic = string.Join(" ", filterFields.Select(i => i.Position)).Trim();

            var last = FindLast(context.QueryTree.Root);
            if (last != null)
            {
                // The new node is placed between the sort or limit node and its child, so the
                // filter applies before sorting or limiting.
                selectionOperator.ChildOperand = last.ChildOperand;
                last.ChildOperand = selectionOperator;
            }
            else
            {
                // With no sort or limit node, the filter becomes the new root above the whole
                // tree.
                selectionOperator.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = selectionOperator;
            }
        }

        private List<FilterItem> GetDrillDownFilterByOption(QueryTreeBuilderContext context, ApplyDrilldownOption option)
        {
            List<FilterItem> filters = null;
            switch (option)
            {
                case ApplyDrilldownOption.All:
                    // All, and any option not listed, return the context's own list instead of a
                    // copy; the other cases build new filtered lists.
                    filters = context.DrillDownFilter;
                    break;
                case ApplyDrilldownOption.OnlyDrilldown:
                    filters = context.DrillDownFilter.Where(m => m.IsDrilldown).ToList();
                    break;
                case ApplyDrilldownOption.NotDrilldown:
                    filters = context.DrillDownFilter.Where(m => !m.IsDrilldown).ToList();
                    break;
                default:
                    filters = context.DrillDownFilter;
                    break;
            }
            return filters;
        }

        /// <summary>
        /// Get last unary in query tree
        /// </summary>
        private UnaryOperator FindLast(QueryTreeNode currentNode)
        {
            // A sort node is preferred over a result-limit node, wherever each is found; null
            // means neither exists.
            var sort = currentNode.FindNodeType<SortingOperator>();
            if (sort != null) return sort;

            var resultlimit = currentNode.FindNodeType<ResultLimitOperator>();
            if (resultlimit != null) return resultlimit;

            return null;
        }
        #endregion

    }
}
