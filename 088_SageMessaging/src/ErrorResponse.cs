/*
 * Holds one target's error (its target id, code and message) together with nested errors, and
 * turns it into an Error element and back. The Xml getter builds the element and pastes in each
 * child's own Xml. The Xml setter and the internal constructor both go through Read, which
 * replaces every field and all children.
 */
using System.Collections.Generic;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// A target's failure: &lt;Error TargetId=".." Code=".." Message=".."/&gt;, with the errors added to it as children.
    /// </summary>
    public class ErrorResponse : IErrorResponse
    {
        private readonly List<IErrorResponse> _errors = new List<IErrorResponse>();

        public ErrorResponse(string targetId, int code, string message)
        {
            TargetId = targetId;
            Code = code;
            Message = message;
        }

        internal ErrorResponse(XmlElement element)
        {
            Read(element);
        }

        public bool IsError => true;

        public string TargetId { get; set; }

        public int Code { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Each call gives a new view, but over the same list, so errors added later also show in
        /// views taken earlier.
        /// </summary>
        public IErrorResponses Errors => new ErrorResponseCollection(_errors);

        public void Add(IErrorResponse err)
        {
            _errors.Add(err);
        }

        public string Xml
        {
            get
            {
                var doc = new XmlDocument();
                var element = doc.CreateElement("Error");
                // Null fields are written as empty attributes, so reading them back gives empty
                // strings rather than null.
                element.SetAttribute("TargetId", TargetId ?? string.Empty);
                element.SetAttribute("Code", Code.ToString());
                element.SetAttribute("Message", Message ?? string.Empty);
                foreach (var err in _errors)
                {
                    var child = doc.CreateDocumentFragment();
                    // The child's Xml must be a well-formed fragment, which then becomes part of
                    // this document.
                    child.InnerXml = err.Xml;
                    element.AppendChild(child);
                }
                return element.OuterXml;
            }
            set
            {
                var doc = new XmlDocument();
                doc.LoadXml(value);
                Read(doc.DocumentElement);
            }
        }

        private void Read(XmlElement element)
        {
            int code;
            TargetId = element.GetAttribute("TargetId");
            // A missing or non-numeric Code reads as 0.
            Code = int.TryParse(element.GetAttribute("Code"), out code) ? code : 0;
            Message = element.GetAttribute("Message");
            _errors.Clear();
            foreach (XmlNode child in element.ChildNodes)
            {
                // Only child elements named Error are read, recursively, each one as an
                // ErrorResponse; all other nodes are ignored.
                if (child is XmlElement && child.Name == "Error")
                {
                    _errors.Add(new ErrorResponse((XmlElement)child));
                }
            }
        }
    }
}
