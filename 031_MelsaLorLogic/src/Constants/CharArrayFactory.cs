namespace MelsaLor.Logic
{
    /// <summary>
    /// Makes an empty character array of the given length (a separator list to fill in).
    /// </summary>
    public static class CharArrayFactory
    {
        public static char[] Create(int length)
        {
            return new char[length];
        }
    }
}
