namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The contact usages of an RFI, numbered as PJDocumentContactUsage.
    /// </summary>
    public enum DocumentContactUsageTypes
    {
        RFIModel = PJDocumentContactUsage.To,
        RFICC = PJDocumentContactUsage.Cc,
        RFISubmittedBy = PJDocumentContactUsage.From,
        RFIReceived = PJDocumentContactUsage.ReceivedFrom,
        RFIAnsweredBy = PJDocumentContactUsage.Answered,
        RFIForwardedTo = PJDocumentContactUsage.Forwarded
    }
}
