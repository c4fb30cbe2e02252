/*
 * The parameterless constructor takes both the message and Detail from Messages resource strings,
 * while the other constructor accepts any message.
 */
using MelsaLor.Resource;

namespace MelsaLor.Framework.Exceptions
{
    public class UnAuthorizeException : TelteraException
    {
        public UnAuthorizeException() : this(Messages.Unauthorized)
        {
            Detail = Messages.This_information_is_not_available;
        }

        public UnAuthorizeException(string message) : base(message)
        {
        }
    }
}
