namespace Sage.ActivitySecurity.STO
{
	/// <summary>
	/// All constant values that are used throughout the Security Codebase and elsewhere in SOS are in this class
	/// </summary>
	public static class SecurityConstants
	{
	    /// <summary>
	    /// String name of the Security Administrator 'Role'
	    /// </summary>
	    public static string SecurityAdministratorRole
		{
			// Exposed as getters rather than const, so other assemblies read the text at run time
			// instead of compiling in their own copy.
			get { return "Security Administrator"; }
		}

		/// <summary>
		/// String name of the 'Application Administrator' role
		/// </summary>
		public static string ApplicationAdministratorRole
		{
			// ClearRoleRelations keeps only role rows whose identifier equals this text exactly
			// (case-sensitive). CreateNewSecurityActivity attaches this role to every new
			// activity.
			get { return "Application Administrator"; }
		}

        /// <summary>
        /// string name of the standard Security 'Activity' Category 'Company'
        /// </summary>
        public static string CompanyActivity
        {
            get { return "Company"; }
        }

        /// <summary>
        /// string name of the 'Add/Remove Company' activity
        /// </summary>
        public static string AddAndRemoveCompanyActivity
        {
            get { return "Add and Remove Companies"; }
        }

        /// <summary>
        /// String name of the 'Task' activity category
        /// </summary>
        public static string TaskActivityCategory
        {
            get { return "Tasks"; }
        }

        /// <summary>
        /// String name of the 'Data' Activity CateGory
        /// </summary>
        public static string DataActivityCategory
        {
            get { return "Data"; }
        }

        /// <summary>
        /// String name of the 'ODBC Access' Activity Category
        /// </summary>
        public static string ODBCAccessActivityCategory
        {
            get { return "ODBC Access"; }
        }

        /// <summary>
        /// String name of the 'Edit file Security' Activity
        /// </summary>
        public static string EditFileSecurityActivity
        {
            get { return "Edit File Security"; }
        }
        
	}
}
