namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// Sub-tree positions of the string functions' parameters: LEN (str), LPAD (str, length, pad).
    /// </summary>
    internal static class Param
    {
        public const int STR = 0;
        public const int LENGTH = 1;
        public const int PAD_STRING = 2;
    }
}
