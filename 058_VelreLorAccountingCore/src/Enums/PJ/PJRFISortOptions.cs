namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// Only 0 and 4 are defined.
    /// </summary>
    public enum PJRFISortOptions
    {
        /// <summary>
        /// JPN_Index
        /// </summary>
        Index = 0,

        /// <summary>
        /// JPN_ByJobAndNumber
        /// </summary>
        ByJobAndNumber = 4
    }
}
