using System;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// Describes one message on the message board. Its Xml is
    /// &lt;MessageTypeDescriptor MessageId=".." LastSender=".." Originator=".." MustHaveTarget=".." OriginationTime=".." SentTime=".."&gt;
    /// followed by the extended XML as its inner content.
    /// </summary>
    public class MessageTypeDescriptor : IMessageTypeDescriptor
    {
        const string RootName = "MessageTypeDescriptor";

        public MessageTypeDescriptor()
        {
            MessageId = string.Empty;
            LastSender = string.Empty;
            Originator = string.Empty;
            OriginationTime = string.Empty;
            SentTime = string.Empty;
            ExtendedXml = string.Empty;
        }

        public MessageTypeDescriptor(string messageId)
            : this()
        {
            MessageId = messageId;
        }

        public string MessageId { get; set; }

        public string LastSender { get; set; }

        public string Originator { get; set; }

        public bool MustHaveTarget { get; set; }

        public string OriginationTime { get; set; }

        public string SentTime { get; set; }

        /// <summary>
        /// The message's own content: an XML fragment that may hold several sibling elements.
        /// </summary>
        public string ExtendedXml { get; set; }

        public string Xml
        {
            get
            {
                var doc = new XmlDocument();
                var root = doc.AppendChild(doc.CreateElement(RootName));
                SetAttribute(root, "MessageId", MessageId);
                SetAttribute(root, "LastSender", LastSender);
                SetAttribute(root, "Originator", Originator);
                SetAttribute(root, "MustHaveTarget", MustHaveTarget ? "true" : "false");
                SetAttribute(root, "OriginationTime", OriginationTime);
                SetAttribute(root, "SentTime", SentTime);
                root.InnerXml = ExtendedXml ?? string.Empty;
                return doc.OuterXml;
            }
            set
            {
                var doc = new XmlDocument();
                try
                {
                    doc.LoadXml(value);
                }
                catch (XmlException e)
                {
                    throw new MessageTypeDescriptorParseException(e.Message, e);
                }
                var root = doc.DocumentElement;
                if (root.Name != RootName || !root.HasAttribute("MessageId"))
                {
                    throw new MessageTypeDescriptorParseException(value);
                }
                MessageId = root.GetAttribute("MessageId");
                LastSender = root.GetAttribute("LastSender");
                Originator = root.GetAttribute("Originator");
                MustHaveTarget = string.Equals(root.GetAttribute("MustHaveTarget"), "true", StringComparison.OrdinalIgnoreCase);
                OriginationTime = root.GetAttribute("OriginationTime");
                SentTime = root.GetAttribute("SentTime");
                ExtendedXml = root.InnerXml;
            }
        }

        static void SetAttribute(XmlNode node, string name, string value)
        {
            ((XmlElement)node).SetAttribute(name, value ?? string.Empty);
        }
    }
}
