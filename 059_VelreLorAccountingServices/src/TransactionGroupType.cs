namespace VelreLor.AccountingServices
{
    /// <summary>
    /// The transaction group a change management entry is posted for.
    /// </summary>
    public enum TransactionGroupType
    {
        TRAN_GROUPTYPE_ALL
    }
}
