namespace Sage.MINOVIO.ApplicationAccessor
{
	using Sage.Configuration;
	using Sage.Diagnostics;
	using Sage.GoldInterop;
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;
	using Microsoft.Win32;

	/// <summary>
	/// Statically maintain a list of applications and info about each app
	/// </summary>
	public static class ApplicationAccessor
	{
		#region Private members
		/// <summary>
		/// List of Application(s) (one for each app listed in TS.APL file)
		/// </summary>
		private static ArrayList _applications = null;

		/// <summary>
		/// List of Application(s) that are ready (active) to be used
		/// </summary>
		private static ArrayList _activeApplications = null;
		#endregion

		/// <summary>
		/// Sets up instance fields and loads application info from the applications configuration file during class construction
		/// </summary>
		static ApplicationAccessor()
		{
			InitApplications();
		}

		#region Private methods

		/// <summary>
		/// Populates the application accessor caches with application objects based on Paths.Accounting.MiscellaneousFolder/TS.APL
		/// </summary>
		private static void InitApplications()
		{
			if(_applications == null)
			{
				_applications = new ArrayList();
			}

			if(_activeApplications == null)
			{
				_activeApplications = new ArrayList();
			}

			try
			{
				FillApplicationAccessorObjects();
			}

			catch(Exception fillException)
			{
				// Log to event log and throw up again...
				EventLogger.LogException(fillException);
				// Rethrowing with "throw fillException" resets the stack trace, and because this
				// runs inside the static constructor callers see a TypeInitializationException and
				// the type stays unusable for the process.
				throw fillException;
			}
		}

		/// <summary>
		/// Fill application and active application caches with application accessor objects based on
		/// Paths.Accounting.MiscellaneousFolder/TS.APL
		/// </summary>
		private static void FillApplicationAccessorObjects()
		{
			// Clearing both lists first keeps them consistent with a single read of the file, so a
			// repeated fill never duplicates entries.
			_applications.Clear();
			_activeApplications.Clear();

			// this read the code from our file
			using(TextReader tsAplFile = new StreamReader(Path.Combine(Paths.Accounting.MiscellaneousFolder, "TS.APL")))
			{
				string fileLine = null;

				while((fileLine = tsAplFile.ReadLine()) != null)
				{
					// Skip blank lines
					if(fileLine.Trim().Length == 0)
					{
						continue;
					}

					Application newApp = new Application();

					// Consecutive separators yield empty tokens, which NextNonEmpty skips; "GL
					// General   Ledger NO_SHOW" gives code "GL", name "General Ledger" and NoShow
					// set.
					string[] tokens = fileLine.Trim().Split(' ','\t');
					int parseIndex = 0;

					// A line with only one token gets an empty full name.
					newApp.FieldApplicationAbbreviation = NextNonEmpty(tokens, ref parseIndex);
					StringBuilder newName = new StringBuilder(parseIndex < tokens.Length ? NextNonEmpty(tokens, ref parseIndex) : String.Empty);

					// Trailing empty tokens cannot occur because the line is trimmed before
					// splitting, so the token read here always finds a value.
					while(parseIndex < tokens.Length)
					{
						string nextToken = NextNonEmpty(tokens, ref parseIndex);

						// Flags are matched case-insensitively and can appear anywhere after the
						// code, so a flag-named word is never taken as part of the full name.
						switch(nextToken.ToUpper())
						{
							case "NO_SHOW":
							{
								newApp.NoShow = true;
								break;
							}

							case "BATCH_TOTALS":
							{
								newApp.BatchTotals = true;
								break;
							}

							case "UPDATES":
							{
								newApp.Updates = true;
								break;
							}

							case "NO_EIS":
							{
								newApp.NoEis = true;
								break;
							}

							case "USE_RLS":
							{
								newApp.UseRLS = true;
								break;
							}

							case "IN_PARTIAL_WSI":
							{
								newApp.InPartialWSI = true;
								break;
							}

							// Accepted so the word is not appended to the full name.
							case "FULL_SCREEN":
							{
								// We don't need to know about this, so skip it.
								break;
							}

							default:
							{
								newName.Append(' ');
								newName.Append(nextToken);
								break;
							}
						}
					}

					newApp.ApplicationFullName = newName.ToString();
					
					// See if it has been installed before adding it to the collection
					newApp.Active = tsxCore.IsAppInstalled(newApp.FieldApplicationAbbreviation);
					_applications.Add(newApp);
					
					// Add ONLY activated apps to our active collection
					if(newApp.Active)
					{
						// The active list keeps the file order and holds the same objects as the
						// full list, not copies.
						_activeApplications.Add(newApp);
					}
				}
			}
		}

		#endregion

		#region Publics
		/// <summary>
		/// Returns an array of applications in the TS.APL file
		/// </summary>
		public static ArrayList Applications
		{
			get
			{
				return _applications;
			}
		}

