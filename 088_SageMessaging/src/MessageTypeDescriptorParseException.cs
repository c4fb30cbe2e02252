using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Sage.Messaging
{
    /// <summary>
    ///     Thrown if an error occurs while parsing a
    ///     <see cref="IMessageTypeDescriptor">Message Type Descriptor</see>.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessageTypeDescriptorParseException : MessagingBaseException
    {
        /// <summary>
        ///     The constructor ued to create a copy of this class during a
        ///     transport operation.
        /// </summary>
        protected MessageTypeDescriptorParseException(SerializationInfo info,
                                                      StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        ///     Defaulted constructor.
        /// </summary>
        public MessageTypeDescriptorParseException()
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="errMsg">
        ///     The error message used to report the exception.
        /// </param>
        public MessageTypeDescriptorParseException(string errMsg)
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
        public MessageTypeDescriptorParseException(string errMsg, Exception inner)
            : base(errMsg, inner)
        {
        }
    }
}
