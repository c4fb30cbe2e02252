using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The contact usages and document types of change request detail contacts, numbered as PJDocumentContactUsage and PJDocumentType.
    /// </summary>
    public static class PJDocumentContactConstants
    {
        public enum ContactUsage
        {
            Vendor = PJDocumentContactUsage.Vendor,
            Miscellaneous = PJDocumentContactUsage.Misc
        }

        public enum DocumentType
        {
            ChangeRequest = PJDocumentType.ChangeRequest
        }
    }
}
