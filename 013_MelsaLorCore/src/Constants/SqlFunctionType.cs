using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The function that makes a cross-filter field a grouping field.
    /// </summary>
    internal static class SqlFunctionType
    {
        public const string GroupingFunctionName = FieldFunction.Group;
    }
}
