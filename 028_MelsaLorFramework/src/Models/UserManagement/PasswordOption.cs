/*
 * Gathers options for a password action on one user. They cover a link string, the user's details,
 * whether to send email, whether to clear the security question, and the email addresses to use.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.UserManagement
{
    public class PasswordOption
    {
        private string _passwordLink;
        private UserDetail _user;
        private bool _sendEmail;
        private bool _clearSecurityQuestion;
        private List<string> _emailAddresses;

        public string PasswordLink
        {
            get => _passwordLink;
            set => _passwordLink = value;
        }
        public UserDetail User
        {
            get => _user;
            set => _user = value;
        }
        public bool SendEmail
        {
            get => _sendEmail;
            set => _sendEmail = value;
        }
        /// <summary>
        /// The public name ClearSercurityQuestion maps to the field _clearSecurityQuestion, and
        /// binding uses the property name as written.
        /// </summary>
        public bool ClearSercurityQuestion
        {
            get => _clearSecurityQuestion;
            set => _clearSecurityQuestion = value;
        }
        /// <summary>
        /// Null until set, because the class does not create the list.
        /// </summary>
        public List<string> EmailAddresses
        {
            get => _emailAddresses;
            set => _emailAddresses = value;
        }
    }
}
