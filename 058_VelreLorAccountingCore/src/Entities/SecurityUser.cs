/*
 * Holds one security user record: a 40-character id, a user name, a password hash and a Windows
 * user name, each kept in a private struct behind pass-through properties. The INotifyLoadData
 * methods only raise and lower one loading flag.
 */
using Sage.Data.CRE;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityUser : INotifyLoadData
    {
        private struct SecurityUserData
        {
            /// <summary>
            /// Key without Required, as in SecurityActivity: only the exact length of 40 is
            /// enforced.
            /// </summary>
            [Key]
            [Display(Description = "The unique identifier for a given security user record.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityUserId;

            [Display(Description = "")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _UserName;

            /// <summary>
            /// Up to 255 characters. The property stores and returns whatever string it is given,
            /// and no hashing happens in this class.
            /// </summary>
            [Display(Description = "")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _PasswordHash;

            /// <summary>
            /// Optional like UserName: null or empty passes, and nothing here stops a record from
            /// having both a user name and a Windows user set.
            /// </summary>
            [Display(Description = "")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _WindowsUser;
        }

        private SecurityUserData currentData;
        private bool _loadingData = false;

        public string SecurityUserId
        {
            get { return currentData._SecurityUserId; }
            set { currentData._SecurityUserId = value; }
        }

        public string UserName
        {
            get { return currentData._UserName; }
            set { currentData._UserName = value; }
        }

        public string PasswordHash
        {
            get { return currentData._PasswordHash; }
            set { currentData._PasswordHash = value; }
        }

        public string WindowsUser
        {
            get { return currentData._WindowsUser; }
            set { currentData._WindowsUser = value; }
        }

        public void BeginLoadData()
        {
            _loadingData = true;
        }

        public void EndLoadData()
        {
            _loadingData = false;
        }

        public bool HasDataLoaded()
        {
            return _loadingData;
        }
    }
}
