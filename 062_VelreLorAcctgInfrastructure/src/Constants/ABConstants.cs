/*
 * Groups fixed numbers and strings that address address-book records, sort orders and custom-field
 * keys, plus enums for address, contact and group-member kinds. Nothing here runs: callers compare
 * against or pass these values, so changing a number changes which record or sort order they refer
 * to.
 */
using System;

namespace VelreLor.AcctgInfrastructure.Constants
{
    public static class ABConstants
    {
        public static class ABMRecordNumber
        {
            public const int AB_Person_CustomFields = 7;
            public const int AB_Company_CustomFields = 3;
        }

        public static class ABMRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;//Primary Key is always zero for all records

            #region ContactTable

            public static class ContactTable
            {
                /// <summary>
                /// Sort-order keys are not contiguous (1 here, 10 and 16 in GroupMemberTable), so
                /// they cannot be derived from position.
                /// </summary>
                public const int By_Inactive_And_Name = 1;
            }

            #endregion ContactTable



            #region GroupMemberTable

            public static class GroupMemberTable
            {
                public const int ByGroupAndContactName = 10;
                public const int ByContactID = 16;

            }

            #endregion GroupMemberTable
        }

        #region Constants for address type

        /// <summary>
        /// Enum for address type
        /// </summary>
        public enum AddressTypeEnum
        {
            /// <summary>
            /// Members start at 1, so default(AddressTypeEnum), which is 0, matches no named
            /// member.
            /// </summary>
            Street = 1,
            Shipping = 2,
            Remittance = 3,
            Other = 4,
            PersonBusiness = 5
        }

        #endregion

        #region Constants for contact type

        public enum ContactTypeEnum
        {
            /// <summary>
            /// ContactTypeEnum and GroupMemberTypeEnum hold identical values 1 to 3, so casting one
            /// to the other keeps the same member name.
            /// </summary>
            Company = 1,
            Person = 2,
            Group = 3
        }
        #endregion
        
        #region Constants for group member type
        public enum GroupMemberTypeEnum
        {
            Company = 1,
            Person = 2,
            Group = 3
        }
        #endregion


        #region Constants For AB Custom Table Keys

        public static class ABMasterConstants
        {
            public const string Person_CustomFields_KeyField = "UDPCTID";
            public const string Company_CustomFields_KeyField = "UDCCTID";
        }

        #endregion
    }
}
