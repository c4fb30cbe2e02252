namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail codes of designer errors: Forbidden marks a setting the report may not have.
    /// </summary>
    public static class ExceptionType
    {
        public const int Forbidden = 403;
    }
}
