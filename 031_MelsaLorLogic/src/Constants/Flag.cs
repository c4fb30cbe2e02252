namespace MelsaLor.Logic
{
    /// <summary>
    /// Numeric flags: No is also the count a list must pass to be handled.
    /// </summary>
    public static class Flag
    {
        public const int No = 0;
        public const int Yes = 1;
    }
}
