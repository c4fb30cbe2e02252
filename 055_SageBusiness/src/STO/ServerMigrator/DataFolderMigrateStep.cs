namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// Sequential execution of the overall DataFolder migration.
	/// </summary>
	public enum DataFolderMigrateStep
	{
		/// <summary>
		/// Time to allow customers to decide whether or not to proceed with the ServerMigrator.
		/// </summary>
		PreparingToCopyFiles = 1,

		/// <summary>
		/// Time to copy files from the old location and save to the new location.
		/// </summary>
		CopyFiles = 2,

		/// <summary>
		/// Time to retain security settings during the file copy from old to new location.
		/// </summary>
		UpdateSecurity = 3,

		/// <summary>
		/// Time to keep a company list current and updated.
		/// </summary>
		UpdateCompanyList = 4,
		
        /// <summary>
		/// Notification that the data folder migration is complete.
		/// </summary>
		DataFolderMigrationCompleted = 5,

		/// <summary>
		/// Time to copy global attachment macros during the copy files phase.
		/// </summary>
		MigrateMacros = 6,

		/// <summary>
		/// Notification that the macro migration is complete.
		/// </summary>
		MacroMigrationCompleted = 7,
        
		/// <summary>
		/// Time to copy global attachment files during the copy files phase.
		/// </summary>
		CopyAttachmentFiles = 8,

		/// <summary>
		/// Time to update global attachment links during the copy files phase.
		/// </summary>
		UpdateAttachmentLinks = 9,

		/// <summary>
		/// Completes the attachment migration.
		/// </summary>
		AttachmentMigrationCompleted = 10
	}
}
