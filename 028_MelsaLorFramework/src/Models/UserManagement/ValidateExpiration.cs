/*
 * Adds an optional tenant Guid to the inherited expired flag and day count.
 */
using System;

namespace MelsaLor.Framework.Models.UserManagement
{
    public class ValidateExpiration : Expiration
    {
        private Guid? _tenantId;

        public Guid? TenantId
        {
            get => _tenantId;
            set => _tenantId = value;
        }
    }
}
