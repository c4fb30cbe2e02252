using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Functions the generated subtotal and grand-total expressions use.
    /// </summary>
    internal static class SubTotalConstants
    {
        // Fields treated as a normal subtotal total their subtotal rows with a sum.
        public const string SUBTOTAL_COUNT = DatabaseOperations.SumFunction;
    }
}
