/*
 * Base for factories that build one kind of published object. A RemotableObjectHost subclass
 * passes a factory to PopulateObjectCollection, which calls Create once for each matching
 * configuration node. The host navigator, host id and URL writer given to the constructor are kept
 * so that subclasses can pass them on to each RemotableObject they build.
 */
using System.Xml.XPath;

namespace Sage.Remoting
{
    /// <summary>
    /// Creates the published objects of one kind from their configuration nodes.
    /// </summary>
    public abstract class RemotableObjectFactory
    {
        protected RemotableObjectFactory(XPathNavigator remoteHostNav, string hostId, IUrlWriter urlWriter)
        {
            _remoteHostNav = remoteHostNav;
            _hostId = hostId;
            _urlWriter = urlWriter;
        }

        /// <summary>
        /// Receives a cloned navigator positioned on one object's node, so the object can keep it
        /// without the host's iteration moving it.
        /// </summary>
        public abstract RemotableObject Create(XPathNavigator objNav);

        protected XPathNavigator RemotableObjectHostNavigator
        {
            get { return _remoteHostNav; }
        }

        protected string HostId
        {
            get { return _hostId; }
        }

        protected IUrlWriter UrlWriter
        {
            get { return _urlWriter; }
        }

        private readonly XPathNavigator _remoteHostNav;
        private readonly string _hostId;
        private readonly IUrlWriter _urlWriter;
    }
}
