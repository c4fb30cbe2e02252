/*
 * Approval levels, numbered from pending through query source to query source field.
 */
namespace MelsaLor.Framework.Constants
{
    public enum ApprovalLevel
    {
        Pending = 0,
        QuerySource = 1,
        QuerySourceField = 2
    }
}
