using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// Describes one message: its id, sender facts, named string parameters, and an enclosed
    /// message (ExtendedXml). Xml reads and writes the whole descriptor as one document:
    /// &lt;MessageTypeDescriptor MessageId=".." ...&gt;&lt;Param Name=".."&gt;value&lt;/Param&gt;...&lt;ExtendedXml&gt;..&lt;/ExtendedXml&gt;&lt;/MessageTypeDescriptor&gt;
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class MessageTypeDescriptor : IMessageTypeDescriptor
    {
        public MessageTypeDescriptor(string messageId)
        {
            _messageId = messageId;
        }

        /// <summary>
        /// Gets or sets a named parameter; null when it is not set. Setting null removes it.
        /// </summary>
        public string this[string paramName]
        {
            get { return _params[paramName]; }
            set
            {
                if (value == null)
                {
                    _params.Remove(paramName);
                }
                else
                {
                    _params[paramName] = value;
                }
            }
        }

        public string MessageId { get { return _messageId; } set { _messageId = value; } }
        public string LastSender { get { return _lastSender; } set { _lastSender = value; } }
        public string Originator { get { return _originator; } set { _originator = value; } }
        public bool MustHaveTarget { get { return _mustHaveTarget; } set { _mustHaveTarget = value; } }
        public string OriginationTime { get { return _originationTime; } set { _originationTime = value; } }
        public string SentTime { get { return _sentTime; } set { _sentTime = value; } }
        public string ExtendedXml { get { return _extendedXml; } set { _extendedXml = value; } }

        public string Xml
        {
            get
            {
                StringWriter text = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    writer.WriteStartElement(RootElement);
                    writer.WriteAttributeString("MessageId", _messageId ?? String.Empty);
                    WriteOptional(writer, "LastSender", _lastSender);
                    WriteOptional(writer, "Originator", _originator);
                    writer.WriteAttributeString("MustHaveTarget", XmlConvert.ToString(_mustHaveTarget));
                    WriteOptional(writer, "OriginationTime", _originationTime);
                    WriteOptional(writer, "SentTime", _sentTime);
                    foreach (string name in _params.Keys)
                    {
                        writer.WriteStartElement("Param");
                        writer.WriteAttributeString("Name", name);
                        writer.WriteString(_params[name]);
                        writer.WriteEndElement();
                    }
                    if (_extendedXml != null)
                    {
                        writer.WriteElementString("ExtendedXml", _extendedXml);
                    }
                    writer.WriteEndElement();
                }
                return text.ToString();
            }
            set
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.LoadXml(value);
                }
                catch (XmlException e)
                {
                    throw new MessageTypeDescriptorParseException(e.Message, e);
                }
                XmlElement root = doc.DocumentElement;
                if (root.Name != RootElement)
                {
                    throw new MessageTypeDescriptorParseException("Not a message type descriptor: " + root.Name);
                }
                _messageId = root.GetAttribute("MessageId");
                _lastSender = ReadOptional(root, "LastSender");
                _originator = ReadOptional(root, "Originator");
                _mustHaveTarget = root.HasAttribute("MustHaveTarget") && XmlConvert.ToBoolean(root.GetAttribute("MustHaveTarget"));
                _originationTime = ReadOptional(root, "OriginationTime");
                _sentTime = ReadOptional(root, "SentTime");
                _params.Clear();
                foreach (XmlElement param in root.SelectNodes("Param"))
                {
                    _params[param.GetAttribute("Name")] = param.InnerText;
                }
                XmlNode extended = root.SelectSingleNode("ExtendedXml");
                _extendedXml = extended == null ? null : extended.InnerText;
            }
        }

        private static void WriteOptional(XmlWriter writer, string name, string value)
        {
            if (value != null)
            {
                writer.WriteAttributeString(name, value);
            }
        }

        private static string ReadOptional(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }

        private const string RootElement = "MessageTypeDescriptor";

        private string _messageId;
        private string _lastSender;
        private string _originator;
        private bool _mustHaveTarget;
        private string _originationTime;
        private string _sentTime;
        private string _extendedXml;
        private readonly NameValueCollection _params = new NameValueCollection();
    }
}
