/*
 * Holds one message's id, sender details, named string parameters and extended XML content, and
 * serializes all of them into a single XML document and back. The constructors start every string
 * at empty. Setting Xml overwrites every field and replaces all parameters, so one descriptor can
 * be reloaded from another document. Attributes missing from the input become empty strings,
 * because GetAttribute returns empty for an absent attribute.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// Describes one message: its id, sender facts, named string parameters, and the message's own
    /// content (ExtendedXml). Xml reads and writes the whole descriptor as one document:
    /// &lt;MessageTypeDescriptor MessageId=".." LastSender=".." Originator=".." MustHaveTarget=".." OriginationTime=".." SentTime=".."&gt;
    /// &lt;Param Name=".."&gt;value&lt;/Param&gt;...&lt;ExtendedXml&gt;extended XML&lt;/ExtendedXml&gt;&lt;/MessageTypeDescriptor&gt;
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class MessageTypeDescriptor : IMessageTypeDescriptor
    {
        const string RootName = "MessageTypeDescriptor";

        private readonly NameValueCollection _params = new NameValueCollection();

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

        /// <summary>
        /// Gets or sets a named parameter; null when it is not set. Setting null removes it.
        /// </summary>
        public string this[string paramName]
        {
            // A NameValueCollection built with the default constructor compares keys without
            // regard to case, so names that differ only in case refer to the same parameter.
            get { return _params[paramName]; }
            set
            {
                if (value == null)
                {
                    _params.Remove(paramName);
                }
                else
                {
                    // Assigning through the indexer replaces any earlier value;
                    // NameValueCollection.Add would instead join the values with commas.
                    _params[paramName] = value;
                }
            }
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
                // Building the document with XmlDocument, rather than by joining strings, escapes
                // the attribute values and the parameter text.
                var root = (XmlElement)doc.AppendChild(doc.CreateElement(RootName));
                root.SetAttribute("MessageId", MessageId ?? string.Empty);
                root.SetAttribute("LastSender", LastSender ?? string.Empty);
                root.SetAttribute("Originator", Originator ?? string.Empty);
                // The value is written as lowercase true or false. The setter accepts "true" in
                // any casing and reads anything else, including a missing attribute, as false.
                root.SetAttribute("MustHaveTarget", MustHaveTarget ? "true" : "false");
                root.SetAttribute("OriginationTime", OriginationTime ?? string.Empty);
                root.SetAttribute("SentTime", SentTime ?? string.Empty);
                foreach (string name in _params.Keys)
                {
                    var param = (XmlElement)root.AppendChild(doc.CreateElement("Param"));
                    param.SetAttribute("Name", name);
                    param.InnerText = _params[name];
                }
                // ExtendedXml is assigned as InnerXml, so it must parse as an XML fragment.
                // Several sibling elements are allowed, but malformed content throws XmlException
                // here rather than this library's parse exception.
                root.AppendChild(doc.CreateElement("ExtendedXml")).InnerXml = ExtendedXml ?? string.Empty;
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
                // Only the root name and the presence of MessageId are checked, so an empty
                // MessageId value is accepted.
                if (root.Name != RootName || !root.HasAttribute("MessageId"))
                {
                    throw new MessageTypeDescriptorParseException(value);
                }
                // Fields change only after the document has parsed and passed the checks, so
                // rejected input leaves the descriptor as it was.
                MessageId = root.GetAttribute("MessageId");
                LastSender = root.GetAttribute("LastSender");
                Originator = root.GetAttribute("Originator");
                MustHaveTarget = string.Equals(root.GetAttribute("MustHaveTarget"), "true", StringComparison.OrdinalIgnoreCase);
                OriginationTime = root.GetAttribute("OriginationTime");
                SentTime = root.GetAttribute("SentTime");
                _params.Clear();
                foreach (XmlElement param in root.SelectNodes("Param"))
                {
                    // For a duplicate Name the last value wins, and a Param without a Name is
                    // stored under the empty name.
                    _params[param.GetAttribute("Name")] = param.InnerText;
                }
                // Takes the first child element named ExtendedXml; without one, ExtendedXml
                // becomes empty.
                var extended = root["ExtendedXml"];
                ExtendedXml = extended == null ? string.Empty : extended.InnerXml;
            }
        }
    }
}
