using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Sage.Messaging
{
    /// <summary>
    ///     Thrown if an error occurs while parsing a
    ///     <see cref="IMessageResponse">Message Response</see>.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessageResponseParseException : MessagingBaseException
    {
        /// <summary>
        ///     The constructor ued to create a copy of this class during a
        ///     transport operation.
        /// </summary>
        protected MessageResponseParseException(SerializationInfo info,
                                                StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        ///     Defaulted constructor.
        /// </summary>
        public MessageResponseParseException()
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="errMsg">
        ///     The error message used to report the exception.
        /// </param>
        public MessageResponseParseException(string errMsg)
            : base(errMsg)
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="errMsg">
        ///     The reported Error message.
        /// </param>
        /// <param name="inner">
        ///     The exeption that is being sourced by this class.
        /// </param>
        public MessageResponseParseException(string errMsg, Exception inner)
            : base(errMsg, inner)
        {
        }
    }
}
