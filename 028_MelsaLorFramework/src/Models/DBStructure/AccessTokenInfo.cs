/*
 * Holds the user name, issue date, auto-token flag and tenant name and id that describe an access
 * token.
 */
using System;

namespace MelsaLor.Framework.Models.DBStructure
{
    public class AccessTokenInfo
    {
        private string _userName;

        public string UserName
        {
            // Trims on read, so a stored "  acme " comes back as "acme" and null stays null;
            // TenantUniqueName reads the same way.
            get => _userName?.Trim();
            set => _userName = value;
        }

        private DateTime _issueDate;

        public DateTime IssueDate
        {
            get => _issueDate;
            set => _issueDate = value;
        }

        private bool _autoToken;

        public bool AutoToken
        {
            get => _autoToken;
            set => _autoToken = value;
        }

        private string _tenantUniqueName;

        public string TenantUniqueName
        {
            get => _tenantUniqueName?.Trim();
            set => _tenantUniqueName = value;
        }

        private Guid? _tenantId;

        public Guid? TenantId
        {
            get => _tenantId;
            set => _tenantId = value;
        }
    }
}
