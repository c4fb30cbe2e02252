using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// The responses of the targets that one message reached, as a message board returns them:
    /// &lt;MessageResponses&gt;&lt;Response TargetId=".." IsError="false"&gt;target's returned text&lt;/Response&gt;...&lt;/MessageResponses&gt;
    /// </summary>
    [ComVisible(false)]
    public class MessageResponseCollection
    {
        public MessageResponseCollection()
        {
        }

        public MessageResponseCollection(string xml)
        {
            Xml = xml;
        }

        /// <summary>
        /// Adds the response of one target.
        /// </summary>
        public void Add(string targetId, string xml, bool isError)
        {
            _responses.Add(new Response { TargetId = targetId, Xml = xml, IsError = isError });
        }

        public int Count
        {
            get { return _responses.Count; }
        }

        public int ErrorCount
        {
            get { return _responses.FindAll(r => r.IsError).Count; }
        }

        public string Xml
        {
            get
            {
                StringWriter text = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    writer.WriteStartElement("MessageResponses");
                    foreach (Response response in _responses)
                    {
                        writer.WriteStartElement("Response");
                        writer.WriteAttributeString("TargetId", response.TargetId ?? String.Empty);
                        writer.WriteAttributeString("IsError", XmlConvert.ToString(response.IsError));
                        writer.WriteString(response.Xml ?? String.Empty);
                        writer.WriteEndElement();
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
                    throw new MessageResponseParseException(e.Message, e);
                }
                _responses.Clear();
                foreach (XmlElement element in doc.DocumentElement.SelectNodes("Response"))
                {
                    Add(element.GetAttribute("TargetId"), element.InnerText, XmlConvert.ToBoolean(element.GetAttribute("IsError")));
                }
            }
        }

        private class Response
        {
            public string TargetId;
            public string Xml;
            public bool IsError;
        }

        private readonly List<Response> _responses = new List<Response>();
    }
}
