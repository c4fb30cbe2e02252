/*
 * Gathers every report field a query must read and prepares the calculated ones for the query
 * tree. Execute fixes the order of steps. First it collects fields from the report part (or the
 * whole report), relationship join keys, parameter filters, the fields that calculated-field
 * expressions refer to, and drill-down filters. It then de-duplicates them, validates them and
 * builds their calculated trees. Last it copies expressions, builds report-level trees and flags
 * composite aggregate fields. Helpers further down place projection operators over query tree
 * leaves. They also assemble the field lists of a ConvertNullToEmptyOperator from a grouping
 * operator, expanding calculated fields into their underlying columns. The _relationshipFields
 * field and the shared Context are filled during gathering and read by later steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using MelsaLor.Core.QueryEngine;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    /// <summary>
    /// One query tree builder activity; all of its work goes through Execute and the private
    /// helpers below, reading and changing the shared Context.
    /// </summary>
    public class BuildTreeForSelectFieldsActivity : QueryTreeBuilderActivity
    {
        /// <summary>
        /// Compared with the group description of a filter operator to tell whether a filter's
        /// value names another field rather than a literal.
        /// </summary>
        private const string FieldComparisonOperatorGroup = "FIELD_COMPARISON_OPERATOR_GROUP";
        /// <summary>
        /// Placed between field aliases when several invalid fields are joined into one error
        /// message.
        /// </summary>
        private const string ErrorSeparator = "ERROR_SEPARATOR";
        /// <summary>
        /// Format applied to each field alias in validation messages; the single placeholder passes
        /// the alias through as it is.
        /// </summary>
        private const string FieldAliasFormat = "{0}";
        /// <summary>
        /// Key under which the invalid-field message is added to the ModelErrors that
        /// ValidateCalculatedFields throws.
        /// </summary>
        private const string InvalidFieldErrorKey = "INVALID_FIELD_ERROR_KEY";

        /// <summary>
        /// The fields used in the report relationships.
        /// </summary>
        List<ReportField> _relationshipFields;

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildTreeForSelectFieldsActivity"/> class.
        /// </summary>
        public BuildTreeForSelectFieldsActivity()
        { }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public override int Order
        {
            // Fixed position value 4 for this activity among the query tree builder activities.
            get { return 4; }
        }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        public override void Execute(QueryTreeBuilderContext context)
        {
            // The base call must come first: every later step reads the context through the
            // Context property, not through the parameter.
            base.Execute(context);
            // Filled by GetAllSelectFields through the ref argument. Each key is a select field
            // that has an entry in AllQuerySourceFields, and its value is the list of fields its
            // expressions refer to. The list can be empty, so the keys are not only calculated
            // fields.
            var calculatedFields = new Dictionary<ReportField, List<ReportField>>();

            // list of all fields in select statements
            List<ReportField> selectFields = GetAllSelectFields(Context.ReportDefinition,
                Context.ReportPartIndex, ref calculatedFields);

            // Must follow gathering because it needs the map. It also builds CalculatedTree for
            // every map key, which the later steps depend on. It throws a TelteraModelException if
            // any field is invalid, so nothing below runs for a report with bad fields.
            ValidateCalculatedFields(calculatedFields, selectFields);

            // Copies the query source expression onto each calculated select field before the
            // report-level trees are built from these fields.
            SetCalculatedFieldExpressions(selectFields);

            // The two false flags and the new empty list are passed to the inherited builder as
            // they stand; the select fields are the de-duplicated list gathered above.
            BuildReportLevelCalculatedFieldTrees(Context.AllQuerySourceFields, selectFields, false, false, new List<ReportField>());

            //assign expression for fields in multi report field.
            AssignExpressionForMultiReportFields(Context.ReportDefinition, Context.ReportPartIndex, Context.QueryTree, selectFields);

            //set the formula for aggregated calculated field.
            SetCalculatedFieldsExpression();
        }

        /// <summary>
        /// Pushes the select field tree.
        /// </summary>
        /// <param name="qtNode">The qt node.</param>
        /// <param name="selectFieldParentNode">The select field parent node.</param>
        /// <param name="fields">The fields.</param>
        private void PushSelectFieldTree(
            QueryTreeNode qtNode,
            QueryTreeNode selectFieldParentNode, List<ReportField> fields)
        {
            // push projection under aggregate node
            if (qtNode.AsAggregatedFunctionOperator() != null)
            {
                // An aggregate node is passed down as the parent, so the projection built at the
                // leaf becomes the aggregate's child operand.
                PushSelectFieldTree(qtNode.AsAggregatedFunctionOperator().ChildOperand, qtNode, fields);
            }
            else if (qtNode.AsBinaryOperator() != null)
            {
                // binary operator/ result operand: grouping operator, select operator
                PushSelectFieldTree(qtNode.AsBinaryOperator().LeftOperation, qtNode, fields);
                // Both branches of a binary node are walked with the binary node as parent, so
                // each leaf below gets its own projection.
                PushSelectFieldTree(qtNode.AsBinaryOperator().RightOperation, qtNode, fields);
            }
            else
            {
                // select operator
                Operand operand = qtNode.AsOperand();
                // Filter-only fields are dropped, and duplicates are removed by a string key made
                // from FieldId, SourceAlias and FieldNameAlias, keeping the first. For example,
                // two entries with the same FieldId, alias "a" and no name alias collapse into
                // one.
                List<ReportField> operandSelectFields =
                    fields
                    .Where(f => !f.IsFilterField)
                    .GroupBy(f => f.FieldId + f.SourceAlias + f.FieldNameAlias).Select(f => f.First()).ToList();
                // Fields that carry an Expression are left out of this projection, so only plain
                // columns are projected at the leaf.
                operandSelectFields = operandSelectFields.Where(f => string.IsNullOrEmpty(f.Expression)).ToList();

                // With a full join, every column of the operand's query source that is not already
                // listed by FieldId is added, so the projection carries the whole source.
                if (Context.HasFullJoin)
                {
                    List<Guid> groupFieldIds = operandSelectFields.Select(f => f.FieldId).ToList();
                    IEnumerable<QuerySourceField> unselectedSourceFields =
                        operand.QuerySource.QuerySourceFields.Where(f => !groupFieldIds.Contains(f.Id));

                    foreach (QuerySourceField item in unselectedSourceFields)
                    {
                        // Built from query source metadata and tied to this operand's alias so
                        // that it can be matched against the leaf it projects.
                        operandSelectFields.Add(new ReportField
                                                {
                                                    FieldId = item.Id,
                                                    QuerySourceId = item.QuerySourceId,
                                                    SourceAlias = operand.Alias,
                                                    OriginalName = item.Name,
                                                    FieldName = item.Name,
                                                    FieldNameAlias = item.Alias,
                                                    DataFieldType = item.TelteraDataType
                                                });
                    }
                }

                // The new projection wraps the original leaf, which becomes its child operand.
                var selectFieldNode =
                    new ProjectionOperator
                    {
                        ChildOperand = qtNode,
                        Fields = operandSelectFields
                    };

                // put to query tree
                if (selectFieldParentNode != null)
                {
                    // Puts the projection in the leaf's place inside the parent, so the parent now
                    // points at the projection instead of the bare leaf.
                    var aggregatedFunc = selectFieldParentNode.AsAggregatedFunctionOperator();
                    var binaryOprParent = selectFieldParentNode.AsBinaryOperator();

                    if (aggregatedFunc != null)
                    {
                        aggregatedFunc.ChildOperand = selectFieldNode;
                        return;
                    }

                    if (binaryOprParent != null)
                    {
                        // The references are compared to find which side of the binary parent held
                        // this leaf, and only that side is replaced.
                        if (binaryOprParent.LeftOperation == qtNode)
                        {
                            binaryOprParent.LeftOperation = selectFieldNode;
                        }
                        else
                        {
                            binaryOprParent.RightOperation = selectFieldNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets all select fields.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="reportPartIndex">Index of the report part.</param>
        /// <param name="calculatedFields">The calculated fields.</param>
        /// <returns></returns>
        private List<ReportField> GetAllSelectFields(ReportDefinition reportDefinition, int reportPartIndex,
            ref Dictionary<ReportField, List<ReportField>> calculatedFields)
        {
            // Fields are appended in a fixed order: report fields, relationship keys, parameter
            // filters, calculated-field references, then drill-down filters. Because
            // de-duplication keeps the first occurrence, an earlier source wins over a later copy
            // of the same field.
            List<ReportField> selectFields = new List<ReportField>();

            // A negative report part index means the whole report, so the report-level field list
            // is used instead of one part's content.
            if (reportPartIndex >= 0)
            {
                selectFields.AddRange(reportDefinition.ReportPart[reportPartIndex].ReportPartContent.GetAllFields(true));
            }
            else
            {
                selectFields.AddRange(reportDefinition.ReportFields);
            }

            // push to select fields for relationship fields
            _relationshipFields = GetRelatedFieldInRelationship(reportDefinition);
            // The relationship fields are also kept in _relationshipFields, in addition to being
            // appended here.
            selectFields.AddRange(_relationshipFields);
            // all filter fields in filter clause           
            if (reportDefinition.ReportFilter != null)
            {
                // Adds no fields. It only checks "Enumerating" filter fields against the selection
                // and can throw before any parameter field is added.
                SetFilterRelationshipFields(reportDefinition, reportPartIndex);
                // Only parameter filter fields are turned into select fields here; other filter
                // fields are not added by this loop.
                var paramFilterFields = reportDefinition.ReportFilter.FilterFields
                        .Where(f => f.IsParameter);
                foreach (var filterField in paramFilterFields)
                {
                    // A missing QuerySourceId becomes Guid.Empty. The alias comes from the
                    // relationship whose Id matches the filter's RelationshipId, or is empty when
                    // there is no relationship. First throws if no relationship in the report
                    // matches.
                    var filterReportField = new ReportField
                    {
                        FieldId = filterField.QuerySourceFieldId,
                        QuerySourceId = filterField.QuerySourceId != null ? filterField.QuerySourceId.Value : Guid.Empty,
                        SourceAlias = filterField.RelationshipId != null &&
                                    filterField.RelationshipId.Value != Guid.Empty ?
                                    reportDefinition.ReportRelationship.First(r => r.Id == filterField.RelationshipId).Alias :
                                    "",
                    };

                    // The parameter field is appended before the field its value may refer to,
                    // which the next call adds.
                    selectFields.Add(filterReportField);

                    // push field info of parameter value
                    GetRelatedFieldOfParameterFilterField(filterField, selectFields, reportDefinition);
                }
            }

            // all used fields in calculated fields
            GetRelatedFieldInCalculatedFields(reportDefinition, selectFields, ref calculatedFields);

            // all drilldown filter fields
            selectFields.AddRange(CastToReportFields(reportDefinition, reportPartIndex,
                Context.DrillDownFilter));

            // Null aliases are turned into empty ones before grouping, so a field with a null
            // alias and the same field with "" fall into the same group instead of two.
            selectFields.ForEach(f => { if (f.SourceAlias == null) { f.SourceAlias = string.Empty; } });
            // The anonymous-type key compares by value, so entries that match on FieldId,
            // SourceAlias and FieldNameAlias collapse into the first one added.
            selectFields = selectFields
                    .GroupBy(f => new { FieldId = f.FieldId, SourceAlias = f.SourceAlias, FieldNameAlias = f.FieldNameAlias })
                    .Select(f => f.First()).ToList();

            return selectFields;
        }

        /// <summary>
        /// Validates that the filter fields of the given query source type are selected in the report part.
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="reportPartIndex"></param>
        private void SetFilterRelationshipFields(ReportDefinition reportDefinition, int reportPartIndex)
        {
            // Keeps only filter fields whose QuerySourceType is the "Enumerating" string; all
            // others are ignored by this check.
            List<ReportFilterField> filterFields =
                reportDefinition.ReportFilter.FilterFields
                .Where(f => f.QuerySourceType.IsNotNullAndEquals("Enumerating")).ToList();

            // With no such filter fields, the method returns without reading the report part.
            if (filterFields.Any() == false)
            {
                // Nothing to update
                return;
            }

            //Get all selected fields in each report part
            List<ReportField> selectFields = reportPartIndex >= 0 ?
                reportDefinition
                .ReportPart[reportPartIndex]
                .ReportPartContent
                .GetAllFields(false)
                .ToList() :
                reportDefinition.ReportFields.ToList();

            // Every matching filter field must be selected in the part (or the report), matched by
            // FieldId alone; the source alias is not compared.
            foreach (ReportFilterField filterField in filterFields)
            {
                ReportField selectedReportField = selectFields.FirstOrDefault(f => f.FieldId == filterField.QuerySourceFieldId);
                if (selectedReportField == null)
                {
                    // The first filter field that is not selected aborts the whole build with a
                    // NonExecutableException.
                    throw new NonExecutableException(Messages.FusionInvalidAggregatedFielterField);
                }
            }
        }

        /// <summary>
        /// Gets the related field in relationship.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <returns></returns>
        private List<ReportField> GetRelatedFieldInRelationship(ReportDefinition reportDefinition)
        {
            // For each relationship this adds its primary and foreign fields. It also adds the
            // join-side field of every key join, plus the foreign-side field when that join's
            // comparison is Common.
            List<ReportField> selectFields = new List<ReportField>();

            foreach (Relationship relationship in reportDefinition.ReportRelationship)
            {
                Guid? primaryFldId = relationship.JoinFieldId;
                Guid? foreignFieldId = relationship.ForeignFieldId;

                // For a SelectOnly relationship, the stored join field ids are replaced by the
                // first field found for each query source. Which field that is depends on the
                // enumeration order of AllQuerySourceFields.
                if (relationship.JoinType == MelsaLor.Framework.Constants.JoinType.SelectOnly)
                {
                    // Find the foreignField info
                    var allFields = Context.AllQuerySourceFields.Select(x => x.Value)
                                           .ToList();
                    primaryFldId =
                        allFields.FirstOrDefault(x => x.QuerySourceId == relationship.JoinQuerySourceId).Id;
                    foreignFieldId =
                        allFields.FirstOrDefault(x => x.QuerySourceId == relationship.ForeignQuerySourceId).Id;
                }

                // FieldId uses Value, so the primary field id must be set at this point, either on
                // the relationship or by the SelectOnly lookup above.
                ReportField primaryField = new ReportField
                                           {
                                               FieldId = primaryFldId.Value,
                                               QuerySourceId = relationship.JoinQuerySourceId,
                                               SourceAlias = relationship.Alias
                                           };

                // The data type comes from the query source field. When the id is not in
                // AllQuerySourceFields, a String type is used by default.
                primaryField.DataFieldType =
                    DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, primaryFldId.Value,
                                                     new QuerySourceField
                                                     { TelteraDataType = MelsaLor.Framework.Constants.TelteraDataType.String })
                                  .TelteraDataType;

                selectFields.Add(primaryField);

                ReportField foreignField = new ReportField
                                           {
                                               FieldId = foreignFieldId.Value,
                                               QuerySourceId = relationship.ForeignQuerySourceId,
                                               SourceAlias = relationship.ForeignAlias
                                           };
                foreignField.DataFieldType = DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, foreignFieldId.Value, new QuerySourceField { TelteraDataType = MelsaLor.Framework.Constants.TelteraDataType.String }).TelteraDataType;

                selectFields.Add(foreignField);

                // select all related fields which are used in relationship
                foreach (RelationshipKeyJoin relationshipKeyJoin in relationship.RelationshipKeyJoins)
                {
                    // A key join with no join field id gets Guid.Empty as FieldId here.
                    ReportField joinField = new ReportField()
                    {
                        FieldId = relationshipKeyJoin.JoinFieldId.GetValueOrDefault(),
                        QuerySourceId = relationshipKeyJoin.JoinQuerySourceId,
                        SourceAlias = relationshipKeyJoin.JoinSourceAlias
                    };
                    // Same type lookup with a String default as for the primary field, this time
                    // keyed on the key join's field id.
                    joinField.DataFieldType = DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, relationshipKeyJoin.JoinFieldId.Value, new QuerySourceField { TelteraDataType = MelsaLor.Framework.Constants.TelteraDataType.String }).TelteraDataType;
                    selectFields.Add(joinField);

                    //only common comparison has right operand
                    ComparisonOperator comparisonOperator = ComparisonOperatorManager.JoinComparisonOperators[relationshipKeyJoin.ComparisonOperator ?? string.Empty];
                    // Only Common comparisons have a right-hand field; for any other comparison
                    // type just the join-side field is added.
                    if (comparisonOperator.ComparisonType == ComparisonType.Common)
                    {
                        ReportField foreignField2 = new ReportField
                        {
                            FieldId = relationshipKeyJoin.ForeignFieldId.GetValueOrDefault(),
                            QuerySourceId = relationshipKeyJoin.ForeignQuerySourceId,
                            SourceAlias = relationshipKeyJoin.ForeignSourceAlias
                        };
                        foreignField2.DataFieldType = DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, relationshipKeyJoin.ForeignFieldId.GetValueOrDefault(), new QuerySourceField { TelteraDataType = MelsaLor.Framework.Constants.TelteraDataType.String }).TelteraDataType;
                        selectFields.Add(foreignField2);
                    }
                }
            }

            // De-duplicated by FieldId, SourceAlias and FieldNameAlias. Name aliases are never set
            // above, so this amounts to id plus alias. Two key joins that repeat the same field
            // under the same alias give one entry.
            return
                selectFields.GroupBy(f => new { FieldId = f.FieldId, SourceAlias = f.SourceAlias, FieldAlias = f.FieldNameAlias, })
                            .Select(f => f.First()).ToList();
        }

        /// <summary>
        /// Gets the related field in calculated fields.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="selectFields">The select fields.</param>
        /// <param name="calculatedFields">The calculated fields.</param>
        private void GetRelatedFieldInCalculatedFields(ReportDefinition reportDefinition,
            List<ReportField> selectFields, ref Dictionary<ReportField, List<ReportField>> calculatedFields)
        {
            // Each select field is looked up in the loop below. Referenced fields are appended
            // only after the loop, so they are not themselves scanned for further references.
            List<ReportField> relatedFields = new List<ReportField>();

            for (int i = 0; i < selectFields.Count; i++)
            {
                ReportField field = selectFields[i];
                relatedFields = new List<ReportField>();

                // A select field with no entry in AllQuerySourceFields gets no map entry and is
                // treated as not calculated by later steps.
                QuerySourceField querySourceField = DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, field.FieldId, null);

                if (querySourceField != null)
                {
                    // get related fields in expressions.
                    if (!string.IsNullOrEmpty(querySourceField.Expression))
                    {
                        // When the field has no query source id (null or empty), the expression is
                        // resolved with includingAllFields set to true.
                        bool includingAllFields = field.QuerySourceId.GetValueOrDefault().Equals(Guid.Empty);
                        relatedFields.AddRange(
                            GetRelatedFieldFromExpression(
                                reportDefinition,
                                selectFields,
                                field,
                                querySourceField.Expression,
                                true,
                                includingAllFields));
                    }

                    // get related fields in "sub total" expression.
                    if (!string.IsNullOrEmpty(field.SubTotalExpression))
                    {
                        // Sub-total expressions are resolved with false and true as the two flags,
                        // unlike the field's own expression.
                        relatedFields.AddRange(
                            GetRelatedFieldFromExpression(
                                reportDefinition,
                                selectFields,
                                field,
                                field.SubTotalExpression,
                                false,
                                true));
                    }

                    // get related fields in "grand total" expression.
                    if (!string.IsNullOrEmpty(field.GrandTotalExpression))
                    {
                        // Grand-total expressions use the same flags as sub-totals, and their
                        // references go into the same list.
                        relatedFields.AddRange(GetRelatedFieldFromExpression(
                                                reportDefinition,
                                                selectFields,
                                                field,
                                                field.GrandTotalExpression,
                                                false,
                                                true));
                    }

                    // Every field found in AllQuerySourceFields is added, even with an empty list.
                    // Dictionary.Add throws if an equal key is already present, so equality of
                    // ReportField decides whether repeated select fields are accepted.
                    calculatedFields.Add(field, relatedFields);
                }
            }

            // All referenced fields are appended in one go. Any duplicates they create are removed
            // later by the grouping in GetAllSelectFields.
            selectFields.AddRange(calculatedFields.Values.SelectMany(f => f).ToList());
        }

        /// <summary>
        /// Adds the field referenced by the value of a field comparison filter.
        /// </summary>
        /// <param name="filterField">The filter field.</param>
        /// <param name="selectFields">The select fields.</param>
        /// <param name="reportDefinition">The report definition.</param>
        private void GetRelatedFieldOfParameterFilterField(ReportFilterField filterField, List<ReportField> selectFields, ReportDefinition reportDefinition)
        {
            // Nothing is added when the filter has no operator (null or empty id) or no value.
            if (!filterField.OperatorId.HasValue || filterField.OperatorId.Value == Guid.Empty || string.IsNullOrEmpty(filterField.Value))
            {
                return;
            }

            // The operator id is mapped to a FilterOperator value, and that value's group
            // description decides whether the filter compares against another field.
            string operatorGroup = EnumExtensions.GetGroupDescription(
                EnumExtensions.GetEnumFromUid<MelsaLor.Framework.Enums.FilterOperator.FilterOperator>(filterField.OperatorId.Value, false));
            if (string.Equals(operatorGroup, FieldComparisonOperatorGroup))
            {
                // The value is read as "fieldId, relationshipId" split on ", ". For example, "G1,
                // R1" gives field G1 with the alias of relationship R1, and "G1" alone gives an
                // empty alias. Guid.Parse throws if the first part is not a Guid.
                string[] filterFieldValues = filterField.Value.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
                Guid fieldId = Guid.Parse(filterFieldValues[0]);
                string sourceAlias = filterFieldValues.Length >= 2
                    ? GetRelationshipAliasById(reportDefinition, Guid.Parse(filterFieldValues[1]))
                    : string.Empty;

                // A compared field that is not in AllQuerySourceFields is skipped silently.
                QuerySourceField querySourceField = DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, fieldId, null);
                if (querySourceField == null)
                {
                    return;
                }

                selectFields.Add(new ReportField
                {
                    FieldId = querySourceField.Id,
                    QuerySourceId = querySourceField.QuerySourceId,
                    SourceAlias = sourceAlias
                });
            }
        }

        /// <summary>
        /// Builds the calculated field for field.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="field">The field.</param>
        private void CalculateFieldForField(ReportDefinition reportDefinition, ReportField field)
        {
            // The tree is built from the field id and its relationship id and stored on the field,
            // replacing any tree it held before.
            var calculatedFieldBuilder = BuildCalculatedFieldForField(reportDefinition, field.FieldId, field.RelationshipId);
            field.CalculatedTree = calculatedFieldBuilder;
        }

        /// <summary>
        /// Gets the select fields allowed by the security setting.
        /// </summary>
        /// <param name="selectFields">The select fields.</param>
        /// <returns></returns>
        private List<ReportField> GetSecurityFilteredSelectFields(List<ReportField> selectFields)
        {
            // Returns the same list instance when tenant field values may be shown, otherwise a
            // new, narrowed list.
            var filteredFields = FilterSelectFieldBySecuritySetting(selectFields);
            return filteredFields;
        }

        /// <summary>
        /// Filters the select fields by the tenant security setting.
        /// </summary>
        /// <param name="selectFields">The select fields.</param>
        private List<ReportField> FilterSelectFieldBySecuritySetting(List<ReportField> selectFields)
        {
            var filterFields = selectFields;

            // When tenant field values are hidden, only fields whose query source field matches
            // the tenant are kept.
            if (!Context.SecuritySetting.ShowTenantFieldValue)
            {
                // filter all fields dont match with tenant criteria
                filterFields =
                    selectFields.Where(f => TenantIDFieldFilter(f)).ToList();
            }

            return filterFields;
        }

        /// <summary>
        /// Tenants the ID field filter.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private bool TenantIDFieldFilter(ReportField field)
        {
            // A field passes only when its query source field has MatchedTenant equal to true.
            return Context.AllQuerySourceFields[field.FieldId].MatchedTenant == true;
        }

        /// <summary>
        /// Validates the calculate field.
        /// </summary>
        /// <param name="calculatedFields">The calculated fields.</param>
        /// <param name="selectFields">The select fields.</param>
        private void ValidateCalculatedFields(
            Dictionary<ReportField, List<ReportField>> calculatedFields, List<ReportField> selectFields)
        {
            // Input into method select statement field by reportpart.  selectFields includes reportpart select and filter fields.
            // Through Ad hoc designer, or direct data manipluation we can end up with a fields are not in our report part.
            // We must trap for this reference and throw an invalid field exception.
            selectFields.ForEach(f =>
            {
                // Trees are built for every select field that is a map key, which means every
                // field found in AllQuerySourceFields, not only calculated ones.
                if (calculatedFields.ContainsKey(f))
                {
                    CalculateFieldForField(Context.ReportDefinition, f);
                }
            });

            var errors = new List<string>();

            // Invalid fields that are not map keys are reported together as one joined entry.
            List<ReportField> invalidFields = selectFields
                .Where(f => f.InvalidField == 1 && !calculatedFields.ContainsKey(f)).ToList();
            if (invalidFields.Any())
            {
                errors.Add(string.Join(ErrorSeparator,
                    invalidFields.Select(f => string.Format(FieldAliasFormat, f.FieldNameAlias)).ToList()));
            }

            // Invalid map keys are reported as a second joined entry.
            List<ReportField> invalidCalculatedFields = calculatedFields.Keys.Where(f => f.InvalidField == 1).ToList();
            if (invalidCalculatedFields.Any())
            {
                errors.Add(string.Join(ErrorSeparator,
                    invalidCalculatedFields.Select(f => string.Format(FieldAliasFormat, f.FieldNameAlias)).ToList()));
            }

            // validate extra fields
            calculatedFields.Keys.ToList().ForEach(f =>
            {
                // Adds the field's alias when TreeUtil reports that its calculated tree contains
                // fields outside the map's keys.
                if (TreeUtil.Instance.HaveExtraFieldInFields(f.CalculatedTree, calculatedFields))
                {
                    errors.Add(string.Format(FieldAliasFormat, f.FieldNameAlias));
                }
            });

            // Distinct drops repeated entries, such as an alias reported both as invalid and as
            // having extra fields. All problems go into one error under a single key, so the
            // caller sees them together in one exception.
            if (errors.Any())
            {
                var modelErrors = new ModelErrors();
                modelErrors.AddError(InvalidFieldErrorKey,
                    string.Format(Messages.InvalidReportPart_InvalidField, string.Join(ErrorSeparator, errors.Distinct())),
                    null);
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Determines whether any of the fields has an aggregated calculation.
        /// </summary>
        /// <param name="fields">The fields.</param>
        /// <returns></returns>
        private bool HasAggregatedFields(List<ReportField> fields)
        {
            // True when at least one field has a calculated tree containing an aggregate function;
            // fields without a tree are skipped.
            return fields.Any(f => f.CalculatedTree != null
                                   && ExpressionUtil.HasAggregatedFunctionInCalculatedField(f.CalculatedTree));
        }

        /// <summary>
        /// Validates that an aggregated filter is used with grouping.
        /// </summary>
        /// <param name="selectFields">The select fields.</param>
        /// <param name="groupingFields">The grouping fields.</param>
        private void ValidateAggregatedFilterWithoutGrouping(List<ReportField> selectFields, List<ReportField> groupingFields)
        {
            // Applies only when there is no grouping. An aggregate in the filter then needs the
            // rest to be aggregated as well.
            if (!groupingFields.Any())
            {
                if (FieldUtil.HasAggregatedFunctionInFilter(Context.ReportDefinition.ReportFilter.FilterFields))
                {
                    // Throws when any select field has a non-aggregated calculated tree, or when a
                    // non-OR filter field uses a non-aggregated function. OR filters are left out
                    // of the second check.
                    if (selectFields.Any(f => f.CalculatedTree != null
                                              && !ExpressionUtil.HasAggregatedFunctionInCalculatedField(f.CalculatedTree))
                        || FieldUtil.HasNonAggregatedFunctionInFilter(
                            Context.ReportDefinition.ReportFilter.FilterFields
                                .Where(f => f.Type != FilterFieldType.OrFilter).ToList()))
                    {
                        throw new TelteraException(Messages.FusionRequireGroupingForFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the expressions of the calculated fields.
        /// </summary>
        /// <param name="fields">The fields.</param>
        private void SetCalculatedFieldExpressions(List<ReportField> fields)
        {
            // Calculated fields take their expression from the query source; other fields are left
            // as they are.
            fields.ForEach(SetExpressionFromQuerySourceField);
        }

        /// <summary>
        /// Sets the calculated fields expression.
        /// </summary>
        private void SetCalculatedFieldsExpression()
        {
            // Runs last in Execute and reads the selected and grouping fields held in the query
            // tree's context data, not the local select list.
            List<ReportField> selectFields = Context.QueryTree.ContextData.AllSelectedFields;
            var calculatedFields = selectFields.Where(f => f.IsCalculated).ToList();

            var groupingFields = Context.QueryTree.ContextData.GroupingFields;
            if (calculatedFields.Count > 0)
            {
                var groupingIds = MakeGroupingIds(groupingFields);
                // The assignment overwrites whatever IsCompositeAggregateField set on the field. A
                // field mixing aggregated and plain parts ends up composite only if one of its
                // aliases is not grouped.
                calculatedFields.ForEach(f => f.IsCompositeField = f.IsCalculated && IsCompositeAggregateField(f, groupingIds));
            }
        }

        /// <summary>
        /// Determines whether [is composite aggregate field] [the specified field].
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="groupingIds">The grouping ids.</param>
        /// <returns>
        ///   <c>true</c> if [is composite aggregate field] [the specified field]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsCompositeAggregateField(ReportField field, List<string> groupingIds)
        {
            // aliasIds stays empty unless the tree mixes aggregated and plain fields, so a purely
            // aggregated or purely plain field returns false.
            List<string> aliasIds = new List<string>();
            if (MelsaLor.Framework.Utility.ExpressionUtil.HasAggregatedAndNormalFieldInCalculatedField(field.CalculatedTree))
            {
                field.IsCompositeField = true;
                aliasIds = MelsaLor.Framework.Utility.ExpressionUtil.GetFieldAliasInCalculatedFieldExpression(field.CalculatedTree, aliasIds);
            }
            // Returns true on the first alias that is not among the grouping ids. For example,
            // with aliases [a, b] and grouping ids [a], b is not grouped, so the result is true.
            if (aliasIds.Any())
            {
                foreach (var aliasId in aliasIds)
                {
                    if (!groupingIds.Contains(aliasId))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Makes the grouping ids.
        /// </summary>
        /// <param name="groupingFields">The grouping fields.</param>
        /// <returns></returns>
        private List<string> MakeGroupingIds(List<ReportField> groupingFields)
        {
            // Produces one id per grouping field, in order, in the same alias form that the
            // calculated-field aliases are compared with.
            List<string> groupingIds = new List<string>();
            foreach (ReportField groupingField in groupingFields)
            {
                var groupingId = "";
                // Calculated grouping fields with both a tree and an expression are keyed by
                // FieldNameAlias; all others are keyed by SourceAlias.
                if (groupingField.CalculatedTree != null && !string.IsNullOrEmpty(groupingField.Expression))
                {
                    groupingId = FieldUtil.GenerateFieldAlias(groupingField.FieldName, groupingField.FieldId, groupingField.FieldNameAlias);
                }
                else
                {
                    groupingId = FieldUtil.GenerateFieldAlias(groupingField.FieldName, groupingField.FieldId, groupingField.SourceAlias);
                }
                groupingIds.Add(groupingId);
            }
            return groupingIds;
        }

        /// <summary>
        /// Converts the fields.
        /// </summary>
        /// <param name="operand">The grouping operand.</param>
        /// <param name="converterFields">The converter fields.</param>
        /// <returns></returns>
        private ConvertNullToEmptyOperator ConvertFields(GroupingOperator operand, List<ReportField> converterFields)
        {
            // Returns null when there is no grouping operand; otherwise returns a converter
            // holding the fields to convert and the raw fields under aggregates.
            var convertFields = new List<ReportField>();
            var groupingFields = new List<ReportField>();
            var fields = new List<ReportField>();
            if (operand != null)
            {
                groupingFields.AddRange(operand?.GroupingFields ?? new List<ReportField>());
                fields.AddRange(operand.Fields);
                convertFields.AddRange(groupingFields);
                // Grouping fields are renamed to the alias of their matching operand field before
                // the filter-derived fields are added to the list.
                convertFields.ForEach(g => g.FieldNameAlias = (HasAliasField(fields, g) ?
                                                                        GetAliasField(fields, g) : g.FieldNameAlias));
                // Filter fields, and any fields they compare against, join the list only after the
                // grouping fields are renamed. The caller's converterFields are then renamed
                // against this larger list.
                fields.AddRange(GetFieldsFromGroupingFields(operand.FilterFields));
                converterFields.ForEach(g => g.FieldNameAlias = (HasAliasField(fields, g) ?
                                                                        GetAliasField(fields, g) : g.FieldNameAlias));

                // Grouping fields are the reference for FindConvertFields, which marks the listed
                // fields that match them.
                var fieldToConverts = FindConvertFields(fields, convertFields);

                // Raw fields are taken from the same list and narrowed by the grouping operand's
                // child projection.
                var rawFields = GetRawFields(fields, operand);

                ConvertNullToEmptyOperator converter = new ConvertNullToEmptyOperator()
                {
                    Fields = fieldToConverts,
                    RawFields = rawFields
                };
                return converter;
            }
            return null;
        }

        /// <summary>
        /// Gets the fields from grouping fields.
        /// </summary>
        /// <param name="filterFields">The filter fields.</param>
        /// <returns></returns>
        private List<ReportField> GetFieldsFromGroupingFields(List<ReportFilterField> filterFields)
        {
            // For each filter field this adds its own field, expanded into underlying columns when
            // calculated. For field-comparison filters it also adds the compared field.
            var filterConvertFields = new List<ReportField>();
            foreach (ReportFilterField filterField in filterFields)
            {
                filterConvertFields.AddRange(CalculateAndGetFieldFromGroupingFields(filterField.QuerySourceFieldId, filterField.RelationshipId));
                if (MelsaLor.Framework.Utility.ReportCommon.IsFieldComparisonOperator(filterField))
                {
                    var filterFieldValues = filterField.Value.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries).ToArray();
                    Guid fieldId;
                    Guid relationshipId = Guid.Empty;
                    // A second part is read as a relationship id; if it does not parse, TryParse
                    // leaves it as Guid.Empty, so no relationship alias is used.
                    if (filterFieldValues.Count() >= 2)
                    {
                        Guid.TryParse(filterFieldValues[1], out relationshipId);
                    }
                    if (!String.IsNullOrEmpty(filterField.Value))
                    {
                        // An unparsable first part adds nothing for the compared field.
                        if (Guid.TryParse(filterFieldValues.FirstOrDefault(), out fieldId))
                        {
                            filterConvertFields.AddRange(CalculateAndGetFieldFromGroupingFields(fieldId, relationshipId));
                        }
                    }
                }
            }
            return filterConvertFields;
        }

        /// <summary>
        /// Finds the convert fields.
        /// </summary>
        /// <param name="selectFields">The select fields.</param>
        /// <param name="groupingFields">The grouping field.</param>
        /// <returns></returns>
        private List<ReportField> FindConvertFields(List<ReportField> selectFields, List<ReportField> groupingFields)
        {
            // Collects plain fields, function fields that are not calculated, and calculated
            // fields without aggregates. Aggregated calculated fields are replaced by their
            // underlying non-calculated columns.
            var convertFields = new List<ReportField>();
            List<QuerySourceField> querySourceFields = Context.AllQuerySourceFields.Select(x => x.Value).ToList();

            var functionFields = selectFields.Where(f => !string.IsNullOrEmpty(f.FieldFunctionExpression)).ToList();
            convertFields.AddRange(selectFields.Where(f => f.CalculatedTree == null
                                                           && string.IsNullOrEmpty(f.Expression)
                                                           && string.IsNullOrEmpty(f.FieldFunctionExpression)));
            convertFields.AddRange(functionFields.Where(f => !f.IsCalculated));

            var calculatedFields = selectFields.Where(f => f.IsCalculated).ToList();
            foreach (ReportField calculatedField in calculatedFields)
            {
                if (!ExpressionUtil.HasAggregatedFunctionInCalculatedField(calculatedField.CalculatedTree))
                {
                    convertFields.Add(calculatedField);
                }
                else
                {
                    // When no query source field matches, AddNonCalculatedField receives null and
                    // returns an empty list, so nothing is added.
                    convertFields.AddRange(AddNonCalculatedField(querySourceFields.FirstOrDefault(f => f.Id == calculatedField.FieldId)));
                }
            }

            // Fields whose calculated tree contains an aggregate are removed after everything has
            // been collected.
            convertFields.RemoveAll(f => ExpressionUtil.HasAggregatedFunctionInCalculatedField(f.CalculatedTree));
            convertFields.ForEach(f =>
            {
                // A field that matches a grouping field by id and case-insensitive alias takes its
                // calculated flag and alias from its query source field.
                if (groupingFields.Any(g => IsEqual(f, g)))
                {
                    SetFilterFieldInfo(f);
                }
            });
            return convertFields;
        }

        /// <summary>
        /// Gets the raw fields.
        /// </summary>
        /// <param name="selectFields">The select fields.</param>
        /// <param name="groupingOperand">The grouping operand.</param>
        /// <returns></returns>
        private List<ReportField> GetRawFields(List<ReportField> selectFields, GroupingOperator groupingOperand)
        {
            // For each aggregated select field this collects the raw columns underneath it. Each
            // FieldId is added at most once, with a relationship alias when the field has a
            // relationship.
            var rawFields = new List<ReportField>();
            List<QuerySourceField> querySourceFields = Context.AllQuerySourceFields.Select(x => x.Value).ToList();
            var aggregatedFields = selectFields.Where(f => f.CalculatedTree != null
                                                           && ExpressionUtil.HasAggregatedFunctionInCalculatedField(f.CalculatedTree));
            foreach (ReportField field in aggregatedFields)
            {
                QuerySourceField querySourceField = querySourceFields.FirstOrDefault(sf => sf.Id == field.FieldId);

                if (querySourceField != null)
                {
                    if (!querySourceField.IsCalculated)
                    {
                        // The else below belongs to the inner if, so both branches run only when
                        // this FieldId is not yet in rawFields.
                        if (!rawFields.Any(rf => rf.FieldId == field.FieldId))
                            if (field.RelationshipId.Equals(Guid.Empty))
                            {
                                rawFields.Add(new ReportField(querySourceField));
                            }
                            else
                            {
                                rawFields.Add(new ReportField(querySourceField, field.RelationshipId, GetRelationshipAliasById(Context.ReportDefinition, field.RelationshipId)));
                            }
                    }
                    else
                    {
                        // For a calculated source field, its expression fields are used instead,
                        // minus those whose own tree is aggregated.
                        var expressionFields = querySourceField.ExpressionFields;
                        var expressionQuerySourceFields = Context.AllQuerySourceFields.Select(x => x.Value)
                            .Where(q => expressionFields.Any(e => e.FieldId == q.Id)).ToList();
                        expressionQuerySourceFields.RemoveAll(f => ExpressionUtil.HasAggregatedFunctionInCalculatedField(f.CalculatedTree));
                        // First cannot fail here, because expressionQuerySourceFields was built
                        // only from ids found in expressionFields.
                        Func<Guid, ReportField> getReportField = id => expressionFields.First(f => f.FieldId == id);

                        foreach (var fromCalculatedField in expressionQuerySourceFields)
                        {
                            if (!rawFields.Any(rf => rf.FieldId == fromCalculatedField.Id))
                            {
                                ReportField relatedReportField = getReportField(fromCalculatedField.Id);
                                if (relatedReportField.RelationshipId.Equals(Guid.Empty))
                                {
                                    rawFields.Add(new ReportField(fromCalculatedField));
                                }
                                else
                                {
                                    rawFields.Add(new ReportField(fromCalculatedField, relatedReportField.RelationshipId, GetRelationshipAliasById(Context.ReportDefinition, relatedReportField.RelationshipId)));
                                }
                            }
                        }
                    }
                }
            }
            // The collected list is narrowed and its entries replaced in place, so the caller
            // receives the changed list.
            ConvertRawFieldsByGroupingFields(rawFields, groupingOperand);
            return rawFields;
        }

        /// <summary>
        /// Calculates the and get field from grouping fields.
        /// </summary>
        /// <param name="fieldId">The field id.</param>
        /// <param name="relationshipId">The relationship id.</param>
        /// <returns></returns>
        private List<ReportField> CalculateAndGetFieldFromGroupingFields(Guid fieldId, Guid? relationshipId = null)
        {
            // An empty id or an id missing from AllQuerySourceFields yields an empty list.
            List<ReportField> fields = new List<ReportField>();
            if (!fieldId.Equals(Guid.Empty) )
            {
                QuerySourceField field = Context.AllQuerySourceFields.ContainsKey(fieldId) ? Context.AllQuerySourceFields[fieldId] : null;
                if (field != null)
                {
                    if (!field.IsCalculated)
                    {
                        // Non-calculated fields produce one entry, carrying the relationship alias
                        // when a non-empty relationship id is given.
                        fields.Add(relationshipId.GetValueOrDefault().Equals(Guid.Empty) ? new ReportField(field) :
                                                                            new ReportField(field, relationshipId.Value, GetRelationshipAliasById(Context.ReportDefinition, relationshipId.Value)));
                    }
                    else
                    {
                        // Calculated fields are expanded through AddNonCalculatedField, which
                        // calls back into this method for each expression field. Nested calculated
                        // fields therefore resolve down to their plain columns.
                        fields.AddRange(AddNonCalculatedField(field));
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Adds the non calculated field.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private List<ReportField> AddNonCalculatedField(QuerySourceField field)
        {
            // Returns an empty list for a null or non-calculated field.
            List<ReportField> fields = new List<ReportField>();
            if (field !=  null)
            {
                if (field.IsCalculated)
                {
                    var expressionFields = field.ExpressionFields;
                    // Expression fields are expanded without a relationship id, so the columns
                    // they produce carry no relationship alias.
                    expressionFields.ForEach(f => fields.AddRange(CalculateAndGetFieldFromGroupingFields(f.FieldId)));
                }
            }
            return fields;
        }

        /// <summary>
        /// Determines whether the specified source field is equal.
        /// </summary>
        /// <param name="sourceField">The source field.</param>
        /// <param name="destinationField">The destination field.</param>
        /// <returns>
        ///   <c>true</c> if the specified source field is equal; otherwise, <c>false</c>.
        /// </returns>
        private bool IsEqual(ReportField sourceField, ReportField destinationField)
        {
            // Matches only when the destination is not a filter field and both FieldIds are equal.
            // The aliases are then compared ignoring case under the current culture, and two null
            // aliases count as equal.
            if (destinationField.IsFilterField == false && destinationField.FieldId == sourceField.FieldId)
            {
                return String.Compare(sourceField.FieldNameAlias, destinationField.FieldNameAlias, StringComparison.CurrentCultureIgnoreCase) == 0;
            }
            return false;
        }

        /// <summary>
        /// Sets the calculated flag and alias of a filter field from its query source field.
        /// </summary>
        /// <param name="field">The field.</param>
        private void SetFilterFieldInfo(ReportField field)
        {
            // Only filter fields change. A calculated one takes its query source name as alias,
            // and a plain one has its alias cleared to null.
            if (field.IsFilterField)
            {
                QuerySourceField querySourceField = Context.AllQuerySourceFields.ContainsKey(field.FieldId) ? Context.AllQuerySourceFields[field.FieldId] : null;
                if (querySourceField != null)
                {
                    field.IsCalculated = querySourceField.IsCalculated;
                    field.FieldNameAlias = querySourceField.IsCalculated ? querySourceField.Name : null;
                }
            }
        }

        /// <summary>
        /// Converts the raw fields by grouping fields.
        /// </summary>
        /// <param name="rawFields">The raw fields.</param>
        /// <param name="groupingOperand">The grouping operand.</param>
        private void ConvertRawFieldsByGroupingFields(List<ReportField> rawFields, GroupingOperator groupingOperand)
        {
            // Without a projection directly under the grouping operand, the raw fields are left
            // unchanged.
            ProjectionOperator projection = groupingOperand.ChildOperand as ProjectionOperator;

            // Raw fields whose FieldId is not in the projection are dropped.
            rawFields.RemoveAll(f => projection != null && !projection.Fields.Any(p => p.FieldId == f.FieldId));
            if (projection != null)
            {
                if (projection.Fields.Any())
                {
                    var calculatedFields = projection.Fields.Where(f => f.IsCalculated).ToList();
                    if (calculatedFields.Any())
                    {
                        // Raw fields matching a calculated projection field by id are swapped for
                        // the projection's own field objects. The replacements are appended at the
                        // end, so their order changes: for example, [A, B] with B calculated in
                        // the projection becomes [A, projected B].
                        var matchingFields = rawFields.Where(f => calculatedFields.Any(c => c.FieldId == f.FieldId)).ToList();
                        var replacementFields = calculatedFields.Where(c => matchingFields.Any(m => m.FieldId == c.FieldId));
                        rawFields.RemoveAll(f => matchingFields.Contains(f));
                        rawFields.AddRange(replacementFields);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the expression of a calculated field from its query source field.
        /// </summary>
        /// <param name="field">The field.</param>
        private void SetExpressionFromQuerySourceField(ReportField field)
        {
            // Only calculated fields take an expression. A calculated field whose id is missing
            // from AllQuerySourceFields keeps its current expression.
            if (field.IsCalculated)
            {
                QuerySourceField querySourceField = DictionaryUtil.GetValueOrDefault(Context.AllQuerySourceFields, field.FieldId, null);
                if (querySourceField != null)
                {
                    field.Expression = querySourceField.Expression;
                }
            }
        }
    }
}
