using System;
using System.Globalization;
using System.Xml.XPath;

namespace Sage.Remoting
{
    /// <summary>
    /// One object that a <see cref="RemotableObjectHost"/> publishes, configured by its node of the
    /// host's configuration. Its Uri attribute may hold {0}, replaced by the host id.
    /// </summary>
    public abstract class RemotableObject
    {
        protected RemotableObject(XPathNavigator objNav, XPathNavigator remoteHostNav, string hostId, IUrlWriter urlWriter)
        {
            _objNav = objNav;
            _formattedUri = String.Format(CultureInfo.InvariantCulture, objNav.GetAttribute("Uri", ""), hostId);
        }

        /// <summary>
        /// Publishes the object at its URI.
        /// </summary>
        public abstract void Connect();

        /// <summary>
        /// Withdraws the object.
        /// </summary>
        public abstract void Disconnect();

        protected XPathNavigator _objNav;
        protected string _formattedUri;
    }
}
