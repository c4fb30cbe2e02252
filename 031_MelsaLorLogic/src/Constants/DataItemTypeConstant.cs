namespace MelsaLor.Logic
{
    /// <summary>
    /// Kinds of data item a report field or filter stands on besides a plain column.
    /// </summary>
    public static class DataItemTypeConstant
    {
        public const string DynamicColumn = "DynamicColumn";
        public const string CalculatedColumn = "CalculatedColumn";
    }
}
