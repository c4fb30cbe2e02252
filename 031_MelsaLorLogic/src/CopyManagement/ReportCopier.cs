/*
 * Copies a report definition into a destination tenant and rewrites its query source, field and
 * relationship ids and its client expressions so they point at destination connections. Copy takes
 * source connection data from the caller or from BuildSourceConnections, which loads it through
 * the repository and connection logic. It then gets id and name mappings from CopyManagementUtil
 * and hands them to GetReportToCopy. GetReportToCopy clones the source report, resets identity and
 * ownership, and runs the rewriting helpers over the clone in a fixed order: excluded relationship
 * ids, HTML-bound expressions, report field ids, then sub-report links. One shared
 * ExpressionReplacer carries the text of each expression while it is rewritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using MelsaLor.Core.Utility;
using MelsaLor.Utility;
using MelsaLor.Logging;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using System.Threading;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>
    /// Each instance is bound to one source report, one destination tenant and one set of
    /// destination connections given at construction.
    /// </summary>
    public class ReportCopier
    {
        private readonly ReportDefinition _sourceReportDefinition;
        private readonly List<WorkspaceMappingDetail> _mappings;
        private readonly List<Connection> _destinationConnections;
        private readonly Guid _tenantId;
        private readonly ISystemRepository _repository;
        private readonly IExtensibilityFactory _extensibility;
        private readonly IConnectionLogic _connectionLogic;
        /// <summary>
        /// One replacer is reused for every expression rewrite, and each rewrite starts by loading
        /// its text with SetExpression, so two rewrites on the same instance must not interleave.
        /// </summary>
        private readonly ExpressionReplacer _expression;
        /// <summary>
        /// Stays null until DestinationQuerySources is first read, and stays null if no destination
        /// connections were given.
        /// </summary>
        private List<QuerySource> _destinationQuerySources;

        public ReportCopier(ReportDefinition sourceReportDefinition, Guid tenantId, List<WorkspaceMappingDetail> mappings,
                                        List<Connection> destinationConnections, ISystemRepository repository, IExtensibilityFactory extensibility, IConnectionLogic connectionLogic)
        {
            this._sourceReportDefinition = sourceReportDefinition;
            this._tenantId = tenantId;
            this._mappings = mappings;
            this._destinationConnections = destinationConnections;
            this._repository = repository;
            this._extensibility = extensibility;
            this._connectionLogic = connectionLogic;

            // Starts empty because the expression text is supplied later, per rewrite.
            this._expression = new ExpressionReplacer(string.Empty);
            this._destinationQuerySources = null;
        }

        /// <summary>
        /// Builds the flat list once by walking every destination connection's categories and
        /// appending their query sources, then returns the cached list on later reads; changes to
        /// the connections after the first read are not picked up.
        /// </summary>
        public List<QuerySource> DestinationQuerySources
        {
            get
            {
                if (this._destinationQuerySources == null)
                {
                    if (this._destinationConnections != null)
                    {
                        this._destinationQuerySources = new List<QuerySource>();
                        this._destinationConnections.ForEach(BuildDestinationQuerySources);
                    }
                }

                return this._destinationQuerySources;
            }
        }

        /// <summary>
        /// Builds the destination copy and returns it. Connection data passed in
        /// sourceDataConnections takes priority, and in that case selectedSourceConnections is
        /// ignored.
        /// </summary>
        public ReportDefinition Copy(DataSourceConnections sourceDataConnections = null,
                                    List<Connection> selectedSourceConnections = null,
                                    ReportDefinition existingReportInDestination = null)
        {
            List<Connection> allSourceConnections;
            List<QuerySourceInfo> querySourceInfos;
            List<QuerySourceFieldInfo> querySourceFieldInfos;

            if (sourceDataConnections != null)
            {
                allSourceConnections = sourceDataConnections.AllSourceConnections;
                querySourceInfos = sourceDataConnections.QuerySourceInfos;
                querySourceFieldInfos = sourceDataConnections.QuerySourceFieldInfos;
            }
            else
            {
                // Without prepared data, the report's own connections are loaded;
                // selectedSourceConnections only replaces the connection list, while both info
                // lists still come from the loaded data.
                dynamic temp = BuildSourceConnections();
                allSourceConnections = selectedSourceConnections ?? temp.AllSourceConnections;
                querySourceInfos = temp.QuerySourceInfos;
                querySourceFieldInfos = temp.QuerySourceFieldInfos;
            }

            // The result is dynamic, so its property names are resolved at run time and a missing
            // one throws RuntimeBinderException.
            dynamic mappings = CopyManagementUtil.GetMappings(allSourceConnections, _destinationConnections, _mappings, _extensibility);
            Dictionary<Guid, Guid> querySourceMapping = mappings.UniqueConnectionsIdsMappings;
            Dictionary<Guid, Guid> fieldMapping = mappings.UniqueConnectionsIdsMappings;
            Dictionary<string, string> querySourceNameMapping = mappings.QuerySourceNames;
            Dictionary<string, string> querySourceAliasMapping = mappings.QuerySourceAliases;
            
            var destinationReportDefinition = GetReportToCopy(querySourceNameMapping, querySourceAliasMapping, querySourceMapping, fieldMapping,
                                                                querySourceInfos, querySourceFieldInfos, allSourceConnections);

            // The ids from an existing destination report are applied only after all remapping is
            // done, through ReportUtility.CopyId.
            if (existingReportInDestination != null)
            {
                ReportUtility.CopyId(destinationReportDefinition, existingReportInDestination);
            }

            return destinationReportDefinition;
        }

        /// <summary>
        /// Get connections data from report definition
        /// </summary>
        public dynamic BuildSourceConnections()
        {
            // Data sources with no query source id are looked up as Guid.Empty through
            // GetValueOrDefault.
            var sourceReportQuerySources = _repository.GetQuerySourceByIds(_sourceReportDefinition.ReportDataSource.Select(x => x.QuerySourceId.GetValueOrDefault()).ToList());
            var sourceConnections = _repository.GetConnections(_sourceReportDefinition.TenantId);

            // Builds one connection stub per distinct ConnectionId, named after the first query
            // source in that group; the full contents are loaded in the next steps.
            var allSourceConnections = sourceReportQuerySources.GroupBy(x => x.ConnectionId).Select(g => new Connection { Id = g.Key, Name = g.First().ConnectionName }).ToList();
            // Categories are grouped the same way, and a null CategoryId becomes Guid.Empty.
            var querySourceCategories = sourceReportQuerySources.GroupBy(x => x.CategoryId).Select(g => new QuerySourceCategory
            {
                Id = g.Key.GetValueOrDefault(),
                Name = g.First().QuerySourceCategoryName,
                ConnectionId = g.First().ConnectionId
            }).ToList();

            // Loading must run before the projections below, because they read
            // DBSource.QuerySources and QuerySourceFields filled by these calls.
            allSourceConnections.ForEach(connection => _connectionLogic.LoadConnection(connection));
            querySourceCategories.ForEach(qsc => _connectionLogic.LoadQuerySourceCategory(qsc));
            _connectionLogic.LoadQuerySourceFields(allSourceConnections);
            ConnectionUtil.SetDefaultChecked(allSourceConnections, true);

            // Flattens connection → category → query source into rows, keeping only query sources
            // that have an alias. For example, connection "Main", category "Sales" and source
            // "Orders" aliased "O" gives one row with Name "Orders" and Alias "O".
            var querySourceInfos = allSourceConnections
                                    .SelectMany(conn => conn.DBSource.QuerySources, (conn, catelogory) => new { ConnectionName = conn.Name, CategoryName = catelogory.Name, QuerySources = catelogory.QuerySources })
                                    .SelectMany(x => x.QuerySources, (x, querySource) => new { x.ConnectionName, x.CategoryName, QuerySourceName = querySource.Name, QuerySourceAlias = querySource.Alias })
                                    .Where(qs => !string.IsNullOrEmpty(qs.QuerySourceAlias)).Select(qs => new QuerySourceInfo
                                    {
                                        ConnectionName = qs.ConnectionName,
                                        QuerySourceCategoryName = qs.CategoryName,
                                        Name = qs.QuerySourceName,
                                        Alias = qs.QuerySourceAlias
                                    }).ToList();

            // Goes one level deeper to each field and keeps only fields whose own alias is
            // non-empty, whatever the alias of their query source.
            var querySourceFieldInfos = allSourceConnections
                                            .SelectMany(conn => conn.DBSource.QuerySources, (conn, catelogory) => new { ConnectionName = conn.Name, CategoryName = catelogory.Name, QuerySources = catelogory.QuerySources })
                                            .SelectMany(x => x.QuerySources, (x, querySource) => new { x.ConnectionName, x.CategoryName, QuerySourceName = querySource.Name, QuerySourceAlias = querySource.Alias, QuerySourceFields = querySource.QuerySourceFields })
                                            .SelectMany(x => x.QuerySourceFields, (x, field) => new { x.ConnectionName, x.CategoryName, x.QuerySourceName, x.QuerySourceAlias, FieldName = field.Name, FieldAlias = field.Alias })
                                            .Where(qs => !string.IsNullOrEmpty(qs.FieldAlias)).Select(qs => new QuerySourceFieldInfo
                                            {
                                                ConnectionName = qs.ConnectionName,
                                                QuerySourceCategoryName = qs.CategoryName,
                                                QuerySourceName = qs.QuerySourceName,
                                                QuerySourceAlias = qs.QuerySourceAlias,
                                                Name = qs.FieldName,
                                                FieldAlias = qs.FieldAlias
                                            }).ToList();

            // Returned as an anonymous object, so callers read it through dynamic, as Copy does.
            return new
            {
                AllSourceConnections = allSourceConnections,
                QuerySourceInfos = querySourceInfos,
                QuerySourceFieldInfos = querySourceFieldInfos
            };
        }
        
        private ReportDefinition GetReportToCopy(Dictionary<string, string> queryNameMappings,
                                                        Dictionary<string, string> queryAliasMappings,
                                                        Dictionary<Guid, Guid> queryMappings,
                                                        Dictionary<Guid, Guid> fieldMappings,
                                                        List<QuerySourceInfo> querySourceInfos,
                                                        List<QuerySourceFieldInfo> querySourceFieldInfos,
                                                        List<Connection> sourceConnections)
        {
            // Every change below is made on this clone, which is what the method returns.
            var result = _sourceReportDefinition.Clone();
            var sourceRelationships = result.ReportRelationship;
            var excludedRelationshipIds = sourceRelationships.Where(x => string.IsNullOrEmpty(x.Alias)).Select(x => x.Alias).ToList();

            Dictionary<Guid, Guid> relationshipMappings;

            #region Get new relationships
            // ResetId keeps the ids of the report's own relationships, so each maps to itself and
            // the fields that join through one keep it.
            relationshipMappings = sourceRelationships.Select(x => x.Id).Distinct().ToDictionary(x => x, x => x);
            #endregion

            #region Change attributes of entity

            // Ownership comes from the ambient user context; with no current user, Owner and
            // OwnerId become null.
            var user = MelsaLor.Framework.Models.Contexts.UserContext.Current;
            // Id reset runs before the tenant, version, timestamps and SourceId are set for the
            // new copy.
            result.ResetId();
            result.TenantId = _tenantId;
            result.Version = 1;
            result.Owner = user?.CurrentUser?.UserName;
            result.OwnerId = user?.CurrentUser?.Id;
            // Each timestamp reads the clock separately, so the three values can differ by a few
            // ticks.
            result.Created = DateTime.UtcNow;
            result.Modified = DateTime.UtcNow;
            result.LastViewed = DateTime.UtcNow;
            result.SourceId = _sourceReportDefinition.Id;

            // Pairs source parts with cloned parts by position, so the clone must keep the same
            // non-deleted parts in the same order; a shorter clone list throws
            // ArgumentOutOfRangeException here.
            var parts = _sourceReportDefinition.ReportPart.Where(p => p.State != EntityState.Deleted).ToList();
            var newParts = result.ReportPart.Where(p => p.State != EntityState.Deleted).ToList();

            for (int i = 0; i < parts.Count; i++)
            {
                newParts[i].SourceId = parts[i].Id;
            }
            // A category whose id is Guid.Empty is dropped rather than copied; any other category
            // is moved to the new tenant with a fresh id and reset state.
            if (result.Category != null)
            {
                if (result.Category.Id.Equals(Guid.Empty))
                {
                    result.Category = null;
                }
                else
                {
                    result.Category.TenantId = _tenantId;
                    result.Category.ResetId();
                    result.Category.ResetState();
                }
            }
            if (result.SubCategory != null)
            {
                if (result.SubCategory.Id.Equals(Guid.Empty))
                {
                    result.SubCategory = null;
                }
                else
                {
                    result.SubCategory.TenantId = _tenantId;
                    result.SubCategory.ResetId();
                    result.SubCategory.ResetState();
                }
            }

            result.ReportDataSource.ForEach(ds => { });

            // Relationships are fetched for the clone's query sources and used as the destination
            // side of the alias matching in ChangeRelationshipIdOnRelationshipValue.
            var relationshipsByQuery = _repository.GetRelationshipsByQuerySourceTwoWay(result.ReportDataSource.Select(x => x.QuerySourceId.GetValueOrDefault()).ToList());
            result.ReportRelationship.ForEach(r => { });
            ChangeRelationshipIdOnRelationshipValue(result, relationshipsByQuery, queryMappings, fieldMappings);
            result.CalculatedFields.ForEach(t => { });
            result.CalculatedFields.ForEach(c => { });
            if (result.ReportFilter != null)
            {
                result.ReportFilter.FilterFields.ForEach(t => { });
            }
            // Expressions are rewritten by name and alias before the id-based field changes and
            // the sub-report changes.
            ChangeClientExpression(queryNameMappings, queryAliasMappings, queryMappings, fieldMappings, querySourceInfos, 
                                    querySourceFieldInfos, excludedRelationshipIds, result);
            ChangeField(queryMappings, fieldMappings, relationshipMappings, result);
            ChangeSubReport(queryNameMappings, queryAliasMappings, fieldMappings, querySourceInfos, querySourceFieldInfos, excludedRelationshipIds, result);
            #endregion
            return result;
        }

        #region Change Destination querysource/field/relationship...    
        /// <summary>
        /// Translates the report's excluded relationship ids by matching each source relationship
        /// to a destination relationship with the same Alias.
        /// </summary>
        private void ChangeRelationshipIdOnRelationshipValue(ReportDefinition destination, List<Relationship> destinationRelationships, Dictionary<Guid, Guid> sourceQueryMappings,
                                                                     Dictionary<Guid, Guid> sourceFieldMappings)
        {
            // Nothing to translate when the list is null or empty, which also skips the repository
            // call.
            if (destination.ExcludedRelationshipIds == null || !destination.ExcludedRelationshipIds.Any())
            {
                return;
            }

            var sourceRelationshipIds = destination.ExcludedRelationshipIds;
            var tableGuids = _sourceReportDefinition.ReportDataSource.Select(x=>x.QuerySourceId.GetValueOrDefault()).ToList();
            var sourceRelationships = _repository.GetRelationshipsByQuerySourceTwoWay(tableGuids);

            var relationshipMappings = new Dictionary<Guid, Guid>();

            // Only the first destination relationship with a matching alias is used; a source
            // relationship with no match is left out of the map.
            foreach (var relationship in sourceRelationships)
            {
                var destinationRelationship = destinationRelationships.FirstOrDefault(x => x.Alias == relationship.Alias);
                if (destinationRelationship != null)
                {
                    // Dictionary.Add throws ArgumentException if the repository returns the same
                    // relationship id twice.
                    relationshipMappings.Add(relationship.Id, destinationRelationship.Id);
                }
            }

            // Ids with no match become Guid.Empty through GetNewIdFromOldId, so the list keeps its
            // length and order.
            destination.ExcludedRelationshipIds = sourceRelationshipIds.Select(x => GetNewIdFromOldId(relationshipMappings, x)).ToList();
        }

        /// <summary>
        /// Rewrites data bindings embedded in the HTML content of each non-deleted part that has
        /// content.
        /// </summary>
        private void ChangeClientExpression(Dictionary<string, string> sourceQueryNameMappings, Dictionary<string, string> sourceQueryAliasMappings, 
                                         Dictionary<Guid, Guid> sourceQueryMappings, Dictionary<Guid, Guid> sourceFieldMappings, List<QuerySourceInfo> querySourceInfos, 
                                         List<QuerySourceFieldInfo> querySourceFieldInfos, List<string> excludedRelationshipIds, ReportDefinition destination)
        {
            var parts = destination.ReportPart.Where(p => p.State != EntityState.Deleted).ToList();
            foreach (var part in parts)
            {
                if (part.ReportPartContent != null)
                {
                    if (!string.IsNullOrEmpty(part.ReportPartContent.GetHtmlContent()))
                    {
                        // Matches the text from just after "<span" up to "</span>", covering the
                        // span's attributes and inner text, as long as that text contains no "<";
                        // spans with nested tags are not matched.
                        var regex = @"(?<=\<span)([^\<]+)(?=\</span>)";
                        string newHtml = Regex.Replace(part.ReportPartContent.GetHtmlContent(), regex, (m) => {
                            var value = m.Value;
                            // Takes everything after class="word-bnd" up to the closing ">"; when
                            // the span has no such marker, the match is an empty string.
                            var fieldRegex = @"(?<=class=""word-bnd"")[^\>]+(?=\>)";
                            var dataField = Regex.Match(value, fieldRegex).Value;
                            dataField = ChangeClientExpression(dataField, sourceQueryNameMappings, sourceQueryAliasMappings, querySourceInfos, querySourceFieldInfos, excludedRelationshipIds);
                            // The data-field attribute value and the span's inner text are both
                            // replaced with the same converted string.
                            var dataFieldRegex = @"(?<=data-field="")([^""]+)(?="")";
                            value = Regex.Replace(value, dataFieldRegex, (match) =>
                            {
                                return dataField;
                            });
                            var innerRegex = @"(?<=\>)([^\<]+)(?=\</span>)";
                            value = Regex.Replace(value, innerRegex, (match) =>
                            {
                                return dataField;
                            });
                            
                            return value;
                        });
                        // The rewritten HTML is stored back only when the original content was
                        // non-empty.
                        part.ReportPartContent.SetHtmlContent(newHtml);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the sub-report links stored in the SubReports property of every element in every
        /// non-deleted part; it does nothing when the report has no sub-report.
        /// </summary>
        private void ChangeSubReport(Dictionary<string, string> sourceQueryNameMappings, Dictionary<string, string> sourceQueryAliasMappings, Dictionary<Guid, Guid> sourceVisualMappings, List<QuerySourceInfo> sourceQuerySourceInfos, 
                                            List<QuerySourceFieldInfo> sourceFieldInfos, List<string> sourceExcludedRelationshipIds, ReportDefinition destination)
        {
            if (!ReportUtility.HasSubReport(destination))
            {
                return;
            }
            var parts = destination.ReportPart.Where(p => p.State != EntityState.Deleted).ToList();
            foreach (var part in parts)
            {
                var partContent = part.ReportPartContent;
                var elements = partContent.GetAllElements(true);
                foreach (var element in elements)
                {
                    // The property is read dynamically, and its Value is taken to be a JSON array
                    // of link objects.
                    dynamic prop = element.GetPropertyValueByPath("SubReports");
                    JArray ja = prop.Value;
                    // The list holds references to the array's own items, so assigning VisualId
                    // and Expression below changes the JSON in place.
                    var items = ja.ToList<dynamic>();
                    foreach (var item in items)
                    {
                        Guid visualId = item.VisualId;
                        // Only links whose VisualId is a key of the mapping are changed; the
                        // others keep both their id and their expression.
                        if (sourceVisualMappings.ContainsKey(visualId))
                        {
                            string expression = item.Expression;
                            item.VisualId = sourceVisualMappings[visualId];
                            item.Expression = ChangeClientExpression(expression, sourceQueryNameMappings, sourceQueryAliasMappings, sourceQuerySourceInfos, sourceFieldInfos,
                                                                        sourceExcludedRelationshipIds);
                        }
                    }
                }
                part.ReportPartContent = partContent;
            }
        }

        /// <summary>
        /// Remaps the ids of every field in every non-deleted part that has content, using
        /// ChangeReportField.
        /// </summary>
        private void ChangeField(Dictionary<Guid, Guid> sourceQueryMappings, Dictionary<Guid, Guid> sourceFieldMappings, Dictionary<Guid, Guid> sourceRelationshipMappings, ReportDefinition destination)
        {
            var parts = destination.ReportPart.Where(p => p.State != EntityState.Deleted).ToList();
            foreach (var part in parts)
            {
                if (part.ReportPartContent != null)
                {
                    part.ReportPartContent.GetFields().ForEach(field => ChangeReportField(field, sourceQueryMappings, sourceFieldMappings, sourceRelationshipMappings));
                }
            }
        }

        /// <summary>
        /// Rewrites one client expression from source names to destination names and returns the
        /// result. Field-level aliases are first renamed to a marked form with a trailing "1" so
        /// the query-source replacements cannot touch them, and they are restored afterwards. For
        /// example, with category "Sales" and alias "O", Prefix+"Sales"+Separator+"O" becomes the
        /// same text followed by "1", is skipped by the replacement, and is then changed back.
        /// </summary>
        private string ChangeClientExpression(string expression, Dictionary<string, string> sourceQueryNameMappings, Dictionary<string, string> sourceQueryAliasMappings, List<QuerySourceInfo> querySourceInfos, List<QuerySourceFieldInfo> querySourceFieldInfos, List<string> excludedRelationshipIds)
        {
            _expression.SetExpression(expression);
            querySourceFieldInfos.ForEach(field =>
            {
                var prefix = _expression.Prefix + field.QuerySourceCategoryName;
                if (!string.IsNullOrEmpty(field.QuerySourceAlias))
                {
                    string alias = $"{prefix}{_expression.Separator}{field.QuerySourceAlias}";
                    _expression.ReplaceAlias(alias, $"{alias}1");
                }
            });

            // Each query source's name or alias reference is replaced with its destination name,
            // both plain and with the replacer's Suffix appended.
            querySourceInfos.ForEach(queryInfo =>
            {
                var prefix = _expression.Prefix + queryInfo.QuerySourceCategoryName;
                string name = $"{prefix}{_expression.Separator}{queryInfo.Name}";
                string alias = $"{prefix}{_expression.Separator}{queryInfo.Alias}";
                // The indexer throws KeyNotFoundException when a source query source name has no
                // entry in the name mapping.
                var QSDestinationName = sourceQueryNameMappings[queryInfo.Name];
                if (!string.IsNullOrEmpty(queryInfo.Alias))
                {
                    _expression.ReplaceSelectAlias(alias, queryInfo.Alias);
                    _expression.ReplaceAlias(alias, QSDestinationName);
                    _expression.ReplaceAlias(alias+_expression.Suffix, QSDestinationName+ _expression.Suffix);
                    // Restores the marked field-level form for this alias after the query-source
                    // replacements have run.
                    _expression.ReplaceAlias($"{alias}1", alias);
                }
                else
                {
                    _expression.ReplaceSelectAlias(name, queryInfo.Alias);
                    _expression.ReplaceAlias(name, QSDestinationName);
                    _expression.ReplaceAlias(name + _expression.Suffix, QSDestinationName + _expression.Suffix);
                }
            });

            // Finally replaces any remaining bare aliases and then bare names with their mapped
            // destination values.
            sourceQueryAliasMappings.Keys.ToList().ForEach(s => _expression.ReplaceAlias(s, sourceQueryAliasMappings[s]));
            sourceQueryNameMappings.Keys.ToList().ForEach(s => _expression.ReplaceAlias(s, sourceQueryNameMappings[s]));

            return _expression.Result;
        }

        /// <summary>
        /// Clears the filter value and remaps the filter's relationship, query source and field
        /// ids.
        /// </summary>
        private void ChangeFilterField(ReportFilterField field, Dictionary<Guid, Guid> sourceQueryMappings, Dictionary<Guid, Guid> sourceFieldMappings, List<Connection> sourceConnections, Dictionary<Guid, Guid> sourceRelationshipMappings)
        {
            field.Value = String.Empty;
            // A null RelationshipId is not equal to Guid.Empty, so it is remapped as Guid.Empty
            // and normally stays Guid.Empty.
            if (!field.RelationshipId.Equals(Guid.Empty))
                field.RelationshipId = GetNewIdFromOldId(sourceRelationshipMappings, field.RelationshipId.GetValueOrDefault(), "Destinaton Relationship isn't existed.");
            if (!field.QuerySourceId.GetValueOrDefault().Equals(Guid.Empty))
                field.QuerySourceId = GetNewIdFromOldId(sourceQueryMappings, field.QuerySourceId.Value, "Destinaton QuerySource isn't existed.");
            // The field id is always remapped, so an unmapped id becomes Guid.Empty.
            field.QuerySourceFieldId = GetNewIdFromOldId(sourceFieldMappings, field.QuerySourceFieldId, "Destinaton Field isn't existed.");
        }

        /// <summary>
        /// Remaps the query source and relationship ids only when they are set, but always remaps
        /// FieldId, so a field missing from the mapping ends up with Guid.Empty.
        /// </summary>
        private void ChangeReportField(ReportField field, Dictionary<Guid, Guid> sourceQueryMappings, Dictionary<Guid, Guid> sourceFieldMappings, Dictionary<Guid, Guid> sourceRelationshipMappings)
        {
            if (!field.QuerySourceId.GetValueOrDefault().Equals(Guid.Empty))
            {
                field.QuerySourceId = GetNewIdFromOldId(sourceQueryMappings, field.QuerySourceId.Value, "Destinaton QuerySource isn't existed.");
            }

            if (!field.RelationshipId.Equals(Guid.Empty))
            {
                field.RelationshipId = GetNewIdFromOldId(sourceRelationshipMappings, field.RelationshipId, "Destinaton Relationship isn't existed.");
            }

            field.FieldId = GetNewIdFromOldId(sourceFieldMappings, field.FieldId, "Destinaton Field isn't existed.");
        }

        /// <summary>
        /// Returns Guid.Empty for an id missing from the mapping instead of throwing. For example,
        /// with a map {A→B}, A gives B and C gives Guid.Empty.
        /// </summary>
        private Guid GetNewIdFromOldId(Dictionary<Guid, Guid> mappings, Guid oldId, string errDes = "")
        {
            return mappings.ContainsKey(oldId) ? mappings[oldId] : Guid.Empty;            
        }

        #endregion

        #region Other Functions

        /// <summary>
        /// Looks up a destination query source by id and returns its alias when that is non-empty,
        /// otherwise its name, or an empty string when there is no such source. With no destination
        /// connections the list is null, and FirstOrDefault throws ArgumentNullException.
        /// </summary>
        private string GetQuerySourceName(Guid querySourceId)
        {
            var qs = DestinationQuerySources.FirstOrDefault(x => x.Id == querySourceId);
            if (qs != null)
            {
                if (!String.IsNullOrEmpty(qs.Alias))
                    return qs.Alias;
                return qs.Name;
            }
            return String.Empty;
        }

        /// <summary>
        /// Connections without a loaded DBSource or query-source list are skipped.
        /// </summary>
        private void BuildDestinationQuerySources(Connection connection)
        {
            if ((connection.DBSource != null) && (connection.DBSource.QuerySources != null))
            {
                connection.DBSource.QuerySources.ForEach(AddIntoDestinationQuerySource);
            }
        }

        /// <summary>
        /// Appends all of the category's query sources to the list that DestinationQuerySources has
        /// just created; a category whose QuerySources is null makes AddRange throw.
        /// </summary>
        private void AddIntoDestinationQuerySource(QuerySourceCategory group)
        {
            _destinationQuerySources.AddRange(group.QuerySources);
        }

        #endregion
    }
}
