/*
 * Errors a database mapping check reports, with None at 0 for no error. Several members are
 * aliases sharing another member's value. A switch can list only one name of each pair, since
 * duplicate case labels do not compile, and ToString on a shared value returns just one of the
 * names.
 */
namespace MelsaLor.Framework.Constants
{
    public enum DatabaseMappingErrorType
    {
        None = 0,
        Required = 1,
        Duplicate = 2,
        MultipleMapping = 3,
        DatabaseMappingType = 4,
        InvalidFromServer = 5,
        InvalidFromDatabase = 6,
        InvalidFromObject = 7,
        InvalidToServer = 8,
        InvalidToDatabase = 9,
        InvalidTenants = 10,

        // The same errors under the names the data model logic uses, and its mapping and tenant checks.
        InValidFromServer = InvalidFromServer,
        InValidFromDatabase = InvalidFromDatabase,
        InValidFromObject = InvalidFromObject,
        InValidToServer = InvalidToServer,
        InValidToDatabase = InvalidToDatabase,
        Duplicated = Duplicate,
        /// <summary>
        /// Values 11 to 17 continue past the aliases, so a new member needs 18 or more to stay
        /// distinct.
        /// </summary>
        NoTenantFound = 11,
        OtherQSDoesNotExist = 12,
        CustomerDatabaseNotFound = 13,
        CustomerServerTypeDoesNotMatchDatabaseType = 14,
        DatabaseNotFoundInCommonPool = 15,
        ServerTypeDoesNotMatchDatabaseType = 16,
        DaleteConnection = 17
    }
}
