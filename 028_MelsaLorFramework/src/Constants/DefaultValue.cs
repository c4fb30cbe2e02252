namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Defaults of export settings that the report leaves empty.
    /// </summary>
    public static class DefaultValue
    {
        public const int MaxNumberColumns = 10;
    }
}
