namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the search parameters the report and dashboard list queries take.
    /// </summary>
    public static class StoreProcedureConstant
    {
        public static class Parameters
        {
            // Limits the list to active items.
            public const string Active = "Active";
        }
    }
}
