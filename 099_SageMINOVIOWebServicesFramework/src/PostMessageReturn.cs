/*
 * Receives the reply to a message posted through Messaging.PostMessage. Setting MessageResponse
 * parses the reply XML into a response collection, reused for later replies, and throws if the
 * reply reports an error. The finally block signals the shared event even when parsing or the
 * error check throws.
 */
using Sage.Messaging;
using Sage.MINOVIO.WebServices.Resources;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class PostMessageReturn : IPostMessageReturn
    {
		private MessageResponseCollection _responses;

        #region IPostMessageReturn Members

        public string MessageResponse
        {
            // Reading before any reply has arrived throws NullReferenceException.
            get { return _responses.Xml; }
            set
            {
                try
                {
                    if (_responses == null)
                    {
                        _responses = new MessageResponseCollection(value);
                    }
                    else
                    {
                        _responses.Xml = value;
                    }

                    _responses.ThrowExceptionIfErrorExists();
                }
                finally
                {
                    // Releases Messaging.PostMessage, which waits for this reply.
                    Messaging.Event.Set();
                }
            }
        }

        #endregion

    }
}
