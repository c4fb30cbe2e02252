/*
 * Adds no state; each constructor forwards the message, and optionally any data object, to
 * TelteraException.
 */
namespace MelsaLor.Framework.Exceptions
{
    public class ImportFileSystemException : TelteraException
    {
        public ImportFileSystemException(string message) : base(message)
        {
        }

        public ImportFileSystemException(string message, object data) : base(message, data)
        {
        }
    }
}
