namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// Sequential execution of the overall migration.
	/// </summary>
	public enum MigrateStep
	{
		/// <summary>
		/// Time to capture and migrate *.sys files from the workstation to the server's data structure.
		/// </summary>
		DictionaryFiles = 1,

		/// <summary>
		/// Time to migrate custom field files during the dictionary files transfer.
		/// </summary>
		CustomFields = 2,
		
        /// <summary>
		/// Time to migrate formula files during the dictionary files transfer.
		/// </summary>
		FormulaFiles = 3,

		/// <summary>
		/// Time to migrate inquiry files during the dictionary files transfer.
		/// </summary>
		InquiryFiles = 4,
		
        /// <summary>
		/// Time to migrate report files during the dictionary files transfer.
		/// </summary>
		ReportFiles = 5,

		/// <summary>
		/// Time to migrate custom report files during the dictionary files transfer.
		/// </summary>
		CustomReports = 6,

		/// <summary>
		/// Time to migrate custom word integration templates.
		/// </summary>
		WordIntegrationTemplates = 7,

		/// <summary>
		/// Time to migrate global private folders during the dictionary files transfer.
		/// </summary>
		GlobalFiles = 8,
		
        /// <summary>
		/// Time to copy existing Company Manager security rights to the new location
		/// </summary>
		UpgradeTaskSecurity = 9,
		
        /// <summary>
		/// Time to synchronize reports security so that Reports users can access all reports.
		/// </summary>
		SynchronizeReportsSecurity = 10,

		/// <summary>
		/// Time to synchronize inquiries security so that inquiries users can access all inquiries.
		/// </summary>
		SynchronizeInquiriesSecurity = 11,

		/// <summary>
		/// Notification that the migration is complete.
		/// </summary>
		FinalStepCompleted = 12
	}
}
