/*
 * Revenue status 1 to 9, sharing PJDChangeRequestStatus numbers; P1 to P3 take that enum's values
 * 2 to 4.
 */
namespace VelreLor.AccountingCore.DTO
{
    // From SC objects: CMRevenueStatusEnum
    public enum PJDChangeRequestRevenueStatus
    {
        NotIssued = 1,
        P1 = 2,
        P2 = 3,
        P3 = 4,
        ApprovedNotReleased = 5,
        ApprovedReleased = 6,
        Approved = 7,
        Denied = 8,
        Voided = 9
    }
}
