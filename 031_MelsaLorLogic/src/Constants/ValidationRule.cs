namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail of a model error: the client-side rule that the invalid value breaks.
    /// </summary>
    public enum ValidationRule
    {
        rule_not_empty
    }
}
