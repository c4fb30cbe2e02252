namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The document type of RFI contacts, numbered as PJDocumentType.
    /// </summary>
    public enum DocumentTypes
    {
        RFI = PJDocumentType.RFI
    }
}
