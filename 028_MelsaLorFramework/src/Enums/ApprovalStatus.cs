namespace MelsaLor.Framework.Enums
{
    /// <summary>
    /// Approval state of a query source, stored in its Approval column.
    /// </summary>
    public enum ApprovalStatus
    {
        SendApproval = 0,
        Modified = 1
    }
}
