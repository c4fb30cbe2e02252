using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.ImportManagement.External;
using MelsaLor.Framework.Models.ReportDesigner;
using Teltera.Synergy.StorageProvider;

namespace MelsaLor.Framework.Models.ImportManagement
{
    /// <summary>
    /// Carries the options and file lists for one import run. Both constructors create every
    /// collection empty, so callers can add to them without null checks.
    /// </summary>
    public class ImportWorkspace
    {
        private bool importAccessRights;
        private bool importFilterValues;
        private bool importSourceId;
        /// <summary>
        /// Defaults to true, so the parameterless constructor removes the source file unless a
        /// caller turns this off.
        /// </summary>
        private bool removeSourceFileAfterImport = true;
        private List<ReportFile> _reports;
        private List<DashboardFile> _dashboards;
        private List<DatabaseMapping> _databaseMappings;
        private Guid? tenantId;
        private bool _hasInvalidFile;
        private List<string> _invalidFileMessages;
        /// <summary>
        /// Left as Guid.Empty by both constructors until a caller assigns a batch.
        /// </summary>
        private Guid _batchId;
        private string _systemVersion;
        /// <summary>
        /// Keyed by file ID. A file with no entry has no overwrite choice recorded, so lookups
        /// should use TryGetValue rather than the indexer, which throws for a missing key.
        /// </summary>
        private Dictionary<Guid, bool> _overwriteOption;
        private bool _importSourceCat;

        public ImportWorkspace()
        {
            _reports = new List<ReportFile>();
            _dashboards = new List<DashboardFile>();
            _databaseMappings = new List<DatabaseMapping>();
            _invalidFileMessages = new List<string>();
            _overwriteOption = new Dictionary<Guid, bool>();
        }

        /// <summary>
        /// Create import workspace from external import request
        /// </summary>
        /// <param name="externalImportRequest"></param>
        public ImportWorkspace(ExternalImportRequest externalImportRequest)
        {
            // Copies the request's flags one by one, so a flag added to the request has no effect
            // here until it is also copied. OverrideDuplicates is not copied and DatabaseMapping
            // is not converted, so both lists start empty and the caller fills them.
            ImportAccessRights = externalImportRequest.ImportAccessRight;
            ImportFilterValues = externalImportRequest.ImportFilterValues;
            ImportSourceId = externalImportRequest.ImportSourceId;
            ImportSourceCat = externalImportRequest.ImportSourceCat;
            RemoveSourceFileAfterImport = externalImportRequest.RemoveSourceFileAfterImport;
            // Null means no tenant was given in the request.
            TenantId = externalImportRequest.TenantId;

            // Set through the properties rather than the fields, which comes to the same thing
            // because the setters only store the value.
            DatabaseMappings = new List<DatabaseMapping>();
            InvalidFileMessages = new List<string>();
            OverwriteOption = new Dictionary<Guid, bool>();
            Reports = new List<ReportFile>();
            Dashboards = new List<DashboardFile>();
        }

        /// <summary>
        /// Should the system import access rights? (roles and users)
        /// </summary>
        public bool ImportAccessRights
        {
            get { return importAccessRights; }
            set { importAccessRights = value; }
        }

        /// <summary>
        /// Should the system import filter values?
        /// </summary>
        public bool ImportFilterValues
        {
            get { return importFilterValues; }
            set { importFilterValues = value; }
        }

        /// <summary>
        /// Should the system import source ID?
        /// </summary>
        public bool ImportSourceId
        {
            get { return importSourceId; }
            set { importSourceId = value; }
        }

        /// <summary>
        /// Should the system import source category?
        /// </summary>
        public bool ImportSourceCat
        {
            get { return _importSourceCat; }
            set { _importSourceCat = value; }
        }

        /// <summary>
        /// Remove source file right after processing ends
        /// </summary>
        public bool RemoveSourceFileAfterImport
        {
            get { return removeSourceFileAfterImport; }
            set { removeSourceFileAfterImport = value; }
        }

        /// <summary>
        /// List of reports to be imported
        /// </summary>
        public List<ReportFile> Reports
        {
            get { return _reports; }
            set { _reports = value; }
        }

        /// <summary>
        /// List of dashboards to be imported
        /// </summary>
        public List<DashboardFile> Dashboards
        {
            get { return _dashboards; }
            set { _dashboards = value; }
        }

        /// <summary>
        /// List of database mappings to be imported
        /// </summary>
        public List<DatabaseMapping> DatabaseMappings
        {
            get { return _databaseMappings; }
            set { _databaseMappings = value; }
        }

        /// <summary>
        /// Tenant ID
        /// </summary>
        public Guid? TenantId
        {
            get { return tenantId; }
            set { tenantId = value; }
        }

        /// <summary>
        /// Has invalid file? 
        /// </summary>
        public bool HasInvalidFile
        {
            get { return _hasInvalidFile; }
            set { _hasInvalidFile = value; }
        }

        /// <summary>
        /// List of invalid file messages
        /// </summary>
        public List<string> InvalidFileMessages
        {
            get { return _invalidFileMessages; }
            set { _invalidFileMessages = value; }
        }

        /// <summary>
        /// Batch ID which is used to process batches (when importing external files)
        /// </summary>
        public Guid BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }

        /// <summary>
        /// System version
        /// </summary>
        public string SystemVersion
        {
            get { return _systemVersion; }
            set { _systemVersion = value; }
        }

        /// <summary>
        /// A list of files and their overwrite option. True - It will be overwritted . False - it will not be overwrited.
        /// </summary>
        public Dictionary<Guid, bool> OverwriteOption
        {
            get { return _overwriteOption; }
            set { _overwriteOption = value; }
        }
    }

    /// <summary>
    /// Adds nothing to ImportFile and exists so that reports and dashboards are separate types in
    /// the workspace lists.
    /// </summary>
    public class ReportFile : ImportFile
    {
        public ReportFile() : base() { }
    }
}
