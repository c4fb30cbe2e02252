/*
 * Adds no members; both constructors pass the message, and optionally a data object, to
 * TelteraException.
 */
namespace MelsaLor.Framework.Exceptions
{
    public class FusionException : TelteraException
    {
        public FusionException(string message) : base(message)
        {
        }

        public FusionException(string message, object data) : base(message, data)
        {
        }
    }
}
