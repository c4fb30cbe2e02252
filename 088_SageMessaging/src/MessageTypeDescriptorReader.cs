using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

namespace Sage.Messaging
{
    /// <summary>
    /// Reads a message type descriptor (see <see cref="MessageTypeDescriptor"/>) and selects nodes
    /// of its whole document, enclosed message included, by XPath.
    /// </summary>
    [ComVisible(false)]
    public class MessageTypeDescriptorReader : IMessageTypeDescriptorReader
    {
        private readonly MessageTypeDescriptor _descriptor = new MessageTypeDescriptor();
        private XmlDocument _document;

        public MessageTypeDescriptorReader(string xml)
        {
            Xml = xml;
        }

        public string MessageId => _descriptor.MessageId;

        public string LastSender => _descriptor.LastSender;

        public string Originator => _descriptor.Originator;

        public bool MustHaveTarget => _descriptor.MustHaveTarget;

        public string OriginationTime => _descriptor.OriginationTime;

        public string SentTime => _descriptor.SentTime;

        public string ExtendedXml => _descriptor.ExtendedXml;

        public string Xml
        {
            get { return _descriptor.Xml; }
            set
            {
                // The descriptor parses and checks the root and MessageId first, so invalid input
                // throws before the XPath document is built and _document keeps its previous
                // value.
                _descriptor.Xml = value;
                var document = new XmlDocument();
                document.LoadXml(value);
                _document = document;
            }
        }

        public IMessageTypeDescriptorIterator Select(string xpathExpr)
        {
            // Each call gets a new navigator and iterator, so several selections can be walked
            // independently.
            return new Iterator(_document.CreateNavigator().Select(xpathExpr));
        }

        /// <summary>
        /// Walks the selected nodes; the members read the current one.
        /// </summary>
        private sealed class Iterator : IMessageTypeDescriptorIterator
        {
            private readonly XPathNodeIterator _nodes;

            public Iterator(XPathNodeIterator nodes)
            {
                _nodes = nodes;
            }

            /// <summary>
            /// The members below read the node that MoveNext last reached; call MoveNext first and
            /// stop when it returns false.
            /// </summary>
            public bool MoveNext() => _nodes.MoveNext();

            public string Value => _nodes.Current.Value;

            public string GetAttribute(string attrName) => _nodes.Current.GetAttribute(attrName, string.Empty);

            public string OuterXml => _nodes.Current.OuterXml;

            public string InnerXml => _nodes.Current.InnerXml;

            /// <summary>
            /// Gives the same concatenated text as Value.
            /// </summary>
            public string InnerText => _nodes.Current.Value;
        }
    }
}
