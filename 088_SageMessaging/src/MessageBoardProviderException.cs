using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Sage.Messaging
{
    /// <summary>
    ///     Message Board Provider Exception.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessageBoardProviderException : MessagingBaseException
    {
        /// <summary>
        ///     The constructor ued to create a copy of this class during a
        ///     transport operation.
        /// </summary>
        protected MessageBoardProviderException(SerializationInfo info,
                                                StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        ///     Defaulted constructor.
        /// </summary>
        public MessageBoardProviderException()
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="errMsg">
        ///     The error message used to report the exception.
        /// </param>
        public MessageBoardProviderException(string errMsg)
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
        public MessageBoardProviderException(string errMsg, Exception inner)
            : base(errMsg, inner)
        {
        }
    }
}
