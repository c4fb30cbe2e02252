/*
 * Represents one membership row that links a member contact to a group contact, keeping every
 * column in a single private struct. Each property setter writes its struct field and then raises
 * OnPropertyChanged with the property's name, so listeners see every assignment, including one
 * that stores an unchanged value. The composite PrimaryKey is not stored; it is rebuilt from the
 * two ID properties on each read and split back into them on write.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class ABGroupMember : EntityBase<ABGroupMemberKey>
    {
        #region Constructors
        public ABGroupMember()
        {
        }
        #endregion

        #region Private Struct
        /// <summary>
        /// Gives the entity one backing field for all its values; since _data starts at its
        /// default, strings are null, Type is zero and DateTimeStamp is DateTime.MinValue until
        /// they are assigned.
        /// </summary>
        private struct ABGroupMemberData
        {
            internal string Group_Contact_ID;
            internal string Contact_ID;
            internal string Contact_Name;
            internal short Type;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
        #endregion

        #region Private Fields
        private ABGroupMemberData _data;
        #endregion

        #region Public Override Properties
        
        /// <summary>
        /// The key made of the group contact ID and the member contact ID.
        /// </summary>
        public override ABGroupMemberKey PrimaryKey { 
            get
            {
                // A fresh key is built on each read, so changing the IDs on the returned key does
                // not alter this entity; assign PrimaryKey to change them.
                return new ABGroupMemberKey
                {
                    Group_Contact_ID = this.Group_Contact_ID,
                    Contact_ID = this.Contact_ID
                };
            }
            set
            {
                // Assigning through the properties rather than _data means a key assignment raises
                // Group_Contact_ID and Contact_ID notifications before the PrimaryKey one, three
                // in all.
                Group_Contact_ID = value.Group_Contact_ID;
                Contact_ID = value.Contact_ID;
                OnPropertyChanged("PrimaryKey");
            }
        
        }
        #endregion

        #region Public Virtual Properties

        /// <summary>
        /// The Group ID
        /// </summary>
        public string Group_Contact_ID
        {
            get { return _data.Group_Contact_ID; }
            set
            {
                _data.Group_Contact_ID = value;
                OnPropertyChanged("Group_Contact_ID");
            }
        }

        /// <summary>
        /// The Member ID.
        /// </summary>
        public string Contact_ID
        {
            get { return _data.Contact_ID; }
            set
            {
                _data.Contact_ID = value;
                OnPropertyChanged("Contact_ID");
            }
        }

        /// <summary>
        /// The Member Name.
        /// </summary>
        public string Contact_Name
        {
            get { return _data.Contact_Name; }
            set
            {
                _data.Contact_Name = value;
                OnPropertyChanged("Contact_Name");
            }
        }

        /// <summary>
        /// The Type.
        /// </summary>
        public short Type
        {
            // Type is a short with no range check here, so any value from -32768 to 32767 is
            // stored as given.
            get { return _data.Type; }
            set
            {
                _data.Type = value;
                OnPropertyChanged("Type");
            }
        }


        /// <summary>
        /// The Operator Stamp.
        /// </summary>
        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Date Modified.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Unique Row ID for all records.
        /// </summary>
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }

        /// <summary>
        /// Last Version or Stamp
        /// </summary>
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        #endregion
    }

}
