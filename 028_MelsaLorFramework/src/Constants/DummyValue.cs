namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The key under which a one-value property node keeps its value.
    /// </summary>
    public static class DummyValue
    {
        public const string Value = StyleConstants.Value;
    }
}
