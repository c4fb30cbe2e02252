namespace VelreLor.AccountingCore.DTO
{
    public enum SortDirection
    {
        /// <summary>
        /// Ascending is 0 and is also the default value of the enum.
        /// </summary>
        Ascending = 0,
        Descending = 1,

        // The short names the named-file repository and the AP tax controller use.
        Asc = Ascending,
        Desc = Descending
    }
}
