namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Pieces of a unique name such as [Connection].[Category].[QuerySource].[Field].
    /// </summary>
    public static class Consts
    {
        public static class UniqueName
        {
            public static readonly char[] UNIQUENAME_SEPARATE = { '.' };
            public const char UNIQUENAME_FRONT_BLOCK = '[';
            public const char UNIQUENAME_BACK_BLOCK = ']';
        }
    }
}
