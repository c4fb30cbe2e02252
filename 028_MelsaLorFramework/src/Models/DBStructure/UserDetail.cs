using System;
using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.UserManagement;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A user of the engine, stored in the system repository: the stored user with his roles,
    /// security answers and the values a sign-up or password form carries.
    /// </summary>
    [Entity("TelteraUser")]
    public class UserDetail : User
    {
        public List<Role> Roles { get; set; }

        /// <summary>The stored EmailAddress under the name the user searches match on.</summary>
        public string Email
        {
            get { return EmailAddress; }
            set { EmailAddress = value; }
        }

        public string Department { get; set; }

        public string NickName { get; set; }

        public List<UserRole> UserRoles { get; set; }

        public List<UserSecurityQuestion> UserSecurityQuestions { get; set; }

        /// <summary>The plain password a form sends; it is hashed before it is stored.</summary>
        public string Password { get; set; }

        public bool Deleted { get; set; }

        public bool IsChecked { get; set; }

        public bool AutoLogin { get; set; }

        public string Verification { get; set; }

        public DateTime IssueDate { get; set; }
        public bool IsDeletedInDB { get; set; }
    }
}
