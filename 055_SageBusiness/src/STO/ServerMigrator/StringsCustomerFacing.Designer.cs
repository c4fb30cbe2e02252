namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings.
	/// </summary>
	internal class StringsCustomerFacing
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("Sage.Business.STO.ServerMigrator.StringsCustomerFacing", typeof(StringsCustomerFacing).Assembly);
				}

				return resourceMan;
			}
		}

		internal static string AccessDeniedException
		{
			get { return ResourceManager.GetString("AccessDeniedException", Culture); }
		}

		internal static string AdjustedCustomReportsFor
		{
			get { return ResourceManager.GetString("AdjustedCustomReportsFor", Culture); }
		}

		internal static string Attachment
		{
			get { return ResourceManager.GetString("Attachment", Culture); }
		}

		internal static string AttachmentFilesCopied
		{
			get { return ResourceManager.GetString("AttachmentFilesCopied", Culture); }
		}

		internal static string AttachmentLinksReplaced
		{
			get { return ResourceManager.GetString("AttachmentLinksReplaced", Culture); }
		}

		internal static string AttachmentStepMigrationCompleteMessage
		{
			get { return ResourceManager.GetString("AttachmentStepMigrationCompleteMessage", Culture); }
		}

		internal static string AttachmentsSuccessfullyMigrated
		{
			get { return ResourceManager.GetString("AttachmentsSuccessfullyMigrated", Culture); }
		}

		internal static string CRSFilesCopied
		{
			get { return ResourceManager.GetString("CRSFilesCopied", Culture); }
		}

		internal static string CannotCreateFolderException
		{
			get { return ResourceManager.GetString("CannotCreateFolderException", Culture); }
		}

		internal static string CompanyListUpdated
		{
			get { return ResourceManager.GetString("CompanyListUpdated", Culture); }
		}

		internal static string CustomFields
		{
			get { return ResourceManager.GetString("CustomFields", Culture); }
		}

		internal static string CustomFieldsContinued
		{
			get { return ResourceManager.GetString("CustomFieldsContinued", Culture); }
		}

		internal static string CustomFieldsUpgradeSuccessMessage
		{
			get { return ResourceManager.GetString("CustomFieldsUpgradeSuccessMessage", Culture); }
		}

		internal static string CustomReportMultipleMappedDriveLocations
		{
			get { return ResourceManager.GetString("CustomReportMultipleMappedDriveLocations", Culture); }
		}

		internal static string CustomReports
		{
			get { return ResourceManager.GetString("CustomReports", Culture); }
		}

		internal static string CustomReportsContinued
		{
			get { return ResourceManager.GetString("CustomReportsContinued", Culture); }
		}

		internal static string CustomReportsFailureMessage
		{
			get { return ResourceManager.GetString("CustomReportsFailureMessage", Culture); }
		}

		internal static string CustomReportsFor
		{
			get { return ResourceManager.GetString("CustomReportsFor", Culture); }
		}

		internal static string CustomReportsSuccessMessage
		{
			get { return ResourceManager.GetString("CustomReportsSuccessMessage", Culture); }
		}

		internal static string DataFolder
		{
			get { return ResourceManager.GetString("DataFolder", Culture); }
		}

		internal static string DataFolderMigrationStepMigrationCompleteMessage
		{
			get { return ResourceManager.GetString("DataFolderMigrationStepMigrationCompleteMessage", Culture); }
		}

		internal static string DataFolderPathIsUNC_ConfirmationMessage
		{
			get { return ResourceManager.GetString("DataFolderPathIsUNC_ConfirmationMessage", Culture); }
		}

		internal static string DataFolder_FilesCopied
		{
			get { return ResourceManager.GetString("DataFolder_FilesCopied", Culture); }
		}

		internal static string DataFolder_SecurityUpdated
		{
			get { return ResourceManager.GetString("DataFolder_SecurityUpdated", Culture); }
		}

		internal static string DataFolder_SpecificDataFolder
		{
			get { return ResourceManager.GetString("DataFolder_SpecificDataFolder", Culture); }
		}

		internal static string DataFolder_SpecificDataFolder_Continued
		{
			get { return ResourceManager.GetString("DataFolder_SpecificDataFolder_Continued", Culture); }
		}

		internal static string DataFolder_SuccessfullyMigrated
		{
			get { return ResourceManager.GetString("DataFolder_SuccessfullyMigrated", Culture); }
		}

		internal static string DetailSection
		{
			get { return ResourceManager.GetString("DetailSection", Culture); }
		}

		internal static string Dictionary
		{
			get { return ResourceManager.GetString("Dictionary", Culture); }
		}

		internal static string DictionaryFiles
		{
			get { return ResourceManager.GetString("DictionaryFiles", Culture); }
		}

		internal static string DictionaryFiles_Continued
		{
			get { return ResourceManager.GetString("DictionaryFiles_Continued", Culture); }
		}

		internal static string ErrorMessage_ErrorMigratingDataFolder
		{
			get { return ResourceManager.GetString("ErrorMessage_ErrorMigratingDataFolder", Culture); }
		}

		internal static string Error_CopyingDataFolderFiles
		{
			get { return ResourceManager.GetString("Error_CopyingDataFolderFiles", Culture); }
		}

		internal static string Error_Extended
		{
			get { return ResourceManager.GetString("Error_Extended", Culture); }
		}

		internal static string Error_MigratingDataFolder
		{
			get { return ResourceManager.GetString("Error_MigratingDataFolder", Culture); }
		}

		internal static string Error_SynchronizingInquiriesSecurity
		{
			get { return ResourceManager.GetString("Error_SynchronizingInquiriesSecurity", Culture); }
		}

		internal static string Error_SynchronizingReportsSecurity
		{
			get { return ResourceManager.GetString("Error_SynchronizingReportsSecurity", Culture); }
		}

		internal static string Error_UpdatingCompanyList
		{
			get { return ResourceManager.GetString("Error_UpdatingCompanyList", Culture); }
		}

		internal static string Error_UpdatingDataFolderSecurity
		{
			get { return ResourceManager.GetString("Error_UpdatingDataFolderSecurity", Culture); }
		}

		internal static string Error_UpgradingCustomFields
		{
			get { return ResourceManager.GetString("Error_UpgradingCustomFields", Culture); }
		}

		internal static string Error_UpgradingTaskSecurity
		{
			get { return ResourceManager.GetString("Error_UpgradingTaskSecurity", Culture); }
		}

		internal static string File
		{
			get { return ResourceManager.GetString("File", Culture); }
		}

		internal static string FileDoesNotExist
		{
			get { return ResourceManager.GetString("FileDoesNotExist", Culture); }
		}

		internal static string Files_FailureMessage
		{
			get { return ResourceManager.GetString("Files_FailureMessage", Culture); }
		}

		internal static string Files_SuccessMessage
		{
			get { return ResourceManager.GetString("Files_SuccessMessage", Culture); }
		}

		internal static string FixUpReportMenu_FailureMessage
		{
			get { return ResourceManager.GetString("FixUpReportMenu_FailureMessage", Culture); }
		}

		internal static string FixUpReportMenu_SuccessMessage
		{
			get { return ResourceManager.GetString("FixUpReportMenu_SuccessMessage", Culture); }
		}

		internal static string FixUpReportMenus
		{
			get { return ResourceManager.GetString("FixUpReportMenus", Culture); }
		}

		internal static string FixUpReportMenus_Continued
		{
			get { return ResourceManager.GetString("FixUpReportMenus_Continued", Culture); }
		}

		internal static string FolderDoesNotExist
		{
			get { return ResourceManager.GetString("FolderDoesNotExist", Culture); }
		}

		internal static string FolderDoesNotExistException
		{
			get { return ResourceManager.GetString("FolderDoesNotExistException", Culture); }
		}

		internal static string FolderIsNotUNCException
		{
			get { return ResourceManager.GetString("FolderIsNotUNCException", Culture); }
		}

		internal static string Formula
		{
			get { return ResourceManager.GetString("Formula", Culture); }
		}

		internal static string FormulaFiles
		{
			get { return ResourceManager.GetString("FormulaFiles", Culture); }
		}

		internal static string FormulaFiles_Continued
		{
			get { return ResourceManager.GetString("FormulaFiles_Continued", Culture); }
		}

		internal static string Global
		{
			get { return ResourceManager.GetString("Global", Culture); }
		}

		internal static string GlobalFiles
		{
			get { return ResourceManager.GetString("GlobalFiles", Culture); }
		}

		internal static string GlobalFilesContinued
		{
			get { return ResourceManager.GetString("GlobalFilesContinued", Culture); }
		}

		internal static string Hour
		{
			get { return ResourceManager.GetString("Hour", Culture); }
		}

		internal static string Hours
		{
			get { return ResourceManager.GetString("Hours", Culture); }
		}

		internal static string InquiriesSecurity
		{
			get { return ResourceManager.GetString("InquiriesSecurity", Culture); }
		}

		internal static string InquiriesSecurity_Continued
		{
			get { return ResourceManager.GetString("InquiriesSecurity_Continued", Culture); }
		}

		internal static string InquiriesSecurity_Sync_SuccessMessage
		{
			get { return ResourceManager.GetString("InquiriesSecurity_Sync_SuccessMessage", Culture); }
		}

		internal static string Inquiry
		{
			get { return ResourceManager.GetString("Inquiry", Culture); }
		}

		internal static string InquiryFiles
		{
			get { return ResourceManager.GetString("InquiryFiles", Culture); }
		}

		internal static string Inquiry_Continued
		{
			get { return ResourceManager.GetString("Inquiry_Continued", Culture); }
		}

		internal static string InvalidFolderException
		{
			get { return ResourceManager.GetString("InvalidFolderException", Culture); }
		}

		internal static string JournalMessage_AttachmentFilesNotCopied
		{
			get { return ResourceManager.GetString("JournalMessage_AttachmentFilesNotCopied", Culture); }
		}

		internal static string JournalMessage_AttachmentFilesSuccessfullyCopied
		{
			get { return ResourceManager.GetString("JournalMessage_AttachmentFilesSuccessfullyCopied", Culture); }
		}

		internal static string JournalPathNotSetException
		{
			get { return ResourceManager.GetString("JournalPathNotSetException", Culture); }
		}

		internal static string Macro
		{
			get { return ResourceManager.GetString("Macro", Culture); }
		}

		internal static string MacroMigrationStepMigrationCompleteMessage
		{
			get { return ResourceManager.GetString("MacroMigrationStepMigrationCompleteMessage", Culture); }
		}

		internal static string Macros_SuccessfullyMigrated
		{
			get { return ResourceManager.GetString("Macros_SuccessfullyMigrated", Culture); }
		}

		internal static string Macros_Updated
		{
			get { return ResourceManager.GetString("Macros_Updated", Culture); }
		}

		internal static string MigrateServerData_JournalTitle
		{
			get { return ResourceManager.GetString("MigrateServerData_JournalTitle", Culture); }
		}

		internal static string MigrateServer_JournalTitle
		{
			get { return ResourceManager.GetString("MigrateServer_JournalTitle", Culture); }
		}

		internal static string Minute
		{
			get { return ResourceManager.GetString("Minute", Culture); }
		}

		internal static string Minutes
		{
			get { return ResourceManager.GetString("Minutes", Culture); }
		}

		internal static string MoveDidNotComplete
		{
			get { return ResourceManager.GetString("MoveDidNotComplete", Culture); }
		}

		internal static string New
		{
			get { return ResourceManager.GetString("New", Culture); }
		}

		internal static string No_CustomReports
		{
			get { return ResourceManager.GetString("No_CustomReports", Culture); }
		}

		internal static string No_Files
		{
			get { return ResourceManager.GetString("No_Files", Culture); }
		}

		internal static string No_ReportMenusAdjusted
		{
			get { return ResourceManager.GetString("No_ReportMenusAdjusted", Culture); }
		}

		internal static string No_TaskSecurities
		{
			get { return ResourceManager.GetString("No_TaskSecurities", Culture); }
		}

		internal static string None
		{
			get { return ResourceManager.GetString("None", Culture); }
		}

		internal static string Old
		{
			get { return ResourceManager.GetString("Old", Culture); }
		}

		internal static string PageNumber
		{
			get { return ResourceManager.GetString("PageNumber", Culture); }
		}

		internal static string ProcessingTime
		{
			get { return ResourceManager.GetString("ProcessingTime", Culture); }
		}

		internal static string ProcessingTime_InHours
		{
			get { return ResourceManager.GetString("ProcessingTime_InHours", Culture); }
		}

		internal static string RPTFilesCopied
		{
			get { return ResourceManager.GetString("RPTFilesCopied", Culture); }
		}

		internal static string Report
		{
			get { return ResourceManager.GetString("Report", Culture); }
		}

		internal static string ReportDesign
		{
			get { return ResourceManager.GetString("ReportDesign", Culture); }
		}

		internal static string ReportFiles
		{
			get { return ResourceManager.GetString("ReportFiles", Culture); }
		}

		internal static string ReportFiles_Continued
		{
			get { return ResourceManager.GetString("ReportFiles_Continued", Culture); }
		}

		internal static string ReportMenu
		{
			get { return ResourceManager.GetString("ReportMenu", Culture); }
		}

		internal static string ReportMenu_Files
		{
			get { return ResourceManager.GetString("ReportMenu_Files", Culture); }
		}

		internal static string ReportMenu_Files_Continued
		{
			get { return ResourceManager.GetString("ReportMenu_Files_Continued", Culture); }
		}

		internal static string ReportsSecurity
		{
			get { return ResourceManager.GetString("ReportsSecurity", Culture); }
		}

		internal static string ReportsSecurity_Continued
		{
			get { return ResourceManager.GetString("ReportsSecurity_Continued", Culture); }
		}

		internal static string ReportsSecurity_Sync_SuccessMessage
		{
			get { return ResourceManager.GetString("ReportsSecurity_Sync_SuccessMessage", Culture); }
		}

		internal static string Seconds
		{
			get { return ResourceManager.GetString("Seconds", Culture); }
		}

		internal static string Step
		{
			get { return ResourceManager.GetString("Step", Culture); }
		}

		internal static string SummarySection
		{
			get { return ResourceManager.GetString("SummarySection", Culture); }
		}

		internal static string TaskSecurities_FailureMessage
		{
			get { return ResourceManager.GetString("TaskSecurities_FailureMessage", Culture); }
		}

		internal static string TaskSecurities_SuccessMessage
		{
			get { return ResourceManager.GetString("TaskSecurities_SuccessMessage", Culture); }
		}

		internal static string TaskSecurity
		{
			get { return ResourceManager.GetString("TaskSecurity", Culture); }
		}

		internal static string TaskSecurityUpgrade
		{
			get { return ResourceManager.GetString("TaskSecurityUpgrade", Culture); }
		}

		internal static string TaskSecurityUpgrade_Continued
		{
			get { return ResourceManager.GetString("TaskSecurityUpgrade_Continued", Culture); }
		}

		internal static string WordIntegrationTemplatesSectionContinuedText
		{
			get { return ResourceManager.GetString("WordIntegrationTemplatesSectionContinuedText", Culture); }
		}

		internal static string WordIntegrationTemplatesSectionText
		{
			get { return ResourceManager.GetString("WordIntegrationTemplatesSectionText", Culture); }
		}
	}
}
