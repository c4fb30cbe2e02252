/*
 * Holds the details of a user awaiting verification: an id, names, email address, user name, a
 * verification string, an issue date and optional tenant details. The name, email and user name
 * getters trim on read. The verification string and tenant fields are returned exactly as stored.
 */
using MelsaLor.Framework.CustomAttributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace MelsaLor.Framework.Models.UserManagement
{
    public class UserVerification
    {
        private Guid _id;
        private string _firstName;
        private string _lastName;
        private string _emailAddress;
        private string _userName;
        private string _verification;
        private DateTime _issueDate;
        private Guid? _tenantId;
        private string _tenantDisplayId;
        private string _tenantName;

        public Guid Id
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// Required with the error message key ModelRequired. Validation reads through the trimming
        /// getter, and by default RequiredAttribute rejects null, empty and whitespace-only values.
        /// </summary>
        [Required(ErrorMessage = "ModelRequired")]
        public string FirstName
        {
            get => _firstName?.Trim();
            set => _firstName = value;
        }

        [Required(ErrorMessage = "ModelRequired")]
        public string LastName
        {
            get => _lastName?.Trim();
            set => _lastName = value;
        }

        public string EmailAddress
        {
            get => _emailAddress?.Trim();
            set => _emailAddress = value;
        }

        [Required(ErrorMessage = "ModelRequired")]
        public string UserName
        {
            get => _userName?.Trim();
            set => _userName = value;
        }

        /// <summary>
        /// Returned untrimmed, so surrounding whitespace set here is kept when read.
        /// </summary>
        public string Verification
        {
            get => _verification;
            set => _verification = value;
        }
        
        /// <summary>
        /// DateTime is a value type, so an unset issue date reads as DateTime.MinValue.
        /// </summary>
        public DateTime IssueDate
        {
            get => _issueDate;
            set => _issueDate = value;
        }

        /// <summary>
        /// Nullable, so a missing tenant reads as null rather than Guid.Empty.
        /// </summary>
        public Guid? TenantId
        {
            get => _tenantId;
            set => _tenantId = value;
        }
        
        public string TenantDisplayId
        {
            get => _tenantDisplayId;
            set => _tenantDisplayId = value;
        }
        
        public string TenantName
        {
            get => _tenantName;
            set => _tenantName = value;
        }
    }
}
