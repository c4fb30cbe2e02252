namespace MelsaLor.Framework.Exceptions
{
    /// <summary>Keys of the model errors that callers react to.</summary>
    public static class ExceptionMessages
    {
        // A save that finds the name taken reports its error under the model's Name member.
        public const string DUPLICATED_NAME = "Name";
    }
}
