/*
 * Holds login credentials: a user name, a password, a tenant display id and a tenant name. The
 * password is returned exactly as set, while the other strings are trimmed on read.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class Credential
    {
        private string _userName;
        private string _password;
        private string _tenantDisplayID;
        private string _tenantName;

        public string UserName
        {
            get => _userName?.Trim();
            set => _userName = value;
        }

        public string Password
        {
            get => _password;
            set => _password = value;
        }

        /// <summary>
        /// Private pass-through between the field and the public TenantDisplayID.
        /// </summary>
        private string tenantDisplayID
        {
            get => _tenantDisplayID;
            set => _tenantDisplayID = value;
        }

        public string TenantDisplayID
        {
            get
            {
                // Empty or whitespace-only input reads back as null, so "  " and null are treated
                // alike, and " t1 " reads as "t1".
                return string.IsNullOrWhiteSpace(tenantDisplayID) ? null : tenantDisplayID.Trim();
            }
            set => tenantDisplayID = value;
        }

        public string TenantName
        {
            get => _tenantName?.Trim();
            set => _tenantName = value;
        }
    }
}
