namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The document type of a change request record.
    /// </summary>
    public enum PJChangeRequestType
    {
        CR = 1
    }
}
