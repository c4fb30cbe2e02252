namespace MelsaLor.Logic
{
    /// <summary>
    /// Texts the dashboard logic fills in: no text, and the separator between recipients.
    /// </summary>
    public static class StringHelper
    {
        public const string Empty = "";
        public const string Semicolon = ";";
    }
}
