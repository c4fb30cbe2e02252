/*
 * Adds nothing to TelteraException; its sole constructor passes the message through.
 */
namespace MelsaLor.Framework.Exceptions
{
    public class NonExecutableException : TelteraException
    {
        public NonExecutableException(string message) : base(message)
        {
        }
    }
}
