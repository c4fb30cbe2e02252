namespace VelreLor.AccountingCore.Enums.PR
{
    /// <summary>
    /// Type of a batch in the new-transactions file: time waiting to be processed, or sent in through an interface.
    /// </summary>
    public enum PRT_New_Batch_Type
    {
        Unprocessed = 1,
        Interface
    }
}
