namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// The SQL connectives a single-column filter starts with.
    /// </summary>
    public static class LogicOperand
    {
        public const string And = "AND";
        public const string Or = "OR";
    }
}
