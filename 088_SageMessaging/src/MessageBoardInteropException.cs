using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Sage.Messaging
{
    /// <summary>
    ///     An exception that is thrown when there is a exception thrown by the
    ///     interopation with the Unmanaged layer.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessageBoardInteropException : MessagingBaseException
    {
        /// <summary>
        ///     The constructor ued to create a copy of this class during a
        ///     transport operation.
        /// </summary>
        protected MessageBoardInteropException(SerializationInfo info,
                                               StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        ///     Defaulted constructor.
        /// </summary>
        public MessageBoardInteropException()
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="errMsg">
        ///     The error message used to report the exception.
        /// </param>
        public MessageBoardInteropException(string errMsg) : base(errMsg)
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
        public MessageBoardInteropException(string errMsg, Exception inner)
            : base(errMsg, inner)
        {
        }
    }
}
