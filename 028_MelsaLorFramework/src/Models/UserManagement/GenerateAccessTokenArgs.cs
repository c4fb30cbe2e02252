/*
 * Bundles the user name and tenant id used to generate an access token. Both are plain strings,
 * stored without trimming.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class GenerateAccessTokenArgs
    {
        private string _userName;
        private string _tenantId;

        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }

        public string TenantId
        {
            get => _tenantId;
            set => _tenantId = value;
        }
    }
}
