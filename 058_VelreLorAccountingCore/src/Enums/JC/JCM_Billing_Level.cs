namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// Always extract all of the necessary enumerations regardless of metadata in order to write server side
    /// business logic tests.
    /// </summary>
    public enum JCM_Billing_Level
    {
        /// <summary>
        /// Job is 1, and cost code levels 1 to 4 map to the values 2 to 5.
        /// </summary>
        Job = 1,
        CostCodeLevel1,
        CostCodeLevel2,
        CostCodeLevel3,
        CostCodeLevel4
    }
}
