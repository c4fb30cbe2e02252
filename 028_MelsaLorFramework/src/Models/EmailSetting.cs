/*
 * Entity model of outgoing email settings: sender name and address, server, port,
 * secure-connection flag and login credentials, optionally tied to a tenant. The string properties
 * with backing fields store values as assigned but trim them on every read.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraEmailSetting")]
    public class EmailSetting : Entity
    {
        /// <summary>
        /// Raw values as assigned; the getters trim them, so whitespace-only becomes an empty
        /// string and null stays null.
        /// </summary>
        private string displayName;
        private string emailFromAddress;
        private string login;

        public EmailSetting() { }

        [EntityMember]
        public string DisplayName
        {
            get { return displayName?.Trim(); }
            set { displayName = value; }
        }

        [EntityMember]
        public string EmailFromAddress
        {
            get { return emailFromAddress?.Trim(); }
            set { emailFromAddress = value; }
        }

        [EntityMember]
        public bool UseSystemConfiguration { get; set; }

        [EntityMember]
        public string Server { get; set; }

        [EntityMember]
        public int Port { get; set; }

        [EntityMember]
        public bool SecureConnection { get; set; }

        [EntityMember]
        public string Login
        {
            get { return login?.Trim(); }
            set { login = value; }
        }

        /// <summary>
        /// Unlike Login, Password is returned exactly as set, with no trimming.
        /// </summary>
        [EntityMember]
        public string Password { get; set; }

        [EntityMember]
        public System.Guid? TenantId { get; set; }
        /// <summary>
        /// Not marked EntityMember, unlike the other properties.
        /// </summary>
        public bool Deleted { get; set; }
    }
}
