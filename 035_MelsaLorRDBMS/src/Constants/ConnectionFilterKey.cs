/*
 * Names the two keys a connection filter can use: Id and Name.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class ConnectionFilterKey
    {
        public const string Id = "Id";
        public const string Name = "Name";
    }
}
