/*
 * Models a report as edited in the designer: it extends the stored report with relationships,
 * filter, parts, calculated and dynamic fields, permissions, schedules and connection parameters.
 * Building it from a stored report row copies the scalar columns and leaves the child lists empty.
 * GetAllFields and GetUsingFieldIds gather field ids referenced across parts, filter and joins.
 * ResetId and SetState push ids and state down to the child collections. The two Convert methods
 * turn connection and category names in an expression into positional tokens and back, so
 * ReportParams must be in the same order on both trips.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.Report;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    [HashCodeEntity]
    public class ReportDefinition : Report
    {
        private bool _inaccessible;
        private Category _category;
        private Category _subCategory;
        private List<Relationship> _relationships;
        private List<ReportPartDefinition> _reportParts;
        private ReportFilterSetting _filterSetting;
        private List<DBStructure.ReportField> _reportFields;
        private List<QuerySourceField> _calculatedFields;
        private List<DBStructure.UserPermission> _accesses;
        private List<DBStructure.Subscription> _schedules;
        /// <summary>
        /// Unlike the other lists, this one is not created by the parameterless constructor;
        /// ConvertFieldExpressionUniqueName loads it from the JSON in Params while it is still
        /// null.
        /// </summary>
        private List<ReportConnectionParam> _reportConnectionParams;
        private List<Connection> _connections;
        private bool _allowToSave;
        /// <summary>
        /// GetUsingFieldIds strips these fields' ids from its result, and SetState updates their
        /// state.
        /// </summary>
        private List<QuerySourceField> _dynamicQuerySourceFields;


        /// <summary>
        /// Chains to the parameterless constructor first, so every child list exists before the
        /// scalar columns are copied; child lists stay empty and ReportParams stays null.
        /// </summary>
        public ReportDefinition(DBStructure.Report report) : this()
        {
            Id = report.Id;
            Name = report.Name;
            Type = report.Type;
            PreviewRecord = report.PreviewRecord;
            AdvancedMode = report.AdvancedMode;
            AllowNulls = report.AllowNulls;
            IsDistinct = report.IsDistinct;
            CategoryId = report.CategoryId;
            SubCategoryId = report.SubCategoryId;
            TenantId = report.TenantId;
            State = report.State;
            Modified = report.Modified;
            Version = report.Version;
            IsGlobal = report.IsGlobal;
        }

        /// <summary>
        /// Gives each child list an empty instance and ReportFilter a new setting. GetAllFields
        /// relies on this, since it enumerates them without null checks. ReportParams is left null.
        /// </summary>
        public ReportDefinition()
        {
            ReportFields = new List<DBStructure.ReportField>();
            ReportRelationship = new List<Relationship>();
            ReportDataSource = new List<ReportDataSource>();
            ReportPart = new List<ReportPartDefinition>();
            ReportFilter = new ReportFilterSetting();
            CalculatedFields = new List<QuerySourceField>();
            DynamicQuerySourceFields = new List<QuerySourceField>();
            Accesses = new List<DBStructure.UserPermission>();
            Schedules = new List<DBStructure.Subscription>();
            Connections = new List<Connection>();
        }

        public bool Inaccessible
        {
            get
            {
                return _inaccessible;
            }
            set
            {
                _inaccessible = value;
            }
        }
        public Category Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }
        public Category SubCategory
        {
            get
            {
                return _subCategory;
            }
            set
            {
                _subCategory = value;
            }
        }

        [HashCodeEntity]
        public List<Relationship> ReportRelationship
        {
            get
            {
                return _relationships;
            }
            set
            {
                _relationships = value;
            }
        }

        [HashCodeEntity]
        public List<ReportPartDefinition> ReportPart
        {
            get
            {
                return _reportParts;
            }
            set
            {
                _reportParts = value;
            }
        }

        [HashCodeEntity]
        public ReportFilterSetting ReportFilter
        {
            get
            {
                return _filterSetting;
            }
            set
            {
                _filterSetting = value;
            }
        }

        /// <summary>
        /// Kept out of JSON output through TelteraJsonIgnore.
        /// </summary>
        [TelteraJsonIgnore]
        public List<DBStructure.ReportField> ReportFields
        {
            get
            {
                return _reportFields;
            }
            set
            {
                _reportFields = value;
            }
        }
        public List<QuerySourceField> CalculatedFields
        {
            get
            {
                return _calculatedFields;
            }
            set
            {
                _calculatedFields = value;
            }
        }

        [HashCodeEntity]
        public List<DBStructure.UserPermission> Accesses
        {
            get
            {
                return _accesses;
            }
            set
            {
                _accesses = value;
            }
        }
        public List<DBStructure.Subscription> Schedules
        {
            get
            {
                return _schedules;
            }
            set
            {
                _schedules = value;
            }
        }
        public List<ReportConnectionParam> ReportParams
        {
            get
            {
                return _reportConnectionParams;
            }
            set
            {
                _reportConnectionParams = value;
            }
        }

        public List<Connection> Connections
        {
            get
            {
                return _connections;
            }
            set
            {
                _connections = value;
            }
        }
        public bool AllowToSave
        {
            get
            {
                return _allowToSave;
            }
            set
            {
                _allowToSave = value;
            }
        }

        /// <summary>
        /// Collects field references from joins, filter, calculated fields and parts into one list,
        /// counting only active items and keeping duplicates. ReportRelationship, CalculatedFields
        /// and ReportPart are enumerated without null checks, so they must not be null.
        /// ReportFilter may be null, but when it is set its FilterFields must exist.
        /// </summary>
        public List<DBStructure.ReportField> GetAllFields()
        {
            var result = new List<DBStructure.ReportField>();

            if (AdvancedMode)
            {
                var activeRelationships = ReportRelationship.Where(x => x.State == EntityState.Active);
                foreach (var r in activeRelationships)
                {
                    // Cross joins are skipped entirely. For any other active relationship,
                    // JoinFieldId and ForeignFieldId are read with .Value, so both must be set or
                    // InvalidOperationException is thrown.
                    if (!r.JoinType.EqualsIgnoreCase(DatabaseConstant.CrossJoin))
                    {
                        result.Add(new DBStructure.ReportField { FieldId = r.JoinFieldId.Value });
                        result.Add(new DBStructure.ReportField { FieldId = r.ForeignFieldId.Value });

                        // Key-join join fields are read with .Value unguarded, while foreign
                        // fields are added only when present, so a key join may lack a foreign
                        // field but not a join field.
                        result.AddRange(r.RelationshipKeyJoins
                            .Where(x => x.State == EntityState.Active)
                            .Select(x => new DBStructure.ReportField { FieldId = x.JoinFieldId.Value }));

                        result.AddRange(r.RelationshipKeyJoins
                            .Where(x => x.State == EntityState.Active && x.ForeignFieldId.HasValue)
                            .Select(x => new DBStructure.ReportField { FieldId = x.ForeignFieldId.Value }));
                    }
                }
            }
            if (ReportFilter != null)
            {
                // add fields from filter comparison clause
                result.AddRange(ReportFilter.FilterFields.Where(x => x.State == EntityState.Active)
                    .Select(x => new DBStructure.ReportField { FieldId = x.QuerySourceFieldId }));
            }

            var calculatedFields = CalculatedFields.Where(x => x.State == EntityState.Active);
            foreach (var s in calculatedFields)
            {
                result.AddRange(s.ExpressionFields);
            }

            // Parts without content are skipped; each content type decides through GetFields which
            // fields it uses.
            var reportParts = ReportPart.Where(x => x.State == EntityState.Active);
            foreach (var r in reportParts)
            {
                if (r.ReportPartContent != null)
                {
                    result.AddRange(r.ReportPartContent.GetFields());
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the distinct query-source field ids that the filter and report parts depend on,
        /// leaving out dynamic fields; unlike GetAllFields it ignores relationships and calculated
        /// fields. As a side effect, it stores empty values on this object in place of a null
        /// ReportFilter, ReportPart or DynamicQuerySourceFields. Example: filter field F1, part
        /// fields F1 and F3 with a query source and F2 without one, F3 dynamic: [F1, F1, F3], then
        /// [F1, F1], then [F1].
        /// </summary>
        public List<Guid> GetUsingFieldIds()
        {
            var result = new List<Guid>();

            // add fields from filter comparison clause
            ReportFilter = ReportFilter ?? new ReportFilterSetting { FilterFields = new List<ReportFilterField>() };
            ReportPart = ReportPart ?? new List<ReportPartDefinition>();
            DynamicQuerySourceFields = DynamicQuerySourceFields ?? new List<QuerySourceField>();

            result.AddRange(ReportFilter.FilterFields.Where(x => x.State == EntityState.Active)
                   .Select(x => x.QuerySourceFieldId));
            var listFields = new List<DBStructure.ReportField>();

            // add fields from report part content
            var reportParts = this.ReportPart.Where(x => x.State == EntityState.Active);
            foreach (var r in reportParts)
            {
                if (r.ReportPartContent != null)
                {
                    listFields.AddRange(r.ReportPartContent.GetFields());
                }
            }

            // add report fields from report part content
            result.AddRange(listFields.Where(x => x.QuerySourceId != null && x.QuerySourceId != Guid.Empty)
               .Select(x => x.FieldId));

            //remove dynamic fields.
            result.RemoveAll(x => DynamicQuerySourceFields.Any(y => y.Id == x));

            // get distinct list.
            return result.Distinct().ToList();
        }

        public List<QuerySourceField> DynamicQuerySourceFields
        {
            get
            {
                return _dynamicQuerySourceFields;
            }
            set
            {
                _dynamicQuerySourceFields = value;
            }
        }

        /// <summary>
        /// Cascades ResetId to the base report and to data sources, relationships, filter, parts,
        /// accesses and schedules, skipping any that are null; calculated fields, dynamic fields,
        /// connections and ReportParams keep their ids.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();

            if (ReportDataSource != null)
            {
                ReportDataSource.ForEach(x => x.ResetId());
            }

            if (ReportRelationship != null)
            {
                ReportRelationship.ForEach(x => x.ResetId());
            }

            if (ReportFilter != null)
            {
                ReportFilter.ResetId();
            }

            if (ReportPart != null)
            {
                ReportPart.ForEach(x => x.ResetId());
            }


            if (Accesses != null)
            {
                Accesses.ForEach(x => x.ResetId());
            }

            if (Schedules != null)
            {
                Schedules.ForEach(x => x.ResetId());
            }
        }

        /// <summary>
        /// Sets the same state on the report and on each child collection, including calculated and
        /// dynamic fields, skipping any that are null; Connections and ReportParams are not
        /// touched.
        /// </summary>
        public void SetState(EntityState state)
        {
            State = state;

            if (ReportDataSource != null)
            {
                ReportDataSource.ForEach(x => x.State = state);
            }

            if (ReportRelationship != null)
            {
                ReportRelationship.ForEach(x => x.State = state);
            }

            if (ReportFilter != null)
            {
                ReportFilter.State = state;
                // A missing FilterFields list is replaced with an empty one before the loop, so
                // the filter is left holding a non-null list afterwards.
                ReportFilter.FilterFields = ReportFilter.FilterFields ?? new List<ReportFilterField>();
                ReportFilter.FilterFields.ForEach(x => x.State = state);
            }

            if (ReportPart != null)
            {
                ReportPart.ForEach(x => x.State = state);
            }

            if (Accesses != null)
            {
                Accesses.ForEach(x => x.State = state);
            }

            if (Schedules != null)
            {
                Schedules.ForEach(x => x.State = state);
            }

            if (CalculatedFields != null)
            {
                CalculatedFields.ForEach(x => x.State = state);
            }

            if (DynamicQuerySourceFields != null)
            {
                DynamicQuerySourceFields.ForEach(x => x.State = state);
            }
        }

        /// <summary>
        /// A null category or subcategory passes. One that is set must have the same Type as the
        /// report, otherwise a TelteraModelException is thrown with a single error under an empty
        /// key.
        /// </summary>
        public void ValidateCategory()
        {
            if ((Category != null && Category.Type != Type)
                || (SubCategory != null && SubCategory.Type != Type))
            {
                var modelError = new ModelErrors();
                modelError.AddError(string.Empty, Messages.InvalidCategoryTypeCompareToReport);
                throw new TelteraModelException(modelError);
            }
        }

        /// <summary>
        /// Rewrites names into positional tokens: each connection becomes [,,i] and each of its
        /// categories [,j]. The i counts across ReportParams, and j restarts at 1 for each
        /// connection. Categories are replaced before their connection, with the real connection
        /// name passed as context. Example: connections A (categories X, Y) and B (category Z) give
        /// X→[,1], Y→[,2], A→[,,1], Z→[,1], B→[,,2]. ReportParams is read as is, with no fallback
        /// to Params.
        /// </summary>
        public string ConvertFieldExpressionUniqueNameFormat(string expression, ExpressionReplacer expressionReplacer)
        {
            // for field or calc field
            var connectionIndex = 1;
            var paramIndex = 1;

            // set origin expression.
            expressionReplacer.SetExpression(expression);

            foreach (var connection in ReportParams)
            {
                // Category numbering restarts for each connection, so a token such as [,1] is told
                // apart only by the connection it is replaced under.
                paramIndex = 1;

                // replace params
                foreach (var param in connection.Categories)
                {
                    expressionReplacer.ReplaceCategory(param.Name, string.Format("[,{0}]", paramIndex), new { ConnectionName = connection.Name });
                    paramIndex += 1;
                }

                expressionReplacer.ReplaceConnection(connection.Name, string.Format("[,,{0}]", connectionIndex));
                connectionIndex += 1;
            }

            return expressionReplacer.Result;
        }

        /// <summary>
        /// Reverses ConvertFieldExpressionUniqueNameFormat using the same numbering. Tokens map
        /// back to the right names only if ReportParams, and each connection's Categories, are in
        /// the same order as when the expression was encoded.
        /// </summary>
        public string ConvertFieldExpressionUniqueName(string expression, ExpressionReplacer expressionReplacer)
        {
            // set origin expression.
            expressionReplacer.SetExpression(expression);

            // for field or calc field
            var connectionIndex = 1;
            var paramIndex = 1;

            // When ReportParams is null it is filled from the JSON text in Params. If Params is
            // also null it becomes an empty list, and then no replacements are requested.
            if (ReportParams == null)
            {
                ReportParams = Params == null
                    ? new List<ReportConnectionParam>()
                    : JsonConvert.DeserializeObject<List<ReportConnectionParam>>(Params);
            }

            foreach (var connection in ReportParams)
            {
                paramIndex = 1;

                // replace params
                foreach (var param in connection.Categories)
                {
                    // The category context here is the connection's token, because the expression
                    // still holds [,,i] rather than the connection name until the replacement
                    // below.
                    expressionReplacer.ReplaceCategory(string.Format("[,{0}]", paramIndex), param.Name, new { ConnectionName = string.Format("[,,{0}]", connectionIndex) });
                    paramIndex += 1;
                }

                expressionReplacer.ReplaceConnection(string.Format("[,,{0}]", connectionIndex), connection.Name);
                connectionIndex += 1;
            }

            return expressionReplacer.Result;
        }

        /// <summary>
        /// Visits the report itself, then data sources, relationships, calculated fields, filter
        /// and parts, in that order; accesses, schedules and connections are not passed to the
        /// visitor.
        /// </summary>
        public void Accept(IReportVisitor visitor)
        {
            visitor.Visit(this);
            visitor.Visit(ReportDataSource);
            visitor.Visit(ReportRelationship);
            visitor.Visit(CalculatedFields);
            visitor.Visit(ReportFilter);
            visitor.Visit(ReportPart);
        }
    
        /// <summary>
        /// The report's main data source: the query source of its first data source.
        /// </summary>
        public Guid? DataSourceId => ReportDataSource?.FirstOrDefault()?.QuerySourceId;

        /// <summary>
        /// The highest position among the report's filter fields, or 0 when it has none.
        /// </summary>
        public int GetMaxFilterPosition()
        {
            var fields = ReportFilter?.FilterFields;
            // Enumerable.Max throws on an empty sequence, so a null or empty list is answered with
            // 0 before calling it.
            return fields == null || fields.Count == 0 ? 0 : fields.Max(x => x.Position);
        }

        /// <summary>
        /// The report relationship with the given id, or null when there is none.
        /// </summary>
        public Relationship GetRelationshipById(Guid? relationshipId)
        {
            return ReportRelationship?.FirstOrDefault(x => x.Id == relationshipId);
        }
        public Guid? SourceTenantId { get; set; }
        public List<Guid> QuerySourceFieldsId { get; set; }
        public Guid? SchemaId { get; set; }
        public string Alias { get; set; }
        public bool? Published { get; set; }
        public bool AllowEditing { get; set; }
        public bool IsNewReport { get; set; }
        public bool IsDataAggregate { get; set; }
        /// <summary>The report is imported under its source id (ImportWorkspace.ImportSourceId); nothing in the code sets it yet.</summary>
        public bool ImportSourceId { get; set; }
        public string TaskId { get; set; }
        public System.Threading.Tasks.TaskStatus Status { get; set; }
        public string ProcedureName { get; set; }
    }
}
