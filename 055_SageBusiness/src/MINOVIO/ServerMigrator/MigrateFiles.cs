namespace Sage.Business.MINOVIO.ServerMigrator
{
	using System;
	using System.Collections;
    using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Management;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Sage.Business.CRE;
	using Sage.Business.STO.ServerMigrator;
	using Sage.Business.STO.ServerMigrator.Properties;
	using Sage.Business.Reporting;
	using Sage.Configuration;
	using Sage.Diagnostics;
	using Sage.IO;
	using Sage.Messaging;
	using Sage.MINOVIO.Security.Upgrade;
	using Interop.tsDataConnection;
    using SMSERVERLib;
	using Directory = System.IO.Directory;
	using File = System.IO.File;

    public class MigrateFiles
	{
        /// <summary>
        /// Start of the run, used by both calls to UpdateJournalSummary to compute the processing
        /// time. Migrate resets it, but MigrateDataFolders does not, so for a data-folder run the
        /// time counts from construction or from the last Migrate call.
        /// </summary>
        private DateTime _startTime = DateTime.Now;

		/// <summary>
		/// Journal holding the title, file path, print settings and status. CreateJournal or
		/// CreateDataFolderMigrationJournal replaces it at the start of each run, and
		/// GenerateJournal prints or saves through it.
		/// </summary>
		private IJournal _journal;
		/// <summary>
		/// Summary section. Every call to the one-argument AddBulletedSummaryLine writes here, and
		/// both journal builders place it right after the criteria section, so step results collect
		/// here rather than in the step sections.
		/// </summary>
		private ISectionWithLines _moveSummary;
		/// <summary>
		/// One section per step of Migrate, all created by CreateJournal. BuildJournal adds each
		/// one to the journal only if it holds at least one line.
		/// </summary>
		private ISectionWithLines _dictionaryFiles;
		private ISectionWithLines _customFields;
		private ISectionWithLines _formulaFiles;
		private ISectionWithLines _inquiryFiles;
		private ISectionWithLines _reportFiles;
		private ISectionWithLines _reportMenuFiles;
		private ISectionWithLines _customReportFiles;
		private ISectionWithLines _fixUpReportMenus;
		private ISectionWithLines _swlWordIntegrationSection;
		private ISectionWithLines _globalFiles;
		private ISectionWithLines _upgradeTaskSecurity;
		private ISectionWithLines _synchronizeReportsSecurity;
		private ISectionWithLines _synchronizeInquiriesSecurity;

		private string _journalFilePath = string.Empty;
        private string _sourceDirectory = string.Empty;
        private string _reportDir = string.Empty;

		private FormattingService _formattingService;
		/// <summary>
		/// Prefixes for journal lines: the long bullet for summary lines and listed locations, the
		/// short bullet for per-report lines, and a plain indent for copied file names.
		/// </summary>
		private const string _bulletString = "     •   ";
		private const string _shortBulletString = "•   ";
		private const string _indent5String = "     ";
        /// <summary>
        /// DLL names shared by the native declarations below.
        /// </summary>
        private const string _tsInqDllName = "tsInq.dll";
        private const string _tsCommonDllName = "tsCommon.dll";

		/// <summary>
		/// Counts for the step now running. Each step resets them, the copy helpers and per-item
		/// methods raise them, and the journal updaters read them to write the summary lines.
		/// </summary>
		private short _successCount = 0;
		private short _failureCount = 0;
		/// <summary>
		/// Totals over all menus in one CopyCustomReports run. That method resets them once, and
		/// the per-menu method and FixUpReportMenu add to them.
		/// </summary>
		private short _overallCustomReportSuccessCount = 0;
		private short _overallCustomReportFailureCount = 0;
		private short _overallFixUpReportMenuSuccessCount = 0;
		private short _overallFixUpReportMenuFailureCount = 0;
        /// <summary>
        /// Step reported with every server-file progress event and set at the start of each step.
        /// </summary>
        private MigrateStep _currentMigrateStep;
		/// <summary>
		/// Step reported with data-folder progress events. Each sub-step sets it before reporting,
		/// and MigrateDataFolder sets it to a completed value at the end.
		/// </summary>
		private DataFolderMigrateStep _currentDataFolderMigrateStep;
		/// <summary>
		/// Section that CopyFileByExtension, MigrateReportFiles and UpdateFilesJournalSection write
		/// into. Each step points it at its own section before copying.
		/// </summary>
		private ISectionWithLines _currentReportSection;
		/// <summary>
		/// Total and 1-based index of the global file being copied, both set by CopyGlobalFiles for
		/// its progress events.
		/// </summary>
		private short _globalFilesCount = 0;
		/// <summary>
		/// 1-based index of the file being copied. InitProgressItemInfo and CopyReportDirectory
		/// reset it, and the copy loops advance it after each file.
		/// </summary>
		private int _currentFile = 1;
		private short _currentGlobalFile = 0;
		/// <summary>
		/// One journal section per data folder processed, in the order of the companies table.
		/// CreateDataFolderMigrationJournal creates the list and MigrateDataFolder appends to it.
		/// </summary>
		private List<DataMigrationJournalSection> _dataFolderJournalSections;
        private DataMigrationJournalSection _currentDataFolderJournalSection;
		/// <summary>
		/// Path shown in data-folder progress events. InitProgressItemInfo sets it, so it stays
		/// empty until the first copy, macro or attachment pass.
		/// </summary>
		private string _currentDataFolderPath = string.Empty;
		private CompanyEditor _companyEditor;
        private CompanyManagementService _companyManagementService;

		/// <summary>
		/// Total files for progress. CountFiles sets it for a data-folder copy,
		/// InitProgressItemInfo for macros and attachments, and CopyReportDirectory sets a fixed
		/// 2500.
		/// </summary>
		private int _countNumFiles = 0;
		/// <summary>
		/// 1-based number of the data folder being processed and the number of selected folders,
		/// both used only for progress.
		/// </summary>
		private int _currentDataFolderCount = 0;
		private int _totalNumDataFoldersSelected = 0;
		//get count of crs and rpt files to migrate from the report folder
		private int _crsFileCount = 0;
		/// <summary>
		/// Incremented only by the report-tree copy and reset by CopyReportDirectory; their sum
		/// gives the report design summary.
		/// </summary>
		private int _rptFileCount = 0;

		/// <summary>
		/// Set when any selected data folder fails. MigrateDataFolders throws after the journal has
		/// been written if it is set.
		/// </summary>
		private bool _errorMigratingDataFolder;
		/// <summary>
		/// Chooses which of the three actions MigrateDataFolder performs for each selected row.
		/// </summary>
		private DataMigrationProcessType _processType;

        // these lists prevent duplicate entries of printer names or attachment paths
        // when the user returns to the selection screen several times without
        // closing the application
        private DataTable _printerNameList = new DataTable();
        /// <summary>
        /// One row per attachment file per data folder, with columns added by the constructor.
        /// ReadAttachmentPathsForDataFiles fills it, CopyAttachmentFiles filters it by folder, and
        /// ClearFullAttachmentPathList empties it.
        /// </summary>
        private DataTable _attachmentFullFileList = new DataTable();
        /// <summary>
        /// The caller's attachment path table, held by reference, so rows added here appear in the
        /// caller's table. The code reads OldAttachmentPath, NewAttachmentPath,
        /// ApplicableDataFolders, HideThisRow and two flag columns from it.
        /// </summary>
        private DataTable _attachmentPathList;

	    /// <summary>
	    /// Native reader of report menus. It returns true while it yields another report path
	    /// through an unmanaged string pointer.
	    /// </summary>
	    [DllImport(_tsInqDllName)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern Boolean GetNextReportFromUserMnu(String appAbbr, out IntPtr reportPath);

		/// <summary>
		/// Native call that FixUpReportMenu uses to point a menu's design, found by app
		/// abbreviation and title, at a new custom report path.
		/// </summary>
		[DllImport(_tsInqDllName)]
		public static extern void FixUpCustomReportPath(String appAbbr, String designTitle,
			String customReportFilePath, Int32 reportType);

		/// <summary>
		/// Native reader of a macro's printer names. It returns true while it yields another name
		/// as an ANSI string pointer, and CloseMacroFile ends the read.
		/// </summary>
		[DllImport(_tsCommonDllName)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern Boolean GetNextPrinterNameFromMacro(String macroPath,
			out IntPtr printerName);

		[DllImport(_tsCommonDllName)]
		public static extern void CloseMacroFile();

		/// <summary>
		/// Registers one old-to-new printer mapping in the native library. UpdateMacros registers
		/// every pair before calling UpdateMacro on each macro, so the pairs must be in place
		/// first.
		/// </summary>
		[DllImport(_tsCommonDllName)]
		public static extern void AddOldNewPrinterPair(String oldPrinterName, String newPrinterName);

		[DllImport(_tsCommonDllName)]
		public static extern void UpdateMacro(String macroPath, String newDataFolder);

        /// <summary>
        /// Old and new full names of the attachment files copied for the current data folder,
        /// joined by pipes and kept at matching positions. CopyAttachmentFiles fills both lists,
        /// and UpdateAttachmentLinks splits them and hands them to the link updaters.
        /// </summary>
        private string _oldAttachmentPathsCopied = string.Empty;
        private string _newAttachmentPathsCopied = string.Empty;

        /// <summary>
        /// Gives the full-file table its three columns. The printer-name and attachment path tables
        /// come from callers.
        /// </summary>
        public MigrateFiles()
        {
            _attachmentFullFileList.Columns.Add("OldAttachmentFullFileName");
            _attachmentFullFileList.Columns.Add("OldAttachmentFileDirectoryName");
            _attachmentFullFileList.Columns.Add("OldAttachmentDataFolder");
        }

        /// <summary>
        /// Runs the server-file steps in a fixed order and then writes the journal. An exception
        /// that leaves a step, such as the rethrow in MigrateReportFiles, ends Migrate before the
        /// journal is generated and before the status is set.
        /// </summary>
        public void Migrate(string sourceDirectory)
        {
            _sourceDirectory = sourceDirectory;
            
            // Zero span passed with the final progress event.
            TimeSpan currentSpan = new TimeSpan(0);
            _startTime = DateTime.Now;

            // Must come first, because it creates the sections that every later step writes into.
            CreateJournal();

            MigrateDictionaryFiles();

            MigrateCustomFields();

            MigrateFormulaFiles();

            MigrateInquiryFiles();

            MigrateReportFiles();

            // Must run before CopyCustomReports, because it sets _reportDir to the copied menus'
            // folder and creates the Custom folder that custom reports are copied into.
            MigrateReportMenuFiles();

            CopyCustomReports();

            MigrateWordIntegrationTemplateFiles();

            MigrateGlobalFiles();

            UpgradeTaskSecurity();

            SynchronizeReportsSecurity();

            SynchronizeInquiriesSecurity();

            // Appends the processing time to the summary. Both flags are false, so no "did not
            // complete" line is added.
            UpdateJournalSummary(false, false, _startTime);

            // finally, create the journal file
            GenerateJournal(BuildJournal());

            // A last progress event of 1 of 1 for the final step tells listeners the run has
            // ended.
            _currentMigrateStep = MigrateStep.FinalStepCompleted;
            UpdateProgress(_currentMigrateStep, 1, 1, currentSpan);

            // Set only after every step and the journal have returned without an exception leaving
            // Migrate.
            Utility.ServerMigrationStatus = "Migrated";

        }

		#region Public Class Members

        public event ProgressUpdateEventHandler ProgressUpdate;

		/// <summary>
		/// Read when either run creates its journal, so it must be set before calling Migrate or
		/// MigrateDataFolders. GenerateJournal stores the saved path on the journal, not here.
		/// </summary>
		public string JournalFilePath
		{
			get
			{
				return this._journalFilePath;
			}
			set
			{
				this._journalFilePath = value;
			}
		}

        /// <summary>
        /// Failure count of the last step that reset the counters, not a total for the run. After
        /// Migrate it holds the task security failures; after an attachment run it holds the last
        /// folder's copy failures.
        /// </summary>
        public short FailureCount
        {
            get
            {
                return _failureCount;
            }
        }

        /// <summary>
        /// Selects the action MigrateDataFolders performs. With None, no case in MigrateDataFolder
        /// matches, so only progress and a blank journal line are produced.
        /// </summary>
        public enum DataMigrationProcessType
        {
            None = 0,
            MigrateDataFolders = 1,
            MigrateMacros = 2,
            MigrateAttachments = 3,
        }
		#endregion  public class members

		#region private class members

		/// <summary>
		/// Server part of the source directory, used to list that server's shares when a report
		/// path has a drive letter.
		/// </summary>
		private string SourceServerName
		{
			get
			{
				return PathUtils.ServerNameFromPath(this._sourceDirectory);
			}
		}
		#endregion
        
        // collects the printer names used by the macros of every selected company
        // whose macro printers have not been retrieved yet
        public void UpdateMacroPrinterNameList(DataTable companies, DataTable printerNameList)
        {
            // Keeps the caller's table, so the rows added below go straight into it and persist
            // across calls. Setting the retrieved flag to true means each company's macros are
            // scanned at most once.
            _printerNameList = printerNameList;

            foreach (DataRow dr in companies.Rows)
            {
                // if a company is selected, and its list of migration items has not been retrieved
                if (dr[companies.Columns["SelectColumn"]].ToString() == "True" &&
                    dr[companies.Columns["MacroPrintersRetrieved"]].ToString() == "False")
                {
                    string dataFolder = dr[companies.Columns["NewDataLocation"]].ToString();
                    AddMacroPrinterNamesForDataFolder(dataFolder);

                    // set it so we don't retrieve it again
                    dr[companies.Columns["MacroPrintersRetrieved"]] = true;
                }

            }
        }

        /// <summary>
        /// Scans every .mac file below the data folder, including all subfolders.
        /// </summary>
        private void AddMacroPrinterNamesForDataFolder(string dataFolder)
        {
            string[] macroPaths = Directory.GetFiles(dataFolder, "*" + ".mac", SearchOption.AllDirectories);
            foreach (String macroPath in macroPaths)
            {
                AddMacroPrinterNamesForMacro(macroPath);
            }
        }

        /// <summary>
        /// Pulls printer names from the native reader until it returns false. Each unseen name is
        /// added once, with the new name equal to the old, so an untouched row maps a printer to
        /// itself. An error for one name, or for the whole macro, is dropped, and CloseMacroFile
        /// runs in every case to end the native read.
        /// </summary>
        private void AddMacroPrinterNamesForMacro(string macroPath)
        {
            // this will get all the printer names stored in local macros
            IntPtr printerNamePtr = IntPtr.Zero;
            string printerName = string.Empty;
            try
            {
                while (GetNextPrinterNameFromMacro(macroPath, out printerNamePtr))
                {
                    try
                    {
                        if (printerNamePtr != IntPtr.Zero)
                        {
                            // A true result with a zero pointer adds nothing.
                            printerName = Marshal.PtrToStringAnsi(printerNamePtr);

                            // this is so there's no duplicates
                            bool bAlreadyInList = false;
                            // Linear search with an exact, case-sensitive match on the old name.
                            foreach (DataRow drPrinterName in _printerNameList.Rows)
                            {
                                if (drPrinterName[_printerNameList.Columns.IndexOf("OldMacroPrinterName")].ToString() == printerName)
                                {
                                    bAlreadyInList = true;
                                    break;
                                }
                            }
                            if (!bAlreadyInList)
                            {
                                // not in list, so let's add it.
                                DataRow drNewRow = _printerNameList.NewRow();
                                _printerNameList.Rows.Add(drNewRow);
                                drNewRow[_printerNameList.Columns.IndexOf("OldMacroPrinterName")] = printerName;
                                drNewRow[_printerNameList.Columns.IndexOf("NewMacroPrinterName")] = printerName;
                            }
                        }
                    }
                    catch (Exception loopException)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                CloseMacroFile();
            }
        }

        /// <summary>
        /// Empties only the full-file list. The caller's attachment path table, including its
        /// retrieved flags, is left as it is.
        /// </summary>
        public void ClearFullAttachmentPathList()
        {
            _attachmentFullFileList.Clear();
        }

        #region Server Manager Attachments hack

        /// <summary>
        /// Cached attachment server object and the upper-cased data folder it was opened for.
        /// GetSMAttachmentsForDataFolder reuses it for the same folder and replaces it for another
        /// one.
        /// </summary>
        string m_strAttachmentsDataFolder = string.Empty;
        SMSERVERLib.ISMAttachments m_iAttachments = null;

        /// <summary>
        /// Credentials read from the dialog and used to open the attachment server. They stay unset
        /// when security is disabled.
        /// </summary>
        private string UserName { get; set; }
        private string Password { get; set; }

        /// <summary>
        /// Once true, PopulateAttachmentPathList does not ask again for the lifetime of this
        /// instance.
        /// </summary>
        private bool UserCredentialsValid { get; set; }

        /// <summary>
        /// Sends a message asking whether security is enabled. If the reply is "true", it shows the
        /// credentials dialog and accepts the decoded user ID and password only when the user
        /// clicks OK. With security off, it counts as valid without any name or password. Any
        /// exception shows a message box and leaves the result false.
        /// </summary>
        private bool GetUserCredentials()
        {
            UserCredentialsValid = false;

            try
            {
                Sage.ApplicationServices.UI.EnterpriseMessageBoard host = new Sage.ApplicationServices.UI.EnterpriseMessageBoard();

                // First, see if this is a secure data folder.  If security is disabled, just return
                IMessageTypeDescriptor securityIsEnabledDescriptor = new MessageTypeDescriptor(Sage.ApplicationServices.UI.EnterpriseMessageIds.SECURITY_ISENABLED);
                Sage.ApplicationServices.UI.ITSDialogResponse securityEnabledResponse =
                    new Sage.ApplicationServices.UI.EnterpriseMessageResponse(host.SendMessage(securityIsEnabledDescriptor, null));
                // Exact comparison with the lower-case string "true"; any other reply takes the
                // no-security branch.
                if (securityEnabledResponse.ReturnValue == "true")
                {
                    // If yes, display the user name / password dialog
                    MessageTypeDescriptor messageTypeDescriptor = new MessageTypeDescriptor(Sage.ApplicationServices.UI.EnterpriseMessageIds.CREDENTIALS_DLG);
                    Sage.ApplicationServices.UI.ITSDialogResponse response =
                        new Sage.ApplicationServices.UI.EnterpriseMessageResponse(host.SendMessage(messageTypeDescriptor.Xml, null));
                    // An error reported by the dialog becomes an exception here and ends in the
                    // catch below.
                    response.ThrowExceptionIfErrorExists();

                    if (response.Result == System.Windows.Forms.DialogResult.OK)
                    {
                        UserName = Sage.Security.StringEncoder.DecodeKey(response.GetValue("UserID"));
                        Password = Sage.Security.StringEncoder.DecodeKey(response.GetValue("Password"));
                        UserCredentialsValid = true;
                    }
                }
                else
                {
                    // No security, so the attachment server is later opened with empty
                    // credentials.
                    UserCredentialsValid = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Could not get user credentials:  {0}", e.Message), "Server Data Migrator");
            }

            return UserCredentialsValid;
        }

        // fills the attachment path list for the selected companies and shows only their rows
        public bool PopulateAttachmentPathList(DataTable companies, DataTable attachmentPathList)
        {
            // Held by reference, so the rows added by the attachment reader land in the caller's
            // table.
            _attachmentPathList = attachmentPathList;

            // Hides every row first, so at the end only rows of selected companies are visible.
            // The DoEvents calls throughout keep the window responsive during long loops.
            foreach (DataRow dr in _attachmentPathList.Rows)
            {
                System.Windows.Forms.Application.DoEvents();
                dr[_attachmentPathList.Columns["HideThisRow"]] = true;
            }

            // The attachment server is opened with these credentials. If the dialog is cancelled
            // or fails, the method returns false with every row still hidden.
            if (!UserCredentialsValid)
            {
                if (!GetUserCredentials())
                {
                    return false;
                }
            }

            foreach (DataRow dr in companies.Rows)
            {
                System.Windows.Forms.Application.DoEvents();
                // if a company is selected, and its list of migration items has not been retrieved
                if (dr[companies.Columns["SelectColumn"]].ToString() == "True" &&
                    dr[companies.Columns["AttachmentPathsRetrieved"]].ToString() == "False")
                {
                    string dataFolder = dr[companies.Columns["NewDataLocation"]].ToString();
                    // Reads the attachment links of this folder's data files, adding new rows to
                    // both tables.
                    AddAttachmentPathsForDataFolder(dataFolder);

                    // set it so we don't retrieve it again
                    dr[companies.Columns["AttachmentPathsRetrieved"]] = true;
                }

                // mark the attachment rows of a selected company as visible
                if (dr[companies.Columns["SelectColumn"]].ToString() == "True")
                {
                    // Both sides are upper-cased, so the visibility test ignores case.
                    string dataFolder = dr[companies.Columns["NewDataLocation"]].ToString().ToUpper();

                    foreach (DataRow attachmentPathListDR in _attachmentPathList.Rows)
                    {
                        // Substring test against the pipe-joined folder list; for example, a row
                        // with "|C:\DATA\CO1|C:\DATA\CO2" is shown when CO2 is selected.
                        if (attachmentPathListDR[_attachmentPathList.Columns["ApplicableDataFolders"]].ToString().ToUpper().Contains(dataFolder))
                        {
                            attachmentPathListDR[_attachmentPathList.Columns["HideThisRow"]] = false;
                        }
                    }
                }
            }
            return true;
        }

        // returns the pipe-delimited list of data files of a data folder
        private string GetSelmevikDataFileListForDataFolder(string dataFolder)
        {
            // For each dictionary below the folder, its name without .DCT is taken as a type. CTL,
            // SBM, QLM and QYM are skipped. For any other type, "_TYPE" in the dictionary's folder
            // name becomes ".TYPE" to give a data file in the data folder root. For example,
            // X\DATA_ABC\ABC.dct gives DATA.ABC, which is kept only if dataFolder\DATA.ABC exists.
            // The replace is case-sensitive, so the suffix must be upper case in the folder name.
            string[] dictFilePaths = Directory.GetFiles(dataFolder, "*.dct", SearchOption.AllDirectories);
            string dataFilesFoundSoFar = string.Empty;
            foreach (string dictFilePath in dictFilePaths)
            {
                FileInfo fileInfo = new FileInfo(dictFilePath);
                string ext = fileInfo.Name.ToUpper();
                ext = ext.Replace(".DCT", string.Empty);
                if (string.Compare(ext, "CTL", true) == 0 ||
                    string.Compare(ext, "SBM", true) == 0 ||
                    string.Compare(ext, "QLM", true) == 0 ||
                    string.Compare(ext, "QYM", true) == 0)
                {
                    // this is one of the default data files; skip it
                }
                else
                {
                    // the data file name is derived from the dictionary's folder name
                    string folder = fileInfo.Directory.Name;
                    folder = folder.Replace("_" + ext, "." + ext);
                    string dataFilePath = Path.Combine(dataFolder, folder);
                    if (File.Exists(dataFilePath))
                    {
                        // Puts a pipe only between entries, giving "a|b" rather than "|a|b"; the
                        // result is empty when no data file exists.
                        if (dataFilesFoundSoFar.Length > 0)
                        {
                            dataFilesFoundSoFar += "|";
                        }

                        dataFilesFoundSoFar += dataFilePath;
                    }
                }
            }
            return dataFilesFoundSoFar;
        }

        /// <summary>
        /// Attachment server links are also gathered inside the reader, so a folder with no
        /// matching data files contributes no attachment rows at all.
        /// </summary>
        private void AddAttachmentPathsForDataFolder(string dataFolder)
        {
            string dataFilesFoundSoFar = GetSelmevikDataFileListForDataFolder(dataFolder);
            if (dataFilesFoundSoFar.Length > 0)
            {
                ReadAttachmentPathsForDataFiles(dataFolder, dataFilesFoundSoFar);
            }
        }

        /// <summary>
        /// Returns the path of every attachment link known to the attachment server for the folder.
        /// The list is empty when the server could not be opened.
        /// </summary>
        private List<string> GetSMAttachmentLinkFilenames(string strDataFolder)
        {
            strDataFolder = strDataFolder.ToUpper();

            List<string> list = new List<string>();

            SMSERVERLib.ISMAttachments iAttachments = GetSMAttachmentsForDataFolder(strDataFolder);
            if (iAttachments != null)
            {
                foreach (int nLink in (int[])iAttachments.AttachmentLinkIDs)
                {
                    list.Add(iAttachments.GetAttachmentLinkPath(nLink));
                }
            }

            return list;
        }

        /// <summary>
        /// Reuses the open server when asked for the same folder, compared upper-cased. Otherwise
        /// it terminates the old server and creates a new one from the CLSID, opening it for the
        /// folder with the stored credentials. On failure it shows a message and returns null,
        /// which callers treat as "no attachments".
        /// </summary>
        private SMSERVERLib.ISMAttachments GetSMAttachmentsForDataFolder(string strDataFolder)
        {
            strDataFolder = strDataFolder.ToUpper();

            if (m_iAttachments == null ||
                strDataFolder != m_strAttachmentsDataFolder)
            {
                try
                {
                    if (m_iAttachments != null)
                    {
                        m_iAttachments.TerminateServer();
                        m_iAttachments = null;
                    }

                    Guid guidAttachmentServerComponent = new Guid("7782A7F9-4224-4CDD-9513-970968B7059E");
                    m_iAttachments = (SMSERVERLib.SMAttachments)Activator.CreateInstance(Type.GetTypeFromCLSID(guidAttachmentServerComponent));
                    m_strAttachmentsDataFolder = strDataFolder;
                    m_iAttachments.SetDataFolder(UserName, Password, m_strAttachmentsDataFolder);
                }
                catch (Exception e)
                {
                    MessageBox.Show(string.Format("Could not access SM database:  '{0}'", e.Message));
                    return null;
                }
            }

            return m_iAttachments;
        }
        #endregion

        #region internal helper methods

        // reads the attachment links of the data files and records their paths
        private void ReadAttachmentPathsForDataFiles(string dataFolder, string dataFiles)
        {
            try
            {
                // tsxCore is loaded from the shared path through PathRegistrar and called by
                // reflection. ReadAllLinksForDataFolder takes the folder, two empty strings and
                // the pipe-joined data files, and returns the linked file names joined by pipes.
                object tsxCore = Assembly.
                    LoadFrom(PathRegistrar.ResolveUrl("tspath://shared/tsxCoreManaged.dll")).
                    CreateInstance("Sage.GoldInterop.tsxCore");

                MethodInfo mi = tsxCore.GetType().GetMethod("ReadAllLinksForDataFolder");
                ArrayList arList = new ArrayList();
                arList.Add(dataFolder);
                arList.Add(string.Empty);
                arList.Add(string.Empty);
                arList.Add(dataFiles); // string delimited by pipe character "|"
                string dataFilesFullNames = (string)(mi.Invoke(tsxCore, arList.ToArray()));

                // append SM attachments
                foreach (string strAttachmentFilename in GetSMAttachmentLinkFilenames(dataFolder))
                {
                    // Puts a pipe only between entries, so it works whether or not tsxCore
                    // returned any names.
                    if (dataFilesFullNames != "")
                    {
                        dataFilesFullNames += "|";
                    }

                    dataFilesFullNames += strAttachmentFilename;
                }

                if (dataFilesFullNames.Length > 0)
                {
                    // RemoveEmptyEntries drops empty pieces, such as those left by adjacent pipes.
                    string[] fileNames = dataFilesFullNames.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    int columnIndex = _attachmentPathList.Columns.IndexOf("ApplicableDataFolders");
                    foreach (string fullFileName in fileNames)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (fullFileName.Length > 0)
                        {
                            FileInfo fileInfo = new FileInfo(fullFileName);
                            string fileDirectoryName = fileInfo.DirectoryName;

                            // save off full file name for later use
                            bool bAlreadyInList = false;
                            // Keyed on the exact file name and folder strings, so the same file
                            // linked from two data folders gets two rows, one per folder.
                            foreach (DataRow attachmentFullFileListDR in _attachmentFullFileList.Rows)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (attachmentFullFileListDR[_attachmentFullFileList.Columns.IndexOf("OldAttachmentFullFileName")].ToString() == fullFileName &&
                                    attachmentFullFileListDR[_attachmentFullFileList.Columns.IndexOf("OldAttachmentDataFolder")].ToString() == dataFolder)
                                {
                                    bAlreadyInList = true;
                                    break;
                                }
                            }
                            if (!bAlreadyInList)
                            {
                                // not in list, so let's add it.
                                DataRow drNewRow = _attachmentFullFileList.NewRow();
                                _attachmentFullFileList.Rows.Add(drNewRow);
                                drNewRow[_attachmentFullFileList.Columns.IndexOf("OldAttachmentFullFileName")] = fullFileName;
                                drNewRow[_attachmentFullFileList.Columns.IndexOf("OldAttachmentFileDirectoryName")] = fileDirectoryName;
                                drNewRow[_attachmentFullFileList.Columns.IndexOf("OldAttachmentDataFolder")] = dataFolder;
                            }

                            // add the attachment's directory to the attachment path list
                            bAlreadyInList = false;
                            DataRow drFound = null;
                            // Keyed on the directory alone, so one row serves every data folder
                            // that links into that directory. A new row starts with the new path
                            // equal to the old one.
                            foreach (DataRow attachmentPathListDR in _attachmentPathList.Rows)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (attachmentPathListDR[_attachmentPathList.Columns.IndexOf("OldAttachmentPath")].ToString() == fileDirectoryName)
                                {
                                    bAlreadyInList = true;
                                    drFound = attachmentPathListDR;
                                    break;
                                }
                            }
                            if (!bAlreadyInList)
                            {

                                // not in list, so let's add it.
                                DataRow drNewRow = _attachmentPathList.NewRow();
                                _attachmentPathList.Rows.Add(drNewRow);
                                drNewRow[_attachmentPathList.Columns.IndexOf("OldAttachmentPath")] = fileDirectoryName.ToString();
                                drNewRow[_attachmentPathList.Columns.IndexOf("NewAttachmentPath")] = fileDirectoryName.ToString();
                                drFound = drNewRow;
                            }

                            // ApplicableDataFolders grows by one "|folder" per distinct folder.
                            // For example, an empty cell becomes "|C:\A" and then "|C:\A|C:\B",
                            // which is the list the visibility test searches.
                            if (drFound != null)
                            {
                                string dataFolderCaps = dataFolder.ToUpper();
                                // Case-insensitive substring test, so a folder already listed is
                                // not added again.
                                if (!drFound[columnIndex].ToString().ToUpper().Contains(dataFolderCaps))
                                {
                                    drFound[columnIndex] += @"|" + dataFolder;
                                }
                            }

                        }
                    }
                }
            }
            // if an exception occurs here, just ignore it, since worst case
            // showing old attachment paths is slightly poor but acceptable user
            // experience
            catch (Exception e)
            {
            }
        }
       
        // this method copies custom reports to the target
        // Accounting\Report\Custom directory.
        private void CopyCustomReport(string path)
		{
			// Keeps only the file name, so the target is Accounting\Report\Custom\<name> under the
			// destination, the same path FixUpReportMenu writes into the menu. The two-argument
			// CopyFile throws if the source is missing and overwrites an existing target.
			string targetFile = Path.Combine(Path.Combine(Utility.DestinationServerLocation,
				 @"Accounting\Report\Custom"), Path.GetFileName(path));
			CopyFile(path, targetFile);
		}

        // use the path specified in the user.mnu file to check the local shares and if that can't
        // be found, try finding a UNC path amongst the mapped drives for the report.
        private string GetReportDesignUNCPath(String reportDesignPath, out string[] designFilePaths)
        {
            // Returns the first existing path found and fills designFilePaths with the listed
            // candidates: the UNC path itself, or every mapped-drive match. A match through a
            // share is returned without being added to the list, so the caller sees fewer than two
            // entries and journals one line.
            string foundFilePath = string.Empty;
            List<string> allFilePaths = new List<string>();

            // the path from the mnu being examined is a UNC path; no need to
            // adjust for it
            if (reportDesignPath.StartsWith(@"\\"))
            {
                foundFilePath = reportDesignPath;
                allFilePaths.Add(foundFilePath);
            }
            else
            {
                // strip the drive letter and its root separator from the path
                string rawDataFolderPath = reportDesignPath.Substring(3);

                // iterate through the shares and find the disk drive ones.
                ShareInfoCollection sic = new ShareInfoCollection(SourceServerName);

                // The path left after the drive part is joined to each disk share's root on the
                // source server; for example, C:\Reports\a.rpt gives Reports\a.rpt, and the first
                // share containing it wins.
                foreach (ShareInfo si in sic)
                {
                    // if its a disk drive share, then
                    if (si.ShareType == 0)
                    {
                        // combine the share's root with the
                        // rest of the path.
                        string combinedPath = Path.Combine(si.Root.ToString(), rawDataFolderPath);

                        // check the combined path
                        if (File.Exists(combinedPath))
                        {
                            foundFilePath = combinedPath;
                            break;
                        }
                    }
                }

                // not found in the shares, so try to find it
                // under the UNC paths of the mapped drives
                if (string.IsNullOrEmpty(foundFilePath))
                {
                    DriveInfo[] driveInfo = DriveInfo.GetDrives();
                    foreach (DriveInfo drive in driveInfo)
                    {
                        if (drive.DriveType == DriveType.Network)
                        {
                            // combine the mapped drive's UNC path with the
                            // rest of the path.
                            string combinedPath =
                                Path.Combine(GetUNCPathForMappedDrive(drive.RootDirectory.FullName.Substring(0, 2)),
                                rawDataFolderPath);

                            // check the combined path
                            if (File.Exists(combinedPath))
                            {
                                if (string.IsNullOrEmpty(foundFilePath))
                                {
                                    // only save off the first mapped drive as the primary
                                    // report design file path. we'll save off the rest of the file paths
                                    // so that they can be listed in the journal.
                                    foundFilePath = combinedPath;
                                }
                                allFilePaths.Add(combinedPath);
                            }
                        }
                    }
                }
            }

            designFilePaths = allFilePaths.ToArray();
            return foundFilePath;
        }

        /// <summary>
        /// Returns the WMI ProviderName of a network logical disk, which is its UNC root. UNC input
        /// and other drive types come back unchanged.
        /// </summary>
        private string GetUNCPathForMappedDrive(string path)
        {
            // if its a UNC name, then
            if (path.StartsWith(@"\\"))
            {
                return path;
            }

            ManagementObject mo = new ManagementObject();
            // The WMI object path is keyed by the device ID, such as "Z:".
            mo.Path = new ManagementPath(string.Format("Win32_LogicalDisk='{0}'", path));

            // DriveType 4 = Network Drive
            if (Convert.ToUInt32(mo["DriveType"]) == 4)
            {
                // convert it to a UNC path.
                return Convert.ToString(mo["ProviderName"]);
            }
            else
            {
                return path;
            }
        }

        // this method points a report menu entry at the copied custom report.
        private void FixUpReportMenu(String mnuFileName, String designTitle,
			String reportFileName, Int32 reportType)
		{
			// Stays empty if the abbreviation step throws, so the error line may name no file.
			String customTargetFile = string.Empty;
			try
			{
				// The app abbreviation is the first two characters of the menu's file name; for
				// example, ABUSER.MNU gives AB.
				String appAbbr = mnuFileName.Substring(0, 2);
				customTargetFile = Path.Combine(Path.Combine(Utility.DestinationServerLocation, @"Accounting\Report\Custom"),
					Path.GetFileName(reportFileName));

				// The result is journaled with the new path. Any exception is journaled and
				// counted as a failure here, so one failed menu entry does not stop the others.
				FixUpCustomReportPath(appAbbr, designTitle, customTargetFile, reportType);
				_fixUpReportMenus.AddLine(_shortBulletString + customTargetFile);
				_overallFixUpReportMenuSuccessCount++;
			}
            catch (Exception e)
            {
                _fixUpReportMenus.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
                    _shortBulletString, e.Message, customTargetFile));
                _overallFixUpReportMenuFailureCount++;
            }
		}


		#endregion  internal helper methods

		#region Server File methods

		/// <summary>
		/// Copies every *.DCT file from Accounting\Dict on the source to Accounting\WinInst on the
		/// destination, overwriting existing files. There is no try block here, so a missing source
		/// folder makes Directory.GetFiles throw out of Migrate.
		/// </summary>
		private void MigrateDictionaryFiles()
		{
			_currentMigrateStep = MigrateStep.DictionaryFiles;
			_currentReportSection = _dictionaryFiles;
			_successCount = 0;
			_failureCount = 0;
			string fileExtension = ".DCT";
			string sourceSubDirectory = @"Accounting\Dict";
			string destSubDirectory = @"Accounting\WinInst";
			string sourcePath = Path.Combine(_sourceDirectory, sourceSubDirectory);
			string destPath = Path.Combine(Utility.DestinationServerLocation, destSubDirectory);
			CopyFileByExtension(sourcePath, fileExtension, destPath, true);
			UpdateMigrateDictionaryFilesJournalSection();
		}

		/// <summary>
		/// Reports progress as 1 of 1, then calls UpdateDictionariesIgnoringUpgrade on tsxCore
		/// right after the dictionaries are copied. The finally block writes the summary line
		/// whether the call worked or not.
		/// </summary>
		private void MigrateCustomFields()
		{
			_currentMigrateStep = MigrateStep.CustomFields;
			_currentReportSection = _customFields;
			TimeSpan span = new TimeSpan(0);
			UpdateProgress(_currentMigrateStep, 1, 1, span);

			bool succeeded = true;
			try
			{
				object tsxCore = Assembly.
					LoadFrom(PathRegistrar.ResolveUrl("tspath://shared/tsxCoreManaged.dll")).
					CreateInstance("Sage.GoldInterop.tsxCore");
				tsxCore.GetType().GetMethod("UpdateDictionariesIgnoringUpgrade").Invoke(tsxCore, null);
				_customFields.AddLine(
					string.Format(StringsCustomerFacing.CustomFieldsUpgradeSuccessMessage));
			}
			catch (Exception e)
			{
				_customFields.AddLine(string.Format(StringsCustomerFacing.Error_UpgradingCustomFields, e.Message));
				succeeded = false;
			}
			finally
			{
				UpdateMigrateCustomFieldsJournalSection(succeeded);
			}
		}

		/// <summary>
		/// USER.FRM keeps an existing copy at the destination; PR.FRM is overwritten. The catch
		/// reports copy failures and failures of the directory and existence checks.
		/// currentFileName names the file that was being handled.
		/// </summary>
		private void MigrateFormulaFiles()
		{
			// Formula files have no per-file progress, only one event of 1 of 1.
			_currentMigrateStep = MigrateStep.FormulaFiles;
			_currentReportSection = _formulaFiles;
			_successCount = 0;
			_failureCount = 0;
			// Tracks which file the catch reports. It moves to PR.FRM before the second copy, so a
			// failure names the file being handled.
			string currentFileName = "USER.FRM";
			try
			{
				TimeSpan span = new TimeSpan(0);
				UpdateProgress(_currentMigrateStep, 1, 1, span);
				string formulaSubDirectory = @"Accounting\Formula";
				string sourcePath = Path.Combine(_sourceDirectory, formulaSubDirectory);
				string destPath = Path.Combine(Utility.DestinationServerLocation, formulaSubDirectory);
				// Does nothing if the folder already exists; the copies below need it.
				Directory.CreateDirectory(destPath);
				if (File.Exists(Path.Combine(sourcePath, "USER.FRM")))
				{
					// Without overwrite, an existing target is kept without error and is still
					// journaled and counted as copied.
					CopyFile(sourcePath, destPath, "USER.FRM");
					_formulaFiles.AddLine("USER.FRM");
					_successCount++;
				}

				currentFileName = "PR.FRM";
				if (File.Exists(Path.Combine(sourcePath, "PR.FRM")))
				{
					CopyFile(sourcePath, destPath, "PR.FRM", true);
					_formulaFiles.AddLine("PR.FRM");
					_successCount++;
				}
			}
			catch (Exception e)
			{
				_formulaFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
					string.Empty, e.Message, currentFileName));
				_failureCount++;
			}
			finally
			{
				UpdateMigrateFormulaFilesJournalSection();
			}
		}

		/// <summary>
		/// The pattern becomes *USER.INQ, so any top-level file ending in USER.INQ, such as
		/// ABUSER.INQ, is copied and overwrites its target.
		/// </summary>
		private void MigrateInquiryFiles()
		{
			_currentMigrateStep = MigrateStep.InquiryFiles;
			_currentReportSection = _inquiryFiles;
			_successCount = 0;
			_failureCount = 0;
			string fileExtension = "USER.INQ";
			string inquirySubDirectory = @"Accounting\Inquiry";
			string sourcePath = Path.Combine(_sourceDirectory, inquirySubDirectory);
			string destPath = Path.Combine(Utility.DestinationServerLocation, inquirySubDirectory);
			CopyFileByExtension(sourcePath, fileExtension, destPath, true);
			UpdateMigrateInquiryFilesJournalSection();
		}

		/// <summary>
		/// Copies the whole report tree except .mnu files and the sample folder, then journals the
		/// .crs and .rpt counts. A failure is journaled and rethrown, so the summary updater below
		/// is not reached and Migrate stops.
		/// </summary>
		private void MigrateReportFiles()
		{
			_currentMigrateStep = MigrateStep.ReportFiles;
			_currentReportSection = _reportFiles;
			_successCount = 0;
			_failureCount = 0;
			string reportSubDirectory = @"Accounting\Report";
			string sourcePath = Path.Combine(_sourceDirectory, reportSubDirectory);
			string destPath = Path.Combine(Utility.DestinationServerLocation, reportSubDirectory);
			try
			{
				Directory.CreateDirectory(destPath);
				CopyReportDirectory(sourcePath, destPath);
				_currentReportSection.AddLine(string.Format(StringsCustomerFacing.CRSFilesCopied, _crsFileCount));
				_currentReportSection.AddLine(string.Format(StringsCustomerFacing.RPTFilesCopied, _rptFileCount));
			}
			catch (Exception e)
			{
				_currentReportSection.AddLine(
					string.Format(StringsCustomerFacing.Error_CopyingDataFolderFiles, e.Message));
				throw e;
			}
			UpdateMigrateReportFilesJournalSection();
		}

		/// <summary>
		/// Copies only the top-level *USER.MNU files of Accounting\Report, since the search is not
		/// recursive. It records the destination folder in _reportDir, which the next step reads.
		/// Progress for this step is reported under the ReportFiles step.
		/// </summary>
		private void MigrateReportMenuFiles()
		{
			_currentMigrateStep = MigrateStep.ReportFiles;
			_currentReportSection = _reportMenuFiles;
			_successCount = 0;
			_failureCount = 0;
			string fileExtension = "USER.MNU";
			string reportSubDirectory = @"Accounting\Report";
			string customReportSubDirectory = @"Accounting\Report\Custom";
			string sourcePath = Path.Combine(_sourceDirectory, reportSubDirectory);
			string destPath = Path.Combine(Utility.DestinationServerLocation, reportSubDirectory);
			Directory.CreateDirectory(Path.Combine(Utility.DestinationServerLocation, customReportSubDirectory));
			_reportDir = destPath;
			CopyFileByExtension(sourcePath, fileExtension, destPath, true);
			UpdateMigrateReportMenuFilesJournalSection();
		}

		/// <summary>
		/// Resets all four totals once, then handles each menu copied in the previous step from the
		/// destination folder. _reportDir must already be set by MigrateReportMenuFiles.
		/// </summary>
		private void CopyCustomReports()
		{
			_currentReportSection = _customReportFiles;
			_overallCustomReportSuccessCount = 0;
			_overallCustomReportFailureCount = 0;
			_overallFixUpReportMenuSuccessCount = 0;
			_overallFixUpReportMenuFailureCount = 0;
			string mnuFileExtension = "USER.MNU";
			foreach (string mnuPath in Directory.GetFiles(_reportDir, "*" + mnuFileExtension))
			{
				CopyCustomReports(mnuPath);
			}
			UpdateMigrateCustomReportFilesJournalSection();
		}

		/// <summary>
		/// Writes a heading for the menu in both sections, then asks MnuDesignProvider for the
		/// designs of the menu's app abbreviation. Only report paths containing a directory
		/// separator are located and copied, and each copied report then has its menu entry
		/// repointed. Bare file names are left alone.
		/// </summary>
		private void CopyCustomReports(string mnuPath)
		{
			string mnuFileName = Path.GetFileName(mnuPath);
			string reportPath = string.Empty;
			short customReportCount = 0;
			short fixUpReportMenuCount = 0;
			_customReportFiles.AddLine(string.Format(StringsCustomerFacing.CustomReportsFor, mnuFileName));
			_fixUpReportMenus.AddLine(string.Format(StringsCustomerFacing.AdjustedCustomReportsFor, mnuFileName));
			try
			{
				string appAbbr = mnuFileName.Substring(0, 2);
				ProviderBase designProvider = new MnuDesignProvider();
				foreach (IDesignInfo designInfo in designProvider.DesignsFromAppAbbreviation(appAbbr))
				{
					try
					{
						reportPath = designInfo.ReportPath;
						if (reportPath.Contains(Path.DirectorySeparatorChar))
						{
							string designFilePath = string.Empty;
							string[] designFilePaths = null;
							designFilePath = GetReportDesignUNCPath(reportPath, out designFilePaths);
							// A design whose file was found nowhere is neither journaled nor
							// counted.
							if (designFilePath != string.Empty)
							{
								CopyCustomReport(designFilePath);
								// More than one candidate only comes from mapped-drive matches.
								// All are listed, and the first one is the file that was copied.
								if (designFilePaths != null && designFilePaths.Length > 1)
								{
									string multipleLocations = string.Format(
										StringsCustomerFacing.CustomReportMultipleMappedDriveLocations,
										Path.GetFileName(designFilePath));
									_customReportFiles.AddLine(_shortBulletString + multipleLocations);
									foreach (string locationPath in designFilePaths)
									{
										_customReportFiles.AddLine(_bulletString + locationPath);
									}
								}
								else
								{
									_customReportFiles.AddLine(_shortBulletString + designFilePath);
								}
								customReportCount++;
								_overallCustomReportSuccessCount++;
								// Raised before the call, so the "None" line below is skipped even
								// if the menu update fails. FixUpReportMenu journals and counts
								// its own failure.
								fixUpReportMenuCount++;
								FixUpReportMenu(mnuFileName, designInfo.Title, designFilePath, designInfo.ReportType);
							}
						}
					}
					catch (Exception reportException)
					{
						_customReportFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
							_shortBulletString, reportException.Message, reportPath));
						// Failures also raise the per-menu count, so the "None" line appears only
						// when no design was attempted.
						customReportCount++;
						_overallCustomReportFailureCount++;
					}
				}

				if (customReportCount == 0)
				{
					_customReportFiles.AddLine(string.Format(StringsCustomerFacing.None, _shortBulletString));
				}
				if (fixUpReportMenuCount == 0)
				{
					_fixUpReportMenus.AddLine(string.Format(StringsCustomerFacing.None, _shortBulletString));
				}
			}
			catch (Exception e)
			{
				// Catches failures outside the per-design loop, such as the provider failing. In
				// that case neither "None" line is written.
				_customReportFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
					_shortBulletString, e.Message, reportPath));
				customReportCount++;
				_overallCustomReportFailureCount++;
			}
		}

		/// <summary>
		/// If the updater program exists, starts it with three quoted arguments: the deployment
		/// manifest, the add-in DLL and the user template folder on the destination. Process.Start
		/// does not wait, so Migrate goes on while it runs. If the program is missing, only a
		/// console line is written and the journal gets nothing.
		/// </summary>
		private void UpdateWordIntegrationTemplates(string strDestinationDirectory)
		{
			string updateDocumentsExePath = Path.Combine(Utility.SharedDirectory, Resources.WordIntegrationUpdateDocumentsEXEFilename);
			if (File.Exists(updateDocumentsExePath))
			{
				string deploymentManifestPath = Path.Combine(Utility.WordIntegrationSharedDirectory, Resources.WordIntegrationDeploymentManifestFilename);
				string addInDllPath = Path.Combine(Utility.SharedDirectory, Resources.WordIntegrationAddInDLLFilename);
				string userTemplateDirectory = Path.Combine(Utility.DestinationServerLocation, Resources.WordIntegrationUserTemplateSubdirectory);
				string arguments = string.Format("\"{0}\" \"{1}\" \"{2}\"", deploymentManifestPath, addInDllPath, userTemplateDirectory);
				System.Diagnostics.Process.Start(updateDocumentsExePath, arguments);
				return;
			}
			Console.WriteLine("Skipping Word Integration templates, could not find: " + updateDocumentsExePath);
		}

		/// <summary>
		/// Copies the template files without overwriting, so existing destination templates are
		/// kept and journaled as not overwritten, then runs the updater. This step adds no summary
		/// line, only the per-file lines written by CopyFileByExtension.
		/// </summary>
		private void MigrateWordIntegrationTemplateFiles()
		{
			_currentMigrateStep = MigrateStep.WordIntegrationTemplates;
			_currentReportSection = _swlWordIntegrationSection;
			_successCount = 0;
			_failureCount = 0;
			string sourcePath = Path.Combine(_sourceDirectory, Resources.WordIntegrationUserTemplateSubdirectory);
			string destPath = Path.Combine(Utility.DestinationServerLocation, Resources.WordIntegrationUserTemplateSubdirectory);
			CopyFileByExtension(sourcePath, Resources.DOCXFilenameExtensionFilter, destPath, false);
			UpdateWordIntegrationTemplates(destPath);
		}

		/// <summary>
		/// Copies the global files and then writes the files summary from the counters that
		/// CopyCPLXSR and CopyGlobalFile raise.
		/// </summary>
		private void MigrateGlobalFiles()
		{
			_currentMigrateStep = MigrateStep.GlobalFiles;
			_currentReportSection = _globalFiles;
			_successCount = 0;
			_failureCount = 0;
			CopyGlobalFiles();
			UpdateMigrateGlobalFilesJournalSection();
		}
		#endregion Server File methods

		#region CopyGlobalFiles altered from CopyGlobalFolder

		private void CopyGlobalFiles()
		{
			TimeSpan span = new TimeSpan(0);

			// files to migrate:
			// Accounting\Misc\Tax.PRX
			// Accounting\Global\master.SDM
			// Accounting\Global\master.QLM
			// Accounting\Global\master.QXM
			// Accounting\Global\master.QYM

			_currentGlobalFile = 0;
			// For example, with master.SDM and Tax.PRX present and master.QLM absent, the total is
			// 5 and the files are numbered 1 cpl.xsr, 2 master.QXM, 3 master.QYM, 4 master.SDM and
			// 5 Tax.PRX.
			bool bSDM_exists = false;
			bool bQLM_exists = false;
			bool bTax_exists = false;

			// these count as files the user will see later on
			_globalFilesCount = 3; // always need master.qxm, master.qym, and cpl.xsr

			string sourceDir;
			string fullDestPath;
			string fullSourcePath;
			string miscSourcePath;
			string miscDestPath;

			sourceDir = @"Accounting\Misc";
			miscSourcePath = Path.Combine(_sourceDirectory, sourceDir);
			miscDestPath = Path.Combine(Utility.DestinationServerLocation, sourceDir);

			// The Misc folder is created on the destination only when there is a Tax.PRX to copy.
			if (File.Exists(Path.Combine(miscSourcePath, "Tax.PRX")))
			{
				Directory.CreateDirectory(miscDestPath);
				bTax_exists = true;
				_globalFilesCount++;
			}

			sourceDir = @"Accounting\Global";
			fullSourcePath = Path.Combine(_sourceDirectory, sourceDir);
			fullDestPath = Path.Combine(Utility.DestinationServerLocation, sourceDir);

			// the optional files may not exist; here we detect for these
			Directory.CreateDirectory(fullDestPath);
			if (File.Exists(Path.Combine(fullSourcePath, "master.SDM")))
			{
				bSDM_exists = true;
				_globalFilesCount++;
			}
			if (File.Exists(Path.Combine(fullSourcePath, "master.QLM")))
			{
				bQLM_exists = true;
				_globalFilesCount++;
			}

			_currentGlobalFile++;
            // cpl.xsr comes first, as file 1.
            CopyCPLXSR(span);

			_currentGlobalFile++;
			// One connection object serves all the master files. After each master copy, it
			// connects with that file's key and disconnects, whether or not the copy succeeded.
			// Calls to Connect are outside any try block here, so an exception from them leaves
			// Migrate.
			Interop.tsGoldDataConnection.CoreDataConnection gold = new Interop.tsGoldDataConnection.CoreDataConnectionClass();
			// master.QXM and master.QYM are attempted even if absent; a missing file then fails
			// the copy and is counted as a failure.
			CopyGlobalFile(fullSourcePath, fullDestPath, "master.QXM", "MASTER_QXM", span);
			if (gold != null)
			{
                gold.Connect("QXM");
                gold.Disconnect();
			}

			_currentGlobalFile++;
			CopyGlobalFile(fullSourcePath, fullDestPath, "master.QYM", "MASTER_QYM", span);
			if (gold != null)
			{
                gold.Connect("QYM");
                gold.Disconnect();
			}

			if (bSDM_exists)
			{
				_currentGlobalFile++;
				CopyGlobalFile(fullSourcePath, fullDestPath, "master.SDM", "MASTER_SDM", span);
				if (gold != null)
				{
                    gold.Connect("SDM");
                    gold.Disconnect();
				}
			}

			if (bQLM_exists)
			{
				_currentGlobalFile++;
				CopyGlobalFile(fullSourcePath, fullDestPath, "master.QLM", "MASTER_QLM", span);
				if (gold != null)
				{
                    gold.Connect("QLM");
                    gold.Disconnect();
				}
			}

			if (bTax_exists)
			{
				_currentGlobalFile++;
				// Tax.PRX lives under Misc and gets no connect and disconnect.
				CopyGlobalFile(miscSourcePath, miscDestPath, "Tax.PRX", "TAX_PRX", span);
			}


		}

		/// <summary>
		/// Reports progress before copying. It copies the gateway file with overwrite, then copies
		/// the PVData subfolder of the same name, such as PVData\MASTER_QXM, with
		/// PathUtils.CopyDirectory. Any failure is journaled and counted once, even when the
		/// gateway file was already copied before the folder copy failed.
		/// </summary>
		private void CopyGlobalFile(string sourceDirectory, string destDirectory, string fileGatewayName, string fileFolderUnderPVData, TimeSpan span)
		{
			//first copy the file to the destination.
			//then copy the database folder to the destination

			try
			{
				UpdateProgress(_currentMigrateStep, _currentGlobalFile, _globalFilesCount, span);
				// we want to explicitly overwrite the files
				CopyFile(sourceDirectory, destDirectory, fileGatewayName, true);
				String sPVFileFolder = @"PVData\" + fileFolderUnderPVData;
				String sourcePVFileFolder = Path.Combine(sourceDirectory, sPVFileFolder);
				String destPVFileFolder = Path.Combine(destDirectory, sPVFileFolder);
				PathUtils.CopyDirectory(sourcePVFileFolder, destPVFileFolder, true);
				_globalFiles.AddLine(_indent5String + fileGatewayName);

                string extraMessageJournalLog = "";
                // Only for Tax.PRX, a fixed note is added under the file name telling the reader
                // to update the tax location for each company.
                if (fileGatewayName.Contains("Tax.PRX"))
                {
                    extraMessageJournalLog = "Note: The PR Tax location needs to be updated using File > Company Settings > File Locations for each company that uses the PR Tax file.";
                }
                if (!string.IsNullOrEmpty(extraMessageJournalLog))
                {
                    _globalFiles.AddLine(extraMessageJournalLog);
                }
                _successCount++;
            }
            catch (Exception e)
            {
                _globalFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
                    string.Empty, e.Message, fileGatewayName));
                _failureCount++;
            }
		}

        /// <summary>
        /// cpl.xsr goes from Shared\Config to Accounting\WinInst. It is counted as copied only when
        /// the copy succeeds; a failed copy is journaled and counted as a failure.
        /// </summary>
        private void CopyCPLXSR(TimeSpan span)
        {
            string source = Path.Combine(_sourceDirectory, @"Shared\Config");
            string target = Path.Combine(Utility.DestinationServerLocation, @"Accounting\WinInst");
            try
            {
                CopyFile(source, target, "cpl.xsr", true);
                _globalFiles.AddLine(_indent5String + "cpl.xsr");
                _successCount++;
            }
            catch (Exception e)
            {
                _globalFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
                    string.Empty, e.Message, "cpl.xsr"));
                _failureCount++;
            }
            // Unlike CopyGlobalFile, progress is reported after the copy, with the index already
            // at 1.
            UpdateProgress(_currentMigrateStep, _currentGlobalFile, _globalFilesCount, span);    
        }

		/// <summary>
		/// Raises the event only when a listener is attached, so with no subscriber nothing is
		/// sent.
		/// </summary>
		private void UpdateProgress(MigrateStep migrateStep, int itemBeingProcessed, int totalNumberOfItems, TimeSpan span)
		{
			if (this.ProgressUpdate != null)
			{
				ProgressUpdateEventArgs e = new ProgressUpdateEventArgs(migrateStep,
					itemBeingProcessed, totalNumberOfItems, span);
				this.ProgressUpdate(this, e);
			}
		}
		#endregion CopyGlobalFilesAltered

		#region Data Folder methods

        /// <summary>
        /// Data-folder form of the progress event. It also carries the folder's number, path and
        /// the total of selected folders.
        /// </summary>
        private void UpdateProgress(DataFolderMigrateStep dataFolderMigrateStep, int currentDataFolderCount,
			string currentDataFolderPath, int totalNumberOfDataFolders, int itemBeingProcessed,
			int totalNumberOfItems, TimeSpan span)
		{
			if (this.ProgressUpdate != null)
			{
				ProgressUpdateEventArgs e = new ProgressUpdateEventArgs(dataFolderMigrateStep,
					currentDataFolderCount, currentDataFolderPath, totalNumberOfDataFolders,
					 itemBeingProcessed, totalNumberOfItems, span);
				this.ProgressUpdate(this, e);
			}
		}

		/// <summary>
		/// Tells the listeners to reset the maximum of the detail progress bar.
		/// </summary>
		/// <param name="span"></param>
		private void UpdateDetailProgressBarSetMax(TimeSpan span)
		{
			// Sends an event carrying only the span, with the reset flag set.
			if (this.ProgressUpdate != null)
			{
				ProgressUpdateEventArgs e = new ProgressUpdateEventArgs(span);
				e.UpdateDetailProgressBarSetMax = true;
				this.ProgressUpdate(this, e);
			}
		}

		#endregion Data Folder methods

		#region Security Upgrade methods

		/// <summary>
		/// Secures each task from the securable task list in turn, then recomputes the application
		/// numbers. An exception stops the loop, and the failures are then taken as the tasks not
		/// yet secured. The journal summary is written in finally either way.
		/// </summary>
		private void UpgradeTaskSecurity()
		{
			_currentMigrateStep = MigrateStep.UpgradeTaskSecurity;
			_currentReportSection = _upgradeTaskSecurity;
			_successCount = 0;
			_failureCount = 0;
			short numOfTasksExpected = 0;

			try
			{
				TimeSpan span = new TimeSpan(0);
				SecurableTaskListCreator taskCreator = new SecurableTaskListCreator();
				SecurableTaskList taskList = taskCreator.CreateSecurableTaskList();

				List<SecurableTask> allTasks = taskList.GetList();
				int currentTaskIndex = 1;

				// Cast to short to match the counters.
				numOfTasksExpected = (short)allTasks.Count;

				foreach (SecurableTask currentTask in allTasks)
				{
					UpgradeTaskSecurity(currentTask, currentTaskIndex, numOfTasksExpected, span);
					currentTaskIndex++;
				}

				// Runs once after every task has been secured, so it is skipped when any task
				// throws.
				taskList.RecomputeApplicationLeftRightNums();
			}
			catch (Exception e)
			{
				_upgradeTaskSecurity.AddLine(string.Format(StringsCustomerFacing.Error_UpgradingTaskSecurity,
					e.Message));
				// For example, with 40 tasks and an exception on the 26th after 25 successes, 15
				// failures are recorded. If the list itself could not be built, the expected count
				// is 0 and so is the failure count.
				_failureCount = (short)(numOfTasksExpected - _successCount);
			}
			finally
			{
				UpdateMigrateUpgradeTaskSecurityJournalSection();
			}
		}

		/// <summary>
		/// Reports progress, secures the task, and journals its new activity category. An exception
		/// from SecureIt goes to the caller's catch, and nothing is journaled for that task.
		/// </summary>
		private void UpgradeTaskSecurity(SecurableTask currentTask, int currentTaskIndex,
			int totalNumberOfTasks, TimeSpan span)
		{
			UpdateProgress(_currentMigrateStep, currentTaskIndex, totalNumberOfTasks, span);

			currentTask.SecureIt();

			_upgradeTaskSecurity.AddLine(_indent5String + currentTask.NewActivityCategoryName);
			_successCount++;
		}

		/// <summary>
		/// Reports progress as 1 of 1 and synchronizes report security once. The error line goes to
		/// the section, while the summary line in finally holds the success message or empty text.
		/// </summary>
		private void SynchronizeReportsSecurity()
		{
			_currentMigrateStep = MigrateStep.SynchronizeReportsSecurity;
			_currentReportSection = _synchronizeReportsSecurity;
			TimeSpan span = new TimeSpan(0);
			UpdateProgress(_currentMigrateStep, 1, 1, span);

			bool succeeded = true;
			try
			{
				SecuritySynchronizer.SynchronizeReports();
				_synchronizeReportsSecurity.AddLine(
					string.Format(StringsCustomerFacing.ReportsSecurity_Sync_SuccessMessage));
			}
			catch (Exception e)
			{
				_synchronizeReportsSecurity.AddLine(string.Format(StringsCustomerFacing.Error_SynchronizingReportsSecurity, e.Message));
				succeeded = false;
			}
			finally
			{
				UpdateSynchronizeReportsSecurityJournalSection(succeeded);
			}
		}

		/// <summary>
		/// Same pattern as the report security step, for inquiries.
		/// </summary>
		private void SynchronizeInquiriesSecurity()
		{
			_currentMigrateStep = MigrateStep.SynchronizeInquiriesSecurity;
			_currentReportSection = _synchronizeInquiriesSecurity;
			TimeSpan span = new TimeSpan(0);
			UpdateProgress(_currentMigrateStep, 1, 1, span);

			bool succeeded = true;
			try
			{
				SecuritySynchronizer.SynchronizeInquiries();
				_synchronizeInquiriesSecurity.AddLine(
					string.Format(StringsCustomerFacing.InquiriesSecurity_Sync_SuccessMessage));
			}
			catch (Exception e)
			{
				_synchronizeInquiriesSecurity.AddLine(string.Format(StringsCustomerFacing.Error_SynchronizingInquiriesSecurity, e.Message));
				succeeded = false;
			}
			finally
			{
				UpdateSynchronizeInquiriesSecurityJournalSection(succeeded);
			}
		}

		#endregion Security Upgrade methods

		#region Journaling methods

		// create the sections and journal summary
		private void CreateJournal()
		{
			// Built from _journalFilePath with the server title, so JournalFilePath must be set
			// first. The one formatting service is shared by every section created afterward.
			this._journal = new Journal(this._journalFilePath, StringsCustomerFacing.MigrateServer_JournalTitle);
			this._formattingService = new FormattingService();

			this._moveSummary = new SectionWithLines(this._formattingService);

			this._dictionaryFiles = new SectionWithLines(this._formattingService);
			this._customFields = new SectionWithLines(this._formattingService);
			this._formulaFiles = new SectionWithLines(this._formattingService);
			this._inquiryFiles = new SectionWithLines(this._formattingService);
			this._reportFiles = new SectionWithLines(this._formattingService);
			this._reportMenuFiles = new SectionWithLines(this._formattingService);
			this._customReportFiles = new SectionWithLines(this._formattingService);
			this._swlWordIntegrationSection = new SectionWithLines(this._formattingService);
			this._fixUpReportMenus = new SectionWithLines(this._formattingService);
			this._globalFiles = new SectionWithLines(this._formattingService);
			this._upgradeTaskSecurity = new SectionWithLines(this._formattingService);
			this._synchronizeReportsSecurity = new SectionWithLines(this._formattingService);
			this._synchronizeInquiriesSecurity = new SectionWithLines(this._formattingService);
		}


		/// <summary>
		/// Writes the step's result to the move summary, not to the step section: a "no files" line
		/// when both counts are 0, plus one line for successes and one for failures when they are
		/// nonzero. For example, 3 copied and 1 failed gives two lines. The step section only gets
		/// a trailing blank line.
		/// </summary>
		private void UpdateFilesJournalSection(string fileType)
		{
			string summaryLine = string.Empty;
			if (_successCount == 0 && _failureCount == 0)
			{
				AddBulletedSummaryLine(string.Format(StringsCustomerFacing.No_Files, fileType));
			}

			string fileUpperCase = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.UpperCase);
			string fileLowerCase = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.LowerCase);

			if (_successCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.Files_SuccessMessage, _successCount, fileType,
					_successCount == 1 ? fileUpperCase : fileLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			if (_failureCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.Files_FailureMessage, _failureCount, fileType,
					_failureCount == 1 ? fileUpperCase : fileLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			this._currentReportSection.AddBlankLine();
		}

		/// <summary>
		/// Same pattern as the file summary, using the task security strings, whose messages take
		/// no file type.
		/// </summary>
		private void UpgradeTaskSecurityJournalSection()
		{
			string summaryLine = string.Empty;
			if (_successCount == 0 && _failureCount == 0)
			{
				AddBulletedSummaryLine(StringsCustomerFacing.No_TaskSecurities);
			}

			string taskSecurityUpperCase = FormattingService.ModifyString(StringsCustomerFacing.TaskSecurity, FormattingService.Modifier.UpperCase);
			string taskSecurityLowerCase = FormattingService.ModifyString(StringsCustomerFacing.TaskSecurity, FormattingService.Modifier.LowerCase);

			if (_successCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.TaskSecurities_SuccessMessage, _successCount,
					_successCount == 1 ? taskSecurityUpperCase : taskSecurityLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			if (_failureCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.TaskSecurities_FailureMessage, _failureCount,
					_failureCount == 1 ? taskSecurityUpperCase : taskSecurityLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			this._currentReportSection.AddBlankLine();
		}

		private void UpdateMigrateDictionaryFilesJournalSection()
		{
			UpdateFilesJournalSection(StringsCustomerFacing.Dictionary);
		}

		/// <summary>
		/// On failure the summary gets a bullet with empty text, because the error itself was
		/// already written to the custom fields section.
		/// </summary>
		private void UpdateMigrateCustomFieldsJournalSection(bool succeeded)
		{
			string summaryLine = string.Empty;
			if (succeeded)
			{
				summaryLine = StringsCustomerFacing.CustomFieldsUpgradeSuccessMessage;
			}
			AddBulletedSummaryLine(summaryLine);
			this._customFields.AddBlankLine();
		}

		private void UpdateMigrateFormulaFilesJournalSection()
		{
			UpdateFilesJournalSection(StringsCustomerFacing.Formula);
		}

		private void UpdateMigrateInquiryFilesJournalSection()
		{
			UpdateFilesJournalSection(StringsCustomerFacing.Inquiry);
		}

		/// <summary>
		/// Uses the .crs and .rpt counts instead of the step counters. For example, 12 .crs and 3
		/// .rpt files give one line reporting 15 report design files, and no failure line is ever
		/// written here.
		/// </summary>
		private void UpdateMigrateReportFilesJournalSection()
		{
			string summaryLine = string.Empty;
			if (_crsFileCount == 0 && _rptFileCount == 0)
			{
				AddBulletedSummaryLine(string.Format(StringsCustomerFacing.No_Files, StringsCustomerFacing.ReportDesign));
			}
			else
			{
				string fileUpperCase = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.UpperCase);
				string fileLowerCase = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.LowerCase);

				int totalCrsRptFileCount = (_crsFileCount + _rptFileCount);
				summaryLine = string.Format(
					StringsCustomerFacing.Files_SuccessMessage, totalCrsRptFileCount, StringsCustomerFacing.ReportDesign,
					totalCrsRptFileCount == 1 ? fileUpperCase : fileLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			this._currentReportSection.AddBlankLine();
		}

		private void UpdateMigrateReportMenuFilesJournalSection()
		{
			UpdateFilesJournalSection(StringsCustomerFacing.ReportMenu);
		}

		/// <summary>
		/// Summarizes two pairs of totals: copied custom reports and updated report menus. Each
		/// pair writes a "none" line when both of its counts are 0, and success and failure lines
		/// when nonzero. Blank lines then go to both sections.
		/// </summary>
		private void UpdateMigrateCustomReportFilesJournalSection()
		{
			string summaryLine = string.Empty;
			if (_overallCustomReportSuccessCount == 0 && _overallCustomReportFailureCount == 0)
			{
				AddBulletedSummaryLine(StringsCustomerFacing.No_CustomReports);
			}

			string reportUpperCase = FormattingService.ModifyString(StringsCustomerFacing.Report, FormattingService.Modifier.UpperCase);
			string reportLowerCase = FormattingService.ModifyString(StringsCustomerFacing.Report, FormattingService.Modifier.LowerCase);

			if (_overallCustomReportSuccessCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.CustomReportsSuccessMessage, _overallCustomReportSuccessCount,
					_overallCustomReportSuccessCount == 1 ? reportUpperCase : reportLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			if (_overallCustomReportFailureCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.CustomReportsFailureMessage, _overallCustomReportFailureCount,
					_overallCustomReportFailureCount == 1 ? reportUpperCase : reportLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}

			if (_overallFixUpReportMenuSuccessCount == 0 && _overallFixUpReportMenuFailureCount == 0)
			{
				AddBulletedSummaryLine(StringsCustomerFacing.No_ReportMenusAdjusted);
			}

			if (_overallFixUpReportMenuSuccessCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.FixUpReportMenu_SuccessMessage, _overallFixUpReportMenuSuccessCount,
					_overallFixUpReportMenuSuccessCount == 1 ? reportUpperCase : reportLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}
			if (_overallFixUpReportMenuFailureCount > 0)
			{
				summaryLine = string.Format(
					StringsCustomerFacing.FixUpReportMenu_FailureMessage, _overallFixUpReportMenuFailureCount,
					_overallFixUpReportMenuFailureCount == 1 ? reportUpperCase : reportLowerCase);
				AddBulletedSummaryLine(summaryLine);
			}

			_customReportFiles.AddBlankLine();
			_fixUpReportMenus.AddBlankLine();
		}

		private void UpdateMigrateGlobalFilesJournalSection()
		{
			UpdateFilesJournalSection(StringsCustomerFacing.Global);
		}

		private void UpdateMigrateUpgradeTaskSecurityJournalSection()
		{
			UpgradeTaskSecurityJournalSection();
		}

		private void UpdateSynchronizeReportsSecurityJournalSection(bool succeeded)
		{
			string summaryLine = string.Empty;
			if (succeeded)
			{
				summaryLine = StringsCustomerFacing.ReportsSecurity_Sync_SuccessMessage;
			}
			AddBulletedSummaryLine(summaryLine);
			_synchronizeReportsSecurity.AddBlankLine();
		}

		private void UpdateSynchronizeInquiriesSecurityJournalSection(bool succeeded)
		{
			string summaryLine = string.Empty;
			if (succeeded)
			{
				summaryLine = StringsCustomerFacing.InquiriesSecurity_Sync_SuccessMessage;
			}
			AddBulletedSummaryLine(summaryLine);
			_synchronizeInquiriesSecurity.AddBlankLine();
		}

		#endregion Journaling methods

		#region Migrate Data Folders

		/// <summary>
		/// Created on first use and then reused for every data folder.
		/// </summary>
		private CompanyEditor CompanyEditor
		{
			get
			{
				if (this._companyEditor == null)
				{
					this._companyEditor = new CompanyEditor();
				}
				return this._companyEditor;
			}
		}


		/// <summary>
		/// Created on first use and then reused for every data folder.
		/// </summary>
		private CompanyManagementService CompanyManagementService
		{
			get
			{
				if (this._companyManagementService == null)
				{
					this._companyManagementService = new CompanyManagementService();
				}

				return this._companyManagementService;
			}
		}

        /// <summary>
        /// Migrates the data folders, macros or attachments of the selected companies,
        /// depending on the process type.
        /// </summary>
        /// <param name="companies">the companies and their data folders</param>
        /// <param name="printerNameList">old and new macro printer names</param>
        /// <param name="attachmentPathList">old and new attachment paths</param>
        /// <param name="processType">what is to be migrated</param>
        public void MigrateDataFolders(DataTable companies, DataTable printerNameList, 
            DataTable attachmentPathList, DataMigrationProcessType processType)
        {
            // Keeps the caller's tables for the helpers. The printer-name table replaces any table
            // kept by UpdateMacroPrinterNameList.
            _printerNameList = printerNameList;

            _attachmentPathList = attachmentPathList;

            _processType = processType;
            
			// Reset for this run. Any failing folder sets it, and it decides whether an exception
			// is thrown at the end.
			this._errorMigratingDataFolder = false;

			// create a journal for the data folder migration
			this.CreateDataFolderMigrationJournal();

			// update the total number of data folders that we are going to process,
			// so that a progress bar could be updated on the datafolder migration
			// page.
			UpdateTotalNumDataFoldersSelected(companies);

			// 1-based and raised only for selected rows, so it matches the total from
			// UpdateTotalNumDataFoldersSelected.
			this._currentDataFolderCount = 1;
			foreach (DataRow row in companies.Rows)
			{
				// The selection cell is compared as the string "True", which is what a boolean
				// true converts to.
				if (row[companies.Columns["SelectColumn"]].ToString() == "True")
				{
					MigrateDataFolder(companies, row);
					this._currentDataFolderCount++;
				}
			}

			// Passes false because folder failures are already in the summary as bullet lines, and
			// they are reported to the caller by the exception below.
			UpdateJournalSummary(false, /* no exptions yet */ false, this._startTime);

			// finally, write the journal file
			GenerateJournal(BuildMigrateDataJournal());

			// if an error occurred, throw an exception to let the caller know
			if (this._errorMigratingDataFolder)
			{
				// Thrown after the journal has been generated, so the caller sees the failure and
				// the journal still exists.
				throw new Sage.Business.STO.Exceptions.ApplicationException(
					StringsCustomerFacing.ErrorMessage_ErrorMigratingDataFolder, new Sage.Business.STO.Exceptions.ApplicationException());
			}
		}

		/// <summary>
		/// Counts the rows whose selection cell reads "True", for the progress total.
		/// </summary>
		private void UpdateTotalNumDataFoldersSelected(DataTable companies)
		{
			this._totalNumDataFoldersSelected = 0;
			foreach (DataRow dr in companies.Rows)
			{
				if (dr[companies.Columns["SelectColumn"]].ToString() == "True")
				{
					this._totalNumDataFoldersSelected++;
				}
			}
		}

		/// <summary>
		/// Creates and registers a journal section for the row, titled with the old location,
		/// before any work. The process type then picks the action. On failure it writes a summary
		/// line and sets the error flag. For a folder migration, it also deletes the partly copied
		/// new folder. Macro and attachment runs keep whatever was done.
		/// </summary>
		private void MigrateDataFolder(DataTable companies, DataRow row)
		{
			string companyName = row[companies.Columns["CompanyNameColumn"]].ToString();
			string companyDescription = row[companies.Columns["CompanyDescription"]].ToString();
			string oldLocation = row[companies.Columns["OldDataLocation"]].ToString();
			string summaryResult = string.Empty;
			Console.WriteLine(string.Format(
				"Migrating {0} - {1} from {2}",
                companyName, companyDescription, oldLocation));

			this._currentDataFolderJournalSection = new DataMigrationJournalSection(this._formattingService);
			this._currentDataFolderJournalSection.DataFolderPath = oldLocation;
			this._dataFolderJournalSections.Add(this._currentDataFolderJournalSection);

			// The new location is the target for all three actions.
			string newDestFileDirectory = row[companies.Columns["NewDataLocation"]].ToString();
			string currentLocation = oldLocation;

			try
			{
                switch (_processType)
                {
                    case DataMigrationProcessType.MigrateDataFolders:

                        currentLocation = row[companies.Columns["OldDataLocation"]].ToString();
                        CopyDataFolderFiles(currentLocation, newDestFileDirectory);
                        UpdateDataFolderSecurity(currentLocation, newDestFileDirectory);
                        UpdateCompanyList(companyName, newDestFileDirectory, companyDescription);
                        this._currentDataFolderMigrateStep = DataFolderMigrateStep.DataFolderMigrationCompleted;
                        this._currentDataFolderJournalSection.AddLine(
                            StringsCustomerFacing.DataFolderMigrationStepMigrationCompleteMessage);
                        // Records the old and new locations through Utility once the folder is
                        // copied, secured and listed.
                        Utility.WriteOldServerLocation(currentLocation, newDestFileDirectory);
                        summaryResult = string.Format(StringsCustomerFacing.DataFolder_SuccessfullyMigrated, currentLocation);
                        AddBulletedSummaryLine(summaryResult);
                        break;
                    case DataMigrationProcessType.MigrateMacros:
                        // Both arguments are the new location, so macros are rewritten in place in
                        // the already migrated folder.
                        currentLocation = row[companies.Columns["NewDataLocation"]].ToString();
                        UpdateMacros(currentLocation, newDestFileDirectory);
                        this._currentDataFolderMigrateStep = DataFolderMigrateStep.MacroMigrationCompleted;
                        this._currentDataFolderJournalSection.AddLine(
                            StringsCustomerFacing.MacroMigrationStepMigrationCompleteMessage);
                        summaryResult = string.Format(StringsCustomerFacing.Macros_SuccessfullyMigrated, currentLocation);
                        AddBulletedSummaryLine(summaryResult);
                        break;
                    case DataMigrationProcessType.MigrateAttachments:
                        currentLocation = row[companies.Columns["NewDataLocation"]].ToString();
                        CopyAttachmentFiles(currentLocation);
                        UpdateAttachmentLinks(newDestFileDirectory);
                        this._currentDataFolderMigrateStep = DataFolderMigrateStep.AttachmentMigrationCompleted;
                        this._currentDataFolderJournalSection.AddBlankLine();
                        this._currentDataFolderJournalSection.AddLine(
                            StringsCustomerFacing.AttachmentStepMigrationCompleteMessage);
                        summaryResult = string.Format(StringsCustomerFacing.AttachmentsSuccessfullyMigrated, currentLocation);
                        AddBulletedSummaryLine(summaryResult);
                        break;
                }
               
				// Final event for the folder, carrying the completed step and the file counts left
				// by the last sub-step.
				TimeSpan span = new TimeSpan(0);
				UpdateProgress(this._currentDataFolderMigrateStep,
					this._currentDataFolderCount, this._currentDataFolderPath,
					this._totalNumDataFoldersSelected, this._currentFile, this._countNumFiles, span);
				this._currentDataFolderJournalSection.AddBlankLine();
			}
			catch (Exception e)
			{
				this._errorMigratingDataFolder = true;
				summaryResult = string.Format(StringsCustomerFacing.Error_MigratingDataFolder,
					currentLocation, e.Message);
				AddBulletedSummaryLine(summaryResult);

                // Only the folder copy deletes its target; the source folder is never touched.
                if (_processType == DataMigrationProcessType.MigrateDataFolders)
                {
                    // delete the partially migrated folder
                    DirectoryInfo targetDiDelete = new DirectoryInfo(newDestFileDirectory);
                    if (targetDiDelete.Exists)
                    {
                        targetDiDelete.Delete(true);
                    }
                }
			}
		}

		#region private helper methods

		/// <summary>
		/// Clears and recreates the destination, then copies the whole tree with overwrite,
		/// reporting per-file progress. Any failure is journaled and rethrown, so MigrateDataFolder
		/// records it and deletes the target.
		/// </summary>
		private void CopyDataFolderFiles(string sourceFileDirectory, string destFileDirectory)
		{
			TimeSpan span = new TimeSpan(0);
			this._currentDataFolderMigrateStep = DataFolderMigrateStep.PreparingToCopyFiles;
			UpdateProgress(this._currentDataFolderMigrateStep,
				this._currentDataFolderCount, this._currentDataFolderPath,
				this._totalNumDataFoldersSelected, 0, 0, span);

			try
			{
				// 1. clear the directory in the destination folder,
				// but do not delete the source (old) directory
				DirectoryInfo targetDi = new DirectoryInfo(destFileDirectory);
				// A recursive delete, so anything already at the new location is lost before the
				// copy.
				if (targetDi.Exists)
				{
					targetDi.Delete(true);
				}

				// target directory needs to exist
				if (!Directory.Exists(destFileDirectory))
				{
					Directory.CreateDirectory(destFileDirectory);
				}

				// 2. copy all directories and files in the data directory
                CopyDirectory(sourceFileDirectory, destFileDirectory, true);

				UpdateDetailProgressBarSetMax(span);

				// The count comes from CountFiles on the source tree. On success it equals the
				// files copied, because any failed file ends the copy.
				this._currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.DataFolder_FilesCopied, this._countNumFiles));
			}
			catch (Exception e)
			{
				this._currentDataFolderJournalSection.AddLine(
					string.Format(StringsCustomerFacing.Error_CopyingDataFolderFiles, e.Message));
				throw e;
			}
		}

		/// <summary>
		/// Repoints security data from the old folder to the new one through
		/// CompanyEditor.UpdatePaths. A failure is journaled and rethrown.
		/// </summary>
		private void UpdateDataFolderSecurity(string sourceFileDirectory, string destFileDirectory)
		{
			TimeSpan span = new TimeSpan(0);
			this._currentDataFolderMigrateStep = DataFolderMigrateStep.UpdateSecurity;
			UpdateProgress(this._currentDataFolderMigrateStep,
				this._currentDataFolderCount, this._currentDataFolderPath,
				this._totalNumDataFoldersSelected, 0, 0, span);
			
			try
			{
				// 3. update security so that the data folder has the new location
				this.CompanyEditor.UpdatePaths(sourceFileDirectory, destFileDirectory);

				UpdateDetailProgressBarSetMax(span);

				this._currentDataFolderJournalSection.AddLine(StringsCustomerFacing.DataFolder_SecurityUpdated);
			}
			catch (Exception e)
			{
				this._currentDataFolderJournalSection.AddLine(
					string.Format(StringsCustomerFacing.Error_UpdatingDataFolderSecurity, e.Message));
				throw e;
			}
		}

		/// <summary>
		/// Adds the company and new folder to the company list unless that path is already
		/// registered for the company, including when it is registered but security-restricted. An
		/// existing entry leaves no journal line. A failure is journaled and rethrown.
		/// </summary>
		private void UpdateCompanyList(string companyName, string destFileDirectory, string companyDescription)
		{
			TimeSpan span = new TimeSpan(0);
			this._currentDataFolderMigrateStep = DataFolderMigrateStep.UpdateCompanyList;
			UpdateProgress(this._currentDataFolderMigrateStep,
				this._currentDataFolderCount, this._currentDataFolderPath,
				this._totalNumDataFoldersSelected, 0, 0, span);

			try
			{
				// 4. update the company list so that the data folder would appear
				// in the company manager.
                CompanyManagementService.DataFolderPathStatus dataFolderPathStatus =
                    CompanyManagementService.DataFolderPathPartOfCompany(destFileDirectory, companyName);
                // An existing entry is left as is, and no progress or journal line is written for
                // it.
                if (dataFolderPathStatus == CompanyManagementService.DataFolderPathStatus.ExistsForGivenCompany ||
                    dataFolderPathStatus == CompanyManagementService.DataFolderPathStatus.ExistsButSecurityRestricted)
                {
                    // the entry already exists, so leave it alone
                }
                else
                {
                    // create a new entry
                    CompanyManagementService.AddCompanyAndPath(companyName, destFileDirectory,
                        companyDescription, /* backup logfile */ 0, /* backup to network */ true);

                    UpdateDetailProgressBarSetMax(span);

                    this._currentDataFolderJournalSection.AddLine(StringsCustomerFacing.CompanyListUpdated);
                }
            }
			catch (Exception e)
			{
				this._currentDataFolderJournalSection.AddLine(
					string.Format(StringsCustomerFacing.Error_UpdatingCompanyList, e.Message));
				throw e;
			}
		}

		/// <summary>
		/// Sets the step, path and total for the next item loop, and restarts the file index at 1.
		/// </summary>
		private void InitProgressItemInfo(DataFolderMigrateStep currentDataFolderMigrateStep,
			string currentDataFolderPath, int countNumFiles)
		{
			this._currentDataFolderMigrateStep = currentDataFolderMigrateStep;
			this._currentDataFolderPath = currentDataFolderPath;
			this._countNumFiles = countNumFiles;

			// start counting at 1, so once we've copied one file,
			// we've reached one, and then on and on...
			this._currentFile = 1;
		}

        // replaces the printer names in the macros of a data folder
        private void UpdateMacros(string sourceDirectory, string destFileDirectory)
        {
            // With no printer pairs, returns before any journal line, yet MigrateDataFolder still
            // reports the macros as migrated.
            if (_printerNameList.Rows.Count == 0)
            {
                return;
            }

            // Macros are found in the destination folder and all its subfolders; the first
            // argument is used only as the progress path.
            string[] macPaths = Directory.GetFiles(destFileDirectory, "*" + ".mac", SearchOption.AllDirectories);
            InitProgressItemInfo(DataFolderMigrateStep.MigrateMacros,
                sourceDirectory, macPaths.Length);
			TimeSpan span = new TimeSpan(0);
			string macroText = StringsCustomerFacing.Macro;
			string macroTextLowerCase = FormattingService.ModifyString(macroText, FormattingService.Modifier.LowerCase);
			// A count of 1 uses the resource text as is; any other count uses its lower-case form
			// as the heading.
			string macroPlurarlText = this._countNumFiles == 1 ? macroText: macroTextLowerCase;
			this._currentDataFolderJournalSection.AddLine(macroPlurarlText + ":");
			UpdateProgress(this._currentDataFolderMigrateStep, this._currentDataFolderCount,
				this._currentDataFolderPath, this._totalNumDataFoldersSelected, 0, 0, span);

            // register every old/new printer name pair before the macros are updated
            foreach (DataRow dr in _printerNameList.Rows)
            {
                // Every pair is registered, including those whose new name equals the old one.
                string oldPrinterName = dr[_printerNameList.Columns.IndexOf("OldMacroPrinterName")].ToString();
                string newPrinterName = dr[_printerNameList.Columns.IndexOf("NewMacroPrinterName")].ToString();
                AddOldNewPrinterPair(oldPrinterName, newPrinterName);
            }

            // Each macro is rewritten by the native library and journaled by path. A failing macro
            // is dropped without a line or a count, and CloseMacroFile runs after each macro
            // either way.
            foreach (String macroPath in macPaths)
            {
                Application.DoEvents();
                try
                {
                    UpdateMacro(macroPath, destFileDirectory);
					this._currentDataFolderJournalSection.AddLine(macroPath);
					UpdateProgress(this._currentDataFolderMigrateStep, this._currentDataFolderCount,
						this._currentDataFolderPath, this._totalNumDataFoldersSelected,
						this._currentFile, this._countNumFiles, span);
					this._currentFile++;
                }
                catch (Exception e)
                {
                }
                finally
                {
                    CloseMacroFile();
                }
            }

			// The closing line reports the number of macros found, using the upper-case form of
			// the singular or of the lower-case text.
			string macroUpperCase = FormattingService.ModifyString(macroText, FormattingService.Modifier.UpperCase);
			string macroPluraUpperCase = FormattingService.ModifyString(macroTextLowerCase, FormattingService.Modifier.UpperCase);
			this._currentDataFolderJournalSection.AddLine(
				string.Format(StringsCustomerFacing.Macros_Updated,
				this._countNumFiles, 
				this._countNumFiles == 1 ? macroUpperCase : macroPluraUpperCase));
        }

		/// <summary>
		/// Creates a two-column table that groups journal items under titles, used to list
		/// attachment results by outcome.
		/// </summary>
		private DataTable JournalGroupSectionCreateTable()
		{
			DataTable journalGroupSection = new DataTable();
			journalGroupSection.Columns.Add("GroupTitle");
			journalGroupSection.Columns.Add("ConcatenatedItemsUnderGroup");
			return journalGroupSection;
		}

		/// <summary>
		/// Appends an item to the group whose title matches exactly, or creates that group. For
		/// example, seeding with an empty item and then adding a and b leaves "|a|b".
		/// </summary>
		private void JournalGroupSectionUpdateGroup(DataTable journalGroupSection,
			string groupTitle, string itemToAdd)
		{
			bool bGroupAlreadyExists = false;
			foreach (DataRow dr in journalGroupSection.Rows)
			{
				if (dr[journalGroupSection.Columns.IndexOf("GroupTitle")].ToString().Equals(groupTitle))
				{
					bGroupAlreadyExists = true;
					dr[journalGroupSection.Columns.IndexOf("ConcatenatedItemsUnderGroup")] +=
			            "|" + itemToAdd;
					break;
				}
			}
			if (!bGroupAlreadyExists)
			{
				DataRow newDr = journalGroupSection.NewRow();
				journalGroupSection.Rows.Add(newDr);

				newDr[journalGroupSection.Columns.IndexOf("GroupTitle")] = groupTitle;
				newDr[journalGroupSection.Columns.IndexOf("ConcatenatedItemsUnderGroup")] =
					itemToAdd;
			}
		}

		/// <summary>
		/// Prints each group with content as a blank line, its title and one line per item,
		/// optionally bulleted. A group holding only its empty seed is skipped, and the split drops
		/// the leading empty piece.
		/// </summary>
		private void JournalGroupSectionPrintAllGroups(DataTable journalGroupSection,
			ISectionWithLines _currentJournalSection, bool bBulletedItems)
		{
			foreach (DataRow dr in journalGroupSection.Rows)
			{
				string concatenatedItems =
					dr[journalGroupSection.Columns.IndexOf("ConcatenatedItemsUnderGroup")].ToString();
				if (concatenatedItems.Length > 0)
				{
					_currentJournalSection.AddBlankLine();
					_currentJournalSection.AddLine(
					        dr[journalGroupSection.Columns.IndexOf("GroupTitle")].ToString());

					string[] specificItems = concatenatedItems.Split(
						new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string item in specificItems)
					{
						if (item.Length > 0)
						{
							string bulletString = "";
							if (bBulletedItems)
								bulletString = "  • ";
							_currentJournalSection.AddLine(bulletString + item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies this folder's attachment files to their new paths, recording the successes for
		/// the link update. Results are grouped by outcome in the journal, and an error count
		/// closes the section. With no attachment rows at all, or none for this folder, it returns
		/// before any progress or journal output.
		/// </summary>
		private void CopyAttachmentFiles(string dataFolder)
		{
			this._oldAttachmentPathsCopied = string.Empty;
			this._newAttachmentPathsCopied = string.Empty;
			if (this._attachmentFullFileList.Rows.Count == 0)
			{
				return;
			}

			// filter the full file list only for the rows applicable to the current datafolder
			DataTable tempAttachmentFullFileList = _attachmentFullFileList.Clone();
			int indexOldAttachmentFullFileName = _attachmentFullFileList.Columns.IndexOf("OldAttachmentFullFileName");
			int indexOldAttachmentFileDirectoryName = _attachmentFullFileList.Columns.IndexOf("OldAttachmentFileDirectoryName");
			int indexOldAttachmentDataFolder = _attachmentFullFileList.Columns.IndexOf("OldAttachmentDataFolder");
			foreach (DataRow dr in _attachmentFullFileList.Rows)
			{
				Application.DoEvents();

				// Exact string match. Both this value and the stored folder come from the
				// NewDataLocation column, so they match when they come from the same table.
				if (dr[indexOldAttachmentDataFolder].ToString() == dataFolder)
				{

					DataRow drNewRow = tempAttachmentFullFileList.NewRow();
					tempAttachmentFullFileList.Rows.Add(drNewRow);
					drNewRow[indexOldAttachmentFullFileName] = dr[indexOldAttachmentFullFileName].ToString();
					drNewRow[indexOldAttachmentFileDirectoryName] = dr[indexOldAttachmentFileDirectoryName].ToString();
					drNewRow[indexOldAttachmentDataFolder] = dr[indexOldAttachmentDataFolder].ToString();
				}
			}

			if (tempAttachmentFullFileList.Rows.Count == 0)
			{
				return;
			}

			DataTable journalGroupSection1 = JournalGroupSectionCreateTable();
			// Seeding the success group first makes it print before any error groups. If nothing
			// is copied, it stays empty and is not printed.
			JournalGroupSectionUpdateGroup(journalGroupSection1,
				StringsCustomerFacing.JournalMessage_AttachmentFilesSuccessfullyCopied,
				string.Empty);
			// set counts to zero...
			_successCount = 0;
			// This method reuses the shared counters, so FailureCount afterward reflects this
			// folder.
			_failureCount = 0;
			InitProgressItemInfo(DataFolderMigrateStep.CopyAttachmentFiles, dataFolder,
				tempAttachmentFullFileList.Rows.Count);
			TimeSpan span = new TimeSpan(0);
			this.UpdateProgress(this._currentDataFolderMigrateStep, this._currentDataFolderCount,
				this._currentDataFolderPath, this._totalNumDataFoldersSelected,
				this._currentFile, this._countNumFiles, span);
			foreach (DataRow dr in tempAttachmentFullFileList.Rows)
			{
				string oldFullFileName = string.Empty;
				try
				{
					oldFullFileName = dr[indexOldAttachmentFullFileName].ToString();

                    string newFullFileName = string.Empty;
                    bool bFoundConversion = false;
                    // The caller's path table must contain these two flag columns.
                    int oldPathIsNotUNCIndex = _attachmentPathList.Columns["OldPathIsNotUNC"].Ordinal;
                    int oldPathIsNotAccessibleIndex = _attachmentPathList.Columns["OldPathIsNotAccessible"].Ordinal;
                    foreach (DataRow drAttachmentPathList in this._attachmentPathList.Rows)
                    {
                        Application.DoEvents();

                        string oldPath = drAttachmentPathList[this._attachmentPathList.Columns.IndexOf("OldAttachmentPath")].ToString();
                        if (oldPath == dr[indexOldAttachmentFileDirectoryName].ToString())
                        {
                            // Flags are compared as the string "True". A path marked as not UNC or
                            // not accessible fails this file with an exception that becomes its
                            // own journal group.
                            if (drAttachmentPathList[oldPathIsNotUNCIndex].ToString() == "True")
                            {
                                throw new InvalidFolderException(string.Format(StringsCustomerFacing.InvalidFolderException,
                                    StringsCustomerFacing.Attachment, oldFullFileName),
                                    new Sage.Business.STO.Exceptions.ApplicationException());
                            }
                            if (drAttachmentPathList[oldPathIsNotAccessibleIndex].ToString() == "True")
                            {
                                throw new AccessDeniedException(string.Format(StringsCustomerFacing.AccessDeniedException,
                                    StringsCustomerFacing.Attachment, oldFullFileName),
                                    new Sage.Business.STO.Exceptions.ApplicationException());
                            }

                            bFoundConversion = true;
                            string newPath = drAttachmentPathList[this._attachmentPathList.Columns.IndexOf("NewAttachmentPath")].ToString();
                            // Replaces the directory part; for example, with old \\OLD\Att and new
                            // \\NEW\Att, \\OLD\Att\a.pdf becomes \\NEW\Att\a.pdf.
                            newFullFileName = oldFullFileName.Replace(oldPath, newPath);
                            break;
                        }
                    }

                    if (bFoundConversion)
                    {
                        // Case-insensitive comparison, so a path left unchanged in the table, in
                        // any case, is listed as not copied. A file whose directory has no row in
                        // the path table is neither journaled nor counted.
                        if (string.Compare(oldFullFileName, newFullFileName, true) != 0)
                        {
                            // The two-argument CopyFile throws if the source is gone and
                            // overwrites an existing target.
                            CopyFile(oldFullFileName, newFullFileName);
                            JournalGroupSectionUpdateGroup(journalGroupSection1,
                                StringsCustomerFacing.JournalMessage_AttachmentFilesSuccessfullyCopied,
                                newFullFileName);
                            _successCount += 1;

                            // keep track of all files successfully copied for updating the attachment links
                            if (_oldAttachmentPathsCopied.Length > 0)
                            {
                                _oldAttachmentPathsCopied += "|";
                                _newAttachmentPathsCopied += "|";
                            }
                            _oldAttachmentPathsCopied += oldFullFileName;
                            _newAttachmentPathsCopied += newFullFileName;
                        }
                        else
                        {
                            JournalGroupSectionUpdateGroup(journalGroupSection1,
                                StringsCustomerFacing.JournalMessage_AttachmentFilesNotCopied,
                                oldFullFileName);
                        }
                    }
				}
				catch (Exception e)
				{
					// The error text, with the file name replaced and the final punctuation
					// changed to ":", becomes a group title, so files failing with the same text
					// share one group. For example, "Could not find file 'X'." becomes "Could not
					// find file '[see file(s) below]':".
					string errorMessage = e.Message.Replace(oldFullFileName, "[see file(s) below]");
					if (errorMessage.EndsWith(".") || errorMessage.EndsWith(":"))
					{
						errorMessage = errorMessage.Remove(errorMessage.Length - 1, 1);
					}
					errorMessage += ":";
					JournalGroupSectionUpdateGroup(journalGroupSection1, errorMessage, oldFullFileName);
					_failureCount++;
				}

				_currentFile++;
				// Progress is sent only while the index is within the total, so no event shows
				// more files than were counted.
				if (_currentFile <= this._countNumFiles)
				{
					this.UpdateProgress(this._currentDataFolderMigrateStep, this._currentDataFolderCount,
						this._currentDataFolderPath, this._totalNumDataFoldersSelected,
						this._currentFile, this._countNumFiles, span);
				}
			}


			JournalGroupSectionPrintAllGroups(journalGroupSection1,
				this._currentDataFolderJournalSection.SectionWithLines, true);

			// For example, 1 failure gives "was 1 error" and 3 give "were 3 errors". Zero also
			// takes the plural form.
			string failureCountMessage = this._failureCount == 1 ? "was " + _failureCount.ToString() + " error" :
					"were " + _failureCount.ToString() + " errors";

			this._currentDataFolderJournalSection.AddBlankLine();
			this._currentDataFolderJournalSection.AddLine(
				string.Format(StringsCustomerFacing.AttachmentFilesCopied, _successCount, this._countNumFiles,
				failureCountMessage));
		}

		// updates the SM attachment links that point at the copied files
		private int UpdateSMAttachmentLinks(string strDataFolder, string[] straOldAttachmentFilenames, string[] straNewAttachmentFilenames)
		{
			// For each attachment link, compares its path upper-cased with every old name and, at
			// the first match, sets the new name from the same position. It returns how many links
			// were changed. An error shows a message box and returns the count reached so far.
			int nNumUpdated = 0;
			try
			{
				SMSERVERLib.ISMAttachments iAttachments = GetSMAttachmentsForDataFolder(strDataFolder);
				if (iAttachments != null)
				{
					foreach (int nLink in (int[])iAttachments.AttachmentLinkIDs)
					{
						string strOldAttachment = iAttachments.GetAttachmentLinkPath(nLink).ToUpper();
						int i = 0;
						foreach (string strOldAttachmentComparison in straOldAttachmentFilenames)
						{
							if (strOldAttachmentComparison.ToUpper() == strOldAttachment)
							{
								iAttachments.SetAttachmentLinkPath(nLink, straNewAttachmentFilenames[i]);
								nNumUpdated++;
								break;
							}
							i++;
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(string.Format("Could not update attachment paths in SM database:  '{0}'", e.Message));
			}

			return nNumUpdated;
		}

		/// <summary>
		/// Skips everything if no file was copied. Otherwise it updates the attachment server links
		/// and then calls ReplaceAllLinksForDataFolder on tsxCore with the folder, two empty
		/// strings, the data files and the old and new lists. It adds the returned count to the
		/// total. The finally block writes the count to the journal even when a call throws, and
		/// the exception then reaches MigrateDataFolder.
		/// </summary>
		private void UpdateAttachmentLinks(string destDirectory)
		{
			TimeSpan span = new TimeSpan(0);
			this._currentDataFolderMigrateStep = DataFolderMigrateStep.UpdateAttachmentLinks;
			UpdateProgress(this._currentDataFolderMigrateStep,
				this._currentDataFolderCount, this._currentDataFolderPath,
				this._totalNumDataFoldersSelected, 0, 0, span);

			if (_oldAttachmentPathsCopied.Length > 0)
			{
				int countUpdated = 0;
				try
				{
					countUpdated = UpdateSMAttachmentLinks(destDirectory, _oldAttachmentPathsCopied.Split('|'), _newAttachmentPathsCopied.Split('|'));

					object tsxCore = Assembly.
						LoadFrom(PathRegistrar.ResolveUrl("tspath://shared/tsxCoreManaged.dll")).
						CreateInstance("Sage.GoldInterop.tsxCore");

					MethodInfo mi = tsxCore.GetType().GetMethod("ReplaceAllLinksForDataFolder");
					ArrayList arList = new ArrayList();
					arList.Add(destDirectory);
					arList.Add(string.Empty);
					arList.Add(string.Empty);

					// Data files are looked up in the new folder, since the links being replaced
					// are in the copied files.
					string dataFilesFound = GetSelmevikDataFileListForDataFolder(destDirectory);
					arList.Add(dataFilesFound); // string delimited by pipe character "|"

					// the old and new attachment paths, delimited by pipe character "|"
					arList.Add(_oldAttachmentPathsCopied);
					arList.Add(_newAttachmentPathsCopied);

					countUpdated += (int)(mi.Invoke(tsxCore, arList.ToArray()));

				}
				finally
				{
					UpdateDetailProgressBarSetMax(span);
					this._currentDataFolderJournalSection.AddBlankLine();
					this._currentDataFolderJournalSection.AddLine(
						string.Format(StringsCustomerFacing.AttachmentLinksReplaced, countUpdated));
				}
			}
		}

		#endregion private helper methods

		#region Data Migration Journal methods

		/// <summary>
		/// Pairs a journal section with the data folder path that becomes its title in
		/// BuildMigrateDataJournal.
		/// </summary>
		private class DataMigrationJournalSection
		{
			private ISectionWithLines _section;
			private string _dataFolderPath = string.Empty;

			public DataMigrationJournalSection(FormattingService formattingService)
			{
				this._section = new SectionWithLines(formattingService);
			}

			public ISectionWithLines SectionWithLines
			{
				get { return this._section; }
			}

			public void AddLine(string line)
			{
				this._section.AddLine(line);
			}

			public void AddBlankLine()
			{
				this._section.AddBlankLine();
			}

			public string DataFolderPath
			{
				get { return this._dataFolderPath; }
				set { this._dataFolderPath = value; }
			}
		}

		/// <summary>
		/// Builds the data-folder journal: header, footer, optional criteria, then a Summary
		/// heading followed by the move summary, a Detail heading, and one section per data folder.
		/// The two headings are empty sections passed as heading-only, so they print just a title
		/// and a blank line.
		/// </summary>
		private JournalService BuildMigrateDataJournal()
		{
			JournalService service = new JournalService();

			AddJournalHeader(service);

			AddJournalFooter(service);

			if (this._journal.CriteriaDescription != string.Empty)
			{
				ISectionWithLines section = new SectionWithLines(this._formattingService);
				section.AddLine(_journal.CriteriaDescription);
				section.AddBlankLine();
				service.AddSection((ISection)section);
			}

			ISectionWithLines summarySection = new SectionWithLines(this._formattingService);
			AddJournalSection(summarySection, StringsCustomerFacing.SummarySection, string.Empty, service, true, true);
			this._moveSummary.AddBlankLine();
			service.AddSection((ISection)_moveSummary);

			ISectionWithLines detailSection = new SectionWithLines(this._formattingService);
			AddJournalSection(detailSection, StringsCustomerFacing.DetailSection, string.Empty, service, true, true);

			// one section per migrated data folder
			foreach (DataMigrationJournalSection dataFolderSection in this._dataFolderJournalSections)
			{
				// Each folder's title and continued title carry its old path. A folder section
				// without lines is left out.
				AddJournalSection(dataFolderSection.SectionWithLines,
					string.Format(StringsCustomerFacing.DataFolder_SpecificDataFolder, dataFolderSection.DataFolderPath),
					string.Format(StringsCustomerFacing.DataFolder_SpecificDataFolder_Continued, dataFolderSection.DataFolderPath),
					service, false);
			}

			return service;
		}

		/// <summary>
		/// Adds the processing time, and a note if the process did not complete,
		/// to the summary section.
		/// </summary>
		/// <param name="processCanceled"></param>
		/// <param name="exceptionOccurred"></param>
		/// <param name="startTime"></param>
		/// <returns></returns>
		private string UpdateJournalSummary(bool processCanceled, bool exceptionOccurred, DateTime startTime)
		{
			// Adds an optional "did not complete" line, then the processing time in the largest
			// whole unit. It returns that status text, or an empty string if the process
			// completed.
			string endingStatus = string.Empty;
			if (this._journal != null)
			{
				string stepsCapitalized = FormattingService.ModifyString(StringsCustomerFacing.Step, FormattingService.Modifier.UpperCase);
				string stepsLowered = FormattingService.ModifyString(StringsCustomerFacing.Step, FormattingService.Modifier.LowerCase);
				if (exceptionOccurred)
				{
					AddBulletedSummaryLine(StringsCustomerFacing.MoveDidNotComplete);
					endingStatus = StringsCustomerFacing.MoveDidNotComplete;
				}

				TimeSpan processingTime = DateTime.Now.Subtract(startTime);

				// For example, 1 hour 5 minutes uses the singular hour and plural minutes. The
				// plural is picked only for counts above 1.
				if (processingTime.Hours > 0)
				{
					AddBulletedSummaryLine(string.Format(
						StringsCustomerFacing.ProcessingTime_InHours, processingTime.Hours,
						processingTime.Hours > 1 ? StringsCustomerFacing.Hours : StringsCustomerFacing.Hour,
						processingTime.Minutes, processingTime.Minutes > 1 ?
						StringsCustomerFacing.Minutes : StringsCustomerFacing.Minute));
				}
				else if (processingTime.Minutes > 0)
				{
					int time = processingTime.Minutes;
					// Rounds to the nearest minute; 4 minutes 31 seconds gives 5, and 4 minutes 29
					// seconds gives 4.
					if (processingTime.Seconds >= 30) { time++; }
					AddBulletedSummaryLine(string.Format(
						StringsCustomerFacing.ProcessingTime, time, time > 1 ?
						StringsCustomerFacing.Minutes : StringsCustomerFacing.Minute));
				}
				else
				{
					// Under a minute, the seconds are shown with the plural word, even for 1 or 0.
					AddBulletedSummaryLine(string.Format(
						StringsCustomerFacing.ProcessingTime, processingTime.Seconds, StringsCustomerFacing.Seconds));
				}

			}

			return endingStatus;
		}

		/// <summary>
		/// The first overload always writes to the move summary; the second writes to any given
		/// section. Both prefix the long bullet.
		/// </summary>
		private void AddBulletedSummaryLine(string lineString)
		{
			this._moveSummary.AddLine(_bulletString + lineString);
		}

		private void AddBulletedSummaryLine(ISectionWithLines section, string lineString)
		{
			section.AddLine(_bulletString + lineString);
		}

		/// <summary>
		/// Prints when the journal has print settings, otherwise saves to its file path and keeps
		/// the path returned by SaveToFile. Without either, it throws into its own catch. Errors
		/// only set an error status and are traced, so callers must read the journal status to
		/// learn of a failure.
		/// </summary>
		private void GenerateJournal(JournalService service)
		{
			if (this._journal != null)
			{
				try
				{
					if (this._journal.Settings != null)
					{
						service.Print(this._journal.Settings);
						this._journal.Status = JournalStatus.Printed;
					}
					else if (this._journal.FilePath != null)
					{
						this._journal.FilePath = service.SaveToFile(this._journal.FilePath, true);
						this._journal.Status = JournalStatus.Saved;
					}
					else
					{
						throw new System.ApplicationException(StringsCustomerFacing.JournalPathNotSetException);
					}
				}
				catch (Exception e)
				{
					if (this._journal.Settings != null)
					{
						this._journal.Status = JournalStatus.PrintError;
					}
					else
					{
						this._journal.Status = JournalStatus.SaveError;
					}
					ErrorTrace.WriteLine(this, e.Message);
				}
			}
		}

        /// <summary>
        /// Lays out the server journal: header, footer, optional criteria, the move summary, then
        /// the step sections in a fixed order. Each step section appears only if it holds lines.
        /// The Word template section comes before the report menu section, though the menus are
        /// handled earlier in Migrate.
        /// </summary>
        private JournalService BuildJournal()
        {
            JournalService service = new JournalService();

            AddJournalHeader(service);

            AddJournalFooter(service);

            if (this._journal.CriteriaDescription != string.Empty)
            {
                ISectionWithLines section = new SectionWithLines(this._formattingService);
                section.AddLine(_journal.CriteriaDescription);
                section.AddBlankLine();
                service.AddSection((ISection)section);
            }

            // the move summary is filled out over the entire migration
            this._moveSummary.AddBlankLine();
            service.AddSection((ISection)_moveSummary);

            AddJournalSection(this._dictionaryFiles, StringsCustomerFacing.DictionaryFiles,
                StringsCustomerFacing.DictionaryFiles_Continued, service);
            AddJournalSection(this._customFields, StringsCustomerFacing.CustomFields,
                StringsCustomerFacing.CustomFieldsContinued, service);
            AddJournalSection(this._formulaFiles, StringsCustomerFacing.FormulaFiles, 
                StringsCustomerFacing.FormulaFiles_Continued, service);
            AddJournalSection(this._inquiryFiles, StringsCustomerFacing.InquiryFiles, 
                StringsCustomerFacing.Inquiry_Continued, service);
            AddJournalSection(this._reportFiles, StringsCustomerFacing.ReportFiles, 
                StringsCustomerFacing.ReportFiles_Continued, service);
            AddJournalSection(this._reportMenuFiles, StringsCustomerFacing.ReportMenu_Files, 
                StringsCustomerFacing.ReportMenu_Files_Continued, service);
            AddJournalSection(this._customReportFiles, StringsCustomerFacing.CustomReports, 
                StringsCustomerFacing.CustomReportsContinued, service);
            AddJournalSection(this._swlWordIntegrationSection, StringsCustomerFacing.WordIntegrationTemplatesSectionText,
                StringsCustomerFacing.WordIntegrationTemplatesSectionContinuedText, service);
            AddJournalSection(this._fixUpReportMenus, StringsCustomerFacing.FixUpReportMenus, 
                StringsCustomerFacing.FixUpReportMenus_Continued, service);
            AddJournalSection(this._globalFiles, StringsCustomerFacing.GlobalFiles, 
                StringsCustomerFacing.GlobalFilesContinued, service);
            AddJournalSection(this._upgradeTaskSecurity, StringsCustomerFacing.TaskSecurityUpgrade, 
                StringsCustomerFacing.TaskSecurityUpgrade_Continued, service);
            AddJournalSection(this._synchronizeReportsSecurity, StringsCustomerFacing.ReportsSecurity, 
                StringsCustomerFacing.ReportsSecurity_Continued, service);
            AddJournalSection(this._synchronizeInquiriesSecurity, StringsCustomerFacing.InquiriesSecurity, 
                StringsCustomerFacing.InquiriesSecurity_Continued, service);

            return service;
        }

        /// <summary>
        /// Builds a header with a bold title column and a right-aligned date column, with widths 65
        /// and 35. The date uses the general short "g" format of the current culture. An extra
        /// space line follows the title.
        /// </summary>
        private void AddJournalHeader(JournalService service)
        {
            JournalStringFormat headingFont = new JournalStringFormat();
            headingFont.Bold = true;

            SectionWithColumns headingSection = new SectionWithColumns(this._formattingService);
            ((ISectionWithColumns)headingSection).AddColumn("title", 65);
            ((ISectionWithColumns)headingSection).AddColumn("date", 35);

            ISection section = headingSection;
            section.Columns["title"].AddText(this._journal.Title, headingFont);

            JournalStringFormat rightJustified = new JournalStringFormat(new StringFormat(), false, false, false);
            rightJustified.Format.Alignment = StringAlignment.Far;
            section.Columns["date"].AddText(DateTime.Now.ToString("g"), rightJustified);
            section.Columns["title"].AddText(" ");
            service.AddHeader(section);
        }

        /// <summary>
        /// Footer with the PageNumber resource text, centered, on every page.
        /// </summary>
        private void AddJournalFooter(JournalService service)
        {
            ISectionWithLines section = new SectionWithLines(this._formattingService);
            JournalStringFormat centerAligned = new JournalStringFormat(new StringFormat(), /* bold */ false, false, /* underline */ false);
            centerAligned.Format.Alignment = StringAlignment.Center;
            section.AddLine(StringsCustomerFacing.PageNumber, centerAligned);
            service.AddFooter((ISection)section);
        }

        /// <summary>
        /// Shorthand with no blank line and no heading-only flag.
        /// </summary>
        private void AddJournalSection(ISectionWithLines sectionWithLines,
            string titleResourceString, string continueTitleResourceString,
            JournalService service)
        {
            this.AddJournalSection(sectionWithLines, titleResourceString, continueTitleResourceString, service, /* bool addBlankLine */ false);
        }

        /// <summary>
        /// Shorthand that is never heading-only.
        /// </summary>
        private void AddJournalSection(ISectionWithLines sectionWithLines,
            string title, string continueTitle,
            JournalService service, bool addBlankLine)
        {
            this.AddJournalSection(sectionWithLines, title, continueTitle, service, addBlankLine, false);
        }

        private void AddJournalSection(ISectionWithLines sectionWithLines,
            string title, string continueTitle,
            JournalService service, bool addBlankLine, bool headingOnly)
        {
            ISection section = (ISection)sectionWithLines;

            // write the section only if it has lines or is a heading.
            if (section.GetRowCount() > 0 | headingOnly)
            {
                // The bold title and continued title are set on the section itself, and an
                // optional blank line is then appended. A heading-only section with no lines still
                // prints its title.
                JournalStringFormat font = new JournalStringFormat();
                font.Bold = true;
                sectionWithLines.SetTitle(title, false, font);
                sectionWithLines.SetContinueTitle(continueTitle, font);

                if (addBlankLine)
                {
                    sectionWithLines.AddBlankLine();
                }
                service.AddSection(section);
            }

        }

		/// <summary>
		/// Creates the journal for the data folder migration
		/// </summary>
		private void CreateDataFolderMigrationJournal()
		{
			// Built from _journalFilePath with the data-migration title, replacing any journal,
			// formatting service and summary from an earlier run. The folder section list is also
			// started fresh.
			this._journal = new Journal(this._journalFilePath, StringsCustomerFacing.MigrateServerData_JournalTitle);
			this._formattingService = new FormattingService();

			this._moveSummary = new SectionWithLines(this._formattingService);

			// maintain one section per datafolder for the journal
			this._dataFolderJournalSections = new List<DataMigrationJournalSection>();
		}
		#endregion Data Migration Journal methods

		#region Helper Methods

        /// <summary>
        /// Copies the top-level files of the folder matching "*" plus the given text, reporting
        /// progress per file and journaling each name in the current section. Without overwrite, an
        /// existing target is journaled as not overwritten and counted as neither success nor
        /// failure. A failure is journaled and counted, and the loop goes on. A missing folder
        /// makes Directory.GetFiles throw to the caller.
        /// </summary>
        private bool CopyFileByExtension(string directoryToSearch, string fileExtension,
            string destinationdirectory, bool bOverwrite = true)
		{
			string[] sourceFilePaths;
			// pattern match on the file extension (e.g., DCT, INQ)
			sourceFilePaths = Directory.GetFiles(directoryToSearch, "*" + fileExtension);

			// No matching files means no lines and no count, so the step summary reports no files.
			if (sourceFilePaths == null || sourceFilePaths.Length == 0)
			{
				return true;
			}

			bool copySucceeded = true;
			int totalNumberOfItems = sourceFilePaths.GetLength(0);
			int itemBeingProcessed = 0;
			TimeSpan span = new TimeSpan(0);
			foreach (string sourcePath in sourceFilePaths)
			{
				Application.DoEvents();

				try
				{
					itemBeingProcessed++;
					UpdateProgress(this._currentMigrateStep, itemBeingProcessed, totalNumberOfItems, span);

					string targetPath = Path.Combine(destinationdirectory, Path.GetFileName(sourcePath));

                    if (!bOverwrite && File.Exists(targetPath))
                    {
                        _currentReportSection.AddLine(string.Format("{0}Not overwriting existing file '{1}'.",
                            _indent5String, Path.GetFileName(sourcePath)));
                    }
                    else
                    {
                        CopyFile(sourcePath, targetPath);
                        _currentReportSection.AddLine(_indent5String + Path.GetFileName(sourcePath));
                        _successCount++;
                    }
				}
                catch (Exception e)
                {
                    _currentReportSection.AddLine(string.Format(StringsCustomerFacing.Error_Extended,
                        string.Empty, e.Message, sourcePath));
                    _failureCount++;
                }
            }

			return copySucceeded;
		}

		/// <summary>
		/// Throws when the source is missing; otherwise it copies with overwrite.
		/// </summary>
		private void CopyFile(string oldFullPath, string newFullPath)
		{
			if (!File.Exists(oldFullPath))
			{
				throw new Sage.Business.STO.Exceptions.ApplicationException(
					StringsCustomerFacing.FileDoesNotExist, new Sage.Business.STO.Exceptions.ApplicationException());
			}
            File.Copy(oldFullPath, newFullPath, true);
		}

        /// <summary>
        /// Joins folder and file name and never overwrites; with an existing target, the
        /// four-argument form keeps it without error.
        /// </summary>
        private void CopyFile(string source, string target, string file)
        {
            CopyFile(source, target, file, false);
        }
		/// <summary>
		/// A failed copy is passed on to the caller, except that an existing target is kept
		/// without error when overwrite is false.
		/// </summary>
		private void CopyFile(string source, string target, string file, bool overwrite)
		{
            try
            {
                // Source and target share the file name, each joined to its own folder.
                File.Copy(Path.Combine(source, file), Path.Combine(target, file), overwrite);
            }
            catch
            {
                // an existing target is kept when not overwriting; any other failure is passed on
                if (overwrite || !File.Exists(Path.Combine(target, file)))
                {
                    throw;
                }
            }
		}

        /// <summary>
        /// Copies all the contents of a report directory (and its subdirectories)
        /// to a new location, except mnu files and the sample report folder.
        /// </summary>
        /// <param name="sourceDirectory">full source directory path</param>
        /// <param name="destDirectory">full destination directory path</param>
        public void CopyReportDirectory(string sourceDirectory, string destDirectory)
        {
            // The tree is not counted first, so the total is fixed at 2500. The crs and rpt
            // counters restart here for the summary.
            this._countNumFiles = 2500;
            this._currentFile = 1;
            this._crsFileCount = 0;
            this._rptFileCount = 0;
            TimeSpan span = new TimeSpan(0);
            UpdateProgress(_currentMigrateStep, this._currentFile, this._countNumFiles, span);
            _CopyReportDirectory(sourceDirectory, destDirectory);
        }

		/// <summary>
		/// Copies the files of one folder, then recurses into each subfolder, skipping the sample
		/// folder and everything below it. It creates the destination folder and throws
		/// ArgumentException if the source is missing, which MigrateReportFiles journals and
		/// rethrows.
		/// </summary>
		public void _CopyReportDirectory(string sourceDirectory, string destDirectory)
		{
			if (IsBillingSampleFolderInSource(sourceDirectory))
				return;

			TimeSpan span = new TimeSpan(0);

			if (!Directory.Exists(destDirectory))
			{
				Directory.CreateDirectory(destDirectory);
			}

			DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
			if (!diSource.Exists)
			{
				throw new ArgumentException(
					string.Format(StringsCustomerFacing.FolderDoesNotExist, sourceDirectory));
			}

			string destpath;
			foreach (System.IO.FileInfo from in diSource.GetFiles())
			{
				Application.DoEvents();
				destpath = Path.Combine(destDirectory, from.Name);
				try
				{
					// this code does not copy mnu files
					if (from.Extension != ".mnu")
					{
						// Never overwrites. Any file that cannot be copied, including one already
						// at the target, is skipped by the empty catch and not counted. The
						// extension checks are case-sensitive, so only lower-case .mnu is left out
						// and only lower-case .crs and .rpt are counted.
						from.CopyTo(destpath, false);

						switch (from.Extension)
						{
							case ".crs":
								_crsFileCount++;
								break;
							case ".rpt":
								_rptFileCount++;
								break;
						}
					}
				}
				catch
				{
				}

				// The index wraps to fit the fixed total; for example, file 2501 is reported as 1
				// of 2500.
				UpdateProgress(this._currentMigrateStep, this._currentFile % 2500,
					this._countNumFiles, span);
				this._currentFile++;
			}

			foreach (System.IO.DirectoryInfo from in diSource.GetDirectories())
			{
				destpath = Path.Combine(destDirectory, from.Name);
				_CopyReportDirectory(from.FullName, destpath);
			}
		}

		/// <summary>
		/// Exact, case-sensitive comparison of the full path with Accounting\Report\Sample under
		/// the source directory. Only that exact folder is skipped by _CopyReportDirectory.
		/// </summary>
		private bool IsBillingSampleFolderInSource(string sourceDirectory)
		{
			// the sample report folder is excluded from the copy
			string sampleDirectory = Path.Combine(this._sourceDirectory, @"Accounting\Report\Sample");
			if (Object.Equals(sourceDirectory, sampleDirectory))
				return true;
			return false;
		}

		/// <summary>
		/// Copies a directory tree, reporting the progress per file.
		/// </summary>
		/// <param name="sourceDirectory"></param>
		/// <param name="destDirectory"></param>
		/// <param name="overwrite"></param>
		public void CopyDirectory(string sourceDirectory, string destDirectory, bool overwrite)
		{
			// Counting first gives the total for the per-file progress. InitProgressItemInfo then
			// sets the step and path and restarts the index, and a 0 of 0 event marks the start.
			CountFiles(sourceDirectory);
			InitProgressItemInfo(DataFolderMigrateStep.CopyFiles, sourceDirectory,
				this._countNumFiles);
			TimeSpan span = new TimeSpan(0);
			UpdateProgress(this._currentDataFolderMigrateStep,
				this._currentDataFolderCount, this._currentDataFolderPath,
				this._totalNumDataFoldersSelected, 0, 0, span);
			_CopyDirectory(sourceDirectory, destDirectory, overwrite);
		}

		/// <summary>
		/// Copies the files of one folder and then recurses into each subfolder. It creates the
		/// destination as needed and throws ArgumentException if the source folder is missing.
		/// </summary>
		public void _CopyDirectory(string sourceDirectory, string destDirectory, bool overwrite)
		{
			TimeSpan span = new TimeSpan(0);

			if (!Directory.Exists(destDirectory))
			{
				Directory.CreateDirectory(destDirectory);
			}

			DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
			if (!diSource.Exists)
			{
				throw new ArgumentException(
					string.Format(StringsCustomerFacing.FolderDoesNotExist, sourceDirectory));
			}

			string destpath;
			foreach (System.IO.FileInfo from in diSource.GetFiles())
			{
				Application.DoEvents();
				destpath = Path.Combine(destDirectory, from.Name);
				// A file that fails to copy ends the copy with its exception.
				from.CopyTo(destpath, overwrite);

				// Reports the file just copied; the index runs across the whole tree, not per
				// folder.
				UpdateProgress(this._currentDataFolderMigrateStep, this._currentDataFolderCount,
					this._currentDataFolderPath, this._totalNumDataFoldersSelected,
					_currentFile, this._countNumFiles, span);
				this._currentFile++;
			}

			foreach (System.IO.DirectoryInfo from in diSource.GetDirectories())
			{
				destpath = Path.Combine(destDirectory, from.Name);
				_CopyDirectory(from.FullName, destpath, overwrite);
			}
		}

		/// <summary>
		/// Counts the files of a directory tree so that the progress can be reported.
		/// </summary>
		/// <param name="directory"></param>
		private void CountFiles(string directory)
		{
			// Resets the total, then adds every file in the tree; for example, 3 top-level files
			// and 2 in a subfolder give 5.
			this._countNumFiles = 0;
			_CountFiles(directory);
		}

		private void _CountFiles(string directory)
		{
			TimeSpan span = new TimeSpan(0);

			DirectoryInfo diReports = new DirectoryInfo(directory);
			if (!diReports.Exists)
			{
				throw new ArgumentException(
					string.Format(StringsCustomerFacing.FolderDoesNotExist, directory));
			}

			// Counts only this folder's own files; the recursion below adds the subfolders.
			int numOfFiles = Directory.GetFiles(directory).GetLength(0);
			this._countNumFiles += numOfFiles;

			foreach (System.IO.DirectoryInfo from in diReports.GetDirectories())
			{
				_CountFiles(from.FullName);
			}
		}


		#endregion Helper Methods

		#endregion Migrate Data Folders
	}
}
