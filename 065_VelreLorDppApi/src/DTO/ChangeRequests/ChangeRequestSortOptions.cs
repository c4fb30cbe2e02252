/*
 * Lists the sort choices for change requests, each pinned to a fixed number.
 */
namespace VelreLor.DppApi.DTO.ChangeRequests
{
    public enum ChangeRequestSortOptions
    {
        Index = 47,
        Number = 31,
        Status = 57,
        Source = 33,
        Reason = 32,
        RFI = 64,
    }
}
