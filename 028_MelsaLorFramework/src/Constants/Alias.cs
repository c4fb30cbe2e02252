namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// What wraps a raw field reference in a generated command.
    /// </summary>
    public static class Alias
    {
        public const string RawFieldPrefix = "";
        public const string ConditionFieldSuffix = "";
    }
}
