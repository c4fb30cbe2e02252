namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Join types of a relationship as stored; a cross join has no join columns.
    /// </summary>
    public static class DatabaseConstant
    {
        public const string CrossJoin = "CrossJoin";
    }
}
