using System;
using System.Globalization;
using Sage.ServiceHost;
using Sage.Diagnostics;

namespace Sage.Messaging
{
    /// <summary>
    /// Builds uris and urls under which message targets are marshalled.
    /// </summary> 
    internal abstract class UrlBuilder
    {
        #region Construction
        /// <summary>
        /// CTOR
        /// </summary>
        public UrlBuilder()
        {
        }
        #endregion // Construction

        #region Public Methods
        /// <summary>
        /// Returns full url for target marshalled under url for message id.
        /// </summary>
        public abstract string GetTargetUrl(string msgId, string targetId);

        /// <summary>
        /// Performs tasks to ensure that target urls can be marshalled.
        /// </summary>
        public abstract void RegisterServerChannel();

        /// <summary>
        /// Returns uri for target marshalled under url for message id.
        /// </summary>
        public string GetTargetUri(string msgId, string targetId)
        {
            // Example: msgId "Orders.Saved" and targetId "WS01_4120_58225482" give
            // "Orders.Saved_WS01_4120_58225482.rem". This string is passed to
            // RemotingServices.Marshal and also ends the full url.
            return String.Format(CultureInfo.InvariantCulture, "{0}_{1}.rem", msgId, targetId);
        }
        #endregion // Public Methods
    }

    /// <summary>
    /// Builds target urls for the local IPC channel.
    /// </summary>
    internal class LocalPipeUrlBuilder :  UrlBuilder
    {
        #region Construction
        /// <summary>
        /// CTOR
        /// </summary>
        public LocalPipeUrlBuilder()
        {
        }
        #endregion // Construction

        #region Public Methods

        /// <summary>
        /// See UrlBuilder interface for implementation details.
        /// </summary>
        public override string GetTargetUrl(string msgId, string targetId)
        {
            // Joins the IPC pipe name with the same uri used when marshalling, so another process
            // can reach the target through that pipe.
            return String.Format(CultureInfo.InvariantCulture, "ipc://{0}/{1}",
                                       PipeName, GetTargetUri(msgId, targetId));
        }

        /// <summary>
        /// See UrlBuilder interface for implementation details.
        /// </summary>
        public override void RegisterServerChannel()
        {
            // Don't need to worry about IPC channel.
            InfoTrace.WriteLine(this, "PipeName={0}", PipeName);
        }
        #endregion // Public Methods

        #region Private Members
        private string _pipeName;
        private  string PipeName
        {
            get
            {
                // Read from HostedObjectActivator on first use and then kept for the life of this
                // builder.
                if (_pipeName == null)
                {
                    _pipeName = HostedObjectActivator.ProxyIpcServerChannelName;
                }
                return _pipeName;
            }
        }
        #endregion // Private Members
    }
}
