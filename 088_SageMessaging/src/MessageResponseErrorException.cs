using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Sage.Messaging
{
    /// <summary>
    ///     Thrown if a
    ///     <see cref="IMessageResponse">Message Response</see> reports an error.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessageResponseErrorException : MessagingBaseException
    {
        /// <summary>
        ///     The constructor ued to create a copy of this class during a
        ///     transport operation.
        /// </summary>
        protected MessageResponseErrorException(SerializationInfo info,
                                                StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        ///     Defaulted constructor.
        /// </summary>
        public MessageResponseErrorException()
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="errMsg">
        ///     The error message used to report the exception.
        /// </param>
        public MessageResponseErrorException(string errMsg)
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
        public MessageResponseErrorException(string errMsg, Exception inner)
            : base(errMsg, inner)
        {
        }
    }
}
