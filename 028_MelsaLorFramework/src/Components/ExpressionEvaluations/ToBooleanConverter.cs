namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// The boolean words the parser reads as literals; formulas written with True and False are
    /// rewritten to them.
    /// </summary>
    public static class ToBooleanConverter
    {
        public const string TrueWord = "true";
        public const string FalseWord = "false";
    }
}
