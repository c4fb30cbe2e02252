namespace Sage.Business.STO.ServerMigrator
{
    using System;
    using System.IO;
    using System.Security.Principal;
    using System.Security.AccessControl;
    using System.Threading;
    using Sage.IO;

    /// <summary>
    /// Validates a server folder and its expected Accounting sub-folders, and throws a descriptive
    /// exception at the first failure.
    /// </summary>
    public class ServerLocationValidator
    {
        #region Data Members

        // The _serverLocation is the server location entered by the user before trailing separators are ensured.
        private string _serverLocation = string.Empty;

        // The _serverRootFolderPath is the server location entered by the user after trailing separators are ensured.
        private string _serverRootFolderPath = string.Empty;

        // For the source location, the root directory of the directory structure
        private DirectoryInfo _rootDirInfo;

        // Set once the root directory location has been validated
        private bool _serverLocationRootValidated = false;

        /// <summary>
        /// Set again in Initialize according to the location type.
        /// </summary>
        private bool _validateWinInstFolderPath = false;

        /// <summary>
        /// Initialize turns this on, so the field value does not last past construction.
        /// </summary>
        private bool _validateUNCPath = false;

        private bool _validateAccountingFolderPath = true;
        private bool _validateDictionaryFolderPath = true;
        private bool _validateFormulaFolderPath = true;
        private bool _validateGlobalFolderPath = true;
        private bool _validateInquiryFolderPath = true;
        private bool _validateReportFolderPath = true;

        // Paths to source files are tested for read access rights and
        // paths to destination files in MCO for modify access rights
        private bool _validateFileAccessControl = true;


        // Default to false unless we're explicitly validating a data file path.
        private bool _isDataFolderValidation = false;

        // Specify whether the root directory is "optional" e.g. folder location does not need to already exist.
        // Intent is for use in calling the private function with an override like ValidateDirectoryExists
        // where just testing that the folder is physically correct in terms of UNC and name
        const bool EXISTENCE_IS_OPTIONAL = true;

        // The serverLocationType is a public property holding an enum value that correlates to either Source or Destination
        private Utility.ServerLocationTypeEnum _serverLocationType;
        #endregion

        #region Data Properties

        public string ServerLocation
        {
            get { return _serverLocation; }
            set { _serverLocation = value; }
        }
        /// <summary>
        /// Server location root folder path after trailing separators are ensured.
        /// </summary>
        private string ServerRootFolderPath
        {
            get { return _serverRootFolderPath; }
            set { _serverRootFolderPath = value; }
        }
        /// <summary>
        /// Full path of the validated root directory.
        /// </summary>
        public string FullServerPath
        {
            // Only meaningful after ValidateServerLocation has set _rootDirInfo. Before that there
            // is no directory to read from.
            get { return _rootDirInfo.FullName; }
        }
        /// <summary>
        /// Determines whether extra work must be done to ensure the supplied path is in UNC format.
        /// </summary>
        public bool ValidationEnabledForUNCPath
        {
            get { return _validateUNCPath; }
            set { _validateUNCPath = value; }
        }

        #region New folder paths in Multi Currency Optimization and beyond...
        /// <summary>
        /// Accounting folder within the data path, e.g. DATA 09.2.0.1, where data files are located.
        /// </summary>
        public bool ValidationEnabledForAccountingFolderPath
        {
            get { return _validateAccountingFolderPath; }
            set { _validateAccountingFolderPath = value; }
        }

        public bool ValidationEnabledForDictionaryFolderPath
        {
            get { return _validateDictionaryFolderPath; }
            set { _validateDictionaryFolderPath = value; }
        }

        public bool ValidationEnabledForFormulaFolderPath
        {
            get { return _validateFormulaFolderPath; }
            set { _validateFormulaFolderPath = value; }
        }

        public bool ValidationEnabledForGlobalFolderPath
        {
            get { return _validateGlobalFolderPath; }
            set { _validateGlobalFolderPath = value; }
        }

        public bool ValidationEnabledForInquiryFolderPath
        {
            get { return _validateInquiryFolderPath; }
            set { _validateInquiryFolderPath = value; }
        }

        public bool ValidationEnabledForReportFolderPath
        {
            get { return _validateReportFolderPath; }
            set { _validateReportFolderPath = value; }
        }

        public bool ValidationEnabledForWinInstFolderPath
        {
            get { return _validateWinInstFolderPath; }
            set { _validateWinInstFolderPath = value; }
        }

        public bool ValidationEnabledForFileAccessControl
        {
            get { return _validateFileAccessControl; }
            set { _validateFileAccessControl = value; }
        }
        #endregion

        /// <summary>
        /// Used for output to a message to the user. 
        /// When validating a data folder the data folder descriptor is used.
        /// Otherwise the source location is described as the old location and
        /// the destination location as the new location.
        /// </summary>
        public string ServerLocationTypeDescriptor
        {
            get 
            {
                // The data-folder wording takes precedence over Source and Destination in every
                // user message.
                if (IsDataFolderValidation)
                    return StringsCustomerFacing.DataFolder;

                // Destination, and any value other than Source, is described as the new location.
                switch (this._serverLocationType) 
                {
                    case Utility.ServerLocationTypeEnum.Source:
                        return StringsCustomerFacing.Old;

                    default:
                        return StringsCustomerFacing.New;
                }
            }
        }
        #endregion

        #region Constructors
        // These constructors spcify whether we're validating the destination location versus the source location.
        // As such, the corret contents in the destination forlders are written to (MCO) and the correct
        // contents in the source folders are read from (MCO/Database).
        public ServerLocationValidator()
            : this(Utility.ServerLocationTypeEnum.Source)
        {
        }
        /// <summary>
        /// The location type fixes which rights are tested and whether WinInst is validated. It
        /// cannot be changed afterwards.
        /// </summary>
        public ServerLocationValidator(Utility.ServerLocationTypeEnum serverLocationType)
        {
            _serverLocationType = serverLocationType;
            Initialize();
        }
        #endregion

        #region Data Folder Validation methods

        private void ValidateServerLocationRoot(bool createFolderIfMissing)
        {
            // The flag is cleared first, so that a throw anywhere below leaves the sub-folder
            // checks disabled through IsFullServerPathValid.
            _serverLocationRootValidated = false;

            // Must ensure we have trailing separator or DirectoryInfo 
            Sage.IO.PathUtils.AddTrailingSeparator(ref _serverLocation);

            // This check handles the case where the directory supplied is invalid.
            ValidateDirectoryName(_serverLocation);

            // This check is to handle the case where the user specifies an invalid path
            // but also the case where the user specifies a relative path. Static code analysis notes this.
            ServerRootFolderPath = ValidateFullPath(_serverLocation);

            // This check is roughly equivalent to replicating the behavior of the UNCName in ts.Window.dll;
            // specifically the behavior would be equivalent to simply checking "\\\\" for the lowest level
            // UNC name into the mapped drive indirectly in the UNC path hierarchy.
            ValidatePathIsUNC(ServerRootFolderPath);

            // Ensure the path actually exists for the Pull step, which validates the source folder
            if (createFolderIfMissing)
                _rootDirInfo = ValidateDirectoryWithCreate(ServerRootFolderPath);
            else
                _rootDirInfo = ValidateDirectoryExists(ServerRootFolderPath);

            // Access is tested only on a folder that was found or created. A folder created just
            // now is still checked against the current user's rights.
            if (_rootDirInfo != null)
                ValidateDirectoryIsAccessible(_rootDirInfo);

            // Didn't throw and exception, so the root directory is validated.
            _serverLocationRootValidated = true;

        }
        public void ValidateServerLocation()
        {
            // By default the root must already exist and is never created.
            ValidateServerLocation(false);
        }

        /// <summary>
        /// Validates the path contents are physically correct in terms of existence and UNC connection
        /// for both the source and the destination.
        /// 
        /// This method will throw exceptions when an error occurs.
        /// </summary>
        public void ValidateServerLocation(bool createFolderIfMissing)
        {
            // Validate the "root" portion of the directory structure used in the source location.
            // If this step fails then the child validation steps below will throw a fatal exception.

            ValidateServerLocationRoot(createFolderIfMissing);


            // Accounting
            if (ValidationEnabledForAccountingFolderPath)
            {
                // Only the folder itself is checked here. The Accounting files have no access
                // test.
                ValidateSubFolderPath("Accounting");
            }

            // Dictionary - MCO Enhancement
            if (ValidationEnabledForDictionaryFolderPath)
            {
                // The .dct files used for the source location are in the Dict subdirectory under Accounting
                DirectoryInfo dictInfo = ValidateSubFolderPath(@"Accounting\Dict");
                // Only the .DCT files are checked for access. Other files in Dict are not looked
                // at.
                ValidateFilesAreAccessible(dictInfo, "*.DCT");
            }

            // Formula - MCO Enhancement
            if (ValidationEnabledForFormulaFolderPath)
            {
                // The .frm files used
                DirectoryInfo formulaInfo = ValidateSubFolderPath(@"Accounting\Formula");
                // Each pattern is a separate pass, so a file that matches both would be checked
                // twice.
                ValidateFilesAreAccessible(formulaInfo, "*USER.FRM");
                ValidateFilesAreAccessible(formulaInfo, "*PR.FRM");
            }

            // in the Global subdirectory under Accounting
            // Global - MCO Enhancement
            if (ValidationEnabledForGlobalFolderPath)
            {
                DirectoryInfo globalInfo = ValidateSubFolderPath(@"Accounting\Global");
                // "*.*" matches every file in Global itself. Sub-folders are checked separately
                // below and not recursively from here.
                ValidateFilesAreAccessible(globalInfo, "*.*");

                const string PVDATA = @"PVData";
                string relativePathPVData = PathUtils.Combine(@"Accounting\Global", PVDATA);
                DirectoryInfo pvdataInfo = ValidateSubFolderPath(relativePathPVData);
                ValidateFilesAreAccessible(pvdataInfo, "*.*");

                // The master sdm files are also located within a subdirectory into the "PVData" chile folder
                const string MASTER_SDM = @"MASTER_SDM";
                string relativePathMasterSdm = PathUtils.Combine(relativePathPVData, MASTER_SDM);
                // MASTER_SDM, MASTER_QLM and TAX_PRX may be missing. MASTER_QXM and MASTER_QYM
                // below are required and throw FolderDoesNotExistException when they are absent.
                DirectoryInfo masterSdmInfo = ValidateSubFolderPath(relativePathMasterSdm, EXISTENCE_IS_OPTIONAL);
                // The check is recursive, so files in any nested folder under MASTER_SDM are
                // checked too.
                ValidateFilesAreAccessible(masterSdmInfo, "*.*", true);

                // The master qlm files are also located within a subdirectory into the "PVData" chile folder
                const string MASTER_QLM = @"MASTER_QLM";
                string relativePathMaster_Qlm = PathUtils.Combine(relativePathPVData, MASTER_QLM);
                DirectoryInfo master_qlm_qlmInfo = ValidateSubFolderPath(relativePathMaster_Qlm, EXISTENCE_IS_OPTIONAL);
                ValidateFilesAreAccessible(master_qlm_qlmInfo, "*.*", true);

                // The master qxm files are also located within a subdirectory into the "PVData" child folder
                const string MASTER_QXM = @"MASTER_QXM";
                string relativePathMasterQxm = PathUtils.Combine(relativePathPVData, MASTER_QXM);
                // This folder is required, unlike MASTER_SDM and MASTER_QLM above.
                DirectoryInfo masterqxmInfo = ValidateSubFolderPath(relativePathMasterQxm);
                ValidateFilesAreAccessible(masterqxmInfo, "*.*", true);

                // The new master qym files are also located within a subdirectory into the "PVData" chile folder
                const string MASTER_QYM = @"MASTER_QYM";
                string relativePathMasterQym = PathUtils.Combine(relativePathPVData, MASTER_QYM);
                DirectoryInfo masterqymInfo = ValidateSubFolderPath(relativePathMasterQym);
                ValidateFilesAreAccessible(masterqymInfo, "*.*", true);

                // Pick up LS1.MNU and CREscript.bat from the Accounting\Misc folder
                const string MISC_FOLDER_NAME = @"Misc";
                // This gives the same relative form as PathUtils.Combine, for example
                // "Accounting\Misc".
                string relativePathMisc = @"Accounting\" + MISC_FOLDER_NAME;
                DirectoryInfo miscInfo = ValidateSubFolderPath(relativePathMisc);
                ValidateFilesAreAccessible(miscInfo, "*.*");

                // Pick up Tax Packages from the Accounting\Global\PVData\TAX_PRX folder
                const string TAXPRX_FOLDER_NAME = @"TAX_PRX";
                string relativePathTaxPrx = PathUtils.Combine(relativePathPVData, TAXPRX_FOLDER_NAME);
                // Give the TAX_PRX folder a break here, in case it doesn't quite exist...
                DirectoryInfo taxprxInfo = ValidateSubFolderPath(relativePathTaxPrx, EXISTENCE_IS_OPTIONAL);
                ValidateFilesAreAccessible(taxprxInfo, "*.*", true);

            }

            // Inquiry - MCO Enhancement
            if (ValidationEnabledForInquiryFolderPath)
            {
                // The .inq files used for the source location are in the Inquiry subdirectory under Accounting
                DirectoryInfo iqInfo = ValidateSubFolderPath(@"Accounting\Inquiry");
                ValidateFilesAreAccessible(iqInfo, "*USER.INQ");
            }

            // Report - MCO Enhancement
            if (ValidationEnabledForReportFolderPath)
            {
                // The .mnu file used for the source location is in the Report subdirectory under Accounting
                DirectoryInfo rpInfo = ValidateSubFolderPath(@"Accounting\Report");
                // This is an exact file name and not a wildcard, so only USER.MNU in the Report
                // folder is checked.
                ValidateFilesAreAccessible(rpInfo, "USER.MNU");
            }

            // WinInst - MCO Enhancement - for destination location only
            if (ValidationEnabledForWinInstFolderPath)
            {
                // The .DCT file used for the destination location is in the WinInst subdirectory under Accounting
                DirectoryInfo wiInfo = ValidateSubFolderPath(@"Accounting\WinInst");
                // WinInst is enabled by default only for Destination. Callers can still turn it on
                // or off through the property.
                ValidateFilesAreAccessible(wiInfo, "*.DCT");
            }

        }

        /// <summary>
        /// Only the sub-folder checks are turned off. The root, UNC and access checks still run.
        /// </summary>
        public void DisableSubFolderValidation()
        {
            ValidationEnabledForAccountingFolderPath = false;
            ValidationEnabledForDictionaryFolderPath = false;
            ValidationEnabledForFormulaFolderPath = false;
            ValidationEnabledForGlobalFolderPath = false;
            ValidationEnabledForInquiryFolderPath = false;
            ValidationEnabledForReportFolderPath = false;
            ValidationEnabledForWinInstFolderPath = false;
        }

        private void ValidateFilesAreAccessible(DirectoryInfo dirInfo, string fileFilter)
        {
            ValidateFilesAreAccessible(dirInfo, fileFilter, false);
        }
        private void ValidateFilesAreAccessible(DirectoryInfo dirInfo, string fileFilter, bool recursive)
        {
            // A null or missing directory is quietly skipped, which is what lets optional folders
            // through. Turning off ValidationEnabledForFileAccessControl skips every file check.
            if ((dirInfo != null) && (dirInfo.Exists) && ValidationEnabledForFileAccessControl)
            {
                if (recursive)
                {
                    // In recursive mode the child folders are walked first and then this folder's
                    // files. The child folders' own ACLs are not checked here, only their files.
                    foreach (DirectoryInfo diChild in dirInfo.GetDirectories())
                    {
                        ValidateFilesAreAccessible(diChild, fileFilter, recursive);
                    }

                    foreach (FileInfo fi in dirInfo.GetFiles(fileFilter))
                    {
                        IsFileAccessible(fi);
                    }
                }
                else
                {
                    foreach (FileInfo fi in dirInfo.GetFiles(fileFilter))
                    {
                        IsFileAccessible(fi);
                    }
                }
            }
        }

        private DirectoryInfo ValidateSubFolderPath(String subFolderRelativePath, bool existenceIsOptional)
        {
            DirectoryInfo dirInfo = null;

            // Sub-folders are checked only after the root has passed. Otherwise null is returned,
            // and the file checks that follow do nothing.
            if (IsFullServerPathValid())
            {
                string combinedd = Sage.IO.PathUtils.Combine(FullServerPath, subFolderRelativePath);
                // The trailing separator is needed because ValidateFullPath uses GetDirectoryName.
                // Without it the last folder name would be dropped, and the parent would be
                // checked instead.
                Sage.IO.PathUtils.AddTrailingSeparator(ref combinedd);

                // This check handles the case where the directory supplied is invalid.
                ValidateDirectoryName(combinedd);

                // This check is to handle the case where the user specifies an invalid path
                // but also the case where the user specifies a relative path. Static code analysis notes this.
                string check2 = ValidateFullPath(combinedd);

                // This check is roughly equivalent to replicating the behavior of the UNCName in ts.Window.dll;
                // specifically the behavior would be equivalent to simply checking "\\\\" for the lowest level
                // UNC name into the mapped drive indirectly in the UNC path hierarchy.
                ValidatePathIsUNC(check2);

                // Ensure the path actually exists for the Pull step, which validates the source folder
                dirInfo = ValidateDirectoryExists(check2, existenceIsOptional);

                // An optional folder that does not exist comes back with Exists false and skips
                // the access test, so callers can still pass it on.
                if (dirInfo != null && dirInfo.Exists)
                    ValidateDirectoryIsAccessible(dirInfo);
            }
            return dirInfo;
        }

        private DirectoryInfo ValidateSubFolderPath(String subFolderRelativePath)
        {
            return ValidateSubFolderPath(subFolderRelativePath, false);
        }

        #endregion

        #region Flags

        public bool IsDataFolderValidation
        {
            get { return _isDataFolderValidation; }
            set { _isDataFolderValidation = value; }
        }

        #endregion

        #region Validation members

        /// <summary>
        /// This restores all defaults. Settings changed through the properties before construction
        /// finished would be overwritten.
        /// </summary>
        private void Initialize()
        {
            ServerRootFolderPath = string.Empty;
            _rootDirInfo = null;

            // Passing the UNC check is required by default for the root and every sub-folder.
            ValidationEnabledForUNCPath = true;

            ValidationEnabledForAccountingFolderPath = true;
            ValidationEnabledForDictionaryFolderPath = true;
            ValidationEnabledForFormulaFolderPath = true;
            ValidationEnabledForGlobalFolderPath = true;
            ValidationEnabledForInquiryFolderPath = true;
            ValidationEnabledForReportFolderPath = true;

            ValidationEnabledForFileAccessControl = true;

            // Depending upon whether we're testing the source location or the destination location,
            // and therefore reading from the span or writing to the span the defaults should be different
            switch (this._serverLocationType)
            {
                // For an enum value other than Source or Destination the WinInst flag is left at
                // its field value, false.
                case Utility.ServerLocationTypeEnum.Source:
                    ValidationEnabledForWinInstFolderPath = false;
                    break;

                case Utility.ServerLocationTypeEnum.Destination:
                    ValidationEnabledForWinInstFolderPath = true;
                    break;
            }
        }

        private bool IsFullServerPathValid()
        {
            // Both conditions must hold. The flag alone is not enough, because the path is read
            // through _rootDirInfo.
            return ((_serverLocationRootValidated == true) && (!string.IsNullOrEmpty(FullServerPath)));
        }

        private void IsFileAccessible(FileInfo fileInfo)
        {
            // Source needs read rights and Destination needs modify rights. Any other value
            // performs no check.
            switch (this._serverLocationType)
            {
                // File access for reading...
                case Utility.ServerLocationTypeEnum.Source:
                    IsFileAccessible(fileInfo, FileSystemRights.Read);
                    break;

               // File access for writing...
                case Utility.ServerLocationTypeEnum.Destination:
                    IsFileAccessible(fileInfo, FileSystemRights.Modify);
                    break;
            }
        }

        private void IsFileAccessible(FileInfo fileInfo, FileSystemRights rights)
        {
            // Code for File
            System.Security.Principal.WindowsIdentity winIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
            // Sets the principal policy so that Thread.CurrentPrincipal is a WindowsPrincipal. The
            // cast on the next line depends on it.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal winPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;
            switch (rights)
            {
                case FileSystemRights.Read:
                    if (HasReadAccess(winIdentity, winPrincipal, fileInfo) == false)
                        throw new AccessDeniedException(string.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, fileInfo.FullName), new Sage.Business.STO.Exceptions.ApplicationException());
                    break;

                case FileSystemRights.Modify:
                    if (HasModifyAccess(winIdentity, winPrincipal, fileInfo) == false)
                        throw new AccessDeniedException(string.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, fileInfo.FullName), new Sage.Business.STO.Exceptions.ApplicationException());
                    break;
            }
        }

        private void ValidateDirectoryIsAccessible(DirectoryInfo dirInfo)
        {
            // The same read-versus-modify choice as for files, applied to the folder itself.
            switch (this._serverLocationType)
            {
                // File access for reading...
                case Utility.ServerLocationTypeEnum.Source:
                    ValidateDirectoryIsAccessible(dirInfo, FileSystemRights.Read);
                    break;

                // File access for writing...
                case Utility.ServerLocationTypeEnum.Destination:
                    ValidateDirectoryIsAccessible(dirInfo, FileSystemRights.Modify);
                    break;
            }
        }

        private void ValidateDirectoryIsAccessible(DirectoryInfo dirInfo, FileSystemRights rights)
        {
            // Code for Directory
            WindowsIdentity winIdentity = WindowsIdentity.GetCurrent();
            // Sets the principal policy so that Thread.CurrentPrincipal can be cast to
            // WindowsPrincipal just below.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal winPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;
            switch (rights)
            {
                case FileSystemRights.Read:
                    if (HasReadAccess(winIdentity, winPrincipal, dirInfo) == false)
                        throw new AccessDeniedException(string.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, dirInfo.FullName), new Sage.Business.STO.Exceptions.ApplicationException());
                    break;

                case FileSystemRights.Modify:
                    if (HasModifyAccess(winIdentity, winPrincipal, dirInfo) == false)
                        throw new AccessDeniedException(string.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, dirInfo.FullName), new Sage.Business.STO.Exceptions.ApplicationException());
                    break;
            }
        }

        private DirectoryInfo ValidateDirectoryExists(string path, bool existenceIsOptional, bool createFolderIfMissing)
        {
            DirectoryInfo dirInfo = null;
            try
            {
                dirInfo = new DirectoryInfo(path);
                // Reading the ACL makes the path actually be touched, so that permission and
                // network errors surface here. DirectoryNotFoundException is let through on
                // purpose so that a missing folder is handled by the existence rules below.
                dirInfo.GetAccessControl();
            }
            catch (Exception anyException)
            {
                // Doesn't matter if the folder exists...
                if ((anyException as DirectoryNotFoundException) == null)
                    // Any other exception is going to be authorization or access related...
                    throw new AccessDeniedException(string.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, dirInfo.FullName), anyException);
            }

            // For a missing folder there are three outcomes: it is created when
            // createFolderIfMissing is set, it is rejected unless existence is optional, or it is
            // returned with Exists false for callers to skip.
            if ((dirInfo != null) && (dirInfo.Exists == false))
            {
                if (createFolderIfMissing)
                {
                    try
                    {
                        dirInfo.Create();
                    }
                    catch (Exception error)
                    {
                        // A failure to create the folder, whether from permissions or a bad share,
                        // is reported as CannotCreateFolderException with the original error kept
                        // as the inner exception.
                        throw new CannotCreateFolderException(string.Format(StringsCustomerFacing.CannotCreateFolderException, ServerLocationTypeDescriptor, dirInfo.FullName), error);
                    }
                }
                else if (!existenceIsOptional)
                {
                    throw new FolderDoesNotExistException(string.Format(StringsCustomerFacing.FolderDoesNotExistException, ServerLocationTypeDescriptor, dirInfo.FullName), new Sage.Business.STO.Exceptions.ApplicationException());
                }
            }

            return dirInfo;
        }

        private DirectoryInfo ValidateDirectoryExists(string path, bool existenceIsOptional)
        {
            return ValidateDirectoryExists(path, existenceIsOptional, false);
        }

        private DirectoryInfo ValidateDirectoryExists(string path)
        {
            return ValidateDirectoryExists(path, false, false);
        }

        private DirectoryInfo ValidateDirectoryWithCreate(string path)
        {
            return ValidateDirectoryExists(path, false, true);
        }


        /// <summary>
        /// Wrapper function for Sage.IO.PathUtils.IsPathUNC.
        /// 
        /// This method will throw exceptions when an error occurs.  
        /// Otherwise it returns without error.
        /// </summary>
        private void ValidatePathIsUNC(string path)
        {
            // The check is skipped completely when UNC validation is disabled. A mapped drive
            // letter is then accepted.
            if ((ValidationEnabledForUNCPath) && (!Sage.IO.PathUtils.IsPathUNC(path)))
            {
                throw new InvalidFolderException(string.Format(StringsCustomerFacing.FolderIsNotUNCException, ServerLocationTypeDescriptor, path), new Sage.Business.STO.Exceptions.ApplicationException());
            }
        }

        public void ValidateDataFolderPathIsUNC()
        {
            if (!Sage.IO.PathUtils.IsPathUNC(ServerLocation))
            {
                throw new InvalidFolderException(String.Format(StringsCustomerFacing.DataFolderPathIsUNC_ConfirmationMessage, ServerLocation), new Sage.Business.STO.Exceptions.ApplicationException());
            }
        }

        /// <summary>
        /// Validates the path is properly accesible as valid.
        /// 
        /// Due to file and directory existence not having been asserted, the 
        /// existing implementation of GetDirectoryName won't throw an exception
        /// when the supplied path is actually wrong. Instead it returns an empty
        /// path indicating the result is a failure.
        /// 
        /// This method will throw exceptions when an error occurs.  
        /// Otherwise it returns without error.
        /// </summary>
        private string ValidateFullPath(string path)
        {
            // Notes on the method being used here...
            // 
            // "A trailing separator is considered to indicate that path is a directory. Otherwise, path is
            //  assumed to indicate a file. When path indicates a file, GetDirectoryName returns the directory path up
            //  to, but not including, the last separator in path. If the last character of path is a separator
            //  character, GetDirectoryName returns path with the trailing separator removed."

            // Initialize in case of an error.
            string success = string.Empty;
            try
            {
                // With a trailing separator, GetDirectoryName only strips the separator. For
                // example "\\srv\share\data\" gives "\\srv\share\data". It returns null when the
                // path is a root.
                success = System.IO.Path.GetDirectoryName(path);
            }
            catch (Exception x)
            {
                throw new InvalidFolderException(string.Format(StringsCustomerFacing.InvalidFolderException, ServerLocationTypeDescriptor, path), x);
            }

            // A null or non-path result is treated the same as an exception, so that every bad
            // input reaches the caller as InvalidFolderException.
            if ((success == null) || (!PathUtils.IsPath(success)))
                throw new InvalidFolderException(string.Format(StringsCustomerFacing.InvalidFolderException, ServerLocationTypeDescriptor, path), new Sage.Business.STO.Exceptions.ApplicationException());

            return success;
        }

        /// <summary>
        /// This method will throw exceptions when an error occurs.  
        /// Otherwise it returns without error.
        /// </summary>
        private void ValidateDirectoryName(string directoryPath)
        {
            // The DirectoryInfo constructor is used to encapsulate the check for a valid directory name.
            // 
            //  ArgumentNullException 	path is null. 
            //  ArgumentException 	    path contains one or more of the invalid characters defined in System.IO.Path.InvalidPathChars. 
            try
            {
                // The constructor checks only the syntax of the name and does not touch the disk.
                // The instance is thrown away.
                new System.IO.DirectoryInfo(directoryPath);
            }
            catch (Exception x)
            {
                // All exceptions are treated as invalid.
                throw new InvalidFolderException(x.Message, x);
            }
        }

        private bool HasReadAccess(WindowsIdentity user, WindowsPrincipal principal, FileInfo fileInfo)
        {
            bool allowRead = false;
            bool inheritedDenyRead = false;

            // Both explicit and inherited rules are returned, with identities as
            // SecurityIdentifier. The cast to SecurityIdentifier in the loop relies on that.
            AuthorizationRuleCollection rules = fileInfo.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

            for (int i = 0; i < rules.Count; i++)
            {
                FileSystemAccessRule currentRule = rules[i] as FileSystemAccessRule;
                // A rule counts for the user when it names the user's own SID or a group SID the
                // principal is a member of. Because the loop never stops early, a matching Deny
                // wins over any matching Allow whatever their order in the list.
                if ((user.User.Equals(currentRule.IdentityReference)) || (principal.IsInRole((SecurityIdentifier)currentRule.IdentityReference)))
                {
                    if (currentRule.AccessControlType.Equals(AccessControlType.Deny))
                    {
                        // A Deny counts only when it carries every bit of FileSystemRights.Read,
                        // which combines ReadData, ReadExtendedAttributes, ReadAttributes and
                        // ReadPermissions. A Deny on ReadData alone does not set the flag.
                        if ((currentRule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read)
                        {
                            inheritedDenyRead = true;
                        }
                    }
                    else if (currentRule.AccessControlType.Equals(AccessControlType.Allow))
                    {
                        // An Allow likewise has to grant all of the Read bits in a single rule.
                        // Two rules that each grant part of Read do not add up to read access.
                        if ((currentRule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read)
                        {
                            allowRead = true;
                        }
                    }

                }
            }

            if (allowRead == true && inheritedDenyRead == false)
            {
                return true;
            }
            return false;
        }

        private bool HasModifyAccess(WindowsIdentity user, WindowsPrincipal principal, FileInfo fileInfo)
        {
            bool allowModify = false;
            bool inheritedDenyModify = false;

            AuthorizationRuleCollection rules = fileInfo.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

            for (int i = 0; i < rules.Count; i++)
            {
                FileSystemAccessRule currentRule = rules[i] as FileSystemAccessRule;
                // The matching is the same as for read access. Here the rule has to carry every
                // bit of Modify, so an Allow of Write alone does not count as modify access.
                if ((user.User.Equals(currentRule.IdentityReference)) || (principal.IsInRole((SecurityIdentifier)currentRule.IdentityReference)))
                {
                    if (currentRule.AccessControlType.Equals(AccessControlType.Deny))
                    {
                        // Any matching Deny that covers all of Modify rejects the file, even when
                        // an Allow for the user appears earlier in the list.
                        if ((currentRule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
                        {
                            inheritedDenyModify = true;
                        }
                    }
                    else if (currentRule.AccessControlType.Equals(AccessControlType.Allow))
                    {
                        if ((currentRule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
                        {
                            allowModify = true;
                        }
                    }

                }
            }

            if (allowModify == true && inheritedDenyModify == false)
            {
                return true;
            }
            return false;
        }

        private bool HasReadAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
        {
            bool allowRead = false;
            bool inheritedDenyRead = false;

            AuthorizationRuleCollection rules = directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

            for (int i = 0; i < rules.Count; i++)
            {
                FileSystemAccessRule currentRule = rules[i] as FileSystemAccessRule;
                // Directory rules are matched exactly as for files. A rule is counted only when
                // its SID is the user's or one of the principal's groups.
                if ((user.User.Equals(currentRule.IdentityReference)) || (principal.IsInRole((SecurityIdentifier)currentRule.IdentityReference)))
                {
                    if (currentRule.AccessControlType.Equals(AccessControlType.Deny))
                    {
                        if ((currentRule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read)
                        {
                            inheritedDenyRead = true;
                        }
                    }
                    else if (currentRule.AccessControlType.Equals(AccessControlType.Allow))
                    {
                        if ((currentRule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read)
                        {
                            allowRead = true;
                        }
                    }

                }
            }

            if (allowRead == true && inheritedDenyRead == false)
                return true;
            return false;
        }
        private bool HasModifyAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
        {
            bool allowModify = false;
            bool inheritedDenyModify = false;

            AuthorizationRuleCollection rules = directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

            for (int i = 0; i < rules.Count; i++)
            {
                FileSystemAccessRule currentRule = rules[i] as FileSystemAccessRule;
                // The same all-bits test of Modify as for files, applied here to the directory's
                // own rules.
                if ((user.User.Equals(currentRule.IdentityReference)) || (principal.IsInRole((SecurityIdentifier)currentRule.IdentityReference)))
                {
                    if (currentRule.AccessControlType.Equals(AccessControlType.Deny))
                    {
                        if ((currentRule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
                        {
                            inheritedDenyModify = true;
                        }
                    }
                    else if (currentRule.AccessControlType.Equals(AccessControlType.Allow))
                    {
                        if ((currentRule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
                        {
                            allowModify = true;
                        }
                    }

                }
            }

            if (allowModify == true && inheritedDenyModify == false)
                return true;
            return false;
        }
        #endregion
    }
}
