/*
 * Inbox item states numbered from one; Queued comes last with 4.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum InboxItemStatus
    {
        InProgress = 1,

        Complete,

        Failed,

        Queued,
    }
}
