/*
 * Holds the user name and tenant unique name returned as a token validation result. Both strings
 * are stored as given, with no trimming.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class ValidateTokenResult
    {
        private string _userName;
        private string _tenantUniqueName;
        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }
        public string TenantUniqueName
        {
            get => _tenantUniqueName;
            set => _tenantUniqueName = value;
        }

    }

}
