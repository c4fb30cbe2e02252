/*
 * Validates a report by visiting its parts and checking each field id they reference against the
 * query source fields held in the QueryTreeBuilderContext. A visit that finds a problem adds one
 * entry to Errors, tagged with ObjectHolder.CurrentObject, so Errors is complete only after the
 * visits finish. Calculated fields and relationships are checked; the report definition is only
 * stored, and data sources and report parts pass without checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Reporting;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Constants.FilterOperator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Components.Report;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
    public class ReportValidatorVisitor : ReportVisitor
    {
        /// <summary>
        /// Supplies AllQuerySourceFields, the id-keyed lookup that every validity check reads.
        /// </summary>
        private readonly QueryTreeBuilderContext _queryTreeBuilderContext;
        private ReportDefinition _reportDefinition;
        private ModelErrors _errors;

        public ReportValidatorVisitor(QueryTreeBuilderContext queryTreeBuilderContext)
        {
            _queryTreeBuilderContext = queryTreeBuilderContext;
            // Starts empty so AddError can be called without a null check; the setter lets a
            // caller swap in another collection.
            Errors = new ModelErrors();
        }

        public ModelErrors Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        public override void Visit(ReportDefinition reportDefinition)
        {
            _reportDefinition = reportDefinition;
        }

        public override void Visit(List<QuerySourceField> calculatedFields)
        {
            // Maps each bracketed calculated field name to the bracketed names of its invalid
            // expression fields; only the keys reach the message, e.g. two bad fields in [Total]
            // and one in [Margin] give "[Total], [Margin]".
            var invalidFieldTable = new Dictionary<string, List<string>>();
            var key = string.Empty;

            foreach (var field in calculatedFields)
            {
                key = string.Format("[{0}]", field.Name);
                foreach (var queryField in field.ExpressionFields)
                {
                    // The empty-id default is off here, so an expression field with an empty id
                    // counts as invalid.
                    if (!IsValidReportField(queryField.FieldId))
                    {
                        if (invalidFieldTable.ContainsKey(key))
                        {
                            invalidFieldTable[key].Add(string.Format("[{0}]", queryField.FieldName));
                        }
                        else
                        {
                            invalidFieldTable.Add(key, new List<string> { string.Format("[{0}]", queryField.FieldName) });
                        }
                    }
                }
            }

            if (invalidFieldTable.Keys.Any())
            {
                var reports = string.Join(", ", invalidFieldTable.Keys.ToList());
                // One error covers every failing calculated field.
                Errors.AddError(
                    MessageCodeValue.InvalidReport_CalculatedFieldContainsInvalidField,
                    string.Format(Messages.InvalidReport_CalculatedFieldContainsInvalidField, reports),
                    ObjectHolder.CurrentObject
                );
            }
        }

        public override void Visit(List<Relationship> relationships)
        {
            var result = false;
            foreach (var relationship in relationships)
            {
                // Lookup relationships may leave their join or foreign field empty; key joins
                // below use the default check, where an empty id is invalid.
                var isLookupRelationship = relationship.JoinType.Equals(RelationshipConstant.Lookup);
                if (IsValidField(relationship.JoinFieldId, isLookupRelationship) &&
                    IsValidField(relationship.ForeignFieldId, isLookupRelationship))
                {
                    var invalidKeyJoin = false;
                    foreach (var relationshipKeyJoin in relationship.RelationshipKeyJoins)
                    {
                        if (!IsValidField(relationshipKeyJoin.JoinFieldId) || !IsValidField(relationshipKeyJoin.ForeignFieldId))
                        {
                            invalidKeyJoin = true;
                            break;
                        }
                    }
                    // Stops at the first bad relationship, since a single error is reported either
                    // way.
                    if (invalidKeyJoin)
                    {
                        result = true;
                        break;
                    }
                }
                else
                {
                    result = true;
                    break;
                }
            }

            if (result)
            {
                Errors.AddError(
                    MessageCodeValue.InvalidReport_RelationshipContainsInvalidField,
                    Messages.InvalidReport_RelationshipContainsInvalidField,
                    ObjectHolder.CurrentObject
                );
            }
        }

        public override void Visit(List<ReportDataSource> dataSources)
        {
        }

        public override void Visit(List<ReportPartDefinition> reportParts)
        {
        }

        /// <summary>
        /// A null or empty id is valid only when returnDefaultValue is true; any other id is valid
        /// when AllQuerySourceFields contains it. Example: null with false gives false, and null
        /// with true gives true.
        /// </summary>
        private bool IsValidField(Guid? id, bool returnDefaultValue = false)
        {
            var guid = id.GetValueOrDefault(Guid.Empty);
            if (guid.Equals(Guid.Empty) && returnDefaultValue)
            {
                return true;
            }
            if (!guid.Equals(Guid.Empty))
            {
                return _queryTreeBuilderContext.AllQuerySourceFields.ContainsKey(guid);
            }
            return false;
        }

        /// <summary>
        /// Works like IsValidField, but a known field that is not Visible passes only when its
        /// MatchedTenant flag is set; unknown ids fail.
        /// </summary>
        private bool IsValidReportField(Guid guid, bool returnDefaultValue = false)
        {
            if (guid.Equals(Guid.Empty) && returnDefaultValue)
            {
                return true;
            }
            if (!guid.Equals(Guid.Empty) && _queryTreeBuilderContext.AllQuerySourceFields.ContainsKey(guid))
            {
                if (!_queryTreeBuilderContext.AllQuerySourceFields[guid].Visible)
                {
                    return _queryTreeBuilderContext.AllQuerySourceFields[guid].MatchedTenant;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a required, hidden filter has a null or empty value and a set
        /// operator that is not among the non-value operators; any other combination returns false.
        /// </summary>
        private bool IsFilterHasEmptyValue(ReportFilterField field)
        {
            // Get list of OperatorId that doesn't require value.
            var emptyValueOperators = FilterOperatorUtility.NonValueOperators.Select<FilterOperatorMetadata, Guid?>(i => i.Id).ToList();
            if (field.Required)
            {
                if (!field.Visible)
                {
                    if (string.IsNullOrEmpty(field.Value))
                    {
                        if (field.OperatorId.HasValue && !emptyValueOperators.Contains(field.OperatorId))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
