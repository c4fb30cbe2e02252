/*
 * Carries a token string plus the tenant, culture name, date format and system-admin flag, on top
 * of whatever Expiration holds; every property reads and writes its field directly.
 */
using System;
using MelsaLor.Framework.Models.UserManagement;

namespace MelsaLor.Framework.Models.DBStructure
{
    public class AccessToken : Expiration
    {
        /// <summary>
        /// Stored and returned as given, without the trimming that User applies to its string
        /// properties.
        /// </summary>
        private string _token;
        public string Token
        {
            get => _token;
            set => _token = value;
        }

        private Guid? _tenant;
        public Guid? Tenant
        {
            get => _tenant;
            set => _tenant = value;
        }

        private string _cultureName;
        public string CultureName
        {
            get => _cultureName;
            set => _cultureName = value;
        }

        private string _dateFormat;
        public string DateFormat
        {
            get => _dateFormat;
            set => _dateFormat = value;
        }

        private bool _systemAdmin;
        public bool SystemAdmin
        {
            get => _systemAdmin;
            set => _systemAdmin = value;
        }
    }
}
