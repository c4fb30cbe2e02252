using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The document type of change request contacts, numbered as PJDocumentType.
    /// </summary>
    public enum PJContactDocumentType
    {
        ChangeRequest = PJDocumentType.ChangeRequest
    }
}
