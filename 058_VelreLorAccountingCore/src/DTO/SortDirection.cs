namespace VelreLor.AccountingCore.DTO
{
    public enum SortDirection
    {
        /// <summary>
        /// Ascending is 0 and is also the default value of the enum.
        /// </summary>
        Ascending = 0,
        Descending = 1
    }
}
