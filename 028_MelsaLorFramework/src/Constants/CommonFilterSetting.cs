/*
 * Common filter fields, each tagged by SchemaKey with a camel-case key, e.g. querySourceFieldId
 * for 0.
 */
using MelsaLor.Framework.Attributes;

namespace MelsaLor.Framework.Constants
{
    public enum CommonFilterSetting
    {
        [SchemaKey("querySourceFieldId")]
        QuerySourceFieldId = 0,

        [SchemaKey("querySourceFieldName")]
        QuerySourceFieldName = 1,

        [SchemaKey("querySourceFieldAlias")]
        QuerySourceFieldAlias = 2
    }
}
