namespace VelreLor.AcctgInfrastructure.Constants
{
    /// <summary>
    /// Sort order keys for payroll master and settings rows.
    /// </summary>
    public static class PRConstants
    {
        public static class PRMRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;//Primary Key is always zero for all records

            #region EmployeeTable

            /// <summary>
            /// Employee keys are not in numeric order of their names; each value must match the
            /// stored index number.
            /// </summary>
            public static class EmployeeTable
            {
                public const int EmployeeName = 6;
                public const int PayGroup_Employee = 3;
                public const int EmployeeSocialSecurity = 7;
            }

            #endregion EmployeeTable
        }

        /// <summary>
        /// Only the primary key is defined for settings rows.
        /// </summary>
        public static class PRSRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;//Primary Key is always zero for all records
        }
    }
}
