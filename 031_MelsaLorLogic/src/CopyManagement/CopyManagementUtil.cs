/*
 * Builds the id and name mappings used when reports are copied from one workspace's connections
 * into another's, and rewrites report HTML to point at the copies. For each workspace mapping,
 * both sides are narrowed to one connection, or to one schema of it. Each side is walked by a
 * HierarchyVisitor from an empty root path, and nodes whose paths occur on both sides are paired
 * by id. The multi-mapping overloads merge the per-mapping dictionaries into one result. Report,
 * report part and filter field ids are paired separately, and those mappings drive the sub-report
 * id rewrites in HTML content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using HtmlAgilityPack;
using HtmlMediaTags = MelsaLor.Framework.Constants.HtmlMediaTags;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>
    /// Contains all functions that support for copy management
    /// </summary>
    public partial class CopyManagementUtil
    {
        /// <summary>
        /// Reads names shaped like "[SqlServer] Sales": ServerType captures "SqlServer" and
        /// DatabaseName captures "Sales", and the space after the bracket is optional.
        /// </summary>
        private const string ServerTypeAndDatabasePattern = @"\[(?<ServerType>(\w+))\](\ )?(?<DatabaseName>(.+))";

        /// <summary>
        /// Get the mapping of destinated workspace
        /// </summary>
        public static dynamic GetMappings(List<Connection> source, List<Connection> destination,
            List<WorkspaceMappingDetail> mappings, IExtensibilityFactory extensibility)
        {
            var uniqueConnectionsIdsMappings = new Dictionary<Guid, Guid>();

            var reportsSourceCategoryCachedIdMappings = new Dictionary<Guid, Guid>();

            var uniqueSchemasNamesMappings = new Dictionary<string, string>();

            var reportsSourceCategoryCachedNamesMappings = new Dictionary<string, string>();

            var querySourceNames = new Dictionary<string, string>();

            var querySourceAliases = new Dictionary<string, string>();

            // Each workspace mapping is resolved on its own against the full source and
            // destination lists, and its results are merged by AddToDictionary, so the first
            // mapping to claim a key keeps it.
            foreach (var mapping in mappings)
            {
                dynamic destinationData = GetMappings(source, destination, mapping, extensibility);
                AddToDictionary(destinationData.UniqueConnectionsIdsMappings, uniqueConnectionsIdsMappings);
                AddToDictionary(destinationData.ReportsSourceCategoryCachedIdMappings,
                    reportsSourceCategoryCachedIdMappings);
                AddToDictionary(destinationData.UniqueSchemasNamesMappings, uniqueSchemasNamesMappings);
                AddToDictionary(destinationData.ReportsSourceCategoryCachedNamesMappings,
                    reportsSourceCategoryCachedNamesMappings);
                AddToDictionary(destinationData.QuerySourceNames, querySourceNames);
                AddToDictionary(destinationData.QuerySourceAliases, querySourceAliases);
            }

            // Only the six merged dictionaries are returned; the per-mapping
            // DestinationToSourceIdsMappings is not carried into this result.
            return
                new
                {
                    UniqueConnectionsIdsMappings = uniqueConnectionsIdsMappings,
                    ReportsSourceCategoryCachedIdMappings = reportsSourceCategoryCachedIdMappings,
                    UniqueSchemasNamesMappings = uniqueSchemasNamesMappings,
                    ReportsSourceCategoryCachedNamesMappings = reportsSourceCategoryCachedNamesMappings,
                    QuerySourceNames = querySourceNames,
                    QuerySourceAliases = querySourceAliases
                };
        }

        #region Private Method

        #region Get Mapping

        /// <summary>
        /// Get the mapping of destinated workspace
        /// </summary>
        public static dynamic GetMappings(List<Connection> source, List<Connection> destination,
            WorkspaceMappingDetail mapping, IExtensibilityFactory extensibility)
        {
            var uniqueConnectionsIdsMappings = new Dictionary<Guid, Guid>();

            var reportsSourceCategoryCachedIdMappings = new Dictionary<Guid, Guid>();

            var uniqueSchemasNamesMappings = new Dictionary<string, string>();

            var reportsSourceCategoryCachedNamesMappings = new Dictionary<string, string>();

            var destinationToSourceIdsMappings = new Dictionary<Guid, Guid>();

            var querySourceNames = new Dictionary<string, string>();

            var querySourceAliases = new Dictionary<string, string>();

            Connection sourceConnection = null, destinationConnection = null;

            // Renames and schema removals below are made on destinationClone and on the cloned
            // source subset rather than on the lists passed in.
            var destinationClone = ObjectCloner.Clone(destination);
            // Only source connections that are checked, or that hold at least one query source
            // flagged as belonging to a copied report, can be picked as the source side.
            var sourceHasBelongToCopiedReportQuerySourceClone =
                source.Where(g => g.Checked || CopyManagementUtil.ContainsBelongToCopiedReportQuerySource(g)).ToList();

            var sourceHasBelongToCopiedReportQuerySource = ObjectCloner.Clone(sourceHasBelongToCopiedReportQuerySourceClone);

            // The mapping type is stored as an int and compared against the WorkspaceMappingType
            // values; a type that is neither Database nor Schema leaves both connections null.
            if (mapping.Type == (int)WorkspaceMappingType.Database)
            {
                // Database mappings match connections by their display Name on each side; if
                // either lookup fails, nothing is recorded and that side is not walked.
                sourceConnection = sourceHasBelongToCopiedReportQuerySource.FirstOrDefault(g => g.Name == mapping.FromDatabaseName);
                destinationConnection = destinationClone.FirstOrDefault(g => g.Name == mapping.ToDatabaseName);

                if (sourceConnection != null && destinationConnection != null)
                {
                    // The name pair is recorded before the destination connection takes the source
                    // name, so the mapping still holds the destination's own name.
                    reportsSourceCategoryCachedNamesMappings.Add(sourceConnection.Name, destinationConnection.Name);
                    destinationConnection.Name = sourceConnection.Name;
                }
            }
            else if (mapping.Type == (int)WorkspaceMappingType.Schema)
            {
                // Schema mappings carry names in the "[ServerType] Database" shape plus a server
                // name, and they are resolved through FindConnectionByServerTypeAndDatabase.
                sourceConnection = FindConnectionByServerTypeAndDatabase(mapping.FromDatabaseName, mapping.FromServer
                    , sourceHasBelongToCopiedReportQuerySource, extensibility);

                destinationConnection = FindConnectionByServerTypeAndDatabase(mapping.ToDatabaseName, mapping.ToServer,
                    destinationClone, extensibility);

                // On each side, the chosen schema is the first query source category that holds a
                // query source flagged as belonging to a copied report.
                var sourceSchema = sourceConnection?.DBSource.QuerySources.FirstOrDefault(schema => CopyManagementUtil.ContainsBelongToCopiedReportQuerySource(schema));

                var destinationSchema = destinationConnection?.DBSource.QuerySources.FirstOrDefault(schema => CopyManagementUtil.ContainsBelongToCopiedReportQuerySource(schema));

                if (sourceSchema != null && destinationSchema != null)
                {
                    reportsSourceCategoryCachedNamesMappings.Add(sourceConnection.Name, destinationConnection.Name);
                    // Schema keys are built with SourceCategoryNameFormat from the connection name
                    // and the schema name, so the source key and the destination key follow the
                    // same format.
                    uniqueSchemasNamesMappings.Add(string.Format(ResourceConstant.SourceCategoryNameFormat, sourceConnection.Name, sourceSchema.Name),
                        string.Format(ResourceConstant.SourceCategoryNameFormat, destinationConnection.Name, destinationSchema.Name));

                    destinationConnection.Name = sourceConnection.Name;

                    destinationSchema.Name = sourceSchema.Name;

                    // Every other schema is dropped from both connections, so the hierarchy walk
                    // below only reaches the chosen pair of schemas.
                    int rmCount = sourceConnection.DBSource.QuerySources.RemoveAll(s => s != sourceSchema);

                    int rmCount1 =
                        destinationConnection.DBSource.QuerySources.RemoveAll(s => s != destinationSchema);
                }
            }

            // Each visitor collects the nodes of one side, keyed by path; each entry carries the
            // node Id, the Item itself and an optional DatabaseObjects id.
            var sourceHierarchyVisitor = new HierarchyVisitor();
            var destinationHierarchyVisitor = new HierarchyVisitor();

            // Paths are rebuilt from an empty root on both sides, so equal structure gives equal
            // keys for the hierarchy visitors to join on. An unknown mapping type, or a name with
            // no matching connection, leaves that side unwalked, so the mapping adds nothing.
            sourceConnection?.InitPath(string.Empty);
            sourceConnection?.Accept(sourceHierarchyVisitor);

            destinationConnection?.InitPath(string.Empty);
            destinationConnection?.Accept(destinationHierarchyVisitor);

            // Only get single data node mapping that common path is existed in both side
            var sourceSingleDataNodePath =
                sourceHierarchyVisitor.Data.Keys.Where(key => destinationHierarchyVisitor.Data.ContainsKey(key))
                    .ToList();

            // Paths found on only one side are dropped, so those nodes get no id mapping and keep
            // their source ids. The id mappings hold every common node: categories, query sources
            // and their fields.
            sourceSingleDataNodePath.ForEach(a =>
            {
                // Indexer assignment is used, so if two paths share a source id, the later path's
                // destination id wins instead of throwing.
                uniqueConnectionsIdsMappings[sourceHierarchyVisitor.Data[a].Id] = destinationHierarchyVisitor.Data[a].Id;
                destinationToSourceIdsMappings[destinationHierarchyVisitor.Data[a].Id] = sourceHierarchyVisitor.Data[a].Id;
                // Query sources also map their names, and their aliases to the name the
                // destination is shown by: its alias, else its name.
                var sourceQuerySource = sourceHierarchyVisitor.Data[a].Item as QuerySource;
                var destinationQuerySource = destinationHierarchyVisitor.Data[a].Item as QuerySource;
                if (sourceQuerySource != null && destinationQuerySource != null)
                {
                    querySourceNames[sourceQuerySource.Name] = destinationQuerySource.Name;
                    if (!string.IsNullOrEmpty(sourceQuerySource.Alias))
                        querySourceAliases[sourceQuerySource.Alias] = string.IsNullOrEmpty(destinationQuerySource.Alias) ? destinationQuerySource.Name : destinationQuerySource.Alias;
                }
                // GetDictionary adds to the dictionary it is given and returns that same instance,
                // so this reassignment keeps accumulating into one dictionary.
                reportsSourceCategoryCachedIdMappings = GetDictionary(sourceHierarchyVisitor.Data[a].DatabaseObjects,
                    destinationHierarchyVisitor.Data[a].DatabaseObjects, reportsSourceCategoryCachedIdMappings);
            });

            return new
            {
                UniqueConnectionsIdsMappings = uniqueConnectionsIdsMappings,
                ReportsSourceCategoryCachedIdMappings = reportsSourceCategoryCachedIdMappings,
                UniqueSchemasNamesMappings = uniqueSchemasNamesMappings,
                ReportsSourceCategoryCachedNamesMappings = reportsSourceCategoryCachedNamesMappings,
                DestinationToSourceIdsMappings = destinationToSourceIdsMappings,
                QuerySourceNames = querySourceNames,
                QuerySourceAliases = querySourceAliases
            };
        }

        /// <summary>
        /// Find connection by server type and database
        /// </summary>
        /// <summary>
        /// Adds the source-to-destination database object pair of one common path to the id
        /// mappings; a side without a database object adds nothing.
        /// </summary>
        private static Dictionary<Guid, Guid> GetDictionary(Guid? sourceDatabaseObject, Guid? destinationDatabaseObject, Dictionary<Guid, Guid> mappings)
        {
            // For example, a source path with DatabaseObjects null adds no entry even when the
            // destination path has a value.
            if (sourceDatabaseObject.HasValue && destinationDatabaseObject.HasValue)
            {
                mappings[sourceDatabaseObject.Value] = destinationDatabaseObject.Value;
            }
            return mappings;
        }

        /// <summary>
        /// Returns the first connection whose DatabaseServer equals databaseServer and whose
        /// ServerTypeName and DatabaseName equal the parts parsed from databaseName.
        /// </summary>
        public static Connection FindConnectionByServerTypeAndDatabase(string databaseName, string databaseServer,
            List<Connection> connections, IExtensibilityFactory extensibility, IGrouping<dynamic, WorkspaceMappingDetail> mappings = null)
        {
            // Match is unanchored, so text before the first bracketed word is ignored.
            Regex pattern = new Regex(ServerTypeAndDatabasePattern);
            var match = pattern.Match(databaseName);
            if (match.Success)
            {                
                // The connection is picked by server name and by the server type and database
                // name parsed from the "[ServerType] Database" shape; null when none matches.
                return
                    connections.DefaultIfEmpty(new Connection()).FirstOrDefault(
                        c => c.DatabaseServer == databaseServer && c.ServerTypeName == match.Groups["ServerType"].Value && c.DatabaseName == match.Groups["DatabaseName"].Value);
            }

            // When databaseName lacks the bracketed server type, a new empty Connection is
            // returned instead of null, so callers' null checks do not skip it.
            return new Connection();
        }

        /// <summary>
        /// Check whether QuerySource is belong report that is copied or not
        /// </summary>
        public static bool ContainsBelongToCopiedReportQuerySource(Connection connection)
        {
            // Flattens the query sources of every category in the connection, so one flagged query
            // source in any schema is enough.
            return connection.DBSource.QuerySources.SelectMany(sources => sources.QuerySources).Any(s => s.BelongToCopiedReport == true);
        }

        /// <summary>
        /// Check whether QuerySource is belong report that is copied or not
        /// </summary>
        public static bool ContainsBelongToCopiedReportQuerySource(QuerySourceCategory schema)
        {            
            // Checks only the query sources held directly by this category.
            return schema.QuerySources.Any(s => s.BelongToCopiedReport == true);
        }

        /// <summary>
        /// Get the report mapping of destinated workspace
        /// </summary>
        public static dynamic GetReportMappings(Dictionary<Guid, Guid> reportMappings, Dictionary<Guid, ReportDefinition> sourceReports, Dictionary<Guid, ReportDefinition> destinationReports)
        {
            // These dictionaries are filled with Add, so a key repeated across report pairs throws
            // instead of being skipped the way AddToDictionary skips it.
            var uniqueReportsIdsMappings = new Dictionary<Guid, Guid>();
            var uniqueReportPartsIdsMappings = new Dictionary<Guid, Guid>();
            var uniqueFilterFieldsIdsMappings = new Dictionary<Guid, Guid>();

            reportMappings.Keys.ToList().ForEach(a =>
            {
                // Each key is a source report id and its value is the destination report id;
                // either one missing from its report dictionary throws KeyNotFoundException.
                dynamic destinationData = GetReportMappings(sourceReports[a], destinationReports[reportMappings[a]]);
                ((Dictionary<Guid, Guid>)destinationData.UniqueReportsIdsMappings).ToList().ForEach(n => uniqueReportsIdsMappings.Add(n.Key, n.Value));
                ((Dictionary<Guid, Guid>)destinationData.UniqueReportPartsIdsMappings).ToList().ForEach(n => uniqueReportPartsIdsMappings.Add(n.Key, n.Value));
                ((Dictionary<Guid, Guid>)destinationData.UniqueFilterFieldsIdsMappings).ToList().ForEach(n => uniqueFilterFieldsIdsMappings.Add(n.Key, n.Value));
            });

            return new
                {
                    UniqueReportsIdsMappings = uniqueReportsIdsMappings,
                    UniqueReportPartsIdsMappings = uniqueReportPartsIdsMappings,
                    UniqueFilterFieldsIdsMappings = uniqueFilterFieldsIdsMappings
                };
        }

        /// <summary>
        /// Get the report mapping of destinated workspace
        /// </summary>
        public static dynamic GetReportMappings(ReportDefinition report1, ReportDefinition report2)
        {
            var uniqueReportsIdsMappings = new Dictionary<Guid, Guid>();
            var uniqueReportPartsIdsMappings = new Dictionary<Guid, Guid>();
            var uniqueFilterFieldsIdsMappings = new Dictionary<Guid, Guid>();

            // The report pair is always mapped, even when its parts or filter fields cannot be
            // paired.
            uniqueReportsIdsMappings.Add(report1.Id, report2.Id);

            // Parts are paired only when both reports have the same number of parts; otherwise no
            // part ids are mapped for this report.
            if(report1.ReportPart.Count == report2.ReportPart.Count)
            {
                // Pairing is by Title order; for example, source parts "B","A" and destination
                // parts "A","B" map A to A and B to B. OrderBy is stable, so parts with equal
                // titles keep their list order.
                var parts1 = report1.ReportPart.OrderBy(a => a.Title).ToList();
                var parts2 = report2.ReportPart.OrderBy(a => a.Title).ToList();

                for (int i = 0; i < parts1.Count; i++)
                {
                    uniqueReportPartsIdsMappings.Add(parts1[i].Id, parts2[i].Id);
                }
            }

            // Filter fields are paired by list position without sorting, and only when the counts
            // are equal.
            if (report1.ReportFilter.FilterFields.Count == report2.ReportFilter.FilterFields.Count)
            {
                for (int i = 0; i < report1.ReportFilter.FilterFields.Count; i++)
                {
                    uniqueFilterFieldsIdsMappings.Add(report1.ReportFilter.FilterFields[i].Id, report2.ReportFilter.FilterFields[i].Id);
                }
            }

            return new
                {
                   UniqueReportsIdsMappings = uniqueReportsIdsMappings,
                    UniqueReportPartsIdsMappings = uniqueReportPartsIdsMappings,
                    UniqueFilterFieldsIdsMappings = uniqueFilterFieldsIdsMappings
                };
        }

        #endregion

        #region Update Report

        /// <summary>
        /// Update subreport (embed report) in HTML content
        /// </summary>
        public static void UpdateEmbedReportInHTML(Dictionary<Guid, Guid> tenantCopiedReportMappings, ReportPartContent reportPartContent)
        {
            // Empty or null content is left untouched, and SetHtmlContent is not called for it.
            var htmlContent = reportPartContent.GetHtmlContent();

            if (!string.IsNullOrEmpty(htmlContent))
            {
                // We will match only sub report of source, target report which copied
                var pattern = string.Format(ResourceConstant.SubReportInHTMLRegexPattern, ResourceConstant.SubReportDataInAttributeRegexPattern, ResourceConstant.SubReportGuidDataRegexPattern);
                // Each sub-report reference matched by the combined pattern is handled separately;
                // a match whose report id is not in tenantCopiedReportMappings is returned
                // unchanged.
                htmlContent = Regex.Replace(htmlContent, pattern, g =>
                {
                    // The prefix is stripped before parsing; a value that is not a Guid makes
                    // Guid.Parse throw FormatException and aborts the whole replacement.
                    Guid embedReportId = Guid.Parse(g.Groups["subReportDataId"].Value.Replace(ResourceConstant.SubReportDataIdPrefix, ""));
                    Guid destinationReportId;
                    if (tenantCopiedReportMappings.TryGetValue(embedReportId, out destinationReportId))
                    {
                        // The swap looks for the prefix plus the id in Guid.ToString() form,
                        // lowercase with hyphens, and makes the change only inside the matched
                        // text.
                        return g.Value.Replace(ResourceConstant.SubReportDataIdPrefix + embedReportId.ToString(), ResourceConstant.SubReportDataIdPrefix + destinationReportId.ToString());
                    }
                    return g.Value;
                });

                // The new content is stored only after every match has been processed.
                reportPartContent.SetHtmlContent(htmlContent);
            }
        }

        /// <summary>
        /// Combine two dictionaries
        /// </summary>
        private static void AddToDictionary<T>(Dictionary<T, T> source, Dictionary<T, T> target)
        {
            foreach (var key in source.Keys)
            {
                // An existing key keeps its first value, so later mappings cannot override earlier
                // ones.
                if (target.ContainsKey(key)) continue;
                target.Add(key, source[key]);
            }
        }

        #endregion

        /// <summary>
        /// Update subreport (embed report) in HTML content
        /// </summary>
        public static void UpdateSubReportInHTMLContent(ReportPartContent reportPartContent, Guid sourceReportId, Guid destinationReportId, Dictionary<Guid, Guid> mappingReportParts, List<string> reportPartIds = null)
        {
            // Null or empty HTML is skipped, so the content is only written back when the string
            // overload produced a result.
            var htmlContent = reportPartContent.GetHtmlContent();
            if (!string.IsNullOrEmpty(htmlContent))
            {
                // We will match only sub report of source, target report which copied
                htmlContent = UpdateSubReportInHTMLContent(htmlContent, sourceReportId, destinationReportId,
                    mappingReportParts, reportPartIds);

                reportPartContent.SetHtmlContent(htmlContent);
            }
        }

        /// <summary>
        /// Update subreport (embed report) in HTML content
        /// </summary>
        private static string UpdateSubReportInHTMLContent(string htmlContent, Guid sourceReportId, Guid destinationReportId,
            Dictionary<Guid, Guid> mappingReportParts, List<string> reportPartIds = null)
        {
            // The HTML is parsed with HtmlAgilityPack; only img elements are searched below.
            HtmlNode node = GetDocumentNode(htmlContent);
            IEnumerable<HtmlNode> nodes = node.Descendants(HtmlMediaTags.IMG);

            // Only the first img whose DATA_REPORT_ID attribute equals the source report id is
            // updated; other imgs with the same id keep it.
            HtmlNode img = nodes.FirstOrDefault(foo => CheckNodeHasSelectedId(foo, HtmlMediaTags.DATA_REPORT_ID, sourceReportId.ToString()));

            if (img != null)
            {
                // The DATA_NAME value is a list of report part ids joined by FIELD_SEPARATOR, and
                // it is rewritten only when part ids are supplied.
                if (reportPartIds != null && reportPartIds.Any())
                {
                    var sourceReportTitle = string.Join(HtmlMediaTags.FIELD_SEPARATOR, reportPartIds);
                    // Each part id must parse as a Guid and must be present in mappingReportParts,
                    // or this throws.
                    var destinationReportTitle = string.Join(HtmlMediaTags.FIELD_SEPARATOR, reportPartIds.Select(s => mappingReportParts[Guid.Parse(s)].ToString()));
                    // The img whose DATA_NAME matches is searched among all img nodes, so it need
                    // not be the same element as the one holding the report id.
                    var node_title = nodes.Where(foo => foo.Attributes.Any(a => a.Name.IsNotNullAndEquals(HtmlMediaTags.DATA_NAME))).FirstOrDefault(foo => CheckNodeHasSelectedId(foo, HtmlMediaTags.DATA_NAME, sourceReportTitle));
                    if (node_title != null)
                    {
                        var att_value = node_title.Attributes.FirstOrDefault(foo => foo.Name.IsNotNullAndEquals(HtmlMediaTags.DATA_NAME));
                        att_value.Value = destinationReportTitle;
                    }
                }
                // The report id attribute is known to exist here, because the img was selected by
                // that attribute.
                var node_id = img.Attributes.FirstOrDefault(foo => foo.Name.IsNotNullAndEquals(HtmlMediaTags.DATA_REPORT_ID));
                node_id.Value = destinationReportId.ToString();
            }            

            // The whole document is re-serialized, so the returned HTML is HtmlAgilityPack's
            // output rather than the original text.
            return node.OuterHtml;
        }

        /// <summary>
        /// Get document node from Html content string
        /// </summary>
        public static HtmlNode GetDocumentNode(string html)
        {
            // LoadHtml parses leniently, so malformed markup still yields a document node.
            var doc = new HtmlDocument();
            doc.LoadHtml(html);

            var node = doc.DocumentNode;
            return node;
        }

        /// <summary>
        /// True when the node has an attribute named key whose value equals value; the first check
        /// is implied by the second.
        /// </summary>
        public static bool CheckNodeHasSelectedId(HtmlNode fieldPropertyNode, string key, string value)
        {
            return fieldPropertyNode.Attributes.Any(foo => foo.Name.IsNotNullAndEquals(key)) && fieldPropertyNode.Attributes.Any(foo => foo.Name.IsNotNullAndEquals(key) && foo.Value.IsNotNullAndEquals(value));
        }

        /// <summary>
        /// Increase number of object name by 1
        /// </summary>
        public static string IncreaseObjectName(string objectName)
        {
            // Matches a run of non-digits followed by a run of digits, so a name that starts with
            // digits, such as "12abc", has no match before its first non-digit.
            var pattern = @"(?<objectName>[^\d]+)(?<number>[\d]+)";
            var match = Regex.Match(objectName, pattern);
            if (match.Success)
            {
                // The number comes from the first match; digits beyond int range make
                // Convert.ToInt32 throw OverflowException.
                var number = Convert.ToInt32(match.Groups["number"].Value) + 1;
                // Text after the digits is kept: "Sales3 copy" becomes "Sales4 copy" and "Report9"
                // becomes "Report10". Every match is replaced with its own prefix and the first
                // match's number plus one.
                return Regex.Replace(objectName, pattern, g => g.Groups["objectName"].Value + number.ToString());
            }

            // A name without such a digit run gets "1" appended, so "Report" becomes "Report1".
            return string.Format("{0}1", objectName);
        }

        #endregion        
    }
}
