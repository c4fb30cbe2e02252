/*
 * Function kinds: database, mapping, query source or user-defined.
 */
namespace MelsaLor.Framework.Constants
{
    public enum FunctionType
    {
        Database = 0,
        Mapping = 1,
        QuerySource = 2,
        UserDefined = 3
    }
}
