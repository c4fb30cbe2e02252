namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// One field reference found in an expression: where it starts, its text and the text that
    /// replaces it.
    /// </summary>
    public class ReplaceFieldEntity
    {
        public int Index { get; set; }

        public string OldTokenString { get; set; }

        public string NewTokenString { get; set; }
    }
}
