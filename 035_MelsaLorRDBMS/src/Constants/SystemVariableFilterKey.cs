/*
 * Lists the three keys for filtering system variables: All, Name and DataType.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class SystemVariableFilterKey
    {
        public const string All = "All";
        public const string Name = "Name";
        public const string DataType = "DataType";
    }
}
