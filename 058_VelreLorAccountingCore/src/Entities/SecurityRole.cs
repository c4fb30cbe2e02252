/*
 * Holds one security role record: a 40-character id, a name, a description and three flags
 * (Disabled, SystemRole, Displayed). As in the other entities here, the values sit in a private
 * struct that the properties pass through. The INotifyLoadData methods only raise and lower one
 * loading flag.
 */
using Sage.Data.CRE;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityRole : INotifyLoadData
    {
        private struct SecurityRoleData
        {
            /// <summary>
            /// Unlike the id in SecurityActivity, this key is also Required, so null is rejected as
            /// well as any length other than 40.
            /// </summary>
            [Key]
            [Required]
            [Display(Description = "The unique identifier for a given security role record.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityRoleId;

            [Display(Description = "Name of the role.")]
            [StringLength(50, MinimumLength = 0, ErrorMessage = " must have a max length of 50 characters")]
            internal string _RoleName;

            /// <summary>
            /// The Display description is empty, so only the 255-character cap applies to this
            /// field.
            /// </summary>
            [Display(Description = "")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _Description;

            [Display(Description = "Indicates the inability to operate under a role.")]
            internal bool _Disabled;

            [Display(Description = "Indicates roles created and preserved in the system by CRE. If a role is a system role, it cannot be changed in any form, only new system control elements can think be added. For example, a customer has 25 roles and the role module has been upgraded to attempt to add 5 new roles. 1 role already exists, so CRE will only create 4 new system roles.")]
            internal bool _SystemRole;

            [Display(Description = "The visible attribute of a given record. All applications and operations must be given a role to operate within that boundary. Display in the user interface represents that concept.")]
            internal bool _Displayed;
        }

        /// <summary>
        /// All three booleans default to false on a new instance, so a role starts not disabled,
        /// not a system role and not displayed until they are set.
        /// </summary>
        private SecurityRoleData currentData;
        /// <summary>
        /// Changed only by BeginLoadData and EndLoadData; no setter reads it.
        /// </summary>
        private bool _loadingData = false;

        public string SecurityRoleId
        {
            get { return currentData._SecurityRoleId; }
            set { currentData._SecurityRoleId = value; }
        }

        public string RoleName
        {
            get { return currentData._RoleName; }
            set { currentData._RoleName = value; }
        }

        public string Description
        {
            get { return currentData._Description; }
            set { currentData._Description = value; }
        }

        public bool Disabled
        {
            get { return currentData._Disabled; }
            set { currentData._Disabled = value; }
        }

        public bool SystemRole
        {
            get { return currentData._SystemRole; }
            set { currentData._SystemRole = value; }
        }

        public bool Displayed
        {
            get { return currentData._Displayed; }
            set { currentData._Displayed = value; }
        }

        public void BeginLoadData()
        {
            _loadingData = true;
        }

        public void EndLoadData()
        {
            _loadingData = false;
        }

        /// <summary>
        /// True only between BeginLoadData and EndLoadData; once EndLoadData runs it reports false
        /// again.
        /// </summary>
        public bool HasDataLoaded()
        {
            return _loadingData;
        }
    }
}
