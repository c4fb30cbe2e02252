/*
 * Names report errors: filter alias, value and logic problems, an existing report, and
 * relationship errors.
 */
namespace MelsaLor.Framework.Models
{
    public enum ReportErrorType
    {
        DuplicateFilterAlias, MissingFilterValue, InvalidFilterLogic, ExistingReport,
        ReportRequireRelationship, DuplicateRelationshipAlias, InvalidRelationshipJoinFieldDataType, HasNoRelationship
    }
}
