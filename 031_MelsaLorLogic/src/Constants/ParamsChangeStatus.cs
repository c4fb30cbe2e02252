namespace MelsaLor.Logic
{
    /// <summary>
    /// How a report's parameter filters changed: inserted ones, deleted ones, both or none.
    /// </summary>
    public static class ParamsChangeStatus
    {
        public const int Undefined = -1;
        public const int NoChange = 0;
        public const int ChangeInserted = 1;
        public const int DeleteParamOnly = 2;
        public const int ChangeInsertedAndDeleted = 3;
    }
}
