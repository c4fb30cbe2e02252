using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32;
using Sage.IO;
using Directory = System.IO.Directory;
using File = System.IO.File;

// STO
using Sage.Business.STO.ServerMigrator.Properties;
using Sage.Business.STO.Exceptions;

namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// Utility methods for the ServerMigrator application.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// The file sits in the new data folder so the destination side can find where the data
		/// came from after the copy.
		/// </summary>
		private const string migrateOldServerLocationfileName = "MigrateOldServerLocation.txt";

		/// <summary>
		/// Gets the remote server name from the registry.
		/// </summary>
		public static string RemoteServerName
		{
			// An empty string is returned when the key or value is missing, so callers always get
			// a non-null string.
			get
			{
				string remoteServerLocation = "";
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
				if (key != null)
				{
					remoteServerLocation = key.GetValue(Resources.RemoteServerSettingName, "").ToString();
				}

				return remoteServerLocation;
			}
		}

		/// <summary>
		/// Gets the path for word integrations
		/// </summary>
		public static string WordIntegrationSharedDirectory
		{
			get
			{
				// With no remote server name configured this yields a path with an empty host, so
				// callers should check RemoteServerName first.
				string path = String.Format(@"\\{0}\TO WordInt Shared Dir$", RemoteServerName);
				return path;
			}
		}

		/// <summary>
		/// Gets the shared directory from the registry.
		/// </summary>
		public static string SharedDirectory
		{
			get
			{
				string remoteServerLocation = "";
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
				if (key != null)
				{
					remoteServerLocation = key.GetValue(Resources.SharedDirectorySettingName, "").ToString();
				}

				return remoteServerLocation;
			}
		}

        /// <summary>
		/// Gets the destination server location from the registry.
		/// </summary>
		public static string DestinationServerLocation
		{
			get
			{
				string destinationServerLocation = string.Empty;
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
				if (key != null)
				{
					destinationServerLocation = key.GetValue("Application Data Directory", string.Empty).ToString();
				}

                // A local drive path is turned into its UNC form, so the migration and attachment
                // folders built from this value are reachable from other machines.
                if (!PathUtils.IsPathUNC(destinationServerLocation))
                {
                    destinationServerLocation = PathUtils.GetUNCPathForFilePath(destinationServerLocation);
                }

				return destinationServerLocation;
			}
		}

		/// <summary>
		/// Get/set the current status of the ServerMigrator.
		/// </summary>
		public static string ServerMigrationStatus
		{
			get
			{
				string statusFileLocation = "";
                // The leading backslash lets the file name be appended directly to a registry
                // folder value that has no trailing separator.
                string serverMigrationStatusFileLocation = @"\Sage.STO.ServerMigrator.Status.sys";

                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
                if (key != null)
                {
                    // 1st try - local db
                    statusFileLocation = key.GetValue("Local Application Data Directory", "").ToString() + serverMigrationStatusFileLocation;
                    // The combined path equals the bare file name only when the registry value was
                    // empty, which is the signal to fall back to the next setting.
                    if (statusFileLocation == serverMigrationStatusFileLocation)
                    {
                        // 2nd try - c/s workstation
                        statusFileLocation = key.GetValue("Workstation App Data Directory", "").ToString() + serverMigrationStatusFileLocation;
                    }

                    if (statusFileLocation == serverMigrationStatusFileLocation)
                    {
                        // 3rd try - c/s server
                        statusFileLocation = key.GetValue("Application Data Directory", "").ToString() + serverMigrationStatusFileLocation;
                    }
                }

				// read status file contents
				string contents = string.Empty;
				// A missing status file, or no usable registry key, gives an empty status rather
				// than an error.
				if (System.IO.File.Exists(statusFileLocation))
				{
					using (StreamReader sr = new StreamReader(statusFileLocation, false))
					{
						if (sr != null)
						{
							// Only the first line is the status; anything after it is ignored.
							contents = sr.ReadLine();
							sr.Close();
						}
					}
				}

				return contents;
			}
			// The same three-setting fallback as the getter must be kept here, or the status would
			// be written to one file and read from another.
			set
			{
				string serverMigrationStatusFileLocation = "";

                serverMigrationStatusFileLocation = @"\Sage.STO.ServerMigrator.Status.sys";
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
                if (key != null)
                {
                    // 1st try - local db
                    serverMigrationStatusFileLocation = key.GetValue("Local Application Data Directory", "").ToString() + @"\Sage.STO.ServerMigrator.Status.sys";
                    if (serverMigrationStatusFileLocation == @"\Sage.STO.ServerMigrator.Status.sys")
                    {
                        // 2nd try - c/s workstation
                        serverMigrationStatusFileLocation = key.GetValue("Workstation App Data Directory", "").ToString() + @"\Sage.STO.ServerMigrator.Status.sys";
                    }

                    if (serverMigrationStatusFileLocation == @"\Sage.STO.ServerMigrator.Status.sys")
                    {
                        // 3rd try - c/s server
                        serverMigrationStatusFileLocation = key.GetValue("Application Data Directory", "").ToString() + @"\Sage.STO.ServerMigrator.Status.sys";
                    }

                    // write contents to status file
                    StreamWriter sw = new StreamWriter(serverMigrationStatusFileLocation, false);
                    // Nothing is written when the registry key is missing, so a status set on such
                    // a machine reads back as empty.
                    if (sw != null)
                    {
                        sw.WriteLine(value);
                        sw.Flush();
                        sw.Close();
                    }
                }
			}
		}

        /// <summary>
        /// The previous file is deleted first so the new file holds only this old location on its
        /// first line, which is the line ReadOldServerLocation reads.
        /// </summary>
        public static void WriteOldServerLocation(string oldFolderLocation, string newFolderLocation)
        {
            // remove any previous file
            string mainSettingPath = PathUtils.Combine(newFolderLocation, migrateOldServerLocationfileName);
            if (System.IO.File.Exists(mainSettingPath))
            {
                System.IO.File.Delete(mainSettingPath);
            }

            // store the old server location in the file
            using (StreamWriter fileWriter = File.CreateText(mainSettingPath))
            {
                fileWriter.WriteLine(oldFolderLocation);
            }
        }

		/// <summary>
		/// Returns an empty string when the file does not exist, and null when it exists but is
		/// empty.
		/// </summary>
		public static string ReadOldServerLocation(string newFolderLocation)
		{
			string fileContents = string.Empty;

			// file holding the old server location
			string mainSettingPath = PathUtils.Combine(newFolderLocation, migrateOldServerLocationfileName);

			if (System.IO.File.Exists(mainSettingPath))
			{
				using (StreamReader fileReader = File.OpenText(mainSettingPath))
				{
					fileContents = fileReader.ReadLine();   //first line is old server location
				}
			}
			return fileContents;
		}

		#region AttachmentMigration

		/// <summary>
		/// Determines if a specific attachment path is valid or not.
		/// </summary>
		/// <param name="path">The attachment path to validate.</param>
		/// <remarks>
		/// The main reason for doing this is to prevent accessing the SQL Server's local drive.
		/// You should not be able to point to a location where SQL Server is local.  Basically
		/// we must see a valid UNC path, and the syntax for the UNC path should contain a host
		/// computer (other than the workstation we are on).
		/// </remarks>
		/// <exception cref="Sage.Business.STO.Exceptions.FolderDoesNotExistException">thrown when the input folder does not exist</exception>
		/// <exception cref="Sage.Business.STO.Exceptions.InvalidFolderException">thrown when the input folder cannot be accessed</exception>
		public static void ValidateAttachmentPath(string path)
		{
			ValidateAttachmentPath(path, false);
		}

		/// <summary>
		/// Determines if a specific attachment path is valid or not.
		/// </summary>
		/// <param name="path">The attachment path to validate.</param>
		/// <param name="attemptToCreate">
		/// Value indicating whether an attempt should be made to create the path if it does not already exist.
		/// </param>
		/// <remarks>
		/// The main reason for doing this is to prevent accessing the SQL Server's local drive.
		/// You should not be able to point to a location where SQL Server is local.  Basically
		/// we must see a valid UNC path, and the syntax for the UNC path should contain a host
		/// computer (other than the workstation we are on).
		/// </remarks>
		/// <exception cref="Sage.Business.STO.Exceptions.FolderDoesNotExistException">thrown when the input folder does not exist</exception>
		/// <exception cref="Sage.Business.STO.Exceptions.InvalidFolderException">thrown when the input folder cannot be accessed</exception>
		public static void ValidateAttachmentPath(string path, bool attemptToCreate)
		{
			ValidateAttachmentPath(path, attemptToCreate, false);
		}

		/// <summary>
		/// Determines if a specific attachment path is valid or not.
		/// </summary>
		/// <param name="path">The attachment path to validate.</param>
		/// <param name="attemptToCreate">
		/// Value indicating whether an attempt should be made to create the
		/// specified path if it does not already exist.
		/// </param>
		/// <param name="preservePathAfterValidation">
		/// Value indicating whether to erase or keep a created directory.
		/// </param>
		/// <remarks>
		/// The main reason for doing this is to prevent accessing the SQL Server's local drive.
		/// You should not be able to point to a location where SQL Server is local.  Basically
		/// we must see a valid UNC path, and the syntax for the UNC path should contain a host
		/// computer (other than the workstation we are on).
		/// </remarks>
		/// <exception cref="Sage.Business.STO.Exceptions.FolderDoesNotExistException">thrown when the input folder does not exist</exception>
		/// <exception cref="Sage.Business.STO.Exceptions.InvalidFolderException">thrown when the input folder cannot be accessed</exception>
		public static void ValidateAttachmentPath(string path, bool attemptToCreate, bool preservePathAfterValidation)
		{
			// Set only when this call created the folder, so a folder that already existed is
			// never deleted below.
			string createdDirectory = string.Empty;

			// Ensure a trailing slash, since there's no file named after this path
			PathUtils.AddTrailingSeparator(ref path);

			// Test to ensure that the path's format is valid for a UNC path.
			DirectoryInfo di;
			try
			{
				di = new DirectoryInfo(path);
			}
			catch (Exception e)
			{
				throw new InvalidFolderException(
					String.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path), e);
			}

			// Ensure that we have a valid folder by getting its parent
			string tempValidationPath = String.Empty;
			try
			{
				// A root share such as \\host\share\ still has a directory name, while a bare or
				// malformed path gives null or fails here.
				tempValidationPath = Path.GetDirectoryName(path);
			}
			catch (Exception e)
			{
				throw new InvalidFolderException(
					String.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path), e);
			}

			// A null directory name means the path is a root or has no folder part, which cannot
			// hold attachments.
			if (tempValidationPath == null || !PathUtils.IsPath(tempValidationPath))
			{
				throw new InvalidFolderException(
					String.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path), new Sage.Business.STO.Exceptions.ApplicationException());
			}

			// The path must be a UNC path.
			if (!PathUtils.IsPathUNC(path))
			{
				throw new InvalidFolderException(
					String.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path), new Sage.Business.STO.Exceptions.ApplicationException());
			}

			// Test to see if the path can be accessed.
			DirectoryInfo dirInfo = null;
			try
			{
				dirInfo = new DirectoryInfo(path);
			}
			catch (Exception e)
			{
				// Only a not-found error is tolerated, because the existence check below decides
				// whether to create the folder or reject it.
				if (e as DirectoryNotFoundException == null)
				{
					throw new AccessDeniedException(
						String.Format(StringsCustomerFacing.AccessDeniedException, StringsCustomerFacing.Attachment, dirInfo.FullName), e);
				}
				else
				{
					// It's okay here since the folder not existing will be taken care below.
				}
			}

			// If the folder does not exist, either create the folder or throw an exception.
			if (dirInfo != null && !dirInfo.Exists)
			{
				if (attemptToCreate)
				{
					try
					{
						// Creating the folder lets the access check read its ACL; a folder made
						// only for validation is removed at the end unless the caller asks to keep
						// it.
						dirInfo.Create();
						createdDirectory = dirInfo.FullName;
					}
					catch (IOException e)
					{
						throw new CannotCreateFolderException(
							String.Format(StringsCustomerFacing.CannotCreateFolderException,
							StringsCustomerFacing.Attachment, dirInfo.FullName, e.Message),
							new Sage.Business.STO.Exceptions.ApplicationException());
					}
				}
				else
				{
					throw new FolderDoesNotExistException(
						String.Format(StringsCustomerFacing.FolderDoesNotExistException, StringsCustomerFacing.Attachment, dirInfo.FullName), new Sage.Business.STO.Exceptions.ApplicationException());
				}
			}

			// Check if the application has access to do create files in this folder
			if (dirInfo != null)
			{
				WindowsIdentity wi = WindowsIdentity.GetCurrent();
				// The principal policy must be set before Thread.CurrentPrincipal is read, or the
				// cast to WindowsPrincipal can fail.
				AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
				WindowsPrincipal wp = (WindowsPrincipal)Thread.CurrentPrincipal;

				if (!Utility.HasModifyAccess(wi, wp, dirInfo))
				{
					throw new AccessDeniedException(
						String.Format(StringsCustomerFacing.AccessDeniedException, StringsCustomerFacing.Attachment, dirInfo.FullName),
						new Sage.Business.STO.Exceptions.ApplicationException());
				}
			}

			// Deletion failures are swallowed because the path has already been validated and a
			// leftover empty folder is harmless.
			if (createdDirectory != string.Empty && !preservePathAfterValidation)
			{
				// We only wanted to verify against this path, so remove it.
				try
				{
					DirectoryInfo dirToDelete = new DirectoryInfo(createdDirectory);
					if (dirToDelete != null && dirToDelete.Exists)
					{
						dirToDelete.Delete();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Determines whether the Users security group has Create, Write access to the directory by examining the ACLs.
		/// </summary>
		/// <param name="user">The current user</param>
		/// <param name="principal">The Windows Principal</param>
		/// <param name="directory">The directory to query</param>
		/// <returns>True if permissions are sufficient, otherwise false</returns>
		public static bool HasModifyAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
		{
			// Building Autorights methods based off of knowledge base article 310316

			AuthorizationRuleCollection acl = directory.GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

			bool allowCreate = false;
			bool denyCreate = false;

			for (int i = 0; i < acl.Count; i++)
			{
				FileSystemAccessRule rule = (FileSystemAccessRule)acl[i];
				// A rule counts if it names the user directly or any group the user belongs to.
				if (user.User.Equals(rule.IdentityReference) || principal.IsInRole((System.Security.Principal.SecurityIdentifier)rule.IdentityReference))
				{
					if (rule.AccessControlType.Equals(AccessControlType.Deny))
					{
						// Only rules that carry every Modify bit count, so a rule granting just
						// Write or just Create is ignored on both the allow and deny sides.
						if ((rule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
						{
							denyCreate = true;
						}
					}
					else if (rule.AccessControlType.Equals(AccessControlType.Allow))
					{
						if ((rule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
						{
							allowCreate = true;
						}
					}
				}
			}

			// Any matching deny rule outweighs every allow rule, matching how Windows applies deny
			// entries; no matching rules at all means no access.
			if (allowCreate == true && denyCreate == false)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Determines whether the Users security group has Read access to the directory by examining the ACLs.
		/// </summary>
		/// <param name="user">The current user</param>
		/// <param name="principal">The Windows Principal</param>
		/// <param name="directory">The directory to query</param>
		/// <returns>True if permissions are sufficient, otherwise false</returns>
		public static bool HasReadAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
		{
			// Building Autorights methods based off of knowledge base article 310316

			AuthorizationRuleCollection acl = directory.GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

			bool allowCreate = false;
			bool denyCreate = false;

			for (int i = 0; i < acl.Count; i++)
			{
				FileSystemAccessRule rule = (FileSystemAccessRule)acl[i];
				if (user.User.Equals(rule.IdentityReference) || principal.IsInRole((System.Security.Principal.SecurityIdentifier)rule.IdentityReference))
				{
					if (rule.AccessControlType.Equals(AccessControlType.Deny))
					{
						// The same deny-over-allow rule as HasModifyAccess is applied, but for the
						// full Read bits.
						if ((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read)
						{
							denyCreate = true;
						}
					}
					else if (rule.AccessControlType.Equals(AccessControlType.Allow))
					{
						if ((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read)
						{
							allowCreate = true;
						}
					}
				}
			}

			if (allowCreate == true && denyCreate == false)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion

		#region migration-related helpers

		private static string DefaultMigrationPath
		{
			get
			{
				// This is a UNC path because DestinationServerLocation is converted to UNC when it
				// is local.
				return Path.Combine(Utility.DestinationServerLocation, @"Accounting\Migration");
			}
		}

		/// <summary>
		/// Creates the Accounting\Migration folder if it does not already exist
		/// </summary>
		public static void CreateDefaultMigrationFolder()
		{
			string migrationFolder = DefaultMigrationPath;
			// Failure to create the folder is ignored; later writes into it will raise their own
			// errors.
			if (!Directory.Exists(migrationFolder))
			{
				try
				{
					// Just create it as usual
					Directory.CreateDirectory(migrationFolder);
				}
				catch
				{
					// We don't care if this fails.
				}
			}
		}

		/// <summary>
		/// Gets a unique path for a file to be stored in the Accounting\Migration folder.
		/// </summary>
		/// <param name="fileName">Desired file name, WITHOUT an extension</param>
		/// <returns>File name that should be unique in the Accounting\Migration folder</returns>
		public static string GetDefaultMigrationJournalPath(string fileName)
		{
			string path = DefaultMigrationPath;
			// The .pdf extension is appended here, so callers pass the name without one to avoid a
			// doubled extension.
			path = Path.Combine(path, fileName + ".pdf");
			return new Sage.Business.CRE.JournalService().NewUniquePath(path);
		}

		/// <summary>
		/// Gets the default global location for attachments on the destination server.
		/// </summary>
		public static string DefaultGlobalLocationForAttachments
		{
			get
			{
				return Path.Combine(Utility.DestinationServerLocation, @"Accounting\Attachments");
			}
		}

		#endregion

		/// <summary>
		/// Identifies a server location.
		/// </summary>
		public enum ServerLocationTypeEnum
		{
			/// <summary>
			/// The explicit values keep the numbering stable if members are reordered or stored.
			/// </summary>
			Source = 0,
			Destination = 1
		}
	}
}
