using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A user of the engine, stored in the system repository.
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
    }
}
