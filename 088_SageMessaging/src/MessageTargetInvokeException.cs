using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Sage.Messaging
{
    /// <summary>
    ///     This exception is thrown when an error occurs during the message
    ///     invoke activation process.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessageTargetInvokeException : MessagingBaseException
    {
        /// <summary>
        ///     The constructor ued to create a copy of this class during a
        ///     transport operation.
        /// </summary>
        protected MessageTargetInvokeException(SerializationInfo info,
                                               StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        ///     Defaulted constructor.
        /// </summary>
        public MessageTargetInvokeException()
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="errMsg">
        ///     The error message used to report the exception.
        /// </param>
        public MessageTargetInvokeException(string errMsg)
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
        public MessageTargetInvokeException(string errMsg, Exception inner)
            : base(errMsg, inner)
        {
        }
    }
}
