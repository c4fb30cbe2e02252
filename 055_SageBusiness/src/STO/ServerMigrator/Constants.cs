/*
 * Holds the string constants shared by the server migrator: folder paths relative to a base
 * location, a registry subkey and value name, the status file name, wildcard file filters with
 * their matching name suffixes, and the column names used by the migrator's data tables and grids,
 * plus one shared color. CompanyEditor takes the names of its two table columns from here.
 * Relative paths use backslashes with no leading or trailing separator, so callers join them to a
 * base folder; the status file name is the one entry that starts with a separator.
 */
namespace Sage.Business.STO.ServerMigrator
{
  using System;
  using System.Drawing;

  public static class Constants
  {
    #region Shared paths

    public const String SHARED_FOLDER_RELATIVE_PATH                     = @"Shared";
    /// <summary>
    /// Nested under SHARED_FOLDER_RELATIVE_PATH, so renaming that parent folder means changing this
    /// path as well.
    /// </summary>
    public const String SHARED_CONFIG_FOLDER_RELATIVE_PATH              = @"Shared\Config";

    #endregion Shared paths

    #region Local paths

    /// <summary>
    /// Most local paths below sit under Accounting; DATA_FOLDER_RELATIVE_PATH and
    /// PVDATA_FOLDER_RELATIVE_PATH are top-level folders of their own.
    /// </summary>
    public const String ACCOUNTING_FOLDER_RELATIVE_PATH                 = @"Accounting";
    public const String DICTIONARY_FOLDER_RELATIVE_PATH                 = @"Accounting\Dict";
    public const String FORMULA_FOLDER_RELATIVE_PATH                    = @"Accounting\Formula";
    public const String MISC_FOLDER_RELATIVE_PATH                       = @"Accounting\Misc";
    public const String MIGRATION_FOLDER_RELATIVE_PATH                  = @"Accounting\Migration";
    public const String ATTACHMENT_FOLDER_RELATIVE_PATH                 = @"Accounting\Attachments";
    public const String DATA_FOLDER_RELATIVE_PATH                       = @"Data";
    public const String PVDATA_FOLDER_RELATIVE_PATH                     = @"PVData";
    public const String GLOBAL_FOLDER_RELATIVE_PATH                     = @"Accounting\Global";

    #region SDM
    /// <summary>
    /// Each of the four groups that follow keeps one pattern: a file abbreviation, a folder name
    /// made of MASTER_ plus that abbreviation, and a gateway name made of master. plus the same
    /// abbreviation.
    /// </summary>
    public const String GLOBAL_FOLDER_SDM_FILE_ABBREVIATION             = @"SDM";
    public const String GLOBAL_FOLDER_UNDER_PVDATA_SDM                  = @"MASTER_SDM";
    public const String GLOBAL_SDM_GATEWAY_NAME                         = @"master.SDM";
    #endregion

#region QLM
public const String GLOBAL_FOLDER_QLM_FILE_ABBREVIATION             = @"QLM";
    public const String GLOBAL_FOLDER_UNDER_PVDATA_QLM                  = @"MASTER_QLM";
    public const String GLOBAL_QLM_GATEWAY_NAME                         = "master.QLM";
    #endregion

#region QXM
public const String GLOBAL_FOLDER_QXM_FILE_ABBREVIATION             = @"QXM";
    public const String GLOBAL_FOLDER_UNDER_PVDATA_QXM                  = @"MASTER_QXM";
    public const String GLOBAL_QXM_GATEWAY_NAME                         = @"master.QXM";
    #endregion

#region QYM
public const String GLOBAL_FOLDER_QYM_FILE_ABBREVIATION             = @"QYM";
    public const String GLOBAL_FOLDER_UNDER_PVDATA_QYM                  = @"MASTER_QYM";
    public const String GLOBAL_QYM_GATEWAY_NAME                         = @"master.QYM";
    #endregion

/// <summary>
/// Same folder-and-gateway pairing as the groups above, but with a TAX_ prefix in place of MASTER_.
/// </summary>
public const String MISC_FOLDER_UNDER_PVDATA_PRX                  = @"TAX_PRX";
    public const String MISC_PRX_GATEWAY_NAME                         = @"Tax.PRX";

    /// <summary>
    /// Two verbatim pieces joined at compile time into a single constant string.
    /// </summary>
    public const String PRX_NOTE_ABOUT_FILE_LOCATIONS = 
      @"Note: The PR Tax location needs to be updated using File > Company Settings > File Locations " +
      @"for each company that uses the PR Tax file.";
    


    public const String INQUIRY_FOLDER_RELATIVE_PATH                    = @"Accounting\Inquiry";
    public const String REPORT_FOLDER_RELATIVE_PATH                     = @"Accounting\Report";
    /// <summary>
    /// A subfolder of REPORT_FOLDER_RELATIVE_PATH, named as an exclusion from that folder.
    /// </summary>
    public const String REPORT_FOLDER_RELATIVE_PATH_EXCLUDE_SAMPLE      = @"Accounting\Report\Sample";
    public const String REPORT_CUSTOM_FOLDER_RELATIVE_PATH              = @"Accounting\Report\Custom";
    public const String WININST_FOLDER_RELATIVE_PATH                    = @"Accounting\WinInst";

