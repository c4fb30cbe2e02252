namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail of a model error: what kind of error it is.
    /// </summary>
    public static class ErrorTypeConstant
    {
        public const string InputError = "InputError";
    }
}
