/*
 * Represents one target's successful answer and converts it to and from a Success element whose
 * inner XML is the content. Content must be a well-formed XML fragment, because the Xml getter
 * assigns it as InnerXml.
 */
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// A target's successful answer: &lt;Success TargetId=".."&gt; holding what the target returned.
    /// </summary>
    public class SuccessResponse : ISuccessResponse
    {
        public SuccessResponse(string targetId, string content)
        {
            TargetId = targetId;
            Content = content;
        }

        /// <summary>
        /// MessageResponseCollection uses this constructor when it loads its Xml; the element's
        /// name is not checked here.
        /// </summary>
        internal SuccessResponse(XmlElement element)
        {
            TargetId = element.GetAttribute("TargetId");
            Content = element.InnerXml;
        }

        /// <summary>
        /// What the target returned, as XML.
        /// </summary>
        public string Content { get; set; }

        public bool IsError => false;

        public string TargetId { get; set; }

        /// <summary>
        /// Xml neither writes nor reads ReturnParams, so the value is lost in a round trip through
        /// the XML form.
        /// </summary>
        public IReturnParams ReturnParams { get; set; }

        public string Xml
        {
            get
            {
                var doc = new XmlDocument();
                var element = doc.CreateElement("Success");
                element.SetAttribute("TargetId", TargetId ?? string.Empty);
                element.InnerXml = Content ?? string.Empty;
                return element.OuterXml;
            }
            set
            {
                var doc = new XmlDocument();
                // The root name is not checked, so any element's TargetId and inner XML are taken.
                doc.LoadXml(value);
                TargetId = doc.DocumentElement.GetAttribute("TargetId");
                Content = doc.DocumentElement.InnerXml;
            }
        }
    }
}
