namespace VelreLor.AccountingServices
{
    /// <summary>
    /// The kind of job cost transaction a change management entry produces.
    /// </summary>
    public enum TransactionType
    {
        CE_TRANTYPE_EST,
        CE_TRANTYPE_ACT
    }
}
