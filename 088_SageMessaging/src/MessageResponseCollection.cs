/*
 * Collects the responses of the targets a message reached and converts them to and from one XML
 * document. Responses are appended in the order added, through Add, Merge or the Xml setter. The
 * setter first empties the list, so assigning Xml replaces the contents rather than adding to
 * them. The counts, the Errors and Successes views and Find each scan the list again on every
 * call, so they include responses added since any earlier call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// The responses of the targets a message reached, in the order they answered. Its Xml is
    /// &lt;MessageResponses&gt; holding one &lt;Success&gt; or &lt;Error&gt; element per response.
    /// </summary>
    public class MessageResponseCollection : IMessageResponses, IMessageResponses2
    {
        const string RootName = "MessageResponses";

        private readonly List<IMessageResponse> _responses = new List<IMessageResponse>();

        public MessageResponseCollection()
        {
        }

        public MessageResponseCollection(string xml)
        {
            Xml = xml;
        }

        public string Xml
        {
            get
            {
                // The getter joins each response's own Xml inside the root element; an empty
                // collection gives <MessageResponses></MessageResponses>.
                return string.Format("<{0}>{1}</{0}>", RootName, string.Concat(_responses.Select(r => r.Xml)));
            }
            set
            {
                _responses.Clear();
                // A null or empty string leaves the collection empty instead of failing to parse.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                var doc = new XmlDocument();
                try
                {
                    doc.LoadXml(value);
                }
                catch (XmlException e)
                {
                    throw new MessageResponseParseException(e.Message, e);
                }
                // A well-formed document with another root name is refused, and the whole input
                // becomes the exception message.
                if (doc.DocumentElement.Name != RootName)
                {
                    throw new MessageResponseParseException(value);
                }
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    var element = node as XmlElement;
                    // Children that are not elements, such as comments or text, are skipped.
                    if (element == null)
                    {
                        continue;
                    }
                    switch (element.Name)
                    {
                        case "Success": _responses.Add(new SuccessResponse(element)); break;
                        case "Error": _responses.Add(new ErrorResponse(element)); break;
                        // Any element other than Success or Error stops the load; responses read
                        // before it stay in the list.
                        default: throw new MessageResponseParseException(element.OuterXml);
                    }
                }
            }
        }

        public void Add(IMessageResponse response)
        {
            _responses.Add(response);
        }

        public IEnumerator GetEnumerator() => _responses.GetEnumerator();

        public int Count => _responses.Count;

        public int ErrorCount => _responses.Count(r => r.IsError);

        public int SuccessCount => _responses.Count(r => !r.IsError);

        /// <summary>
        /// Each access builds a new view over a new list, filtered by interface type rather than by
        /// IsError.
        /// </summary>
        public IErrorResponses Errors => new ErrorResponseCollection(_responses.OfType<IErrorResponse>().ToList());

        public ISuccessResponses Successes => new SuccessResponseCollection(_responses.OfType<ISuccessResponse>().ToList());

        public IMessageResponse Item(int index) => _responses[index];

        public IMessageResponse Find(string targId)
        {
            // When one target answered several times, the first response added is returned; a
            // missing target throws instead of returning null.
            var found = _responses.FirstOrDefault(r => r.TargetId == targId);
            if (found == null)
            {
                throw new ArgumentOutOfRangeException("targId", targId, "No response from this target.");
            }
            return found;
        }

        public void ThrowExceptionIfErrorExists()
        {
            if (ErrorCount > 0)
            {
                throw new MessageResponseErrorException(Errors.FormattedErrorString);
            }
        }

        public void Merge(IMessageResponses responseColl)
        {
            foreach (IMessageResponse response in responseColl)
            {
                _responses.Add(response);
            }
        }
    }
}
