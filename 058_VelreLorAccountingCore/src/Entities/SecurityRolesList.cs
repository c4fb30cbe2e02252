/*
 * Holds one security role with its description and a GUID kept as text. The role name is the key:
 * PrimaryKey and Role share one field, but each setter raises only its own property name.
 */
using System;

using VelreLor.AccountingCore.Attributes;

namespace VelreLor.AccountingCore.Entities
{
    
    public class SecurityRolesList : EntityBase<string>
    {
        private SecurityRolesListData _data;
        
        public override string PrimaryKey
        {
            get { return _data.Role; }
            set
            {
                _data.Role = value;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public string Role
        {
            get { return _data.Role; }
			set
            {
                _data.Role = value;
                OnPropertyChanged("Role");
            }
        }

        public string Description
        {
            get { return _data.Description; }
			set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Stored as a string, not System.Guid, so no format check happens on set.
        /// </summary>
        public string Guid
        {
            get { return _data.Guid; }
			set
            {
                _data.Guid = value;
                OnPropertyChanged("Guid");
            }
        }

        private struct SecurityRolesListData
        {
            internal String Role;
            internal String Description;
            internal String Guid;
        }

    }
    
}
