/*
 * Models a user account: identity and name fields, password and token material, tenant link,
 * timezone offsets, lock and retry state, culture and admin flags. Most string getters trim on
 * read while setters store values as given. Copy moves the profile fields from another User,
 * IsRootAdmin checks the reserved user name, and IsSystemAdmin combines that check with the
 * SystemAdmin flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// Mapped to the "TelteraUser" store; only members marked EntityMember are persisted, so
    /// TenantDisplayId, TenantName, NotAllowSharing, CurrentModules and CurrentAccessToken live
    /// only in memory.
    /// </summary>
    [Entity("TelteraUser")]
    public class User : Entity
    {
        private string _userName;

        [EntityMember]
        [Required(ErrorMessage = "ModelRequired")]
        public string UserName
        {
            // Trimming in the getter means validation and comparisons such as IsRootAdmin see "ann
            // " as "ann"; a null name stays null and fails the Required check.
            get => _userName?.Trim();
            set => _userName = value;
        }
        
        private string _emailAddress;

        /// <summary>
        /// No Required attribute here, unlike the name fields; the value is only trimmed on read
        /// and null passes through.
        /// </summary>
        [EntityMember]
        public string EmailAddress
        {
            get => _emailAddress?.Trim();
            set => _emailAddress = value;
        }

        private string _firstName;

        [EntityMember]
        [Required(ErrorMessage = "ModelRequired")]
        public string FirstName
        {
            get => _firstName?.Trim();
            set => _firstName = value;
        }

        private string _lastName;

        [EntityMember]
        [Required(ErrorMessage = "ModelRequired")]
        public string LastName
        {
            get => _lastName?.Trim();
            set => _lastName = value;
        }
        
        private string _passwordHash;

        /// <summary>
        /// Persisted but excluded from JSON output by TelteraJsonIgnore, so the hash never leaves
        /// the server in a response.
        /// </summary>
        [EntityMember]
        [TelteraJsonIgnore]
        public string PasswordHash
        {
            get => _passwordHash;
            set => _passwordHash = value;
        }

        private string _passwordSalt;

        [EntityMember]
        [TelteraJsonIgnore]
        public string PasswordSalt
        {
            get => _passwordSalt;
            set => _passwordSalt = value;
        }

        private string _currentTokenHash;

        [EntityMember]
        [TelteraJsonIgnore]
        public string CurrentTokenHash
        {
            get => _currentTokenHash;
            set => _currentTokenHash = value;
        }

        private Guid? _tenantId;

        [EntityMember]
        public Guid? TenantId
        {
            get => _tenantId;
            set => _tenantId = value;
        }

        private string _tenantDisplayId;
        public string TenantDisplayId
        {
            get => _tenantDisplayId?.Trim();
            set => _tenantDisplayId = value;
        }

        private string _tenantName;
        public string TenantName
        {
            get => _tenantName?.Trim();
            set => _tenantName = value;
        }
        
        private decimal? _dataOffSet;

        /// <summary>
        /// The value is nullable and is checked by both offset attributes, which report the
        /// TimezoneOffsetInvalidRange or TimezoneOffsetInvalidValue message keys; TimestampOffset
        /// carries the same pair in the opposite order.
        /// </summary>
        [EntityMember]
        [TimzezoneOffset24HourRangeValidate(true, ErrorMessage = "TimezoneOffsetInvalidRange")]
        [TimzezoneOffsetFractionalValidate(true, ErrorMessage = "TimezoneOffsetInvalidValue")]
        public decimal? DataOffset
        {
            get => _dataOffSet;
            set => _dataOffSet = value;
        }

        private decimal? _timestampOffset;

        [EntityMember]
        [TimzezoneOffsetFractionalValidate(true, ErrorMessage = "TimezoneOffsetInvalidValue")]
        [TimzezoneOffset24HourRangeValidate(true, ErrorMessage = "TimezoneOffsetInvalidRange")]
        public decimal? TimestampOffset
        {
            get => _timestampOffset;
            set => _timestampOffset = value;
        }

        private bool _initPassword;

        [EntityMember]
        public bool InitPassword
        {
            get => _initPassword;
            set => _initPassword = value;
        }

        private bool _active;

        [EntityMember]
        public bool Active
        {
            get => _active;
            set => _active = value;
        }

        private short? _retryLoginTime;

        [EntityMember]
        public short? RetryLoginTime
        {
            get => _retryLoginTime;
            set => _retryLoginTime = value;
        }

        private DateTime? _lastTimeAccessed;

        [EntityMember]
        public DateTime? LastTimeAccessed
        {
            get => _lastTimeAccessed;
            set => _lastTimeAccessed = value;
        }

        private DateTime? _passwordLastChanged;

        [EntityMember]
        public DateTime? PasswordLastChanged
        {
            get => _passwordLastChanged;
            set => _passwordLastChanged = value;
        }

        private bool? _locked;

        /// <summary>
        /// Nullable, so a user with no stored value is neither true nor false; a plain if needs
        /// Locked == true.
        /// </summary>
        [EntityMember]
        public bool? Locked
        {
            get => _locked;
            set => _locked = value;
        }

        private DateTime? _lockedDate;

        [EntityMember]
        public DateTime? LockedDate
        {
            get => _lockedDate;
            set => _lockedDate = value;
        }

        private string _cultureName;

        [EntityMember]
        public string CultureName
        {
            get => _cultureName;
            set => _cultureName = value;
        }

        private DateTime? _securityQuestionLastChanged;

        [EntityMember]
        public DateTime? SecurityQuestionLastChanged
        {
            get => _securityQuestionLastChanged;
            set => _securityQuestionLastChanged = value;
        }

        private string _dateFormat;
        [EntityMember]
        public string DateFormat
        {
            // Trimmed on read, unlike CultureName, which is returned exactly as stored.
            get => _dateFormat?.Trim();
            set => _dateFormat = value;
        }

        private bool _systemAdmin;
        [EntityMember]
        public bool SystemAdmin
        {
            get => _systemAdmin;
            set => _systemAdmin = value;
        }

        private bool _notAllowSharing;
        public bool NotAllowSharing
        {
            get => _notAllowSharing;
            set => _notAllowSharing = value;
        }

        private int? _failedSecurityQuestionCount;
        [EntityMember]
        public int? NumberOfFailedSecurityQuestion
        {
            get => _failedSecurityQuestionCount;
            set => _failedSecurityQuestionCount = value;
        }

        public string FullName
        {
            get
            {
                // The interpolation always contains a space, so the whitespace test falls back to
                // UserName only when both names are null or blank: null and null give " " and
                // return UserName, while "Ann" and null give "Ann " with its trailing space.
                var fullName = $"{FirstName} {LastName}";

                if (!string.IsNullOrWhiteSpace(fullName))
                {
                    return fullName;
                }

                return UserName;
            }
        }

        private List<string> _currentModules;

        public List<string> CurrentModules
        {
            get => _currentModules;
            set => _currentModules = value;
        }

        private string _accessToken;

        /// <summary>
        /// Kept out of JSON output by TelteraJsonIgnore, like the hash fields.
        /// </summary>
        [TelteraJsonIgnore]
        public string CurrentAccessToken
        {
            get => _accessToken;
            set => _accessToken = value;
        }

        /// <summary>
        /// Copies the name, e-mail, date format, culture and both offsets from user; password,
        /// token, tenant, active, lock and retry fields are left untouched. SystemAdmin is copied
        /// only when isSystemAdmin is true, otherwise this object keeps its own value. Because the
        /// getters trim, copied strings arrive trimmed. A null user throws NullReferenceException.
        /// </summary>
        public void Copy(User user, bool isSystemAdmin)
        {
            this.UserName = user.UserName;
            this.FirstName = user.FirstName;
            this.LastName = user.LastName;
            this.EmailAddress = user.EmailAddress;
            this.DateFormat = user.DateFormat;
            this.CultureName = user.CultureName;
            this.TimestampOffset = user.TimestampOffset;
            this.DataOffset = user.DataOffset;

            if (isSystemAdmin)
            {
                this.SystemAdmin = user.SystemAdmin;
            }
        }

        public bool IsRootAdmin()
        {
            // Compares the trimmed UserName with "SysAdmin" ignoring case, so " sysadmin " counts
            // as root and a null name does not.
            return string.Equals(UserName, "SysAdmin", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The root check wins regardless of the stored flag: user SysAdmin with SystemAdmin false
        /// still returns true, and anyone else gets SystemAdmin.
        /// </summary>
        public bool IsSystemAdmin()
        {
            if (IsRootAdmin())
            {
                return true;
            }

            return SystemAdmin;
        }
        /// <summary>
        /// Has no EntityMember marker, unlike the persisted fields above.
        /// </summary>
        public bool Deleted { get; set; }
    }
}
