/*
 * Data model mapping kinds; Database, at 0, is the only one.
 */
namespace MelsaLor.Framework.Constants
{
    public enum DataModelMappingType
    {
        Database = 0,
    }
}