		/// <summary>
		/// Returns an array of applications in the TS.APL that have been properly installed
		/// </summary>
		public static ArrayList ActiveApplications
		{
			get
			{
				return _activeApplications;
			}
		}

		/// <summary>
		/// Returns the next non-empty token from the tokens of a TS.APL line, advancing the index past it.
		/// </summary>
		/// <param name="tokens">string array to read from</param>
		/// <param name="index">Starting index</param>
		/// <returns>The next non-empty token.</returns>
		private static string NextNonEmpty(string[] tokens, ref int index)
		{
			// Skip any elements that are either null or empty
			while(index < tokens.Length && (tokens[index] == null || tokens[index] == String.Empty))
			{
				index++;
			}

			// Throws IndexOutOfRangeException when no non-empty token remains, so callers must
			// make sure one exists.
			return tokens[index++];
		}

		/// <summary>
		/// Returns a boolean which indicates if a particular application
		/// has been successfully installed.
		/// </summary>
		/// <param name="appAbbreviation">The string abbreviation for the app.</param>
		/// <returns>
		/// True if app is installed ("Active") and false otherwise.
		/// </returns>
		public static bool IsApplicationInstalled(string appAbbreviation)
		{
			// check for TN
			if(appAbbreviation == "TN")
			{
				// TN has no entry of its own and is answered by the TS installation check, not
				// from the loaded list.
				return tsxCore.IsAppInstalled("TS");
			}
			else
			{
				bool isInstalled = false;

				IApplication tempApp = GetApplicationByAbbrev(appAbbreviation);

				if(tempApp != null && tempApp.Active)
				{
					isInstalled = true;
				}

				return isInstalled;
			}
		}

		/// <summary>
		/// Returns a boolean which indicates if a particular application
		/// has been successfully installed which also allows for the fact that DM is not in the
		/// APL file (9.2 and above), but is in the registry
		/// </summary>
		/// <param name="appAbbreviation">The string abbreviation for the app.</param>
		/// <returns>True if app is installed ("Active") and false otherwise.</returns>
		public static bool IsApplicationInstalledWithDMCheck(string appAbbreviation)
		{
			bool isInstalled = false;

			IApplication tempApp = GetApplicationByAbbrev(appAbbreviation);

			if(tempApp != null && tempApp.Active)
			{
				isInstalled = true;
			}
			else if(string.Compare(appAbbreviation, "DM", StringComparison.OrdinalIgnoreCase) == 0)
			{
				// Since the user is asking about DM, look in the Registry
				isInstalled = IsDMInstalled();
			}

			return isInstalled;
		}

		/// <summary>
		/// Application Accessor calls this to check if DM is installed.
		/// </summary>
		/// <returns>True if DM is installed and false otherwise.</returns>
		private static bool IsDMInstalled()
		{
			bool isInstalled = false;

			// Look in the Registry to see if DM has been installed via MSI.  
			RegistryKey lmKey = Registry.LocalMachine;
			// A missing key returns null and means not installed rather than an error.
			lmKey = lmKey.OpenSubKey("Software\\Solvinor\\General");

			if(lmKey != null)
			{
				Object mapKeyVal = lmKey.GetValue("DVSharedFolder");
				
				// Check if value is not null and not zero length.
				if(mapKeyVal != null && mapKeyVal.ToString().Length > 0)
				{
					isInstalled = true;
				}
			}

			return isInstalled;
		}

		/// <summary>
		/// Return application with specified abbreviation or null if 
		/// such application isn't found in Applications collection.
		/// </summary>
		/// <param name="appAbbreviation">Application abbreviation to look for (e.g., "HOME", "GL", etc.).</param>
		/// <returns>Application object found or null otherwise.</returns>
		public static IApplication GetApplicationByAbbrev(string appAbbreviation)
		{
			IApplication foundApp = null;

			foreach(IApplication app in _applications)
			{
				// There is no break, so with duplicate abbreviations the last matching line in
				// TS.APL wins.
				if(string.Compare(app.FieldApplicationAbbreviation, appAbbreviation, true) == 0)
				{
					foundApp = app;
				}
			}

			return foundApp;
		}

		/// <summary>
		/// Marks an application as active or inactive.
		/// <b>NOTE: This functionality isn't implemented yet and always throws NotImplementedException.</b>
		/// </summary>
		/// <param name="appAbbreviation">The string abbreviation for the app, e.g., "HOME", "GL", "tn", etc</param>
		/// <param name="setActive">True to activate the app, false to set it inactive</param>
		public static void SetActiveApplication(string appAbbreviation, bool setActive)
		{
			throw new NotImplementedException(Strings.SetActiveNotImplemented);
		}
		#endregion
	}
}
