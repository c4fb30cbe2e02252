namespace Sage.UI.AppShell
{
	/// <summary>
	/// Used to access properties of the current session.
	/// </summary>
	public interface ICRESessionService
	{
		/// <summary>
		/// Indicates whether the CRE Session could have security enabled
		/// </summary>
		bool IsSecurityEnabled { get; }

		/// <summary>
		/// Indicates whether the the active session has a company folder.
		/// </summary>
		bool IsCompanyDataFolderOpen { get; }

		/// <summary>
		/// Fully qualified company folder path
		/// </summary>
		string CompanyDataFolder { get; set; }

		/// <summary>
		/// Folder name of the current company.
		/// </summary>
		string CompanyFolderName { get; set; }

		/// <summary>
		/// Gets or sets the user name for the session
		/// </summary>
		string UserName { get; set; }

		/// <summary>
		/// Gets or sets the password for the session
		/// </summary>
		string Password { get; set; }

		/// <summary>
		/// Ensures a data folder is open on the current CRE session. If one is not
		/// open, allow the user to choose a new data folder.
		/// 
		/// The new data folder will have been opened by the time the function completes.
		/// </summary>
		/// <returns>true if a data folder is open; otherwise, false</returns>
		bool EnsureDataFolderOpen();
	}
}
