using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The document types of document contacts (PJDocumentContact.Document_Type), numbered as PJDocumentType.
    /// </summary>
    public static class PJDocumentContactDocumentTypesEnum
    {
        public const short ChangeRequest = (short)PJDocumentType.ChangeRequest;
    }
}
