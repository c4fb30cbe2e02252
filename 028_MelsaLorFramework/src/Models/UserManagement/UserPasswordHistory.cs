using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using System;

namespace MelsaLor.Framework.Models.UserManagement
{
    /// <summary>
    /// Stored under the entity name given here. The hash and salt are excluded by
    /// TelteraJsonIgnore.
    /// </summary>
    [Entity("TelteraPasswordHistory")]
    public class UserPasswordHistory : Entity
    {
        private Guid _userId;
        private string _passwordHash;
        private string _passwordSalt;

        [EntityMember]
        public Guid UserId
        {
            get => _userId;
            set => _userId = value;
        }

        /// <summary>
        /// TelteraJsonIgnore sits alongside EntityMember, so the hash is still an entity member.
        /// </summary>
        [TelteraJsonIgnore]
        [EntityMember]
        public string PasswordHash
        {
            get => _passwordHash;
            set => _passwordHash = value;
        }

        [TelteraJsonIgnore]
        [EntityMember]
        public string PasswordSalt
        {
            get => _passwordSalt;
            set => _passwordSalt = value;
        }
    }
}
