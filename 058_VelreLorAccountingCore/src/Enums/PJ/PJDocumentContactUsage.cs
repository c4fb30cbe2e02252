namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// Default is 0 and the members after it count up by one, so inserting a member shifts every
    /// later value.
    /// </summary>
    public enum PJDocumentContactUsage
    {
        Default = 0,
        To,
        Cc,
        From,
        ReceivedFrom,
        Returned,
        Answered,
        Forwarded,
        Held,
        Attendee,
        Responsible,
        PreparedBy,
        Designer,
        InitiatedBy,
        ProceedApprovalBy,
        Misc,
        Vendor,
        RentingParty,
        Employee,
        PartyInvolved,
        Subcontractor,
        ReceivedBy,
        FreightCompany,
        PurchasedFrom,
        VisitingCompany,
        PersonVisited,
        InternalFollowUp
    }
}
