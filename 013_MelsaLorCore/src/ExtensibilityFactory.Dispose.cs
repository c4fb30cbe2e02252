using MelsaLor.CacheProvider;
using MelsaLor.DataAdaptor;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using System;
using System.ComponentModel.Composition.Hosting;
using MelsaLor.Exporting;
using MelsaLor.Framework.CustomConfiguration;
using Teltera.Synergy.StorageProvider;

namespace MelsaLor.Core
{
    public partial class ExtensibilityFactory
    {
        /// <summary>
        /// The default cache provider.
        /// </summary>
        private ICacheProvider _defaultCacheProvider;
        /// <summary>
        /// The default storage provider.
        /// </summary>
        private IStorageProvider _defaultStorageProvider;
        /// <summary>
        /// The _is disposed.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// The _container.
        /// </summary>
        private CompositionContainer _container;

        /// <summary>
        /// The _default adhoc extension.
        /// </summary>
        private IAdHocExtension _defaultAdhocExtension;
        #region Dispose

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Dispose has done the cleanup, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls are ignored.
            if (this._isDisposed)
            {
                return;
            }

            // The container is disposed only on an explicit Dispose; from the finalizer it may
            // already be collected and must not be touched.
            if (disposing)
            {
                if (this._container != null)
                {
                    // Disposing the container also disposes the parts it created, so providers
                    // handed out earlier should not be used afterwards.
                    this._container.Dispose();
                }
            }

            this._isDisposed = true;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="ExtensibilityFactory"/> class.
        /// The finalizer.
        /// </summary>
        ~ExtensibilityFactory()
        {
            this.Dispose(false);
        }

        #endregion
    }
}
