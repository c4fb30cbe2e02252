namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sub-tree keys of a function token's parameters, which are keyed by position (see ExpressionKeyWord).
    /// </summary>
    public static class ExpressionKey
    {
        public const string FIELD_PARAMETER = "0";
        public const string SECOND_PARAMETER = "1";
    }
}
