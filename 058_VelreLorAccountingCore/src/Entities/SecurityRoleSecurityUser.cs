/*
 * Links one security role to one security user, identified only by the pair of their 40-character
 * ids, both Key and Required. The ids sit in a private struct behind pass-through properties, and
 * the INotifyLoadData methods toggle one loading flag.
 */
using Sage.Data.CRE;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityRoleSecurityUser : INotifyLoadData
    {
        /// <summary>
        /// Holds no other data, so a record is its key; a new instance has both ids null and fails
        /// the Required checks until both are set.
        /// </summary>
        private struct SecurityRoleSecurityUserData
        {
            [Key]
            [Required]
            [Display(Description = "The role unique identifier.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityRoleId;

            [Key]
            [Required]
            [Display(Description = "The user unique identifier.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityUserId;
        }

        private SecurityRoleSecurityUserData currentData;
        private bool _loadingData = false;

        public string SecurityRoleId
        {
            get { return currentData._SecurityRoleId; }
            set { currentData._SecurityRoleId = value; }
        }

        public string SecurityUserId
        {
            get { return currentData._SecurityUserId; }
            set { currentData._SecurityUserId = value; }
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
