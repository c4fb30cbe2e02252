using System;
using System.Collections.Generic;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// Which targets receive which message. Its Xml is
    /// &lt;RoutingCatalog&gt;&lt;Message MessageId=".."&gt;&lt;Target TargetId=".." QualifiedTypeName=".." Assembly=".." Location=".." CacheTarget=".."/&gt;...&lt;/Message&gt;...&lt;/RoutingCatalog&gt;;
    /// a Location is the assembly's file, relative to the catalog file's folder.
    /// </summary>
    public class RoutingCatalog : MarshalByRefObject, IRoutingCatalog
    {
        private XmlDocument _doc;

        public RoutingCatalog()
        {
            _doc = new XmlDocument();
            _doc.AppendChild(_doc.CreateElement("RoutingCatalog"));
        }

        public RoutingCatalog(string xml)
        {
            _doc = new XmlDocument();
            try
            {
                _doc.LoadXml(xml);
            }
            catch (XmlException e)
            {
                throw new RoutingCatalogParseException(e.Message, e);
            }
            if (_doc.DocumentElement.Name != "RoutingCatalog")
            {
                throw new RoutingCatalogParseException(xml);
            }
        }

        /// <summary>
        /// The folder that relative target locations are taken from.
        /// </summary>
        public string BaseFolder { get; set; }

        // Nothing in the tree reads or replaces the entries as objects; the catalog is read as XML.
        public IRoutingCatalogMessages RoutingCatalogMessages
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public void MergeCatalog(IRoutingCatalog routingCatalog)
        {
            var other = new XmlDocument();
            other.LoadXml(routingCatalog.Xml);
            foreach (XmlNode message in other.DocumentElement.SelectNodes("Message"))
            {
                _doc.DocumentElement.AppendChild(_doc.ImportNode(message, true));
            }
        }

        public string Xml => _doc.OuterXml;

        /// <summary>
        /// The target entries of a message, in catalog order.
        /// </summary>
        internal IEnumerable<XmlElement> TargetsOf(string messageId)
        {
            foreach (XmlElement message in _doc.DocumentElement.SelectNodes("Message"))
            {
                if (message.GetAttribute("MessageId") == messageId)
                {
                    foreach (XmlElement target in message.SelectNodes("Target"))
                    {
                        yield return target;
                    }
                }
            }
        }
    }
}
