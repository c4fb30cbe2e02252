namespace MelsaLor.Core
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.Linq;

    using MelsaLor.Core.Factories;
    using MelsaLor.Core.Factories.Customization;
    using MelsaLor.CacheProvider;
    using MelsaLor.Exporting;
    using MelsaLor.DataAdaptor;
    using MelsaLor.Logging;
    using MelsaLor.SystemRepository;
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Contracts;
    using MelsaLor.Framework.CustomAttributes;
    using MelsaLor.Framework.CustomConfiguration;
    using MelsaLor.Framework.Exceptions;
    using static MelsaLor.Framework.Models.ReportPart;
    using MelsaLor.Resource;
    using Teltera.Synergy.StorageProvider;

    /// <summary>
    /// Extensibility factory.
    /// </summary>
    public partial class ExtensibilityFactory : IExtensibilityFactory, IDisposable
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensibilityFactory"/> class.
        /// Constructor DL (Default).
        /// </summary>
        public ExtensibilityFactory()
        {
            this.Initialize(this.MefDefaultPath);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensibilityFactory"/> class.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        public ExtensibilityFactory(string path)
        {
            // Null and empty both fall back to the Mef folder under the application base
            // directory.
            if (string.IsNullOrEmpty(path))
            {
                path = this.MefDefaultPath;
            }

            this.Initialize(path);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets DataSourceAdaptors.
        /// </summary>
        [ImportMany]
        public List<Lazy<IDataSourceAdaptor, IServerTypeMetaData>> DataSourceAdaptors { get; set; }

        /// <summary>
        /// Gets or sets CacheProviders.
        /// </summary>
        [ImportMany]
        public List<Lazy<ICacheProvider>> CacheProviders { get; set; }

        /// <summary>
        /// Gets or sets AdhocExtension.
        /// </summary>
        [Import(AllowDefault = true)]
        public IAdHocExtension AdhocExtension { get; set; }

        /// <summary>
        /// Gets or sets LogManagers.
        /// </summary>
        [ImportMany]
        public List<Lazy<ILogManager>> LogManagers { get; set; }

        /// <summary>
        /// Gets or sets SystemRepositories.
        /// </summary>
        [ImportMany]
        public List<Lazy<ISystemRepository, IServerTypeMetaData>> SystemRepositories { get; set; }

        /// <summary>
        /// Gets or sets ExportProviders.
        /// </summary>
        [ImportMany]
        public List<Lazy<IExportProvider, IExportTypeMetaData>> ExportProviders { get; set; }

        /// <summary>
        /// Gets or sets ReportPartTypesRegistries.
        /// </summary>
        [ImportMany]
        public List<IReportPartContentRegistry> ReportPartTypesRegistries { get; set; }

        /// <summary>
        /// Gets or sets StorageProviders.
        /// </summary>
        [ImportMany]
        public List<Lazy<IStorageProvider>> StorageProviders { get; set; }

        /// <summary>
        /// Return the MEF default path
        /// </summary>
        /// <returns></returns>
        private string MefDefaultPath
        {
            get
            {
                // BaseDirectory normally ends with a directory separator, so "Mef" is appended
                // directly; a base path without one would give a sibling name rather than a
                // subfolder.
                return string.Concat(AppDomain.CurrentDomain.BaseDirectory, "Mef");
            }
        }

        #endregion

        /// <summary>
        /// The get data source adaptor.
        /// </summary>
        /// <param name="serverType">
        /// The server type.
        /// </param>
        /// <returns>
        /// The <see cref="IDataSourceAdaptor"/>.
        /// </returns>
        public IDataSourceAdaptor GetDataSourceAdaptor(Guid serverType)
        {
            IDataSourceAdaptor adaptor = this.GetLazyItem(this.DataSourceAdaptors, serverType);
            return adaptor;
        }

        /// <summary>
        /// The loaded item whose server type metadata ("id|code|name") starts with the given id;
        /// with no id, the first loaded item. Null when none matches.
        /// </summary>
        private T GetLazyItem<T>(List<Lazy<T, IServerTypeMetaData>> items, Guid? serverType)
        {
            if (items == null)
                return default(T);
            var item = serverType.HasValue
                ? items.FirstOrDefault(i => i.Metadata?.ServerType != null
                    && Guid.TryParse(i.Metadata.ServerType.Split('|')[0], out var id) && id == serverType.Value)
                : items.FirstOrDefault();
            return item == null ? default(T) : item.Value;
        }

        /// <summary>
        /// The get system repository.
        /// </summary>
        /// <returns>
        /// The <see cref="ISystemRepository"/>.
        /// </returns>
        public ISystemRepository GetSystemRepository(Guid? serverType = null)
        {
            ISystemRepository systemRepo = this.GetLazyItem(this.SystemRepositories, serverType);
            // A missing repository is an error only when no server type was asked for; for an
            // explicit server type the caller receives null and must handle it.
            if (systemRepo == null && !serverType.HasValue)
            {
                throw new TelteraException(Messages.CannotLoadRepository);
            }

            return systemRepo;
        }

        /// <summary>
        /// The get export provider.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The <see cref="IExportProvider"/>.
        /// </returns>
        public IExportProvider GetExportProvider(ExportType type)
        {
            // Touching Value here creates every provider that supports the type, not just the one
            // returned.
            var exportItems = this.ExportProviders.Where(item => item.Metadata.IsSupported(type)).Select(item => item.Value).ToList();

            if (exportItems.Count == 0)
            {
                // No loaded exporter claims this type; callers get an exception rather than null.
                throw new ArgumentOutOfRangeException("Can't found a suitable provider", "type");
            }

            IExportProvider result = exportItems[0];

            for (int i = 1; i < exportItems.Count; i++)
            {
                var parent = exportItems[i];
                // Among several matching providers the most derived one wins: a later item
                // replaces the current result only if its type subclasses the current result's
                // type, so a plug-in can override a built-in exporter by deriving from it.
                // Unrelated types keep the earlier pick.
                if (parent.GetType().IsSubclassOf(result.GetType()))
                {
                    result = parent;
                }
            }

            return result;
        }

        /// <summary>
        /// The get default log manager.
        /// </summary>
        /// <returns>
        /// The <see cref="ILogManager"/>.
        /// </returns>
        public ILogManager GetDefaultLogManager()
        {
            if (this.LogManagers != null)
            {
                if (this.LogManagers.Any())
                {
                    // Unlike cache and storage, this is not cached; Lazy still yields the same
                    // instance on each call.
                    return this.LogManagers.First().Value;
                }
            }

            return null;
        }

        /// <summary>
        /// The default cache provider
        /// </summary>
        /// <returns></returns>
        public ICacheProvider GetDefaultCacheProvider()
        {
            // The first provider is created once and cached, so every caller shares the same
            // instance for the life of this factory.
            if (_defaultCacheProvider != null)
            {
                return _defaultCacheProvider;
            }

            if (this.CacheProviders != null)
            {
                if (this.CacheProviders.Any())
                {
                    // With several cache providers the choice depends on MEF discovery order,
                    // which is not a stated ordering.
                    _defaultCacheProvider = this.CacheProviders.First().Value;
                    return _defaultCacheProvider;
                }
            }

            return null;
        }

        /// <summary>
        /// The get default storage provider
        /// </summary>
        /// <returns></returns>
        public IStorageProvider GetDefaultStorageProvider()
        {
            // Same caching rule as the cache provider: one shared storage provider per factory.
            if (_defaultStorageProvider != null)
            {
                return _defaultStorageProvider;
            }

            if (this.StorageProviders != null)
            {
                if (this.StorageProviders.Any())
                {
                    _defaultStorageProvider = this.StorageProviders.First().Value;
                    return _defaultStorageProvider;
                }
            }

            return null;
        }

        /// <summary>
        /// The get default adhoc extension
        /// </summary>
        /// <returns></returns>
        public IAdHocExtension GetDefaultAdhocExtension()
        {
            // The field is never assigned in these files, so this normally falls through to the
            // imported or default extension.
            if (_defaultAdhocExtension != null)
            {
                return _defaultAdhocExtension;
            }

            return this.AdhocExtension;
        }

        /// <summary>
        /// The get supported adaptors.
        /// </summary>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        public List<DBServerTypeSupporting> GetSupportedAdaptors()
        {
            return this.GetSupportedSource(this.DataSourceAdaptors);
        }

        /// <summary>
        /// The get supported adaptor base data type.
        /// </summary>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        public Dictionary<Guid, List<Framework.Models.DatabaseDataType>> GetSupportedAdaptorBaseDataTypes()
        {
            var result = new Dictionary<Guid, List<Framework.Models.DatabaseDataType>>();
            List<DBServerTypeSupporting> supportedAdaptors = GetSupportedAdaptors();
            foreach (DBServerTypeSupporting item in supportedAdaptors)
            {
                Guid databaseTypeId = item.DatabaseTypeId;
                // Each listed server type came from DataSourceAdaptors, so the lookup finds an
                // adaptor unless two adaptors share one server type, in which case Add throws on
                // the duplicate key.
                List<Framework.Models.DatabaseDataType> baseDataTypes = GetDataSourceAdaptor(databaseTypeId).GetBaseDataTypes();
                result.Add(databaseTypeId, baseDataTypes);
            }

            return result;
        }

        /// <summary>
        /// The get supported system repository.
        /// </summary>
        /// <returns>The <see cref="List"/>.</returns>
        public List<DBServerTypeSupporting> GetSupportedSystemRepository()
        {
            return this.GetSupportedSource(this.SystemRepositories);
        }

        #region Methods

        /// <summary>
        /// The initialize.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        private void Initialize(string path)
        {
            var catalog = new AggregateCatalog();
            // SafeDirectoryCatalog is the only source of parts, so every import is filled only
            // from assemblies in this folder.
            catalog.Catalogs.Add(new SafeDirectoryCatalog(path));

            _container = new CompositionContainer(catalog);
            // ComposeParts fills the ImportMany lists; with no matching exports they are empty
            // lists rather than null.
            _container.ComposeParts(this);

            // if no contained extension for adhoc then use default
            this.AdhocExtension = AdhocExtension ?? new DefaultAdHocExtension();
        }

        /// <summary>
        /// The get supported source.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private List<DBServerTypeSupporting> GetSupportedSource<T>(List<Lazy<T, IServerTypeMetaData>> source)
        {
            var result = new List<DBServerTypeSupporting>();
            foreach (Lazy<T, IServerTypeMetaData> item in source)
            {
                // Only the metadata is read, so no adaptor or repository is created just to list
                // server types.
                result.Add(new DBServerTypeSupporting(item.Metadata.ServerType));
            }

            return result;
        }

        #endregion
    }
}
