using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The contact usages of a change request, numbered as PJDocumentContactUsage.
    /// </summary>
    public enum PJContactUsage
    {
        To = PJDocumentContactUsage.To,
        CC = PJDocumentContactUsage.Cc,
        From = PJDocumentContactUsage.From,
        Miscellaneous = PJDocumentContactUsage.Misc,
        InitiatedBy = PJDocumentContactUsage.InitiatedBy,
        NoticeGivenBy = PJDocumentContactUsage.NoticeGivenBy
    }
}
