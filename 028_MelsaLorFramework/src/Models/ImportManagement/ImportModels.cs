/*
 * Defines the data passed through an import: descriptions of uploaded files, connection and
 * database mappings, summary information about a definition, and the per-run ImportContext.
 * ImportContext gathers id pairs and definitions keyed by Guid while an import runs. ImportResult
 * returns the imported report or dashboard together with its id mapping. All collections in these
 * types start empty, so callers can add to them without null checks.
 */
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ImportManagement.External;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.IO;

namespace MelsaLor.Framework.Models.ImportManagement
{
    public class ImportContext
    {
        /// <summary>
        /// Maps one Guid to another; setting through the indexer overwrites a repeated key, while
        /// Add throws on one.
        /// </summary>
        public Dictionary<Guid, Guid> IdMappings { get; set; } = new Dictionary<Guid, Guid>();
        public List<ReportDefinition> ReportsHaveSubReport { get; set; } = new List<ReportDefinition>();
        public Dictionary<Guid, ReportDefinition> ReportKeeper { get; set; } = new Dictionary<Guid, ReportDefinition>();
        public Dictionary<Guid, ReportDefinition> DestinationReportKeeper { get; set; } = new Dictionary<Guid, ReportDefinition>();
        public Dictionary<Guid, DashboardDefinition> DashboardKeeper { get; set; } = new Dictionary<Guid, DashboardDefinition>();
        /// <summary>
        /// Null until set, unlike the Guid properties elsewhere in this file, which default to
        /// Guid.Empty.
        /// </summary>
        public Guid? TenantId { get; set; }
    }

    public abstract class ImportFile
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public FileContent Content { get; set; }
    }

    public class ImportMapping
    {
        /// <summary>
        /// Guid.Empty is also the default for an unset Guid, so this initializer only makes the
        /// unset state explicit.
        /// </summary>
        public Guid ConnectionId { get; set; } = Guid.Empty;
        public string ConnectionName { get; set; }
        public Guid SchemaId { get; set; } = Guid.Empty;
        public string SchemaName { get; set; }
    }

    public class ImportResult
    {
        public ReportDefinition Report { get; set; }
        public DashboardDefinition Dashboard { get; set; }
        public Dictionary<Guid, Guid> Mapping { get; set; } = new Dictionary<Guid, Guid>();
    }

    public class DefinitionInformation
    {
        public DefinitionInformation()
        {
            Databases = new List<string>();
            QuerySources = new List<string>();
            CustomViews = new List<string>();
            CalculatedFields = new List<string>();
            AccessRights = new List<UserPermission>();
        }

        /// <summary>
        /// The only member the constructor leaves unset, so it starts null.
        /// </summary>
        public string SettingLevel { get; set; }
        public List<string> Databases { get; set; }
        public List<string> QuerySources { get; set; }
        public List<string> CustomViews { get; set; }
        public List<string> CalculatedFields { get; set; }
        public List<UserPermission> AccessRights { get; set; }
    }

    public class DashboardFile : ImportFile
    {
        public DashboardFile()
        {
            Reports = new List<FileContent>();
        }

        public List<FileContent> Reports { get; set; }
    }

    public class DatabaseMapping
    {
        /// <summary>
        /// Leaves the strings null and both destination Guids at Guid.Empty.
        /// </summary>
        public DatabaseMapping()
        {
        }

        /// <summary>
        /// Copies the source side from the external mapping and turns missing destinations into
        /// Guid.Empty: with destDatabaseId null and destSchemaId set to S, ToDatabase becomes
        /// Guid.Empty and ToSchema becomes S.
        /// </summary>
        public DatabaseMapping(ExternalDatabaseMapping externalMapping, Guid? destDatabaseId = null, Guid? destSchemaId = null)
        {
            ServerType = externalMapping.SourceServerType;
            FromDatabaseName = externalMapping.SourceDatabaseName;
            FromSchema = externalMapping.SourceSchema;
            ToDatabase = destDatabaseId ?? Guid.Empty;
            ToSchema = destSchemaId ?? Guid.Empty;
        }

        public string ServerType { get; set; }
        public string FromDatabaseName { get; set; }
        public string FromSchema { get; set; }
        public Guid ToDatabase { get; set; }
        public Guid ToSchema { get; set; }
    }

    public class ImportFileInfo
    {
        public ImportFileInfo()
        {
            
        }

        public string Name { get; set; }
        public Stream Stream { get; set; }
        /// <summary>
        /// Holds Guid.Empty until a caller assigns a batch.
        /// </summary>
        public Guid BatchId { get; set; }
    }
}
