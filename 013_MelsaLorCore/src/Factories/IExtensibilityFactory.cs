/*
 * Declares the pluggable components the core draws on: data source adaptors and system
 * repositories tagged with server-type metadata, export providers tagged with export-type
 * metadata, and cache, storage, log and report-part registry entries. Most collections hold Lazy
 * entries, so a component is built only when its Value is first read. The Get methods each return
 * a single component, chosen by server type, by export type or as the default.
 */
using System;
using System.Collections.Generic;
using MelsaLor.CacheProvider;
using MelsaLor.DataAdaptor;
using MelsaLor.Exporting;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Contracts;
using Teltera.Synergy.StorageProvider;

namespace MelsaLor.Core.Factories
{
    public interface IExtensibilityFactory
    {
        /// <summary>
        /// Each entry pairs an adaptor with metadata that can be read before the adaptor itself is
        /// created.
        /// </summary>
        List<Lazy<IDataSourceAdaptor, IServerTypeMetaData>> DataSourceAdaptors { get; set; }

        /// <summary>
        /// The cache service provides
        /// </summary>
        List<Lazy<ICacheProvider>> CacheProviders { get; set; }

        List<Lazy<IStorageProvider>> StorageProviders { get; set; }

        /// <summary>
        /// Provide ability to overwrite default behaviors
        /// </summary>
        IAdHocExtension AdhocExtension { get; set; }

        /// <summary>
        /// Log manager list
        /// </summary>
        List<Lazy<ILogManager>> LogManagers { get; set; }

        /// <summary>
        /// Report part type registry override
        /// </summary>
        List<IReportPartContentRegistry> ReportPartTypesRegistries { get; set; }

        IDataSourceAdaptor GetDataSourceAdaptor(Guid serverType);

        List<Lazy<ISystemRepository, IServerTypeMetaData>> SystemRepositories { get; set; }

        List<Lazy<IExportProvider, IExportTypeMetaData>> ExportProviders { get; set; }

        /// <summary>
        /// serverType is optional, so a caller may ask for a repository without naming a server
        /// type.
        /// </summary>
        ISystemRepository GetSystemRepository(Guid? serverType = null);

        IExportProvider GetExportProvider(Framework.Constants.ExportType type);

        ILogManager GetDefaultLogManager();

        ICacheProvider GetDefaultCacheProvider();

        IAdHocExtension GetDefaultAdhocExtension();

        IStorageProvider GetDefaultStorageProvider();

        List<DBServerTypeSupporting> GetSupportedAdaptors();
        Dictionary<Guid, List<Framework.Models.DatabaseDataType>> GetSupportedAdaptorBaseDataTypes();

        List<DBServerTypeSupporting> GetSupportedSystemRepository();
    }
}