    #endregion Local paths

    #region Registry paths

    /// <summary>
    /// A subkey path relative to a registry root hive; the hive itself is not part of the string.
    /// </summary>
    public const String REGKEY_SUBKEY_ACCOUNTING_SERVER                 = @"Software\Solvinor\General";

    /// <summary>
    /// A value name under that subkey rather than a path; the spaces belong to the name and must be
    /// kept.
    /// </summary>
    public const String REGKEY_VALUE_APP_DATA_DIRECTORY                 = @"Application Data Directory";

    #endregion Registry paths

    #region Status files

    //The status file
    public const String SERVER_MIGRATION_STATUS_FILE                    = @"\Sage.STO.ServerMigrator.Status.sys";
    #endregion Status files

    #region File Filter

    /// <summary>
    /// Patterns and filters come in pairs: the pattern is the plain name or suffix to compare
    /// against, and the filter prefixes it with * for directory searches, so *PR.FRM matches both
    /// PR.FRM and ABCPR.FRM.
    /// </summary>
    public const String DICTIONARY_FILE_EXTENSION                       = @".DCT";
    public const String DICTIONARY_FILE_FILTER                          = @"*.DCT";
    
    public const String PR_FORMULA_FILE_PATTERN                         = @"PR.FRM";
    public const String PR_FORMULA_FILE_FILTER                          = @"*PR.FRM";
    
    public const String FORMULA_FILE_PATTERN                            = @"USER.FRM";
    public const String FORMULA_FILE_FILTER                             = @"*USER.FRM";
    
    public const String WILDCARD_FILE_FILTER                            = @"*.*";
    
    public const String USER_INQUIRY_FILE_PATTERN                       = @"USER.INQ";
    public const String USER_INQUIRY_FILE_FILTER                        = @"*USER.INQ";
    
    /// <summary>
    /// Holds an exact file name with no wildcard, so used as a search filter it matches only
    /// USER.MNU.
    /// </summary>
    public const String USER_REPORT_MENU_FILE_FILTER                    = @"USER.MNU";
    
    public const String CUSTOM_REPORT_FILE_FILTER                       = @"*.RPT";

    public const String CPLXSR_FILE_NAME                                = @"cpl.xsr";
    /// <summary>
    /// Same letters as GLOBAL_QXM_GATEWAY_NAME, differing only in case.
    /// </summary>
    public const String TASK_SECURITY_UPGRADE_FILENAME                  = @"MASTER.QXM";

    #endregion File Filters

    /// <summary>
    /// A table and every piece of code reading it must use the same constant, since looking up a
    /// DataRow by a column name the table lacks throws.
    /// </summary>
    public const String SelectColumnName                                = "SelectColumn";
    public const String CompanyNameColumnName                           = "CompanyNameColumn";
    public const String CompanyDescriptionColumnName                    = "CompanyDescription";
    public const String OldDataColumnName                               = "OldDataLocation";
    public const String NewDataColumnName                               = "NewDataLocation";
    public const String BrowseColumnName                                = "Browse";

    public const String MacroPrintersRetrievedColumnName                = "MacroPrintersRetrieved";
    public const String AttachmentPathsRetrievedColumnName              = "AttachmentPathsRetrieved";
    public const String OldMacroPrinterNameColumnName                   = "OldMacroPrinterName";
    public const String NewMacroPrinterNameColumnName                   = "NewMacroPrinterName";
    public const String ChangeColumnName                                = "Change";
    public const String OldAttachmentPathNameColumnName                 = "OldAttachmentPath";
    public const String NewAttachmentPathNameColumnName                 = "NewAttachmentPath";
    public const String OldPathIsNotUNC                                 = "OldPathIsNotUNC";
    public const String OldPathIsNotAccessible                          = "OldPathIsNotAccessible";
    public const String ApplicableDataFoldersColumnName                 = "ApplicableDataFolders";
    public const String HideThisRowColumnName                           = "HideThisRow";
    public const String OldAttachmentFullFileNameColumnName             = "OldAttachmentFullFileName";
    public const String OldAttachmentFileDirectoryNameColumnName        = "OldAttachmentFileDirectoryName";
    public const String OldAttachmentDataFolderColumnName               = "OldAttachmentDataFolder";

    public const String GroupTitleColumnName                            = "GroupTitle";
    public const String ConcatenatedItemsUnderGroupColumnName           = "ConcatenatedItemsUnderGroup";

    public const String ServerMigrationStatusMigrated                   = "Migrated";

    public const String DefaultServerMigrationJournalName               = "ServerMigrationLog";
    public const String DefaultServerDataMigrationJournalName           = "ServerDataMigrationLog";

    /// <summary>
    /// The space is part of the column name and must be kept wherever the column is looked up.
    /// </summary>
    public const String CompanyEditorCompanyPathColumnName              = "Company Path";
    public const String CompanyEditorCompanyIdColumnName                = "CompanyId";

    /// <summary>
    /// Static rather than const because Color is a struct and cannot be a compile-time constant; it
    /// is also not readonly, so any code can reassign it for every user of this class.
    /// </summary>
    public static Color ReadOnlyCellBackgroundColor                     = Color.LightGray;
  }
}
