namespace VelreLor.AccountingCore.DTO
{
    public enum SortDirection
    {
        /// <summary>
        /// Ascending is 0 and is also the default value of the enum.
        /// </summary>
        Ascending = 0,
        Descending = 1,

        // The short names the named-file repository, the AP tax controller and the API controllers use.
        Asc = Ascending,
        Desc = Descending,
        ASC = Ascending,
        DESC = Descending
    }
}
