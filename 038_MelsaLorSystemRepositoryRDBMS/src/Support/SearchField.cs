namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The user-list search keys and the parameter each is bound under (GenerateUserSearchParameters).
    /// </summary>
    public class SearchField
    {
        [Parameter("RoleId")] public string RoleId;
        [Parameter("UserName")] public string UserName;
        [Parameter("EmailAddress")] public string EmailAddress;
        [Parameter("FirstName")] public string FirstName;
        [Parameter("LastName")] public string LastName;
    }
}
