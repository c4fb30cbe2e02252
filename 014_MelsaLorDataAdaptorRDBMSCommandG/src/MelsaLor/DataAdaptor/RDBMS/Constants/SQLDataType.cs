/*
 * Declares an SQLDataType type that has no members.
 */
namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    public class SQLDataType
    {
    }
}
