namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail codes of errors about entities a change would break.
    /// </summary>
    public static class ExceptionCodes
    {
        public const int EntityCannotDelete = 1;
    }
}
